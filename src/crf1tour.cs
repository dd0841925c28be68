/*
 * Waits for objects tagged molecule to appear, then places each one, attaches an Animator and sets
 * starting sizes. After that, each finished touch moves a five-step display cycle on. Each size
 * change finds objects by tag (ligand, protein and CA atoms and bonds) and rescales them, and a
 * size of 0 hides them. Spheres get a uniform scale and sticks change only x and y. The Restore
 * methods set per-element sphere sizes by object name.
 */
using UnityEngine;


public class crf1tour : MonoBehaviour
{
    private GameObject[] molecules;
    private GameObject head;
    private Animator crf1animation;
    /// <summary>
    /// Set once the molecules have been found and set up, so the search and setup run only once.
    /// </summary>
    private bool animatorAdded;
    public RuntimeAnimatorController contrcontrollerAnimation;
    private bool addedlight;
    /// <summary>
    /// Starting at 2 means the first touch runs step 2, which carries on from the ligand sizes set
    /// during setup.
    /// </summary>
    private int step = 2;
    private bool orientcamera = true;
    // Use this for initialization
    void Start ()
    {

    }

    // Update is called once per frame
    void Update ()
    {
        if (!animatorAdded)
        {
            molecules = GameObject.FindGameObjectsWithTag("molecule");
            // Until a molecule exists the search repeats every frame; once any are found, all of
            // them found in that frame are set up together.
            if (molecules.Length > 0)
            {
                ChangeCAstick(0.6F);
                ChangeCAsphere(1.2F);
                ChangeLigandStick(0.4F);
                ChangeLigandSphere(1.2F);
                animatorAdded = true;
                foreach (var molecule in molecules)
                {
                    molecule.transform.position = new Vector3(40.0f, 75.0f, -25.0f);
                    // Rotate adds to the current rotation rather than replacing it, and it runs
                    // only once per molecule because the flag stops repeats.
                    molecule.transform.Rotate(new Vector3(270.0f, 80.0f, 0.0f));

                    // crf1animation ends up holding the Animator of the last molecule in the
                    // array.
                    crf1animation = molecule.AddComponent<Animator>();
                    if (contrcontrollerAnimation != null)
                    {
                        crf1animation.runtimeAnimatorController = contrcontrollerAnimation;
                    }
                }
            }
        }
        // Only the first touch is checked, and the step advances when that finger lifts, so one
        // tap moves one step.
        if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended)
        {
            // Step 0 hides the ligand and the full protein and shows only the CA atoms and bonds,
            // with sticks at 0.4 instead of the 0.6 used at setup.
            if (step == 0)
            {
                ChangeLigandStick(0.0F);
                ChangeLigandSphere(0.0F);

                ChangeProteinSphere(0.0F);
                ChangeProteinStick(0.00F);

                ChangeCAstick(0.4F);
                ChangeCAsphere(1.2F);
               
                step++;
            }
            else if (step == 1)
            {
                // ligand fill and CA backbone
                ChangeLigandStick(0.4F);
                ChangeLigandSphere(1.2F);
                step++;               
            }
            else if (step == 2)
            {
                // Ligand sticks are hidden and ligand spheres return to their per-element sizes,
                // giving a space-filling ligand.
                ChangeLigandStick(0.0F);
                RestoreLigandSphere();
                step++;
            }
            else if (step == 3)
            {
                // Step 3 hides the CA atoms and bonds and shows the full protein at ball-and-stick
                // sizes.
                ChangeCAsphere(0.0F);
                ChangeCAstick(0.0F);
                ChangeProteinSphere(1.2F);
                ChangeProteinStick(0.4F);
                
                step++;
            }
            else if (step == 4)
            {
                // ligand+protein sphere without stick
                ChangeProteinStick(0.0F);
                RestoreProteinSphere();
                // Wrapping to 0 makes the display repeat every five taps.
                step = 0;
            }

        }
    }

    private void resizeSphere(GameObject s, float target)
    {
        // Scale is target times 50 on every axis: 1.2 gives 60, and 0 shrinks the sphere to
        // nothing.
        Vector3 scale = new Vector3(target*50, target*50, target*50);
        s.transform.localScale = scale;
    }

    private void resizeStick(GameObject s, float target)
    {
        // Only x and y change while z keeps its current value, so 0.4 gives x and y of 20.
        Vector3 scale = new Vector3(target*50, target*50, s.transform.localScale.z);
        s.transform.localScale = scale;
    }
   

    public void ChangeLigandSphere(float target)
    {
        {
            // FindGameObjectsWithTag returns only active objects, so ligand atoms that are
            // inactive at the time keep their old scale.
            GameObject[] ligandAtoms = GameObject.FindGameObjectsWithTag("ligandAtom");
            foreach (var atom in ligandAtoms)
            {
                resizeSphere(atom, target);                
            }
        }
    }

    public void RestoreLigandSphere()
    {
        {
            GameObject[] ligandAtoms = GameObject.FindGameObjectsWithTag("ligandAtom");
            foreach (var atom in ligandAtoms)
            {
                // Sizes are chosen by clone name, and a ligand atom with any other name keeps its
                // current scale; carbon at 3.4 becomes a scale of 170.
                if (atom.name == "SphereCligand(Clone)") {
                    resizeSphere(atom, 3.4F); }
                if (atom.name == "SphereN(Clone)") {
                    resizeSphere(atom, 3.1F); }
                if (atom.name == "SphereO(Clone)") {
                    resizeSphere(atom, 3.04F); }
                if (atom.name == "SphereS(Clone)") {
                    resizeSphere(atom, 3.7F); }
            }
        }
    }

    public void ChangeProteinSphere(float target)
    {
        GameObject[] proteinAtoms = GameObject.FindGameObjectsWithTag("proteinAtom");
        foreach (var atom in proteinAtoms)
        {
            resizeSphere(atom, target);
        }
    }

    public void RestoreProteinSphere()
    {
        GameObject[] proteinAtoms = GameObject.FindGameObjectsWithTag("proteinAtom");
        foreach (var atom in proteinAtoms)
        {
            // Protein carbon is matched by SphereC(Clone), while the ligand uses
            // SphereCligand(Clone); N, O and S share names and are told apart by tag.
            if(atom.name == "SphereC(Clone)")
                resizeSphere(atom, 3.4F);
            if(atom.name == "SphereN(Clone)")
                resizeSphere(atom, 3.1F);
            if(atom.name == "SphereO(Clone)")
                resizeSphere(atom, 3.04F);
            if(atom.name == "SphereS(Clone)")
                resizeSphere(atom, 3.7F);
        }
    }

    public void ChangeLigandStick(float target)
    {
        GameObject[] ligandbonds = GameObject.FindGameObjectsWithTag("ligandBond");
        foreach (var bond in ligandbonds)
        {
            resizeStick(bond, target);
        }

    }

    public void ChangeProteinStick(float target)
    {
        GameObject[] proteinbonds = GameObject.FindGameObjectsWithTag("proteinBond");
        foreach (var bond in proteinbonds)
        {
            resizeStick(bond, target);
        }
    }

    public void ChangeCAstick(float target)
    {
        // caBond sticks form their own tag group, sized apart from proteinBond ones, so the two
        // can be shown independently.
        GameObject[] proteinbonds = GameObject.FindGameObjectsWithTag("caBond");
        foreach (var bond in proteinbonds)
        {
            resizeStick(bond, target);
        }
    }

    public void ChangeCAsphere(float target)
    {
        GameObject[] proteinAtoms = GameObject.FindGameObjectsWithTag("caAtom");
        foreach (var atom in proteinAtoms)
        {
            resizeSphere(atom, target);
        }
    }

    /// <summary>
    /// Zeroes all six tag groups, hiding every sphere and stick found; step is left unchanged.
    /// </summary>
    public void RemoveAll()
    {
        {
            GameObject[] ligandAtoms = GameObject.FindGameObjectsWithTag("ligandAtom");
            foreach (var atom in ligandAtoms)
            {
                resizeSphere(atom, 0.0F);
            }
        }
        GameObject[] proteinAtoms = GameObject.FindGameObjectsWithTag("proteinAtom");
        foreach (var atom in proteinAtoms)
        {
            resizeSphere(atom, 0.0F);
        }

        GameObject[] ligandBonds = GameObject.FindGameObjectsWithTag("ligandBond");
        foreach (var bond in ligandBonds)
        {
            resizeStick(bond, 0.0F);
        }

        GameObject[] proteinBonds = GameObject.FindGameObjectsWithTag("proteinBond");
        foreach (var bond in proteinBonds)
        {
            resizeStick(bond, 0.0F);
        }

        GameObject[] caAtoms = GameObject.FindGameObjectsWithTag("caAtom");
        foreach (var atom in caAtoms)
        {
            resizeSphere(atom, 0.0F);
        }

        GameObject[] caBonds = GameObject.FindGameObjectsWithTag("caBond");
        foreach (var bond in caBonds)
        {
            resizeStick(bond, 0.0F);
        }
    }
}
