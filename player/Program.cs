// The start: does the host's part for the game's scripts and no more. The scenes are not here, so
// the scene table builds each as blank objects carrying the scripts, with their inspector fields
// set; then it loads mainmenu and plays the commands read from standard input.
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    static readonly Dictionary<string, Type> table = new Dictionary<string, Type>
    {
        { "mainmenu", typeof(main_menu) },
        { "selection_scene", typeof(selection_scene) },
        { "shirt_scene", typeof(shirtselection) },
        { "coat_scene", typeof(coatselection) },
        { "pent_scene", typeof(pentselection) },
        { "shirt_cutting", typeof(shirt_complete_scene) },
        { "coat_cutting", typeof(coat_complete_scene) },
        { "pent_cutting", typeof(pent_complete_scene) },
        { "pressing_scene", typeof(pressing_scene) },
        { "stiching", typeof(stiching_scene) },
        { "face_spa_scene", typeof(face_spa_scene) },
        { "dressup", typeof(dressup) },
    };

    // Field objects that the scripts themselves show before their first use.
    static readonly HashSet<string> hidden = new HashSet<string>
    {
        "exit", "On", "sketch_sheet", "hand_cutter", "hand_sesior",
        "water_machine_on_button", "water_machine_icon_button", "steamer_machine_on_button", "steamer_machine_icon_button",
        "shirt_pocketbutton", "shirtbutton", "shirt_frontbutton", "pentbutton", "pent_pocketbutton", "pent_shadebutton",
        "coatbutton", "coat_colarbutton", "default_shirt", "default_coat",
        "hat_panal", "mask_panal", "glass_panal", "shirt_pocket_panal", "shirt_button_panal", "shirt_front_buttons_panal",
        "pents_button_panal", "pent_pockets_button_panal", "pent_pocket_shades_button_panal", "coat_button_panal", "coat_colars_button_panal",
    };

    static readonly string[] spaTools =
    {
        "whitining_mask-brush", "showrr", "towel", "tomato_mask-brush", "showrr2", "towel2",
        "cucumber_mask-brush", "showrr3", "towel3", "pimple-cleanser",
    };

    // The sprites that a scene fades in start unseen: the face sprites of the spa tools and the
    // pressing spray's drops.
    static readonly Dictionary<string, string[]> fadedIn = new Dictionary<string, string[]>
    {
        { "face_spa_scene", new[] { "whitening-mask", "tomatomask", "cucumbermask" }
            .Concat(Enumerable.Range(1, 14).Select(i => "water drop" + i)).ToArray() },
        { "pressing_scene", Enumerable.Range(1, 4).Select(i => "water-drops" + i).ToArray() },
    };

    static Dictionary<string, GameObject> fieldObjects;

    public static void Main()
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Engine.Reset();
        foreach (KeyValuePair<string, Type> scene in table)
            Engine.Scenes[scene.Key] = () => Build(scene.Key, scene.Value);
        Engine.Load("mainmenu");
        Engine.Frame();
        string line;
        while (!Engine.quitting && (line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            try
            {
                Run(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + line.Trim() + ": " + e.Message);
            }
        }
    }

    // A root named after the scene's script carrying it, child 0 blank and child 1 the hidden
    // loading bar, then what the scene adds beside it.
    static void Build(string scene, Type script)
    {
        fieldObjects = new Dictionary<string, GameObject>();
        GameObject root = new GameObject(script.Name);
        new GameObject("child 0").transform.parent = root.transform;
        GameObject loadingBar = new GameObject("loading");
        loadingBar.transform.parent = root.transform;
        loadingBar.SetActive(false);
        Add(loadingBar, typeof(loading));
        Add(root, script);
        if (scene == "mainmenu")
        {
            GameObject music = new GameObject("tailor bg");
            music.AddComponent<AudioSource>();
            Add(music, typeof(BgSoundScript));
            Add(new GameObject("exit_script"), typeof(exit_script));
        }
        if (scene == "face_spa_scene")
            foreach (string tool in spaTools)
                Add(new GameObject(tool), typeof(Drag));
        if (fadedIn.ContainsKey(scene))
            foreach (string sprite in fadedIn[scene])
                new GameObject(sprite).AddComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
        if (scene == "shirt_cutting" || scene == "coat_cutting")
            Add(new GameObject("sessior"), typeof(Drag));
    }

    // Adds the script and sets its inspector fields: a blank object named after each GameObject
    // field (one per name in the scene) and eight blank sprites for each Sprite[] field.
    static void Add(GameObject holder, Type script)
    {
        Component added = holder.AddComponent(script);
        foreach (FieldInfo field in script.GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (field.FieldType == typeof(GameObject))
                field.SetValue(added, FieldObject(field.Name));
            else if (field.FieldType == typeof(Sprite[]))
                field.SetValue(added, Enumerable.Range(0, 8).Select(i => new Sprite { name = field.Name + "[" + i + "]" }).ToArray());
        }
    }

    static GameObject FieldObject(string name)
    {
        GameObject found;
        if (!fieldObjects.TryGetValue(name, out found))
        {
            found = fieldObjects[name] = new GameObject(name);
            found.SetActive(!hidden.Contains(name));
        }
        return found;
    }

    static void Run(string[] words)
    {
        if (words.Length == 0)
            return;
        switch (words[0])
        {
            case "click":
                int value;
                bool withValue = int.TryParse(words[^1], out value);
                int at = words.Length - (withValue ? 2 : 1);
                Click(string.Join(" ", words[1..at]), words[at], withValue ? new object[] { value } : new object[0]);
                break;
            case "key":
                Input.held.Add(Enum.Parse<KeyCode>(words[1]));
                Engine.Frame();
                Input.held.Clear();
                break;
            case "drag":
                DragTool(string.Join(" ", words[1..^3]), float.Parse(words[^3]), float.Parse(words[^2]), float.Parse(words[^1]));
                break;
            case "wait":
                for (int i = Frames(float.Parse(words[1])); i > 0; i--)
                    Engine.Frame();
                break;
            case "show":
                Console.WriteLine(Show(Lookup(string.Join(" ", words[1..]))));
                break;
            default:
                Console.WriteLine("error: unknown command " + words[0]);
                break;
        }
    }

    // A UI button press: refused where the object is hidden or its Button disabled.
    static void Click(string name, string method, object[] args)
    {
        GameObject target = Lookup(name);
        MonoBehaviour script = Engine.Objects.SelectMany(o => o.GetComponents<MonoBehaviour>())
            .FirstOrDefault(s => s.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly) != null);
        if (!target.activeInHierarchy)
            Console.WriteLine("refused: " + name + " is hidden");
        else if (!target.GetComponent<Button>().enabled)
            Console.WriteLine("refused: " + name + "'s Button is disabled");
        else if (script == null)
            Console.WriteLine("error: no script in the scene has " + method);
        else
            Engine.Call(script, script.GetType().GetMethod(method), args);
        Engine.Frame();
    }

    // Pointer down on the tool, moved to the world point and held there.
    static void DragTool(string name, float x, float y, float seconds)
    {
        GameObject tool = Lookup(name);
        if (!tool.activeInHierarchy)
        {
            Console.WriteLine("refused: " + name + " is hidden");
            return;
        }
        Input.mousePosition = Camera.main.WorldToScreenPoint(tool.transform.position);
        Mouse(tool, "OnMouseDown");
        Input.mousePosition = Camera.main.WorldToScreenPoint(new Vector3(x, y, 0f));
        for (int i = Frames(seconds); i > 0; i--)
        {
            Mouse(tool, "OnMouseDrag");
            Engine.Frame();
        }
        Mouse(tool, "OnMouseUp");
    }

    static void Mouse(GameObject tool, string message)
    {
        foreach (MonoBehaviour script in tool.GetComponents<MonoBehaviour>())
        {
            MethodInfo method = Engine.Method(script.GetType(), message);
            if (method != null)
                Engine.Call(script, method);
        }
    }

    static int Frames(float seconds)
    {
        return (int)Math.Round(seconds * Engine.FramesPerSecond);
    }

    // The active object of that name, else a hidden one, else the scene's blank placeholder.
    static GameObject Lookup(string name)
    {
        return Engine.Objects.Where(o => o.name == name).OrderByDescending(o => o.activeInHierarchy).FirstOrDefault()
            ?? GameObject.Find(name);
    }

    static string Show(GameObject o)
    {
        return o.name + ": active=" + o.activeInHierarchy + " position=" + Format(o.transform.position)
            + " rotation=" + Format(o.transform.localEulerAngles) + string.Concat(o.GetComponents<Component>().Select(c => ", " + State(c)));
    }

    static string Format(Vector3 v)
    {
        return "(" + v.x.ToString("0.00") + ", " + v.y.ToString("0.00") + ", " + v.z.ToString("0.00") + ")";
    }

    static string State(Component c)
    {
        switch (c)
        {
            case SpriteRenderer r:
                return "SpriteRenderer sprite=" + (r.sprite == null ? "none" : r.sprite.name) + " alpha=" + r.color.a.ToString("0.000") + " enabled=" + r.enabled;
            case AudioSource a:
                return "AudioSource playing=" + a.isPlaying;
            case ParticleSystem p:
                return "ParticleSystem playing=" + p.isPlaying;
            case Image i:
                return "Image fill=" + i.fillAmount.ToString("0.000");
            case Behaviour b:
                return c.GetType().Name + " enabled=" + b.enabled;
            default:
                return c.GetType().Name;
        }
    }
}
