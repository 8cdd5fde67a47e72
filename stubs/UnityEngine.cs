// Stand-in for the Unity engine, which no registry serves: only the members that the scripts in
// src/ call, plus what the start sets (a touch, the screen size). It renders nothing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class GameObject : Object
    {
        static readonly List<GameObject> scene = new List<GameObject>();
        readonly List<Component> components = new List<Component>();
        public string tag;
        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// Matches any object ever created, active or not, because the scene list is never cleared.
        /// Unity's Find skips inactive objects.
        /// </summary>
        public static GameObject Find(string name) => scene.Find(g => g.name == name);

        /// <summary>
        /// An undefined tag gives null in this stub, while Unity throws for a tag that is not
        /// defined.
        /// </summary>
        public static GameObject FindWithTag(string tag) => scene.Find(g => g.tag == tag);
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component { }

    public class Transform : Component
    {
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Vector3 localPosition;
    }

    public class SerializeFieldAttribute : Attribute { }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public static Quaternion identity => new Quaternion { w = 1 };
    }

    public struct Matrix4x4
    {
        public float m00, m01, m02, m03, m10, m11, m12, m13, m20, m21, m22, m23, m30, m31, m32, m33;

        /// <summary>One matrix that scales a point, then rotates it, then moves it by pos.</summary>
        public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
        {
            float x = q.x, y = q.y, z = q.z, w = q.w;
            return new Matrix4x4
            {
                m00 = (1 - 2 * (y * y + z * z)) * s.x, m01 = 2 * (x * y - z * w) * s.y, m02 = 2 * (x * z + y * w) * s.z, m03 = pos.x,
                m10 = 2 * (x * y + z * w) * s.x, m11 = (1 - 2 * (x * x + z * z)) * s.y, m12 = 2 * (y * z - x * w) * s.z, m13 = pos.y,
                m20 = 2 * (x * z - y * w) * s.x, m21 = 2 * (y * z + x * w) * s.y, m22 = (1 - 2 * (x * x + y * y)) * s.z, m23 = pos.z,
                m33 = 1
            };
        }
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
        public bool Contains(Vector2 p) => p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;
    }

    public static class Screen
    {
        /// <summary>
        /// Here these are plain writable fields, while in Unity Screen.width and Screen.height are
        /// read-only.
        /// </summary>
        public static int width, height;
    }

    public static class GUI
    {
        public static Matrix4x4 matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(1, 1, 1));
    }

    /// <summary>A texture drawn on the screen in the rectangle pixelInset, in pixels.</summary>
    public class GUITexture : Component
    {
        public Rect pixelInset;
        public bool HitTest(Vector2 screenPosition) => pixelInset.Contains(screenPosition);
    }

    public struct Touch
    {
        public Vector2 position;
    }

    public static class Input
    {
        /// <summary>This frame's touches; the start sets them.</summary>
        public static Touch[] touches = new Touch[0];
        public static int touchCount => touches.Length;
        public static Touch GetTouch(int index) => touches[index];
    }

    public class Texture : Object { }

    public static class Resources
    {
        /// <summary>A texture for the file of that name, any extension, in the Resources folder beside the program; else null.</summary>
        public static Object Load(string path)
        {
            string folder = Path.Combine(AppContext.BaseDirectory, "Resources");
            bool found = Directory.Exists(folder) && Directory.GetFiles(folder, path + ".*").Length > 0;
            return found ? new Texture { name = path } : null;
        }
    }

    public static class Debug
    {
        /// <summary>
        /// Writes to standard output, so log lines mix with the frame lines the example prints.
        /// </summary>
        public static void Log(object message) => Console.WriteLine(message);
    }
}
