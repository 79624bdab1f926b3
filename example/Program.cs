/*
 * Drives the game from text: Main builds scene 0 through Scenes.Build, runs one frame so its
 * behaviours get Start, then passes each input line to Execute until input ends or the game sets
 * Application.quitting. Only a click or a trigger advances one 1/60 s frame; wait advances many,
 * and the other commands just read or set state. Any exception from a line is printed, so one bad
 * command leaves the session running.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// The start: does Unity's part. Loads scene 0, then turns each line of standard input into a
/// click, a trigger, frames or a look at the game's state.
/// </summary>
public static class Program
{
    /// <summary>
    /// Lets Print read private and static fields and properties as well as public instance ones.
    /// </summary>
    const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

    public static void Main()
    {
        Start();
        string line;
        while (!Application.quitting && (line = Console.ReadLine()) != null) Execute(line);
    }

    public static void Start()
    {
        // Set before the load, because LoadScene builds the scene by calling BuildScene.
        Engine.BuildScene = Scenes.Build;
        Engine.LoadScene(0);
        Engine.Frame(1 / 60f);
    }

    /// <summary>A click or a trigger takes a frame; wait runs frames; the rest only read or set the ad.</summary>
    public static void Execute(string line)
    {
        // A bare "wait" throws on words[1] and only its message prints; reflection wraps a called
        // method's exception in another, hence InnerException.
        try { Run(line.Split(' ', StringSplitOptions.RemoveEmptyEntries)); }
        catch (Exception e) { Console.WriteLine((e.InnerException ?? e).Message); }
    }

    static void Run(string[] words)
    {
        if (words.Length == 0) return;
        switch (words[0])
        {
            case "wait":
                // Seconds become whole frames at 60 per second, rounded: "wait 0.5" runs 30
                // frames, while "wait 0.005" rounds 0.3 to none.
                for (int i = (int)Math.Round(Number(words[1]) * 60); i > 0 && !Application.quitting; i--) Engine.Frame(1 / 60f);
                break;
            case "trigger":
                var car = UnityEngine.Object.FindObjectOfType<Checking>();
                // The new tagged object stays in the loaded scene until the next load; only the
                // car's own behaviours get OnTriggerEnter.
                if (car) Engine.Trigger(car.gameObject, new GameObject(words[1]) { tag = words[1] }.AddComponent<Collider>());
                else Console.WriteLine("no active car");
                Engine.Frame(1 / 60f);
                break;
            case "ad":
                // Enum.Parse is case-sensitive and throws on an unknown name before videoReady
                // changes; "None" keeps the last viewerEnds.
                if (words[1] != "None") Advertisement.viewerEnds = (ShowResult)Enum.Parse(typeof(ShowResult), words[1]);
                Advertisement.videoReady = words[1] != "None";
                break;
            case "print":
                Print(words[1]);
                break;
            case "prefs":
                foreach (var pref in PlayerPrefs.values) Console.WriteLine(pref.Key + " = " + pref.Value);
                break;
            default:
                Click(words[0], words.Skip(1).ToArray());
                Engine.Frame(1 / 60f);
                break;
        }
    }

    /// <summary>Calls a public method on the scene's first component of that type, as a button's OnClick does.</summary>
    static void Click(string call, string[] args)
    {
        var parts = call.Split('.');
        var type = FindType(parts[0]);
        var target = type == null ? null : UnityEngine.Object.FindObjectOfType(type);
        if (!target)
        {
            Console.WriteLine("no active " + parts[0]);
            return;
        }
        // Overloads are not matched by argument type: the first public method of that name with at
        // least as many parameters as words wins.
        var method = type.GetMethods().FirstOrDefault(m => m.Name == parts[1] && m.GetParameters().Length >= args.Length);
        if (method == null)
        {
            Console.WriteLine("no method " + call);
            return;
        }
        // Missing trailing parameters take their declared default, else zero or null: for M(int a,
        // float b = 2), the word "5" gives [5, 2f].
        var values = method.GetParameters().Select((p, i) => i < args.Length ? Convert(args[i], p.ParameterType)
            : p.HasDefaultValue ? p.DefaultValue : p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null);
        var result = method.Invoke(target, values.ToArray());
        if (method.ReturnType != typeof(void)) Console.WriteLine(Show(result));
    }

    /// <summary>
    /// Reads Type.member…: from the scene's component of that type, else a static; a first word that
    /// names no type names an active object. A number takes an array's item; on a GameObject, a
    /// component type takes that component, else a child's name takes that child.
    /// </summary>
    static void Print(string path)
    {
        var parts = path.Split('.');
        var type = FindType(parts[0]);
        // A type name wins over an object name; a type that is no component yields null, so its
        // static members are read.
        object value = type == null ? GameObject.Find(parts[0])
            : typeof(Component).IsAssignableFrom(type) ? (object)UnityEngine.Object.FindObjectOfType(type) : null;
        if (type == null && value == null)
        {
            Console.WriteLine("no type or active object " + parts[0]);
            return;
        }
        for (int i = 1; i < parts.Length; i++)
        {
            // At i == 1 a null value means statics of the type; later it means the path broke, as
            // "Menu.sound.x" with sound null printing "Menu.sound is null".
            if (value == null && i > 1)
            {
                Console.WriteLine(string.Join(".", parts.Take(i)) + " is null");
                return;
            }
            var go = value as GameObject;
            // Each word tries an array index, then a component type, then a direct child (active
            // or not), then a field or property, in that order.
            var component = go == null ? null : FindType(parts[i]);
            var child = go == null ? null : go.transform.Find(parts[i]);
            if (value is Array items && int.TryParse(parts[i], out int index)) value = items.GetValue(index);
            else if (component != null && typeof(Component).IsAssignableFrom(component)) value = go.GetComponent(component);
            else if (child) value = child.gameObject;
            else
            {
                var member = (value?.GetType() ?? type).GetMember(parts[i], Members).FirstOrDefault(m => m is FieldInfo || m is PropertyInfo);
                if (member == null)
                {
                    Console.WriteLine("no member " + parts[i]);
                    return;
                }
                var field = member as FieldInfo;
                var property = member as PropertyInfo;
                if (value == null && !(field != null ? field.IsStatic : property.GetMethod.IsStatic))
                {
                    Console.WriteLine("no active " + parts[0]);
                    return;
                }
                value = field != null ? field.GetValue(value) : property.GetValue(value);
            }
        }
        if (value is Array all)
            for (int i = 0; i < all.Length; i++) Console.WriteLine(path + "[" + i + "] = " + Show(all.GetValue(i)));
        else Console.WriteLine(path + " = " + Show(value));
    }

    static string Show(object value)
    {
        if (value is GameObject g) return g.name + (g.activeSelf ? " (active)" : " (inactive)");
        return value == null ? "null" : value.ToString();
    }

    static object Convert(string text, Type type)
    {
        if (type == typeof(int)) return int.Parse(text, CultureInfo.InvariantCulture);
        if (type == typeof(float)) return Number(text);
        if (type == typeof(Vector2))
        {
            // A Vector2 is written "1.5,-2" with no spaces, since spaces separate words; any type
            // not listed gets the raw word.
            var xy = text.Split(',');
            return new Vector2(Number(xy[0]), Number(xy[1]));
        }
        return text;
    }

    static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

    static Type FindType(string name)
    {
        // Searches the game's assembly before the engine's, by simple name with namespaces
        // ignored; nested types never match.
        return new[] { typeof(Menu).Assembly, typeof(GameObject).Assembly }.SelectMany(a => a.GetTypes())
            .FirstOrDefault(t => t.Name == name && !t.IsNested);
    }
}
