// The example host: does what the Unity player does when a scene holds one behaviour and nothing else,
// then runs the steps that the command line gives (see README).
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

// args[0] names a class in the assembly that holds logo. An unknown name gives null, which leads
// to the usage message below, as does a class that is not a MonoBehaviour.
var type = args.Length > 0 ? typeof(logo).Assembly.GetType(args[0]) : null;
if (type == null || !type.IsSubclassOf(typeof(MonoBehaviour)))
{
    Console.Error.WriteLine("usage: dotnet run --project example -- <Behaviour> [<seconds> | key:<KeyCode> | click | <Method>[:<arg>]]...");
    return 1;
}

new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
var behaviour = new GameObject(type.Name).AddComponent(type);
// Value-type fields never read as null, so only the reference fields that the behaviour declares
// and leaves null get a placeholder. Arrays get an empty array, GameObject, Transform and
// Component fields get a new object named after the field, and anything else gets an AudioClip of
// that name.
foreach (var field in type.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).Where(f => f.GetValue(behaviour) == null))
{
    var t = field.FieldType;
    field.SetValue(behaviour, t.IsArray ? Array.CreateInstance(t.GetElementType(), 0)
        : t == typeof(GameObject) ? new GameObject(field.Name)
        : t == typeof(Transform) ? new GameObject(field.Name).transform
        : t.IsSubclassOf(typeof(Component)) ? new GameObject(field.Name).AddComponent(t)
        : (object)new AudioClip { name = field.Name });
}

foreach (var step in args.Skip(1))
{
    // The step splits at its first colon, so "key:Escape" gives ("key", "Escape"). A step with no
    // colon keeps its whole text as the name and a null arg.
    var (name, arg) = step.Contains(':') ? (step[..step.IndexOf(':')], step[(step.IndexOf(':') + 1)..]) : (step, null);
    if (float.TryParse(step, NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds))
    {
        // A number of seconds runs as 0.1 s frames, rounded: "2.5" gives 25 frames, and "0.04"
        // gives none.
        for (int i = 0; i < Math.Round(seconds * 10); i++)
            Engine.Frame(0.1f);
    }
    else if (name == "key")
    {
        Engine.pressed = Enum.Parse<KeyCode>(arg, true);
        Engine.Frame(0.1f);
    }
    else if (step == "click")
    {
        Engine.mouse = new Vector3(Screen.width / 2f, Screen.height / 2f, 0);
        Engine.held = true;
        Engine.Frame(0.1f);
        Engine.held = false;
    }
    else
    {
        var method = type.GetMethod(name);
        // Every parameter gets the same arg, converted to its type, so "ChangeToScence:7" passes
        // the int 7.
        var parameters = method.GetParameters().Select(p => Convert.ChangeType(arg, p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
        var result = method.Invoke(behaviour, parameters);
        if (method.ReturnType != typeof(void))
            Console.WriteLine(result?.ToString() ?? "null");
    }
}
return 0;
