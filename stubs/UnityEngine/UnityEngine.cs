// A plain stand-in for the Unity engine's UnityEngine API, not the engine: only the members that
// the scripts in src/ call, and the few that the example and the tests need to play the engine's
// part. Nothing is rendered, and Application records what was asked instead of doing it.
using System;
using System.Collections.Generic;
using System.Linq;
using Numerics = System.Numerics;

namespace UnityEngine
{
    public class Object
    {
        // True when the object is there, false when it is null.
        public static implicit operator bool(Object exists) => exists is not null;
    }

    public class GameObject : Object
    {
        private readonly List<Component> components = new List<Component>();
        public readonly Transform transform;

        public GameObject() => transform = AddComponent<Transform>();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        // Calls the named method on each component that has it, as the engine's frame loop and
        // mouse events do; a component without it is skipped.
        public void SendMessage(string methodName)
        {
            foreach (var component in components)
                component.GetType().GetMethod(methodName, Type.EmptyTypes)?.Invoke(component, null);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class Camera : Behaviour
    {
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class Material
    {
        public Color color;
        public Vector2 mainTextureOffset;
    }

    public class Transform : Component
    {
        public Vector3 position;
        // In degrees, each within 0..360.
        public Vector3 eulerAngles;

        // Turns to face the target: the heading about y, then the pitch about x, positive downward.
        public void LookAt(Transform target)
        {
            Vector3 d = target.position - position;
            float heading = MathF.Atan2(d.x, d.z) * Mathf.Rad2Deg;
            float pitch = MathF.Atan2(-d.y, MathF.Sqrt(d.x * d.x + d.z * d.z)) * Mathf.Rad2Deg;
            eulerAngles = new Vector3(Mathf.Repeat(pitch, 360), Mathf.Repeat(heading, 360), 0);
        }
    }

    public record struct Vector2(float x, float y)
    {
        public override string ToString() => $"({x:F2}, {y:F2})";
    }

    public record struct Vector3(float x, float y, float z)
    {
        public static Vector3 forward => new Vector3(0, 0, 1);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public record struct Color(float r, float g, float b, float a)
    {
        public static Color white => new Color(1, 1, 1, 1);
        public static Color red => new Color(1, 0, 0, 1);
        public override string ToString() => $"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})";
    }

    public struct Quaternion
    {
        private Numerics.Quaternion value;

        // Angles in degrees, applied about z, then x, then y; handed on to System.Numerics.
        public static Quaternion Euler(float x, float y, float z)
            => new Quaternion { value = Numerics.Quaternion.CreateFromYawPitchRoll(y * Mathf.Deg2Rad, x * Mathf.Deg2Rad, z * Mathf.Deg2Rad) };

        public static Vector3 operator *(Quaternion rotation, Vector3 point)
        {
            var turned = Numerics.Vector3.Transform(new Numerics.Vector3(point.x, point.y, point.z), rotation.value);
            return new Vector3(turned.X, turned.Y, turned.Z);
        }
    }

    public static class Mathf
    {
        public const float Deg2Rad = MathF.PI / 180;
        public const float Rad2Deg = 180 / MathF.PI;

        public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);

        // Goes the shorter way round, in degrees.
        public static float LerpAngle(float a, float b, float t)
        {
            float delta = Repeat(b - a, 360);
            if (delta > 180)
                delta -= 360;
            return Lerp(a, a + delta, t);
        }

        public static float Repeat(float t, float length) => t - MathF.Floor(t / length) * length;
    }

    // Set by the host's frame loop.
    public static class Time
    {
        public static float time;
        public static float deltaTime;
    }

    // Records what the scripts asked of the application, for the host to act on.
    public static class Application
    {
        public static int loadedLevel;
        public static bool quitRequested;

        public static void Quit() => quitRequested = true;
        public static void LoadLevel(int index) => loadedLevel = index;
    }

    public enum QualityLevel
    {
        Fastest,
        Fantastic
    }

    public static class QualitySettings
    {
        public static QualityLevel currentLevel;
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class AddComponentMenu : Attribute
    {
        public string componentMenu;

        public AddComponentMenu(string menuName) => componentMenu = menuName;
    }
}
