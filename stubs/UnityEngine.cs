// Stand-in for the part of the Unity engine's API that the game's scripts call, written from
// those callers, plus the little that a host (the example, the tests) needs to drive it. It is
// not the engine: there is no renderer, physics or scene file. The host builds each scene from
// code, sets Screen, Time and Input, sends the messages ("Update", "OnGUI", "OnTriggerEnter")
// and reads back what the scripts asked for (GUI.calls, Application, AudioSource, PlayerPrefs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;

        readonly List<Component> components = new List<Component>();

        readonly List<(IEnumerator routine, float resumeAt)> coroutines = new List<(IEnumerator, float)>();

        public GameObject(string name)
        {
            this.name = name;
            AddComponent(typeof(Transform));
        }

        public Transform transform
        {
            get { return (Transform)GetComponent(typeof(Transform)); }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        /// <summary>
        /// Adds first what the type's [RequireComponent] names and the object lacks, then the
        /// component itself, and sends it Awake.
        /// </summary>
        public Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (GetComponent(required.type) == null)
                {
                    AddComponent(required.type);
                }
            }
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            Call(component, "Awake", null);
            return component;
        }

        public Component GetComponent(Type type)
        {
            return components.Find(type.IsInstanceOfType);
        }

        public Component GetComponent(string type)
        {
            return components.Find(c => c.GetType().Name == type);
        }

        /// <summary>
        /// Calls the method, public or not, on every component that has it. An Update message
        /// also resumes each coroutine whose wait is over.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            var due = coroutines.Where(c => methodName == "Update" && Time.time >= c.resumeAt).ToList();
            foreach (var component in components.ToList())
            {
                Call(component, methodName, value);
            }
            foreach (var coroutine in due)
            {
                coroutines.Remove(coroutine);
                Resume(coroutine.routine);
            }
        }

        void Call(Component component, string methodName, object value)
        {
            var method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null)
            {
                return;
            }
            var result = method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
            if (result is IEnumerator routine)
            {
                Resume(routine);
            }
        }

        void Resume(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                var wait = routine.Current as WaitForSeconds;
                coroutines.Add((routine, Time.time + (wait == null ? 0 : wait.seconds)));
            }
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public AudioSource audio
        {
            get { return (AudioSource)GetComponent(typeof(AudioSource)); }
        }

        public Animation animation
        {
            get { return (Animation)GetComponent(typeof(Animation)); }
        }

        public Component GetComponent(Type type)
        {
            return gameObject.GetComponent(type);
        }

        public Component GetComponent(string type)
        {
            return gameObject.GetComponent(type);
        }

        public void SendMessage(string methodName, object value = null)
        {
            gameObject.SendMessage(methodName, value);
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform : Component
    {
        public Vector3 position;

        public Quaternion rotation = Quaternion.identity;

        /// <summary>Turns the transform about its own axes by the euler angles, in degrees.</summary>
        public void Rotate(Vector3 eulers)
        {
            rotation = rotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);
        }

        public Vector3 TransformDirection(Vector3 direction)
        {
            return rotation * direction;
        }
    }

    public class Collider : Component
    {
    }

    /// <summary>Moves its transform over a flat ground at y = 0; nothing else blocks it.</summary>
    public class CharacterController : Collider
    {
        public bool isGrounded;

        public void Move(Vector3 motion)
        {
            var position = transform.position + motion;
            isGrounded = position.y <= 0;
            if (isGrounded)
            {
                position.y = 0;
            }
            transform.position = position;
        }

        public bool SimpleMove(Vector3 speed)
        {
            Move(speed * Time.deltaTime);
            return isGrounded;
        }
    }

    public class AudioSource : Component
    {
        public int playCount;

        public void Play()
        {
            playCount++;
        }
    }

    public class Animation : Component
    {
        public bool isPlaying = true;

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public class WaitForSeconds
    {
        public readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public readonly Type type;

        public RequireComponent(Type type)
        {
            this.type = type;
        }
    }
}
