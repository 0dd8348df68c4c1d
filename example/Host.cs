/*
 * Does Unity's part for the console: finds objects by path, forwards clicks, the back key and
 * animator states, advances the clock and prints what the scene shows.
 */
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
    /// <summary>The object at a path of names joined by '/' from a scene root.</summary>
    public static GameObject Find(string path)
    {
        // names[0] picks the root, and each later name goes one child level down, so a name that
        // itself contains '/' can't be reached.
        var names = path.Split('/');
        // When several roots share the first name, LastOrDefault takes the last of them in
        // Engine.Roots.
        var found = Engine.Roots.LastOrDefault(r => r.name == names[0])?.transform;
        // Once a step finds nothing, found stays null through the remaining names, and the throw
        // below reports the whole path.
        foreach (var name in names.Skip(1)) found = found?.Find(name);
        return found?.gameObject ?? throw new ArgumentException("no object at " + path);
    }

    public static void Load(string scene)
    {
        // Only the four names in Scenes.Names load; any other name throws before SceneManager is
        // called.
        if (!Scenes.Names.Contains(scene)) throw new ArgumentException("no scene named " + scene);
        SceneManager.LoadScene(scene);
        Engine.Step();
    }

    /// <summary>Clicks the button at path, as Unity's event system does: only a button that is
    /// active in the hierarchy, enabled and interactable, whose own picture (if any) is enabled,
    /// takes the click.</summary>
    public static bool Tap(string path)
    {
        var go = Find(path);
        var button = go.GetComponent<Button>() ?? throw new ArgumentException(path + " has no button");
        var image = go.GetComponent<Image>();
        // A missing Image counts as reachable, while a disabled one blocks the click, as does an
        // inactive parent anywhere above.
        bool reached = go.activeInHierarchy && button.enabled && button.interactable && (image == null || image.enabled);
        if (reached) button.onClick.Invoke();
        else Console.WriteLine(path + " ignores the tap");
        // Engine.Step runs whether or not the click landed, so a refused tap still advances one
        // step.
        Engine.Step();
        return reached;
    }

    public static void Wait(float seconds) { Engine.Run(seconds); }

    public static void Back()
    {
        Input.Press(KeyCode.Escape);
        Engine.Step();
    }

    public static void Anim(string path)
    {
        (Find(path).GetComponent<Animator>() ?? throw new ArgumentException(path + " has no animator")).RunState();
        Engine.Step();
    }

    public static void Show(string path) { Show(Find(path), 0); }

    static void Show(GameObject go, int depth)
    {
        // Describe returns null for components it doesn't print, and those are dropped, so the
        // line lists only the known kinds.
        var parts = go.GetComponents<Component>().Select(Describe).Where(d => d != null);
        // Each depth level indents two spaces; inactive objects are still printed, with all their
        // children below them.
        Console.WriteLine(new string(' ', depth * 2) + go.name + (go.activeSelf ? "" : " (inactive)") + " " + string.Join(" ", parts));
        foreach (var child in Enumerable.Range(0, go.transform.childCount).Select(i => go.transform.GetChild(i).gameObject))
            Show(child, depth + 1);
    }

    static string Describe(Component c)
    {
        switch (c)
        {
            case Text text: return "Text=\"" + text.text + "\"";
            case Image image: return "Image(sprite=" + Format(image.sprite) + " fill=" + image.fillAmount + " alpha=" + image.color.a + (image.enabled ? "" : " disabled") + ")";
            case Button button: return "Button(" + (button.enabled ? "enabled" : "disabled") + (button.interactable ? "" : " not interactable") + ")";
            // Scripts declared outside any namespace print their public instance fields; engine
            // components in a namespace fall through to default and are left out.
            case MonoBehaviour own when own.GetType().Namespace == null: return Fields(own);
            default: return null;
        }
    }

    static string Fields(object o)
    {
        var fields = o.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Select(f => f.Name + "=" + Format(f.GetValue(o)));
        var state = o is Behaviour b && !b.enabled ? " disabled" : "";
        return o.GetType().Name + state + "{" + string.Join(", ", fields) + "}";
    }

    static string Format(object value)
    {
        switch (value)
        {
            case null: return "null";
            // A Component with no gameObject prints its fields rather than a name, since it has no
            // object to be named by.
            case Component detached when detached.gameObject is null: return Fields(detached);
            case UnityEngine.Object o: return o.name;
            // Strings must be matched before IEnumerable, which string also implements, or a text
            // would print as a list of characters.
            case string s: return "\"" + s + "\"";
            case IEnumerable list: return "[" + string.Join(", ", list.Cast<object>().Select(Format)) + "]";
            default: return value.ToString();
        }
    }

    public static void Prefs()
    {
        // Ordinal ordering gives the same key order whatever the current culture.
        foreach (var pair in PlayerPrefs.All.OrderBy(p => p.Key, StringComparer.Ordinal)) Console.WriteLine(pair.Key + "=" + pair.Value);
    }
}
