// Stand-in for the Unity engine's components and assets: Animation with clips and events, Animator,
// AudioSource, Camera, Collider2D, ParticleSystem, and the blank placeholder assets.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class TextAsset : Object
    {
        public string text;
    }

    public class AnimationEvent
    {
        public float time;
        public string functionName;
    }

    public class AnimationClip : Object
    {
        public float length;
        internal List<AnimationEvent> events = new List<AnimationEvent>();

        public void AddEvent(AnimationEvent evt)
        {
            events.Add(evt);
            events.Sort((a, b) => a.time.CompareTo(b.time));
        }
    }

    public class AnimationState
    {
        public string name;
    }

    /// <summary>
    /// Plays one clip at a time with scaled time while its object is active; each event is sent to the
    /// object when its time passes, and the clip stops at its end.
    /// </summary>
    public class Animation : Behaviour
    {
        Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip>();
        AnimationClip playing;
        float time;
        bool fresh;
        int plays;

        public AnimationClip clip;

        public void AddClip(AnimationClip clip, string newName)
        {
            clips[newName] = clip;
        }

        public AnimationState this[string name]
        {
            get
            {
                AnimationClip found;
                if (!clips.TryGetValue(name, out found))
                    return null;
                AnimationState state = new AnimationState();
                state.name = name;
                return state;
            }
        }

        public bool Play()
        {
            return !(clip is null) && Play(clip.name);
        }

        /// <summary>A clip already playing goes on without rewinding, as in Unity.</summary>
        public bool Play(string animation)
        {
            AnimationClip found;
            if (!gameObject.activeInHierarchy || !clips.TryGetValue(animation, out found))
                return false;
            if (playing != found)
            {
                playing = found;
                time = 0;
                fresh = true;
                plays++;
            }
            return true;
        }

        public void Stop(string name)
        {
            if (!(playing is null) && clips.TryGetValue(name, out AnimationClip found) && found == playing)
                playing = null;
        }

        internal void Advance(float deltaTime)
        {
            if (playing is null || deltaTime <= 0)
                return;
            AnimationClip current = playing;
            int play = plays;
            float from = time;
            time += deltaTime;
            foreach (AnimationEvent evt in current.events.ToArray())
            {
                if ((fresh ? evt.time >= 0 : evt.time > from) && evt.time <= time)
                {
                    gameObject.SendMessage(evt.functionName);
                    if (plays != play || playing != current)
                        return;
                }
            }
            fresh = false;
            if (time >= current.length)
                playing = null;
        }
    }

    public class Animator : Behaviour
    {
        Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }
    }

    public class AudioSource : Behaviour
    {
        bool playing;

        public AudioClip clip;

        public bool isPlaying { get { return playing; } }

        public void Play()
        {
            playing = true;
        }

        public void Stop()
        {
            playing = false;
        }

        /// <summary>Sound is a blank placeholder: a one-shot has nothing to play.</summary>
        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
        }
    }

    public class ParticleSystem : Component
    {
        public Color startColor = Color.white;
    }

    public class Camera : Behaviour
    {
        public int cullingMask = -1;

        /// <summary>Screen and world share x and y here.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return new Vector3(position.x, position.y, 0);
        }
    }

    /// <summary>A box of the given size around the object's position.</summary>
    public class Collider2D : Behaviour
    {
        public Vector2 size = new Vector2(1, 1);
    }

    public static class LayerMask
    {
        public static int NameToLayer(string layerName)
        {
            switch (layerName)
            {
                case "Default": return 0;
                case "TransparentFX": return 1;
                case "Ignore Raycast": return 2;
                case "Water": return 4;
                case "UI": return 5;
                default: return -1;
            }
        }
    }
}
