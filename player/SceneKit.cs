/*
 * Builds game objects and their components from code. Make creates and places an object, and the
 * other helpers each add one component to a given object and return it; Button and Clips call Make
 * or Clip first. Art and Sound go through Named, which keeps one asset per name in static caches,
 * so every request for the same name returns the same instance.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Helpers for building scenes in code: objects at world positions, blank placeholder art and
/// sound, buttons wired to their methods, and animation clips with their events.
/// </summary>
static class SceneKit
{
    /// <summary>
    /// Keyed by asset name. Entries are added but never removed, so a name that comes up again in a
    /// later scene gets the asset made the first time.
    /// </summary>
    static Dictionary<string, Sprite> sprites = new Dictionary<string, Sprite>();
    static Dictionary<string, AudioClip> sounds = new Dictionary<string, AudioClip>();

    public static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0, bool active = true)
    {
        GameObject made = new GameObject(name);
        if (parent != null)
            made.transform.SetParent(parent.transform);
        // Set after parenting, so x and y are world coordinates rather than offsets from the
        // parent; z is always 0.
        made.transform.position = new Vector3(x, y, 0);
        made.SetActive(active);
        return made;
    }

    public static GameObject Tagged(GameObject gameObject, int tag)
    {
        // The number becomes the tag text, 2 giving "2", which plate code reads back with
        // int.Parse.
        gameObject.tag = tag.ToString();
        return gameObject;
    }

    public static Sprite Art(string name)
    {
        return Named(sprites, name);
    }

    public static Sprite[] Arts(params string[] names)
    {
        return System.Array.ConvertAll(names, Art);
    }

    public static AudioClip Sound(string name)
    {
        return Named(sounds, name);
    }

    /// <summary>One blank placeholder asset for each name.</summary>
    static T Named<T>(Dictionary<string, T> made, string name) where T : Object, new()
    {
        if (!made.TryGetValue(name, out T asset))
        {
            asset = new T();
            asset.name = name;
            made[name] = asset;
        }
        return asset;
    }

    public static Image Picture(GameObject gameObject, string sprite, bool enabled = true)
    {
        Image image = gameObject.AddComponent<Image>();
        // A null name gives no sprite and skips Art, whose dictionary lookup would throw on a null
        // key.
        image.sprite = sprite == null ? null : Art(sprite);
        image.enabled = enabled;
        return image;
    }

    public static Text Label(GameObject gameObject, string text)
    {
        Text label = gameObject.AddComponent<Text>();
        label.text = text;
        return label;
    }

    public static GameObject Button(string name, GameObject parent, float x, float y, params UnityAction[] onClick)
    {
        GameObject made = Make(name, parent, x, y);
        // The art is named after the object, so a button called "Play" shows the sprite "Play
        // button".
        Picture(made, name + " button");
        Button button = made.AddComponent<Button>();
        foreach (UnityAction action in onClick)
            button.onClick.AddListener(action);
        return made;
    }

    public static Collider2D Box(GameObject gameObject, float width, float height)
    {
        Collider2D collider = gameObject.AddComponent<Collider2D>();
        collider.size = new Vector2(width, height);
        return collider;
    }

    /// <summary>A clip of the given length; events are pairs of a time and a method name.</summary>
    public static AnimationClip Clip(Animation animation, string name, float length, params object[] events)
    {
        AnimationClip clip = new AnimationClip();
        clip.name = name;
        clip.length = length;
        // Events come in time-and-name pairs: (0.5f, "Land", 1, "Done") makes two events, the int
        // 1 becoming 1f through Convert.ToSingle. The count must be even, as an odd one fails at
        // events[i + 1].
        for (int i = 0; i < events.Length; i += 2)
        {
            AnimationEvent evt = new AnimationEvent();
            evt.time = System.Convert.ToSingle(events[i]);
            evt.functionName = (string)events[i + 1];
            clip.AddEvent(evt);
        }
        animation.AddClip(clip, name);
        // Only the first clip added becomes the default, so Play() with no name plays it.
        if (animation.clip == null)
            animation.clip = clip;
        return clip;
    }

    public static Animation Clips(GameObject gameObject, string name, float length, params object[] events)
    {
        Animation animation = gameObject.AddComponent<Animation>();
        Clip(animation, name, length, events);
        return animation;
    }

    public static AudioSource Speaker(GameObject gameObject, string clip = null)
    {
        AudioSource source = gameObject.AddComponent<AudioSource>();
        // As in Picture, a null name leaves the source without a clip.
        source.clip = clip == null ? null : Sound(clip);
        return source;
    }
}
