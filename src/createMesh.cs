/*
 * Loads a PDB file from StreamingAssets through a coroutine, keeps every fourth CA atom of the
 * first model, and builds a triangle mesh on this object's MeshFilter from those points. Start
 * builds the path and starts readpdbwww, which waits for the load and passes the text to parsepdb.
 * parsepdb does the parsing and all of the mesh building.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;

public class createMesh : MonoBehaviour {

    private int[] newTriangles = new int[3];
    private Vector3[] newVertices;
    public string pdb = "CRF1.pdb";

    private void Start()
    {     
        // The pdb file must sit in StreamingAssets. On Android that path is already a jar URL;
        // elsewhere it is read through a file URL.
        string full_name = Application.streamingAssetsPath + "/" + pdb;
        if (!full_name.Contains("://"))
        {
            full_name = "file:" + full_name;
        }
        StartCoroutine(readpdbwww(full_name));
    }

    // Update is called once per frame
    void Update () {
		
	}

    public IEnumerator readpdbwww(string file_name)
    {
        WWW www = new WWW(file_name);
        // Yielding the WWW suspends the coroutine until loading has finished, so error and text
        // are ready below.
        yield return www;

        // A failed read builds no mesh.
        if (!string.IsNullOrEmpty(www.error))
        {
            Debug.Log(www.error);
            yield break;
        }
        parsepdb(new StringReader(www.text));
    }

    private void parsepdb(TextReader sr)
    {
        string ligne;
        List<Vector3> positionAtoms = new List<Vector3>();
        int i = 0;
        while ((ligne = sr.ReadLine()) != null)
        {
            // Reading stops at the first ENDMDL, so only the first model of a multi-model file is
            // used.
            if (ligne.StartsWith("ENDMDL"))
            {
                break;
            }

            if (ligne.Length <= 4)
            {
                continue;
            }
            bool isAtom = ligne.StartsWith("ATOM");
            if (isAtom == true)
            {
                atom at = new atom(ligne);
                if (at.AtomName == "CA")
                {
                    // i counts the CA atoms still to skip: at 0 the atom is kept and i is set to
                    // 4, then drops to 3; the next three CA atoms bring it back to 0, so CA atoms
                    // 1, 5, 9 and so on are kept.
                    if (i == 0)
                    {
                        positionAtoms.Add(at.xyz);
                        i = 4;
                    }
                    i--;
                }
            }
        }




        Mesh mesh = new Mesh();
        GetComponent<MeshFilter>().mesh = mesh;

        newVertices = positionAtoms.ToArray();
        mesh.vertices = newVertices;

        Vector2[] newUV = new Vector2[newVertices.Length];
        for (var v = 0; v < newUV.Length; v++)
        {
            // UVs are the x and z coordinates, a planar projection onto the x-z plane.
            newUV[v] = new Vector2(newVertices[v].x, newVertices[v].z);
        }
        mesh.uv = newUV;

        List<int> trianglesIndexesToAdd = new List<int>();
        int j = 0;
        foreach (Vector3 pos1 in positionAtoms)
        {
            int ii = 0;
            foreach (Vector3 pos2 in positionAtoms)
            {
                int jj = 0;
                // A triangle (j, ii, jj) is added when all three pairwise distances lie strictly
                // between 3 and 15. Every qualifying triple appears in every order, so both
                // windings are present. The nested loops make n cubed distance checks.
                if (Vector3.Distance(pos1, pos2) < 15f && Vector3.Distance(pos1, pos2) > 3f)
                {
                    foreach (Vector3 pos3 in positionAtoms)
                    {
                        if(Vector3.Distance(pos1, pos3) < 15f && Vector3.Distance(pos1, pos3) > 3f 
                            && Vector3.Distance(pos2, pos3) < 15f && Vector3.Distance(pos2, pos3) > 3f)
                        {
                            trianglesIndexesToAdd.Add(j);
                            trianglesIndexesToAdd.Add(ii);
                            trianglesIndexesToAdd.Add(jj);
                        }
                        jj++;
                    }
                }
                ii++;
            }
            j++;
        }




        newTriangles = trianglesIndexesToAdd.ToArray();

        Debug.Log(newTriangles.Length);

        mesh.triangles = newTriangles;
        mesh.RecalculateNormals();
    }
}
