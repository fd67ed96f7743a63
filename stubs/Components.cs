// Stand-in for part of the Unity engine's API, not the engine: the components, assets and small
// types that src/ calls. Sound and pictures are blank placeholders; plays are logged (Host.Log).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum WrapMode
    {
        Loop = 2,
    }

    public enum Space
    {
        World = 0,
        Self = 1,
    }

    /// <summary>A blank sound with a name and a length in seconds.</summary>
    public class AudioClip : Object
    {
        internal readonly float length;

        public AudioClip(string name, float length)
        {
            this.name = name;
            this.length = length;
        }
    }

    public class AudioSource : Behaviour
    {
        double endsAt;

        public AudioClip clip { get; set; }

        /// <summary>Until the clip's length has passed, in real time.</summary>
        public bool isPlaying { get { return clip != null && Host.realTime < endsAt; } }

        public void Play()
        {
            if (clip == null) return;
            endsAt = Host.realTime + clip.length;
            Host.Sound(clip);
        }

        public void PlayOneShot(AudioClip clip)
        {
            if (clip != null) Host.Sound(clip);
        }

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            if (clip != null) Host.Sound(clip);
        }
    }

    public class AnimationState
    {
        public WrapMode wrapMode { get; set; }
        public float speed { get; set; } = 1;
        public int layer { get; set; }
    }

    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        string playing;

        /// <summary>Each named clip is a blank placeholder, made on first use.</summary>
        public AnimationState this[string name]
        {
            get
            {
                if (!states.TryGetValue(name, out AnimationState state)) states[name] = state = new AnimationState();
                return state;
            }
        }

        public void CrossFade(string animation)
        {
            playing = animation;
        }

        public bool IsPlaying(string name)
        {
            return playing == name;
        }
    }

    public class Camera : Behaviour
    {
        Matrix4x4? projection;

        /// <summary>A 60 degree perspective for the screen's aspect, near 0.3, far 1000, until set.</summary>
        public Matrix4x4 projectionMatrix
        {
            get { return projection ?? Matrix4x4.Perspective(60, (float)Screen.width / Screen.height, 0.3f, 1000); }
            set { projection = value; }
        }

        public Matrix4x4 worldToCameraMatrix
        {
            get { return Matrix4x4.WorldToCamera(transform.position, transform.rotation); }
        }
    }

    public class Collider : Component
    {
        /// <summary>Half the object's scale about its position.</summary>
        public Bounds bounds { get { return new Bounds { extents = transform.lossyScale / 2 }; } }
    }

    public class CharacterController : Collider
    {
        /// <summary>Moves by speed's x and z over this step's time; the height stays.</summary>
        public bool SimpleMove(Vector3 speed)
        {
            transform.position = transform.position + new Vector3(speed.x, 0, speed.z) * Time.deltaTime;
            return true;
        }
    }

    /// <summary>Mass 1, no gravity or colliders: forces change the velocity, each fixed step moves by it.</summary>
    public class Rigidbody : Component
    {
        internal Vector3 velocity;

        public void AddForce(Vector3 force)
        {
            velocity = velocity + force * Host.FrameTime;
        }
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class GUITexture : Behaviour
    {
        public Rect pixelInset { get; set; }
    }

    public class GUIText : Behaviour
    {
        public string text { get; set; }
    }

    public class Material : Object
    {
        public Material(string name)
        {
            this.name = name;
        }
    }

    public class GUISkin : Object
    {
    }

    public class GUIStyle
    {
        public GUIStyle(GUIStyle other)
        {
        }

        public static implicit operator GUIStyle(string str)
        {
            return new GUIStyle(null);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        internal readonly Type type;

        public RequireComponent(Type requiredComponent)
        {
            type = requiredComponent;
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName)
        {
        }
    }
}
