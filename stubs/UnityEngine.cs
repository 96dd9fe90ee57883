// Stand-in for the UnityEngine game engine: only the members this project calls. Objects, components
// and particle systems just hold their values; nothing is rendered or simulated.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public T GetComponentInChildren<T>(bool includeInactive) => GetComponentsInChildren<T>(includeInactive).FirstOrDefault();

        // The object itself first, then its children depth first; this stand-in has no inactive objects.
        public T[] GetComponentsInChildren<T>(bool includeInactive) =>
            new[] { gameObject.components.OfType<T>() }
                .Concat(transform.children.Select(child => child.GetComponentsInChildren<T>(includeInactive)))
                .SelectMany(found => found).ToArray();
    }

    public class MonoBehaviour : Component { }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();

        public void SetParent(Transform parent) => parent.children.Add(this);
    }

    public class GameObject
    {
        internal readonly List<Component> components = new List<Component>();
        public string name;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        // Calls the parameterless method of that name, private ones too, on each component, as the engine does.
        public void SendMessage(string methodName)
        {
            foreach (var component in components)
            {
                component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(component, null);
            }
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
    }

    public static class Mathf
    {
        public static float Abs(float value) => Math.Abs(value);
    }

    // The renderer's side of a particle system: it only holds what it was told.
    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public MainModule main { get; } = new MainModule();

        public void Play() => isPlaying = true;

        public void Stop() => isPlaying = false;

        public class MainModule
        {
            public Color startColor = new Color(1f, 1f, 1f, 1f);
            public float simulationSpeed = 1f;
            public float startLifetimeMultiplier = 1f;
        }
    }
}
