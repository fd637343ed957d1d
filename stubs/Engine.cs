// Stand-in for the Unity engine: the objects, components and services that the scripts in src/
// call, written from those calls and not from the engine. Host.cs does the engine's own part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>Copies the object with its components and their field values.</summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            // The rotation argument is ignored in this stub, unlike Unity, which applies it to the
            // copy.
            GameObject copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            copy.components.Clear();
            foreach (Component component in original.components)
            {
                copy.Attach(component.Copy());
            }
            copy.transform.position = position;
            copy.SetActive(original.activeSelf);
            return copy;
        }

        /// <summary>Removes the object from the scene t seconds of game time later.</summary>
        public static void Destroy(Object obj, float t = 0f)
        {
            // Only GameObjects are destroyed here: a component casts to null and Host.Destroy
            // ignores it, unlike Unity, which removes the component.
            Host.Destroy(obj as GameObject, t);
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Host.objects.Add(this);
        }

        public Transform transform { get; private set; }
        public bool activeSelf { get; private set; } = true;

        public T AddComponent<T>() where T : Component, new()
        {
            return (T)Attach(new T());
        }

        internal Component Attach(Component component)
        {
            if (component is Transform transform)
            {
                components.Remove(this.transform);
                this.transform = transform;
            }
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>Deactivating stops the coroutines of the object's behaviours.</summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
            if (!value)
            {
                components.OfType<MonoBehaviour>().ToList().ForEach(b => b.routines.Clear());
            }
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            // A tag that is not defined gives null in this stub, unlike Unity, which throws.
            return Host.objects.Find(o => o.activeSelf && o.tag == tag);
        }

        /// <summary>Calls the method on each behaviour of the object that has it.</summary>
        public void SendMessage(string methodName, object value)
        {
            // A method that no behaviour has is skipped silently here, whereas Unity's default
            // SendMessage reports an error when there is no receiver.
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
            {
                behaviour.Call(methodName, value);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public override string name
        {
            get => gameObject.name;
            set => gameObject.name = value;
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal virtual Component Copy()
        {
            return (Component)MemberwiseClone();
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);
    }

    public class RectTransform : Transform
    {
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
        internal List<Routine> routines = new List<Routine>();

        /// <summary>Finds the IEnumerator method by name and runs it to its first yield at once.</summary>
        public void StartCoroutine(string methodName)
        {
            Host.Step(this, new Routine { steps = (IEnumerator)Call(methodName, null) });
        }

        internal object Call(string methodName, object value)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            object[] arguments = method?.GetParameters().Length == 1 ? new[] { value } : null;
            return method?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, arguments, null);
        }

        internal override Component Copy()
        {
            MonoBehaviour copy = (MonoBehaviour)base.Copy();
            copy.started = false;
            copy.routines = new List<Routine>();
            return copy;
        }
    }

    internal class Routine
    {
        public IEnumerator steps;
        public double resumeAt;
        public int frame;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class AsyncOperation
    {
        internal int sceneBuildIndex;
        public float progress { get; internal set; }
        public bool isDone { get; internal set; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    public class TooltipAttribute : Attribute
    {
        public TooltipAttribute(string tooltip)
        {
        }
    }

    public class ExecuteInEditMode : Attribute
    {
    }

    public class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName)
        {
        }
    }

    public static class Time
    {
        public static float timeScale = 1f;
        public static float deltaTime;
    }

    public static class Cursor
    {
        public static bool visible = true;
    }

    /// <summary>The host sets mousePosition and presses or releases buttons (Host.Press).</summary>
    public static class Input
    {
        internal static readonly bool[] held = new bool[3], down = new bool[3];
        public static Vector3 mousePosition { get; set; }

        public static bool GetMouseButton(int button) => held[button];

        public static bool GetMouseButtonDown(int button) => down[button];
    }

    /// <summary>An orthographic camera: pixels map to world units around its position.</summary>
    public class Camera : Component
    {
        public float orthographicSize = 5f;
        public int pixelWidth = 1920, pixelHeight = 1080;

        public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float unit = 2f * orthographicSize / pixelHeight;
            return transform.position + new Vector3((position.x - pixelWidth / 2f) * unit, (position.y - pixelHeight / 2f) * unit, position.z);
        }
    }

    /// <summary>A box around its transform, the size of its localScale.</summary>
    public class Collider2D : Component
    {
        internal bool Contains(Vector2 point)
        {
            return Math.Abs(point.x - transform.position.x) <= transform.localScale.x / 2f
                && Math.Abs(point.y - transform.position.y) <= transform.localScale.y / 2f;
        }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
    }

    public static class Physics2D
    {
        /// <summary>A ray of zero direction: hits the active collider under the point.</summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
        {
            Collider2D hit = Host.objects.Where(o => o.activeSelf).Select(o => o.GetComponent<Collider2D>())
                .FirstOrDefault(c => c != null && c.Contains(origin));
            return new RaycastHit2D { collider = hit };
        }
    }

    /// <summary>Keeps real sample data, interleaved by channel.</summary>
    public class AudioClip : Object
    {
        private float[] _data;
        public int frequency { get; private set; }
        public int channels { get; private set; }
        public int samples { get; private set; }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, samples = lengthSamples, channels = channels, frequency = frequency, _data = new float[lengthSamples * channels] };
        }

        public bool GetData(float[] data, int offsetSamples)
        {
            Array.Copy(_data, offsetSamples * channels, data, 0, Math.Min(data.Length, _data.Length - offsetSamples * channels));
            return true;
        }

        public bool SetData(float[] data, int offsetSamples)
        {
            Array.Copy(data, 0, _data, offsetSamples * channels, Math.Min(data.Length, _data.Length - offsetSamples * channels));
            return true;
        }
    }

    /// <summary>There is no sound device: the source keeps the clips it played.</summary>
    public class AudioSource : Component
    {
        public AudioClip clip;
        public readonly List<AudioClip> played = new List<AudioClip>();

        public void Play() => played.Add(clip);

        public void PlayOneShot(AudioClip clip) => played.Add(clip);
    }

    /// <summary>Triggers and bools are parameters that GetBool reads back.</summary>
    public class Animator : Component
    {
        private Dictionary<string, bool> _parameters = new Dictionary<string, bool>();

        /// <summary>
        /// A trigger stays true in this stub and GetBool reads it back, whereas Unity resets a
        /// trigger once a transition consumes it.
        /// </summary>
        public void SetTrigger(string name) => _parameters[name] = true;

        public void SetBool(string name, bool value) => _parameters[name] = value;

        public bool GetBool(string name) => _parameters.GetValueOrDefault(name);

        internal override Component Copy()
        {
            Animator copy = (Animator)base.Copy();
            copy._parameters = new Dictionary<string, bool>(_parameters);
            return copy;
        }
    }

    public class SpriteRenderer : Component
    {
        public Color color = new Color(1f, 1f, 1f, 1f);
        public string sortingLayerName = "Default";
    }

    /// <summary>A blank placeholder with a name.</summary>
    public class Sprite : Object
    {
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;
    }
}
