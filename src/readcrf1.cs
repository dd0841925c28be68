using UnityEngine;

public class readcrf1 : MonoBehaviour
{
	private readpdb readpdbscript;
	public string pdbfile;

    // Use this for initialization
	void Start ()
	{
		LoadPdb(pdbfile);
	}

    private void LoadPdb(string pdb)
	{
		// On Android, dataPath is the APK, so this path points to files under its assets folder.
		string path = "jar:file://" + Application.dataPath + "!/assets/" + pdb;

		readpdbscript = this.gameObject.GetComponent<readpdb>();

		readpdbscript.ReadPdbFromPath(path);
	}

	// Update is called once per frame
	void Update()
	{ }
}
