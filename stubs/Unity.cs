// Plain stand-ins for Unity, FishNet and Visual Scripting: only what src/ calls.
using System;
using System.Collections.Generic;
using System.Linq;
using FishNet.Connection;
using UnityEngine;

namespace UnityEngine
{
    public class SerializeField : Attribute { }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 up = new Vector3(0, 1, 0);
        public void Set(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    }

    public struct Quaternion { public static Quaternion identity; }

    public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

    public class Object
    {
        public string name;
        /// <summary>
        /// Unity clones the original with its field values and adds "(Clone)" to the name, but this
        /// stub builds a fresh component and ignores rotation.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Component, new()
        {
            GameObject obj = new GameObject(original.name);
            obj.transform.position = position;
            return obj.AddComponent<T>();
        }
    }

    public class GameObject : Object
    {
        public Transform transform = new Transform();
        public bool activeSelf = true;
        List<Component> components = new List<Component>();
        public GameObject(string name) { this.name = name; }
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public void SetActive(bool value) => activeSelf = value;
    }

    /// <summary>
    /// Here a component keeps its own name field, whereas Unity's Component.name reads and writes
    /// its GameObject's name.
    /// </summary>
    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
    }

    public class MonoBehaviour : Component { }

    public class Transform
    {
        public Vector3 position;
        // Clockwise seen from above.
        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            // This stub ignores axis, always turns about the vertical, and leaves rotation alone,
            // while Unity uses the axis given.
            double a = angle * Math.PI / 180, x = position.x - point.x, z = position.z - point.z;
            position.x = point.x + (float)(x * Math.Cos(a) + z * Math.Sin(a));
            position.z = point.z + (float)(z * Math.Cos(a) - x * Math.Sin(a));
        }
    }
}

namespace Unity.VisualScripting
{
    public static class ComponentExtensions
    {
        public static GameObject GameObject(this Component component) => component.gameObject;
    }
}

namespace FishNet.Connection
{
    public class NetworkConnection { }
}

namespace FishNet.Object
{
    public class NetworkBehaviour : MonoBehaviour { public virtual void Awake() { } }
    public class ServerRpc : Attribute { public bool RequireOwnership; }
    public class ObserversRpc : Attribute { }
}

namespace FishNet
{
    public static class InstanceFinder
    {
        public static class ServerManager
        {
            public static List<GameObject> Spawned = new List<GameObject>();
            public static void Spawn(GameObject obj) => Spawned.Add(obj);
        }

        public static class ClientManager
        {
            public static List<NetworkConnection> Clients = new List<NetworkConnection>();
            /// <summary>
            /// Each call only appends a connection, with no networking.
            /// </summary>
            public static void StartConnection() => Clients.Add(new NetworkConnection());
        }
    }
}
