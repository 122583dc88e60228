/*
 * Runs text commands against the game in the same process. The constructor registers both scene
 * builders, loads the menu and steps two frames; each Run call then splits its line and hands the
 * words to one action method. Find and Shown resolve paths from Engine.roots, and Act passes a
 * handler's exception to Engine.Report instead of ending the run. Most actions step one frame
 * afterwards so the game reacts before the next command.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The host's part: starts the program on "Main Menu" and turns commands into what a person does:
/// click PATH, tap PATH, drag PATH TARGET, wait SECONDS, key escape, show [PATH]. PATH is the
/// object's names from the scene root joined by '/'. A click, tap or key press takes one frame.
/// The tests drive the game through it too.
/// </summary>
public class Driver
{
    public Driver()
    {
        // Reset comes first so the registrations and the load below act on a reset engine.
        Engine.Reset();
        SceneManager.sceneBuilders["Main Menu"] = MainMenuScene.Build;
        SceneManager.sceneBuilders["Play Scene"] = PlayScene.Build;
        SceneManager.LoadScene("Main Menu");
        Engine.Step();
        Engine.Step();
    }

    public void Run(string line)
    {
        // Quotes keep spaces: tap "Table Items/Meat/Holder 1/Steak" gives the two words tap and
        // Table Items/Meat/Holder 1/Steak.
        List<string> words = Split(line);
        if (words.Count == 0 || words[0].StartsWith("#"))
            return;
        // A missing argument becomes null, which Find turns into no object.
        string argument = words.Count > 1 ? words[1] : null;
        switch (words[0])
        {
            case "click": Click(argument); break;
            case "tap": Tap(argument); break;
            case "drag": Drag(argument, words.Count > 2 ? words[2] : null); break;
            // The invariant culture reads "0.5" as half a second on any locale; a missing or
            // malformed number throws here, outside Act.
            case "wait": Wait(float.Parse(argument, CultureInfo.InvariantCulture)); break;
            case "key": Key(argument); break;
            case "show": Show(argument); break;
            default: Console.WriteLine("Unknown command: " + words[0]); break;
        }
    }

    /// <summary>The object at PATH; where names repeat, the first shown one.</summary>
    public GameObject Find(string path)
    {
        if (path == null)
            return null;
        // Names are matched among the previous match's children. Among same-named siblings the
        // first active one wins, or the first one if none is active, and one unmatched name gives
        // null.
        List<Transform> level = Engine.roots.ConvertAll(o => o.transform);
        GameObject found = null;
        foreach (string name in path.Split('/'))
        {
            found = null;
            foreach (Transform candidate in level)
                if (candidate.gameObject.name == name && (found == null || !found.activeInHierarchy && candidate.gameObject.activeInHierarchy))
                    found = candidate.gameObject;
            if (found == null)
                return null;
            level = new List<Transform>();
            for (int i = 0; i < found.transform.childCount; i++)
                level.Add(found.transform.GetChild(i));
        }
        return found;
    }

    GameObject Shown(string path)
    {
        GameObject found = Find(path);
        if (found == null)
            Console.WriteLine("Nothing at " + path);
        else if (!found.activeInHierarchy)
            Console.WriteLine(path + " is not shown");
        else
            return found;
        return null;
    }

    static void Act(Action action)
    {
        // A throwing game script is reported, and the command's later steps still run.
        try
        {
            action();
        }
        catch (Exception error)
        {
            Engine.Report(error);
        }
    }

    public void Click(string path)
    {
        GameObject found = Shown(path);
        Button button = found == null ? null : found.GetComponent<Button>();
        // Only an enabled Button counts; a missing or hidden path was already reported by Shown,
        // so it prints nothing more here.
        if (found != null && (button == null || !button.enabled))
            Console.WriteLine(path + " is not a button that can be pressed");
        else if (button != null)
        {
            Act(button.onClick.Invoke);
            Engine.Step();
        }
    }

    public void Tap(string path)
    {
        GameObject found = Shown(path);
        if (found == null)
            return;
        // Each handler gets its own Act, so one that throws does not stop the others.
        foreach (IPointerDownHandler handler in found.GetComponents<IPointerDownHandler>())
            Act(() => handler.OnPointerDown(new PointerEventData()));
        Engine.Step();
    }

    /// <summary>Pointer enter, begin drag, drag onto TARGET's position, one frame, end drag.</summary>
    public void Drag(string path, string target)
    {
        GameObject item = Shown(path);
        GameObject place = Find(target);
        // The target only has to exist, since only its position is used; the item must be shown.
        if (item == null || place == null)
        {
            if (place == null)
                Console.WriteLine("Nothing at " + target);
            return;
        }
        PointerEventData pointer = new PointerEventData();
        foreach (IPointerEnterHandler handler in item.GetComponents<IPointerEnterHandler>())
            Act(() => handler.OnPointerEnter(pointer));
        foreach (IBeginDragHandler handler in item.GetComponents<IBeginDragHandler>())
            Act(() => handler.OnBeginDrag(pointer));
        // the item is held 30 px above the finger
        Vector3 position = place.transform.position;
        // A target at (150, 380) puts the pointer at (150, 350); it is set before OnDrag so drag
        // handlers read the new spot.
        Input.mousePosition = new Vector3(position.x, position.y - 30, 0);
        foreach (IDragHandler handler in item.GetComponents<IDragHandler>())
            Act(() => handler.OnDrag(pointer));
        // The frame before OnEndDrag lets per-frame code see the item over the target before it is
        // released.
        Engine.Step();
        foreach (IEndDragHandler handler in item.GetComponents<IEndDragHandler>())
            Act(() => handler.OnEndDrag(pointer));
    }

    public void Wait(float seconds)
    {
        // Seconds become the nearest whole number of frames: with 0.02 s frames, wait 0.5 runs 25
        // frames, and stepping stops early once a quit is requested.
        int frames = (int)Math.Round(seconds / Engine.frameSeconds);
        for (int i = 0; i < frames && !Engine.quitRequested; i++)
            Engine.Step();
    }

    public void Key(string key)
    {
        // Any other key, or none at all, is printed and steps no frame.
        if (key != "escape")
        {
            Console.WriteLine("Unknown key: " + key);
            return;
        }
        Engine.PressKey(KeyCode.Escape);
        Engine.Step();
    }

    /// <summary>Each shown object under PATH (or the whole scene) with its text or sprite.</summary>
    public void Show(string path)
    {
        // With a path, only that object's subtree is listed, one step in; a missing or hidden path
        // is a null entry that is skipped after Shown said why.
        List<GameObject> tops = path == null ? Engine.roots : new List<GameObject> { Shown(path) };
        StringBuilder screen = new StringBuilder();
        foreach (GameObject top in tops)
            if (top != null && top.activeInHierarchy)
                Describe(top, path == null ? "" : "  ", screen);
        Console.Write(screen.ToString());
    }

    static void Describe(GameObject shown, string indent, StringBuilder screen)
    {
        screen.Append(indent).Append(shown.name);
        Text text = shown.GetComponent<Text>();
        if (text != null && text.enabled)
            screen.Append(" \"").Append(text.text).Append('"');
        Image image = shown.GetComponent<Image>();
        // Fill and opacity appear only below 1, as rounded percents: a fill of 0.25 prints "25%
        // full".
        if (image != null && image.enabled && image.sprite != null)
            screen.Append(" [").Append(image.sprite.name)
                .Append(image.fillAmount < 1 ? " " + Math.Round(image.fillAmount * 100) + "% full" : "")
                .Append(image.color.a < 1 ? " " + Math.Round(image.color.a * 100) + "% opaque" : "").Append(']');
        screen.AppendLine();
        // Only active children are listed, two spaces deeper per level.
        for (int i = 0; i < shown.transform.childCount; i++)
            if (shown.transform.GetChild(i).gameObject.activeInHierarchy)
                Describe(shown.transform.GetChild(i).gameObject, indent + "  ", screen);
    }

    /// <summary>Words split at spaces; a word holding spaces is written in double quotes.</summary>
    static List<string> Split(string line)
    {
        // A quote toggles quoting and is dropped; any marks a started word, so "" yields an empty
        // word while repeated spaces yield none.
        List<string> words = new List<string>();
        StringBuilder word = new StringBuilder();
        bool quoted = false;
        bool any = false;
        foreach (char c in line)
        {
            if (c == '"')
            {
                quoted = !quoted;
                any = true;
            }
            else if (c == ' ' && !quoted)
            {
                if (any)
                    words.Add(word.ToString());
                word.Clear();
                any = false;
            }
            else
            {
                word.Append(c);
                any = true;
            }
        }
        if (any)
            words.Add(word.ToString());
        return words;
    }
}
