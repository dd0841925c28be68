// Does the Unity player's part for the app: builds its scenes from the real components (the engine scenes
// are not written), then feeds them frames and a user's input, one command a line from standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Player drives the app from standard input. It builds each level from the app's own components,
/// fills their empty inspector fields, and answers commands that inject input, advance frames or
/// print the state of the scene.
/// </summary>
public static class Player
{
    // 1/64 s is exact in binary, so times add up exactly.
    public const float Frame = 1f / 64;

    /// <summary>
    /// Home adds every one of these types on its own game object, named after the type, so `send`
    /// and `show` can reach each one by that name.
    /// </summary>
    static readonly Type[] tours =
    {
        typeof(IntroText1), typeof(IntroText2), typeof(IntroText3), typeof(IntroText4), typeof(IntroText5), typeof(IntroText6),
        typeof(A2Aintro), typeof(A2Aadenosine), typeof(A2Acaffeine), typeof(A2Ag), typeof(A2Aortho), typeof(A2Atriazine),
        typeof(tourPreparation), typeof(reachCRF1), typeof(activationCRF1), typeof(CPlevelText1),
        typeof(GCGRcomplexText), typeof(GCGRglucagonText), typeof(GCGRligandText), typeof(GCGRmembranText), typeof(GCGRscaleText),
        typeof(text1mglu), typeof(textNeurons), typeof(text2D), typeof(text3synapse), typeof(text3synapseB), typeof(text3synapseC),
        typeof(text5surface), typeof(text6secondary),
        typeof(activate2cells), typeof(particleStartStop), typeof(deactivateSugar), typeof(activateInternalization),
    };

    // The components of the scene being built, whose empty inspector references get objects of their own.
    static readonly List<MonoBehaviour> built = new List<MonoBehaviour>();

    public static void Main()
    {
        // With the invariant culture, the host's locale cannot turn the dots in Show's numbers
        // into commas. This covers the "0.##" scales and the floats in interpolated strings, and
        // also affects number parsing that uses the current culture.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Start();
        string line;
        // The loop ends when the app calls Application.Quit or when standard input closes, because
        // ReadLine then gives null.
        while (!Application.quitRequested && (line = Console.ReadLine()) != null)
        {
            Console.Write(Run(line));
        }
    }

    public static void Start()
    {
        // Levels are numbered in the order they are registered: drararel 0, crf1big 1, keyinfo 2,
        // more 3. Both keyinfo and more build the same Information scene.
        Application.RegisterLevel("drararel", () => Build(Home));
        Application.RegisterLevel("crf1big", () => Build(Crf1));
        Application.RegisterLevel("keyinfo", () => Build(Information));
        Application.RegisterLevel("more", () => Build(Information));
        // No frame is running yet, so level 0 (Home) is built at once rather than at the end of a
        // frame. The first command therefore already sees its objects.
        Application.LoadLevel(0);
    }

    static void Build(Action scene)
    {
        // Without this clear, components from the previous level would have their fields filled
        // again.
        built.Clear();
        scene();
        // Reference creates its components through GameObject.AddComponent rather than Add, so
        // nothing is added to built while this loop walks it. Those created components keep their
        // own null fields.
        foreach (MonoBehaviour component in built)
        {
            // Only public fields still null are filled, so anything the scene builder set by hand
            // is kept. Value-type fields are never null and are skipped, and non-Object references
            // such as strings stay null.
            foreach (FieldInfo field in component.GetType().GetFields().Where(f => f.GetValue(component) == null))
            {
                Type type = field.FieldType;
                if (type.IsArray && typeof(UnityEngine.Object).IsAssignableFrom(type.GetElementType()))
                {
                    // An array of engine objects gets two separate elements, both named after the
                    // field. For example, a null GameObject[] called panels becomes two objects
                    // named "panels".
                    Array two = Array.CreateInstance(type.GetElementType(), 2);
                    two.SetValue(Reference(type.GetElementType(), field.Name), 0);
                    two.SetValue(Reference(type.GetElementType(), field.Name), 1);
                    field.SetValue(component, two);
                }
                else if (typeof(UnityEngine.Object).IsAssignableFrom(type))
                {
                    field.SetValue(component, Reference(type, field.Name));
                }
            }
        }
    }

    static UnityEngine.Object Reference(Type type, string name)
    {
        // A GameObject field gets a new scene object of that name.
        if (type == typeof(GameObject))
        {
            return new GameObject(name);
        }
        // A component field gets a new scene object, named after the field, that carries a
        // component of the field's type.
        if (typeof(Component).IsAssignableFrom(type))
        {
            return new GameObject(name).AddComponent(type);
        }
        // Anything else, an asset such as a Sprite or Mesh, comes from its parameterless
        // constructor and is not placed in the scene.
        UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(type);
        asset.name = name;
        return asset;
    }

    static T Add<T>(GameObject gameObject) where T : Component
    {
        // Going through the untyped Add records MonoBehaviours in built so that Build can fill
        // their fields.
        return (T)Add(gameObject, typeof(T));
    }

    static Component Add(GameObject gameObject, Type type)
    {
        Component component = gameObject.AddComponent(type);
        if (component is MonoBehaviour behaviour)
        {
            built.Add(behaviour);
        }
        return component;
    }

    // A button that a gaze click presses through its SelectionClick, calling the method on target.
    static GameObject Button(string name, MonoBehaviour target, string method)
    {
        GameObject button = new GameObject(name);
        // CreateDelegate binds the method by its name on target. A name it cannot bind throws
        // while the scene is being built, not when the button is pressed.
        Add<Button>(button).onClick.AddListener((UnityAction)Delegate.CreateDelegate(typeof(UnityAction), target, method));
        Add<SelectionClick>(button);
        return button;
    }

    // ButtonsSceneLinks with its loading canvas and its buttons, and the music.
    static void Links(params string[] methods)
    {
        ButtonsSceneLinks links = Add<ButtonsSceneLinks>(new GameObject("ButtonsSceneLinks"));
        links.loading = Add<Canvas>(new GameObject("loading"));
        // The loading canvas starts disabled.
        links.loading.enabled = false;
        foreach (string method in methods)
        {
            // The "homescreen" button is named "home"; every other button carries its method's
            // name.
            Button(method == "homescreen" ? "home" : method, links, method);
        }
        GameObject music = new GameObject("audioManager");
        Add<AudioSource>(music);
        Add<audioManager>(music);
    }

    static void Home()
    {
        Links("keyinfo", "crf1tour", "more");
        foreach (Type type in new[] { typeof(nosleep), typeof(backQuit), typeof(HomeDesktop), typeof(CPhighlighted), typeof(changeClippingPlanes) }.Concat(tours))
        {
            // Each type's fields that are still null are filled afterwards by Build.
            Add(new GameObject(type.Name), type);
        }
        TextButtonOnOff textButton = Add<TextButtonOnOff>(new GameObject("TextButtonOnOff"));
        // Pressing textonoff calls PressTextButton, and its Image becomes onoffImage.
        GameObject textonoff = Button("textonoff", textButton, "PressTextButton");
        textButton.onoffImage = Add<Image>(textonoff);
        GameObject head = new GameObject("head");
        Add<Camera>(head);
        // This "head" object is the one the `look` command turns; `look` therefore only works in
        // this level.
        Add<HomoButtonAppear>(head);
        Add<deactivateHome>(new GameObject("deactivateHome")).head = head;
        // Find succeeds because the loop above created tourPreparation's object under its type
        // name. The field is set before Build fills nulls, so no generated object replaces it.
        GameObject.Find("tourPreparation").GetComponent<tourPreparation>().textonoff = textonoff;
    }

    static void Crf1()
    {
        GameObject crf1 = new GameObject("crf1");
        readpdb pdb = Add<readpdb>(crf1);
        // The prefabs stay out of the scene but carry tags, and Instantiate copies each tag and
        // scale to its clones. Show then sums the clones by tag.
        pdb.C = Prefab("SphereC", "proteinAtom");
        pdb.O = Prefab("SphereO", "proteinAtom");
        pdb.N = Prefab("SphereN", "proteinAtom");
        pdb.S = Prefab("SphereS", "proteinAtom");
        pdb.Cligand = Prefab("SphereCligand", "ligandAtom");
        pdb.Cbond = Prefab("Cbond", "proteinBond");
        pdb.Obond = Prefab("Obond", "proteinBond");
        pdb.Nbond = Prefab("Nbond", "proteinBond");
        pdb.Sbond = Prefab("Sbond", "proteinBond");
        pdb.Cbondligand = Prefab("Cbondligand", "proteinBond");
        pdb.caAtom = Prefab("caAtom", "caAtom");
        pdb.caBond = Prefab("caBond", "caBond");
        pdb.molecule = Prefab("molecule", "molecule");
        Add<readcrf1>(crf1).pdbfile = "CRF1.pdb";
        Add<crf1tour>(crf1);
        GameObject surface = new GameObject("surface");
        Add<MeshFilter>(surface);
        // Once createMesh gives the MeshFilter a mesh, Describe reports its vertex and triangle
        // counts.
        Add<createMesh>(surface);
        Links("homescreen");
        Add<HomeDesktop>(new GameObject("HomeDesktop"));
    }

    static void Information()
    {
        Links("homescreen");
    }

    static GameObject Prefab(string name, string tag)
    {
        // A prefab is not in the scene, so Find, Show and the frame loop never see it.
        GameObject prefab = GameObject.Prefab(name);
        prefab.tag = tag;
        return prefab;
    }

    static void Frames(int count)
    {
        // A count of zero or less runs no frame.
        for (int i = 0; i < count; i++)
        {
            Application.RunFrame(Frame);
        }
    }

    // Runs one command and returns what it prints.
    public static string Run(string line)
    {
        // Runs of spaces count as one separator, so "wait  1" works; tabs are not separators.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return "";
        }
        string command = words[0];
        if (words.Length == 1 && command == "tap")
        {
            // Tap, key, mouse and look fall through to run exactly one frame. Input is cleared
            // after each frame, so the input is seen in that frame only.
            Input.Tap();
        }
        else if (words.Length == 2 && command == "wait" && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
        {
            // The delay is counted in whole frames, for example "wait 0.5" is 0.5 × 64 = 32 frames
            // and "wait 0.01" is 0.64, rounded to 1. Math.Round rounds halves to even, so 1/128 s
            // gives 0 frames, and a negative time gives none.
            Frames((int)Math.Round(seconds / Frame));
            return "";
        }
        else if (words.Length == 2 && command == "key")
        {
            Input.PressKey(words[1]);
        }
        else if (words.Length == 2 && command == "mouse" && int.TryParse(words[1], out int button))
        {
            Input.PressMouseButton(button);
        }
        else if (words.Length == 2 && command == "look" && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float pitch))
        {
            // Outside Home there is no head, and the command reports that without running a frame.
            GameObject head = GameObject.Find("head");
            if (head == null)
            {
                return "no object head\n";
            }
            // Only the pitch is set, with yaw and roll zero. For example, "look -30" reads back as
            // eulerAngles.x = 330.
            head.transform.eulerAngles = new Vector3(pitch, 0, 0);
        }
        else if (words.Length == 3 && command == "send")
        {
            // Send and show run no frame, so their effects and output reflect the current state.
            return Send(words[1], words[2]);
        }
        else if (words.Length <= 2 && command == "show")
        {
            return Show(words.Length == 2 ? words[1] : null);
        }
        else
        {
            // Wrong argument counts and unparsable numbers also end here, for example "wait x" or
            // "mouse 1 2".
            return "unknown command: " + line + "\n";
        }
        Frames(1);
        return "";
    }

    static string Send(string name, string method)
    {
        // Find also returns inactive objects, so a message can reach a hidden one.
        GameObject target = GameObject.Find(name);
        if (target == null)
        {
            return "no object " + name + "\n";
        }
        try
        {
            target.SendMessage(method);
        }
        catch (MissingMethodException)
        {
            return "no method " + method + " on " + name + "\n";
        }
        return "";
    }

    static string Show(string name)
    {
        StringBuilder shown = new StringBuilder();
        // NeverSleep prints as "never"; any other timeout prints as its number, such as -2 for the
        // system setting.
        string sleep = Screen.sleepTimeout == SleepTimeout.NeverSleep ? "never" : Screen.sleepTimeout.ToString();
        shown.AppendLine($"level {Application.loadedLevelName}, quit {(Application.quitRequested ? "asked" : "not asked")}, sleep timeout {sleep}");
        if (name != null)
        {
            GameObject target = GameObject.Find(name);
            if (target == null)
            {
                // An unknown name returns only this error, and the header line built above is
                // dropped.
                return "no object " + name + "\n";
            }
            shown.AppendLine(Describe(target));
            // And the objects that its components reference.
            foreach (MonoBehaviour component in target.GetComponents<MonoBehaviour>())
            {
                foreach (FieldInfo field in component.GetType().GetFields())
                {
                    object value = field.GetValue(component);
                    // A non-array value is wrapped in a one-element array so arrays and single
                    // references share the loop. A null field becomes a single null, which the
                    // check below skips.
                    foreach (object reference in value as Array ?? new[] { value })
                    {
                        GameObject referenced = reference as GameObject ?? (reference as Component)?.gameObject;
                        if (referenced != null)
                        {
                            shown.AppendLine("  " + field.Name + " = " + Describe(referenced));
                        }
                    }
                }
            }
            return shown.ToString();
        }
        // Inactive objects are included, while prefabs are not because they are not in the scene.
        GameObject[] objects = UnityEngine.Object.FindObjectsOfType<GameObject>(true);
        foreach (GameObject gameObject in objects.Where(o => o.tag == "Untagged"))
        {
            shown.AppendLine(Describe(gameObject));
        }
        // The molecule's objects, summed up by tag.
        foreach (IGrouping<string, GameObject> tagged in objects.Where(o => o.tag != "Untagged").GroupBy(o => o.tag))
        {
            // Only the x scale is shown, once per distinct value. For example, 120 clones tagged
            // proteinAtom at scale 0.5 print "proteinAtom: 120 objects, scale 0.5".
            IEnumerable<string> scales = tagged.Select(o => o.transform.localScale.x.ToString("0.##")).Distinct();
            shown.AppendLine($"{tagged.Key}: {tagged.Count()} objects, scale {string.Join(" ", scales)}");
        }
        return shown.ToString();
    }

    static string Describe(GameObject gameObject)
    {
        // Each recognised component appends its state in component order. Other component types
        // add nothing.
        StringBuilder state = new StringBuilder(gameObject.name + (gameObject.activeSelf ? ": active" : ": inactive"));
        foreach (Component component in gameObject.GetComponents<Component>())
        {
            switch (component)
            {
                case Text text:
                    state.Append($", text \"{text.text}\"");
                    break;
                case Canvas canvas:
                    state.Append(canvas.enabled ? ", canvas on" : ", canvas off");
                    break;
                case Animator animator:
                    state.Append(", bools " + string.Join(" ", animator.bools.Select(b => b.Key + "=" + b.Value)));
                    break;
                case AudioSource audio:
                    state.Append(audio.isPlaying ? ", playing" : ", not playing");
                    break;
                case Image image:
                    state.Append($", alpha {image.color.a:0.##}" + (image.sprite != null ? ", sprite " + image.sprite.name : ""));
                    break;
                case Camera camera:
                    state.Append($", far clip {camera.farClipPlane}");
                    break;
                case Light light:
                    state.Append($", intensity {light.intensity}");
                    break;
                // A MeshFilter without a mesh adds nothing.
                case MeshFilter filter when filter.mesh != null:
                    // Triangles are the index count divided by three, so 36 indices print as 12
                    // triangles.
                    state.Append($", mesh {filter.mesh.vertices.Length} vertices {filter.mesh.triangles.Length / 3} triangles");
                    break;
            }
        }
        return state.ToString();
    }
}
