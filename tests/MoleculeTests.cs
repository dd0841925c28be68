using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static Scenes;

// The molecule viewer of the "crf1big" scene, and the rules that it rests on.
public class MoleculeTests
{
    static void LoadCrf1()
    {
        Player.Start();
        Application.LoadLevel("crf1big");
        Run("wait 0.1");
    }

    static GameObject[] Tagged(string tag) => GameObject.FindGameObjectsWithTag(tag);

    static string Scales(string tag) => string.Join(" ", Tagged(tag).Select(o => Math.Round(o.transform.localScale.x, 2)).Distinct().OrderBy(s => s));

    static bool Near(Vector3 a, Vector3 b) => Vector3.Distance(a, b) < 1e-4f;

    [Fact]
    public void MoleculeIsBuiltFromThePdbFile()
    {
        LoadCrf1();
        Transform protein = GameObject.Find("protein").transform, ligand = GameObject.Find("ligand").transform;
        // The fragment holds 174 protein atoms, one of them a hydrogen, 7 ligand atoms and 21 residues.
        Assert.Equal(173, Tagged("proteinAtom").Count(o => o.transform.parent == protein));
        Assert.Equal(7, Tagged("ligandAtom").Count(o => o.transform.parent == ligand));
        Assert.Equal(21, Tagged("caAtom").Count(o => o.transform.parent == protein));
        Assert.Equal(20, Tagged("caBond").Count(o => o.transform.parent == protein));
        // Its CONECT records name 12 partners, every one 1.5 from its atom: a cylinder 15 long.
        GameObject[] ligandBonds = Tagged("ligandBond");
        Assert.Equal(12, ligandBonds.Length);
        Assert.All(ligandBonds, bond => Assert.Equal(15f, bond.transform.localScale.z, 3));
        // Every protein atom starts a bond by the residue rules; each sulfur two, the disulfide one of them.
        GameObject[] proteinBonds = Tagged("proteinBond");
        foreach (GameObject atom in Tagged("proteinAtom"))
        {
            int bonds = proteinBonds.Count(bond => Near(bond.transform.position, atom.transform.position));
            Assert.True(atom.name == "SphereS(Clone)" ? bonds == 2 : bonds > 0, atom.name + " starts " + bonds + " bonds");
        }
    }

    [Fact]
    public void UnreadableFileBuildsNoMoleculeAndNoMesh()
    {
        LoadCrf1();
        int molecules = Tagged("molecule").Length, atoms = Tagged("proteinAtom").Length;
        Get<readpdb>("crf1").ReadPdbFromPath("file:/no/such/folder/CRF1.pdb");
        GameObject surface = new GameObject("nosuch");
        surface.AddComponent<MeshFilter>();
        surface.AddComponent<createMesh>().pdb = "nosuch.pdb";
        Run("wait 0.1");
        Assert.Equal(molecules, Tagged("molecule").Length);
        Assert.Equal(atoms, Tagged("proteinAtom").Length);
        Assert.Null(surface.GetComponent<MeshFilter>().mesh);
    }

    static string Line(string record, int serial, string name, string residue, int number, float x, float y = 0, float z = 0)
    {
        return string.Format(CultureInfo.InvariantCulture, "{0,-6}{1,5}  {2,-3} {3,3} A{4,4}    {5,8:F3}{6,8:F3}{7,8:F3}  1.00 20.00          {8,2}",
            record, serial, name, residue, number, x, y, z, name[0]);
    }

    // A reader whose prefabs are named after its fields, in a scene of its own.
    static readpdb Reader()
    {
        Player.Start();
        readpdb reader = new GameObject("reader").AddComponent<readpdb>();
        foreach (var field in typeof(readpdb).GetFields())
        {
            field.SetValue(reader, GameObject.Prefab(field.Name));
        }
        return reader;
    }

    static int Clones(string prefab) => UnityEngine.Object.FindObjectsOfType<GameObject>(false).Count(o => o.name == prefab + "(Clone)");

    [Fact]
    public void ProteinBondRules()
    {
        readpdb reader = Reader();
        // The peptide bond joins C to the next residue's N, from both ends, and not across a gap.
        reader.parsepdbstring(new[] { Line("ATOM", 1, "C", "GLY", 1, 0), Line("ATOM", 2, "N", "GLY", 2, 1.3f) });
        reader.parsepdbstring(new[] { Line("ATOM", 1, "C", "GLY", 1, 0), Line("ATOM", 2, "N", "GLY", 3, 1.3f) });
        Assert.Equal((1, 1), (Clones("Cbond"), Clones("Nbond")));
        // N joins CD in proline only.
        reader.parsepdbstring(new[] { Line("ATOM", 1, "N", "PRO", 1, 0), Line("ATOM", 2, "CD", "PRO", 1, 1.5f) });
        reader.parsepdbstring(new[] { Line("ATOM", 1, "N", "ARG", 1, 0), Line("ATOM", 2, "CD", "ARG", 1, 1.5f) });
        Assert.Equal((2, 2), (Clones("Cbond"), Clones("Nbond")));
        // Two SG atoms of other residues are joined under 2.3 apart only.
        reader.parsepdbstring(new[] { Line("ATOM", 1, "SG", "CYS", 1, 0), Line("ATOM", 2, "SG", "CYS", 5, 2.2f) });
        reader.parsepdbstring(new[] { Line("ATOM", 1, "SG", "CYS", 1, 0), Line("ATOM", 2, "SG", "CYS", 5, 2.4f) });
        Assert.Equal(2, Clones("Sbond"));
    }

    [Fact]
    public void ReadStopsAtEndmdlAndLigandBondsNeedEarlierAtoms()
    {
        readpdb reader = Reader();
        reader.parsepdbstring(new[]
        {
            "CONECT    1    2",
            Line("HETATM", 1, "C1", "LIG", 1, 0), Line("HETATM", 2, "N1", "LIG", 1, 1.5f),
            "CONECT    1    2    3",
            "CONECT    3    1",
            "ENDMDL",
            Line("ATOM", 3, "O", "GLY", 1, 5),
            "CONECT    2    1",
        });
        Assert.Equal((1, 1, 0), (Clones("Cligand"), Clones("N"), Clones("O")));
        Assert.Equal(1, Clones("Cbondligand"));
        // 1-23 and 12-3 are two bonds, though their serials joined read alike.
        reader.parsepdbstring(new[]
        {
            Line("HETATM", 1, "C1", "LIG", 1, 0), Line("HETATM", 3, "C2", "LIG", 1, 1.5f),
            Line("HETATM", 12, "C3", "LIG", 1, 3), Line("HETATM", 23, "C4", "LIG", 1, 4.5f),
            "CONECT    1   23",
            "CONECT   12    3",
        });
        Assert.Equal(3, Clones("Cbondligand"));
    }

    [Fact]
    public void FourLetterNamesAndTwoLetterElementsKeepToTheirColumns()
    {
        readpdb reader = Reader();
        string hydrogen = Line("ATOM", 2, "H", "ASN", 1, 1).Remove(12, 4).Insert(12, "HD21");
        string zinc = Line("HETATM", 3, "ZN", "ZN", 2, 5).Remove(76) + "ZN";
        reader.parsepdbstring(new[] { Line("ATOM", 1, "N", "ASN", 1, 0), hydrogen, zinc });
        Assert.Equal(1, Clones("N"));
    }

    [Fact]
    public void EachTapChangesTheDisplayStyle()
    {
        LoadCrf1();
        Assert.All(Tagged("molecule"), molecule =>
        {
            Assert.Equal(new Vector3(40, 75, -25), molecule.transform.position);
            Assert.NotNull(molecule.GetComponent<Animator>());
        });
        string[] steps =
        {
            // protein atoms | protein bonds | CA atoms | CA bonds | ligand atoms | ligand bonds
            "1|1|60|30|60|20",
            "1|1|60|30|152 155 170 185|0",
            "60|20|0|0|152 155 170 185|0",
            "152 155 170 185|0|0|0|152 155 170 185|0",
            "0|0|60|20|0|0",
            "0|0|60|20|60|20",
            "0|0|60|20|152 155 170 185|0",
        };
        foreach (string step in steps)
        {
            Assert.Equal(step, string.Join("|", new[] { "proteinAtom", "proteinBond", "caAtom", "caBond", "ligandAtom", "ligandBond" }.Select(Scales)));
            Run("tap");
        }
        Run("send crf1 RemoveAll");
        Assert.All(new[] { "proteinAtom", "proteinBond", "caAtom", "caBond", "ligandAtom", "ligandBond" }, tag => Assert.Equal("0", Scales(tag)));
    }

    // On Android, streaming assets are a jar URL.
    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void SurfaceMeshJoinsEveryFourthCa(bool android)
    {
        Application.streamingAssetsPath = android ? "jar:file://" + Application.dataPath + "!/assets" : null;
        try
        {
            LoadCrf1();
        }
        finally
        {
            Application.streamingAssetsPath = null;
        }
        Mesh mesh = Get<MeshFilter>("surface").mesh;
        Vector3[] everyFourth = Tagged("caAtom").Where((ca, i) => i % 4 == 0).Select(ca => ca.transform.position).ToArray();
        Assert.Equal(everyFourth, mesh.vertices);
        // Along the helix, each CA is within the window of the next two kept: 4 triples, each in 6 orders.
        Assert.Equal(24 * 3, mesh.triangles.Length);
        Assert.Equal(mesh.vertices.Length, mesh.normals.Length);
    }

    [Fact]
    public void MeshWindowIsStrictlyBetween3And15()
    {
        string folder = Path.Combine(Path.GetTempPath(), "window" + Guid.NewGuid());
        Directory.CreateDirectory(folder + "/StreamingAssets");
        // Kept CAs: 0 to 2 are a triangle; 3 is 15 from 0, and 4 is 3 from 0 but 5 from 1 and 2. The
        // three CAs after each kept one are far away.
        float[][] kept = { new[] { 0f, 0, 0 }, new[] { 0f, 4, 0 }, new[] { 0f, 0, 4 }, new[] { 0f, 0, -15 }, new[] { -3f, 0, 0 } };
        File.WriteAllLines(folder + "/StreamingAssets/window.pdb", kept.SelectMany((p, i) => Enumerable.Range(0, 4).Select(
            j => j == 0 ? Line("ATOM", 4 * i + 1, "CA", "ALA", 4 * i + 1, p[0], p[1], p[2]) : Line("ATOM", 4 * i + j + 1, "CA", "ALA", 4 * i + j + 1, 100 * (4 * i + j)))));
        string dataPath = Application.dataPath;
        Application.dataPath = folder;
        try
        {
            Player.Start();
            GameObject surface = new GameObject("window");
            surface.AddComponent<MeshFilter>();
            surface.AddComponent<createMesh>().pdb = "window.pdb";
            Run("wait 0.1");
            Mesh mesh = surface.GetComponent<MeshFilter>().mesh;
            Assert.Equal(5, mesh.vertices.Length);
            Assert.Equal(2 * 6 * 3, mesh.triangles.Length);
        }
        finally
        {
            Application.dataPath = dataPath;
            Directory.Delete(folder, true);
        }
    }
}
