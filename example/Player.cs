/*
 * Turns one typed command line into direct actions on the running game, and renders the screen
 * back as text. Run splits the line and checks the argument count. It parses numbers with the
 * invariant culture and hands valid input to one helper per command; invalid input gets a usage
 * string. The UI helpers find their object by name with GameObject.Find and invoke its Button,
 * Toggle, EventTrigger or Slider directly, with no pointer position involved. They then advance
 * the game through Host.Frame or Host.Wait. Stick only stores the clamped values on Host. Show
 * walks the root Canvas through Walk and TextOf, then adds aim offsets read from
 * LevelManagerScript.Instance.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using StandIn;

/// <summary>
/// What a player does on the device, as typed commands: click NAME, hold NAME SECONDS, set NAME VALUE,
/// key Escape|Space|R, stick X Y, wait SECONDS, show. A click, key or set takes one frame.
/// </summary>
public static class Player
{
    /// <summary>Runs one command line and returns what it has to say (empty when nothing).</summary>
    public static string Run(string line)
    {
        // Removing empty entries lets extra spaces pass: "  click   Fire " gives the two words
        // "click" and "Fire".
        string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Blank lines and lines starting with # are script comments; they return empty, so the
        // caller prints nothing for them.
        if (w.Length == 0 || w[0].StartsWith("#")) return string.Empty;
        switch (w[0])
        {
            case "click": return w.Length == 2 ? Click(w[1]) : "usage: click NAME";
            // Parsing with the invariant culture makes "1.5" read the same on every machine; "1,5"
            // fails and yields the usage text.
            case "hold": return w.Length == 3 && float.TryParse(w[2], NumberStyles.Float, CultureInfo.InvariantCulture, out float h) ? Hold(w[1], h) : "usage: hold NAME SECONDS";
            case "set": return w.Length == 3 && float.TryParse(w[2], NumberStyles.Float, CultureInfo.InvariantCulture, out float v) ? Set(w[1], v) : "usage: set NAME VALUE";
            // Enum.TryParse accepts any KeyCode name and also numeric strings, not only the three
            // names in the usage text; None is refused explicitly.
            case "key": return w.Length == 2 && Enum.TryParse(w[1], out KeyCode k) && k != KeyCode.None ? Key(k) : "usage: key Escape|Space|R";
            case "stick":
                // Stick is the only command with no answer text; it also does not advance a frame
                // here.
                if (w.Length != 3 || !float.TryParse(w[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float x)
                    || !float.TryParse(w[2], NumberStyles.Float, CultureInfo.InvariantCulture, out float y)) return "usage: stick X Y";
                Stick(x, y);
                return string.Empty;
            case "wait": return w.Length == 2 && float.TryParse(w[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float s) ? Wait(s) : "usage: wait SECONDS";
            case "show": return Show();
            default: return "unknown command: " + w[0];
        }
    }

    /// <summary>Presses the active button named name (pointer down, click, pointer up), or flips the toggle.</summary>
    public static string Click(string name)
    {
        // GameObject.Find returns only active objects, so a button on a hidden panel is reported
        // as not on screen.
        GameObject go = GameObject.Find(name);
        Button button = go?.GetComponent<Button>();
        Toggle toggle = go?.GetComponent<Toggle>();
        EventTrigger trigger = go?.GetComponent<EventTrigger>();
        // The toggle is checked first, so an object carrying both a Toggle and a Button is treated
        // as a toggle.
        if (toggle != null)
        {
            if (!toggle.interactable) return name + " is locked";
            toggle.isOn = !toggle.isOn;
        }
        else if (button != null)
        {
            // A disabled or non-interactable button that has an EventTrigger still gets its
            // pointer events; only onClick is skipped.
            bool pressable = button.enabled && button.interactable;
            if (!pressable && trigger == null) return name + " is locked";
            // Down, click, up mirrors a tap; on the Fire button built in Scenes this runs
            // StartRafal, FireBullet, StopRafal in that order.
            trigger?.pointerDown.Invoke();
            if (pressable) button.onClick.Invoke();
            trigger?.pointerUp.Invoke();
        }
        else return "no button " + name + " on screen";
        // The frame advances only after an action succeeded; every error return leaves game time
        // untouched.
        Host.Frame();
        return string.Empty;
    }

    /// <summary>Holds the button named name down for seconds of the game, then lets go.</summary>
    public static string Hold(string name, float seconds)
    {
        // Holding works only through an EventTrigger, so a plain Button cannot be held.
        EventTrigger trigger = GameObject.Find(name)?.GetComponent<EventTrigger>();
        if (trigger == null) return "no button " + name + " to hold on screen";
        // The pointer stays down for the whole Host.Wait, so burst-fire listeners run throughout
        // the wait before pointerUp.
        trigger.pointerDown.Invoke();
        Host.Wait(seconds);
        trigger.pointerUp.Invoke();
        Host.Frame();
        return string.Empty;
    }

    public static string Set(string name, float value)
    {
        Slider slider = GameObject.Find(name)?.GetComponent<Slider>();
        if (slider == null) return "no slider " + name + " on screen";
        // No clamping happens here; the value goes to the Slider as typed.
        slider.value = value;
        Host.Frame();
        return string.Empty;
    }

    public static string Key(KeyCode key)
    {
        // Unlike Click and Set, no Host.Frame call follows here; any frame handling is left to
        // Host.PressKey.
        Host.PressKey(key);
        return string.Empty;
    }

    public static void Stick(float x, float y)
    {
        // Values are clamped to -1..1, so "stick 3 -0.5" stores 1 and -0.5; nothing here resets
        // them, so they persist until the next stick command.
        Host.StickX = Mathf.Clamp(x, -1, 1);
        Host.StickY = Mathf.Clamp(y, -1, 1);
    }

    public static string Wait(float seconds)
    {
        Host.Wait(seconds);
        return string.Empty;
    }

    /// <summary>The screen as text: each active panel with its texts, buttons (marked when locked), toggles
    /// and sliders; during a round, where the barrel is against the target's centre and its radius, the same for
    /// each arcade target that is out (with its colour: red 3 HP, magenta 2, yellow 1), and the clouds out.</summary>
    public static string Show()
    {
        var sb = new StringBuilder();
        // The root canvas is looked up by name among parentless objects; while none exists, for
        // example in the loader scene, the result is "(loading)".
        GameObject canvas = Host.Objects.FirstOrDefault(o => o.name == "Canvas" && o.transform.parent == null);
        if (canvas == null) return "(loading)";
        for (int i = 0; i < canvas.transform.childCount; i++)
        {
            Transform panel = canvas.transform.GetChild(i);
            // && binds tighter than ||: a panel is skipped when inactive, or when it has an Image
            // but no children (a bare backdrop).
            if (!panel.gameObject.activeSelf || panel.GetComponent<Image>() != null && panel.childCount == 0) continue;
            sb.AppendLine("== " + panel.name);
            Walk(panel, sb, "  ");
        }
        LevelManagerScript lm = LevelManagerScript.Instance;
        // The aim lines appear only while a gun and the precision target are both active.
        if (lm != null && lm.gun != null && lm.gun.activeSelf && lm.precisionTarget.activeSelf)
        {
            // The radius is extents.x, half the collider's bounds width.
            Bounds t = lm.precisionTarget.GetComponent<Collider2D>().bounds;
            Vector3 barrel = lm.gunScript.gunBarrel.transform.position;
            // Offsets are barrel minus centre: barrel (0.1, 0) against centre (0, 0.05) prints
            // "+0.100 -0.050". The third format section gives zero a plus sign.
            sb.AppendLine(string.Format(CultureInfo.InvariantCulture, "aim: barrel {0:+0.000;-0.000;+0.000} {1:+0.000;-0.000;+0.000} from the target's centre, radius {2:0.000}",
                barrel.x - t.center.x, barrel.y - t.center.y, t.extents.x));
            // Arcade targets are recognised by script type; activeInHierarchy drops targets under
            // an inactive pivot or parent.
            foreach (GameObject o in Host.Objects.Where(o => o.activeInHierarchy && (o.GetComponent<LinearTarget>() != null || o.GetComponent<RotatingTargetScript>() != null || o.GetComponent<MoleScript>() != null)))
            {
                Bounds a = o.GetComponent<Collider2D>().bounds;
                Color c = o.GetComponent<SpriteRenderer>().color;
                // Color.Equals compares exactly, so any other colour prints no tag.
                string hp = c.Equals(Color.red) ? " red" : c.Equals(Color.magenta) ? " magenta" : c.Equals(Color.yellow) ? " yellow" : "";
                sb.AppendLine(string.Format(CultureInfo.InvariantCulture, "{0}{1}: barrel {2:+0.000;-0.000;+0.000} {3:+0.000;-0.000;+0.000} from its centre, radius {4:0.000}",
                    o.name, hp, barrel.x - a.center.x, barrel.y - a.center.y, a.extents.x));
            }
        }
        // Lists the world x of each active cloud to two decimals.
        if (lm != null && lm.cloudManager.activeInHierarchy)
            sb.AppendLine("clouds: " + string.Join(" ", Enumerable.Range(0, lm.cloudManager.transform.childCount)
                .Select(lm.cloudManager.transform.GetChild).Where(c => c.gameObject.activeSelf).Select(c => c.position.x.ToString("0.00", CultureInfo.InvariantCulture))));
        // TrimEnd drops the trailing newline left by the last AppendLine.
        return sb.ToString().TrimEnd();
    }

    static string TextOf(Text t)
    {
        // A "8" rotated 90 degrees about z is reported as ∞.
        if (t.text == "8" && t.rectTransform.eulerAngles.z == 90) return "∞";
        // "\nAMMO\t12\n" becomes " / AMMO 12 / ", and trimming spaces and slashes leaves "AMMO
        // 12".
        return t.text.Replace("\t", " ").Replace("\n", " / ").Trim(' ', '/');
    }

    /// <summary>
    /// Walks depth-first in child-index order. The indent grows only under toggles; other
    /// containers recurse at the same indent, so nesting flattens.
    /// </summary>
    static void Walk(Transform node, StringBuilder sb, string indent)
    {
        for (int i = 0; i < node.childCount; i++)
        {
            Transform child = node.GetChild(i);
            if (!child.gameObject.activeSelf) continue;
            Button button = child.GetComponent<Button>();
            Toggle toggle = child.GetComponent<Toggle>();
            Slider slider = child.GetComponent<Slider>();
            Text text = child.GetComponent<Text>();
            if (button != null)
            {
                // A button prints on one line with the labels of its active direct children and is
                // not walked further, e.g. "[Ok | OK]".
                var parts = new StringBuilder("[" + child.name + (button.interactable && button.enabled ? "" : " locked"));
                for (int j = 0; j < child.childCount; j++)
                {
                    Text label = child.GetChild(j).GetComponent<Text>();
                    if (label != null && child.GetChild(j).gameObject.activeSelf && TextOf(label).Length > 0) parts.Append(" | " + TextOf(label));
                }
                sb.AppendLine(indent + parts + "]");
            }
            else if (toggle != null)
            {
                // Children of a toggle print one level deeper, so the arcade buttons appear under
                // MovingTarget.
                sb.AppendLine(indent + (toggle.isOn ? "[x] " : "[ ] ") + child.name);
                Walk(child, sb, indent + "  ");
            }
            else if (slider != null) sb.AppendLine(indent + child.name + " = " + slider.value.ToString("0.##", CultureInfo.InvariantCulture));
            else
            {
                // Text prints as "name: text", an Image without text prints just its name, and
                // both still recurse into their children.
                if (text != null && TextOf(text).Length > 0) sb.AppendLine(indent + child.name + ": " + TextOf(text));
                else if (child.GetComponent<Image>() != null) sb.AppendLine(indent + child.name);
                Walk(child, sb, indent);
            }
        }
    }
}
