using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// The part that the engine plays for the scripts: it loads a level's scene, runs its frames, feeds
/// touches and clicks, and shows what the scripts did.
/// </summary>
public class Host
{
    public const float FrameLength = 0.02f;

    readonly TextWriter output;

    Camera touchCamera;

    public Host(TextWriter output) { this.output = output; }

    /// <summary>Runs one command line; false once the game has quit.</summary>
    public bool Run(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        try
        {
            switch (words.FirstOrDefault())
            {
                case null: break;
                case "load": Load(int.Parse(words[1]), words.Length > 2 ? int.Parse(words[2]) : 1); break;
                case "wait": Frames((int)Math.Round(Number(words[1]) / FrameLength)); break;
                case "tap": Frames(2, words.Length > 2 ? new Vector2(Number(words[1]), Number(words[2])) : ScreenPoint(Named(words[1]))); break;
                case "click": Member(words, out var script, out var method); script.GetType().GetMethod(method).Invoke(script, null); break;
                case "set": Set(words); break;
                case "show": Show(words[1]); break;
                default: output.WriteLine($"unknown command: {words[0]}"); break;
            }
        }
        catch (Exception e)
        {
            output.WriteLine($"error: {(e.InnerException ?? e).Message}");
        }
        return !Application.quitRequested;
    }

    /// <summary>Clears the scene and builds the level's; it runs from the next frame.</summary>
    public void Load(int level, int carSet = 1)
    {
        Engine.Clear();
        Application.isLoadingLevel = false;
        Application.quitRequested = false;
        Application.loadedLevel = level;
        touchCamera = Scenes.Build(level, carSet);
        output.WriteLine($"level {level} loaded");
    }

    /// <summary>Runs frames; a tap begins on the first and ends on the second. A level load ends them.</summary>
    void Frames(int count, Vector2? tap = null)
    {
        for (int i = 0; i < count; i++)
        {
            if (tap != null) Input.touches = new[] { new Touch { position = tap.Value, phase = i == 0 ? TouchPhase.Began : TouchPhase.Ended } };
            Engine.Frame(FrameLength);
            Input.touches = new Touch[0];
            if (Application.quitRequested)
            {
                output.WriteLine("quit");
                return;
            }
            if (Application.isLoadingLevel)
            {
                Load(Application.loadedLevel);
                return;
            }
        }
    }

    /// <summary>The scene's object of that name, active or not.</summary>
    public static GameObject Named(string name) =>
        Engine.objects.FirstOrDefault(o => o.name == name) ?? throw new ArgumentException($"no object named {name}");

    /// <summary>Where the object stands on the screen of the camera that the scene's touch scripts use.</summary>
    Vector2 ScreenPoint(GameObject target)
    {
        var seen = Quaternion.Inverse(touchCamera.transform.rotation) * (target.transform.position - touchCamera.transform.position);
        return new Vector2(seen.x, seen.y);
    }

    static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

    static void Member(string[] words, out Component component, out string member)
    {
        var names = words[2].Split('.');
        component = Named(words[1]).GetComponent(names[0]) ?? throw new ArgumentException($"{words[1]} has no {names[0]}");
        member = names[1];
    }

    /// <summary>set NAME Class.member VALUE...: a number, a text, true or false, a texture's name, or three numbers.</summary>
    void Set(string[] words)
    {
        Member(words, out var component, out var member);
        var field = component.GetType().GetField(member);
        var property = component.GetType().GetProperty(member);
        var type = field?.FieldType ?? property.PropertyType;
        var text = string.Join(" ", words.Skip(3));
        object value = type == typeof(Vector3) ? new Vector3(Number(words[3]), Number(words[4]), Number(words[5]))
            : type == typeof(Texture) ? new Texture { name = text }
            : Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        if (field != null) field.SetValue(component, value);
        else property.SetValue(component, value);
    }

    /// <summary>The object's active flag, position and its components' public members; or a preference of that name.</summary>
    void Show(string name)
    {
        if (!Engine.objects.Any(o => o.name == name) && PlayerPrefs.HasKey(name))
        {
            output.WriteLine($"PlayerPrefs {name} = {PlayerPrefs.GetInt(name)}");
            return;
        }
        var target = Named(name);
        output.WriteLine($"{name} active={target.activeInHierarchy} position={target.transform.position}");
        foreach (var component in target.GetComponentsInChildren(typeof(Component)).Where(c => c.gameObject == target))
        {
            for (var type = component.GetType(); type != typeof(Component); type = type.BaseType)
            {
                const System.Reflection.BindingFlags own = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly;
                foreach (var field in type.GetFields(own)) output.WriteLine($"  {component.GetType().Name}.{field.Name} = {Text(field.GetValue(component))}");
                foreach (var property in type.GetProperties(own)) output.WriteLine($"  {component.GetType().Name}.{property.Name} = {Text(property.GetValue(component))}");
            }
        }
    }

    static string Text(object value) => value switch
    {
        null => "null",
        string s => s,
        Array items => "[" + string.Join(", ", items.Cast<object>().Select(Text)) + "]",
        IFormattable number => number.ToString(null, CultureInfo.InvariantCulture),
        _ => value.ToString(),
    };
}
