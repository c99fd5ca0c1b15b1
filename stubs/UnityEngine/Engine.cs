// Stands in for Unity's player loop, which can't be had here: the host plays frames of a given
// length, resets the engine between runs and gives serialized fields their values.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Component> components = new List<Component>();

        /// <summary>
        /// The scenes of the build, in build index order.
        /// </summary>
        public static readonly List<string> buildScenes = new List<string>();
        public static readonly List<string> openedURLs = new List<string>();
        public static bool quitRequested;

        internal static void Add(Component component)
        {
            components.Add(component);
            if (component is MonoBehaviour behaviour && component.gameObject.activeInHierarchy)
            {
                Awake(behaviour);
            }
        }

        internal static void AwakeActive()
        {
            foreach (Component component in components.ToArray())
            {
                if (component is MonoBehaviour behaviour && !behaviour.awoken && behaviour.gameObject.activeInHierarchy)
                {
                    Awake(behaviour);
                }
            }
        }

        static void Awake(MonoBehaviour behaviour)
        {
            behaviour.awoken = true;
            Send(behaviour, "Awake");
        }

        /// <summary>
        /// Plays one frame: Start for the components not yet started, those made meanwhile too,
        /// then Update. Components made during Update start in the next frame.
        /// </summary>
        public static void Frame(float seconds)
        {
            Time.unscaledDeltaTime = seconds;
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;

            MonoBehaviour unstarted;
            while ((unstarted = Array.Find(Running(), behaviour => !behaviour.started)) != null)
            {
                unstarted.started = true;
                Send(unstarted, "Start");
            }
            foreach (MonoBehaviour behaviour in Running())
            {
                if (behaviour.started)
                {
                    Send(behaviour, "Update");
                }
            }
        }

        /// <summary>
        /// Plays frames of the given length until the seconds have passed.
        /// </summary>
        public static void Play(float seconds, float frame)
        {
            for (float played = 0f; played < seconds - frame / 2; played += frame)
            {
                Frame(frame);
            }
        }

        /// <summary>
        /// Destroys every object, so references kept to them read as null, and clears the engine.
        /// </summary>
        public static void Reset()
        {
            foreach (GameObject gameObject in objects)
            {
                gameObject.destroyed = true;
            }
            foreach (Component component in components)
            {
                component.destroyed = true;
            }
            objects.Clear();
            components.Clear();
            buildScenes.Clear();
            openedURLs.Clear();
            quitRequested = false;
            Time.time = Time.deltaTime = Time.unscaledDeltaTime = 0f;
            Time.timeScale = 1f;
            PlayerPrefs.DeleteAll();
            RenderSettings.skybox = null;
            SceneManager.activeIndex = 0;
        }

        /// <summary>
        /// Adds a T to the object with its serialized fields set before Awake, as a scene load does.
        /// </summary>
        public static T Load<T>(GameObject gameObject, params (string field, object value)[] fields) where T : Component
        {
            bool active = gameObject.activeSelf;
            gameObject.SetActive(false);
            T component = gameObject.AddComponent<T>();
            foreach ((string field, object value) in fields)
            {
                SetSerialized(component, field, value);
            }
            gameObject.SetActive(active);
            return component;
        }

        /// <summary>
        /// Private fields of base classes included.
        /// </summary>
        static void SetSerialized(object target, string field, object value)
        {
            for (Type type = target.GetType(); ; type = type.BaseType)
            {
                FieldInfo info = type.GetField(field, Declared);
                if (info != null)
                {
                    info.SetValue(target, value);
                    return;
                }
            }
        }

        static MonoBehaviour[] Running()
        {
            return components.OfType<MonoBehaviour>().Where(behaviour => behaviour.enabled && behaviour.gameObject.activeInHierarchy).ToArray();
        }

        /// <summary>
        /// Calls the message's method, private or public, declared on the type or a base class.
        /// </summary>
        static void Send(MonoBehaviour behaviour, string message)
        {
            for (Type type = behaviour.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(message, Declared, null, Type.EmptyTypes, null);
                if (method != null)
                {
                    method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
                    return;
                }
            }
        }
    }
}
