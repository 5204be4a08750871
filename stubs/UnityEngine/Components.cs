// Stand-in for the Unity engine: rendering, text, camera, physics, audio and animation components and assets as plain state;
// attributes, enums and the touch keyboard.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Renderer : Component
    {
        Material _material;
        public Bounds bounds { get; set; }
        public Material material { get => _material ?? (_material = new Material((Shader)null) { name = "Default-Material" }); set => _material = value; }
        /// <summary>
        /// This is the same object as material here, while in Unity reading material gives the
        /// renderer its own copy of the shared material.
        /// </summary>
        public Material sharedMaterial => material;
        public Material[] materials => new[] { material };
        public int sortingLayerID { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        public int sortingOrder { get; set; }
    }

    public class MeshRenderer : Renderer { }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
    }

    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

    [RequireComponent(typeof(MeshRenderer))]
    public class TextMesh : Component
    {
        public string text { get; set; } = "";
        public Color color { get; set; } = Color.white;
        public int fontSize { get; set; }
        public TextAnchor anchor { get; set; }
    }

    public class Camera : Behaviour
    {
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000;
        public int cullingMask { get; set; } = -1;
        /// <summary>
        /// Both conversions return the point unchanged here, where Unity projects it through the
        /// camera.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
        public Vector3 WorldToScreenPoint(Vector3 position) => position;
        public Ray ScreenPointToRay(Vector3 position) => new Ray(position, Vector3.forward);
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
    }

    public class Collider2D : Behaviour { }

    public class BoxCollider2D : Collider2D { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1;
        public bool loop { get; set; }
        /// <summary>
        /// Play never sets this, so it stays false here, unlike Unity.
        /// </summary>
        public bool isPlaying { get; private set; }
        public void Play() { }
        public void Stop() { }
        public void PlayOneShot(AudioClip clip) { }
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) { }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying => false;
        public bool IsAlive(bool withChildren) => false;
        public void Play(bool withChildren) { }
        public void Stop(bool withChildren) { }
        public void Pause(bool withChildren) { }
        public void Clear(bool withChildren) { }
    }

    public class Animator : Behaviour
    {
        public float speed { get; set; } = 1;
        public void Play(int stateNameHash) { }
    }

    public class Shader : Object
    {
        /// <summary>
        /// Any name gives a new shader here, while Unity returns null for a shader it cannot find.
        /// </summary>
        public static Shader Find(string name) => new Shader { name = name };
    }

    public class Material : Object
    {
        Dictionary<string, object> _props = new Dictionary<string, object>();
        public Material(Shader shader) { this.shader = shader; }
        Material(Material source) { shader = source.shader; _props = new Dictionary<string, object>(source._props); }
        Material() { }
        public Shader shader { get; set; }
        public void SetFloat(string propertyName, float value) => _props[propertyName] = value;
        public void SetColor(string propertyName, Color value) => _props[propertyName] = value;
        internal override Object CloneAsset() => new Material(this);
    }

    public class Texture : Object
    {
        public int width { get; set; }
        public int height { get; set; }
    }

    public class Sprite : Object
    {
        public Bounds bounds { get; set; }
    }

    public class AudioClip : Object { }

    public enum TouchScreenKeyboardType { Default, ASCIICapable, NumbersAndPunctuation, URL, NumberPad, PhonePad, NamePhonePad, EmailAddress }

    public class TouchScreenKeyboard
    {
        public static bool hideInput { get; set; }
        public string text { get; set; }
        public bool active { get; set; } = true;
        public bool done { get; set; }
        public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType, bool autocorrection, bool multiline, bool secure, bool alert) =>
            new TouchScreenKeyboard { text = text };
    }

    [AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteInEditMode : Attribute { }
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public sealed class RequireComponent : Attribute { public readonly Type Type; public RequireComponent(Type requiredComponent) { Type = requiredComponent; } }
    [AttributeUsage(AttributeTargets.Class)] public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
}
