// A stand-in for the parts of the Unity engine that SpiderMovement uses: it does the math and draws nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
    public class SerializeField : Attribute { }
    public class DisallowMultipleComponent : Attribute { }
    public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
    public struct ClothSphereColliderPair { }
    public struct Color { public static Color red; }
    public enum KeyCode { S }

    public struct Vector3 {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 up => new(0, 1, 0);
        public float magnitude => MathF.Sqrt(Dot(this, this));
        public void Normalize() { float m = magnitude; this = m > 1e-5f ? this * (1 / m) : default; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
        public static bool operator ==(Vector3 a, Vector3 b) => (a - b).magnitude < 1e-5f;
        public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
        public override string ToString() => FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})");
        public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
        public static Vector3 Cross(Vector3 a, Vector3 b) => new(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta) {
            Vector3 step = target - current;
            return step.magnitude <= maxDistanceDelta ? target : current + step * (maxDistanceDelta / step.magnitude);
        }
        /// <summary>
        /// Unity also moves the length toward the target's by up to maxMagnitudeDelta; this stub
        /// ignores that argument and returns a unit vector.
        /// </summary>
        public static Vector3 RotateTowards(Vector3 current, Vector3 target, float maxRadiansDelta, float maxMagnitudeDelta) {
            current.Normalize();
            target.Normalize();
            if (target == default) return current;
            if (MathF.Acos(Math.Clamp(Dot(current, target), -1, 1)) <= maxRadiansDelta) return target;
            Vector3 axis = Cross(current, target);
            if (axis == default) axis = up; // exactly opposite
            axis.Normalize();
            return current * MathF.Cos(maxRadiansDelta) + Cross(axis, current) * MathF.Sin(maxRadiansDelta);
        }
    }

    public struct Quaternion {
        public Vector3 forward;
        public static Quaternion LookRotation(Vector3 forward) { forward.Normalize(); return new() { forward = forward }; }
    }

    public class Transform {
        public Vector3 position;
        public Quaternion rotation = Quaternion.LookRotation(new(0, 0, 1));
        public Vector3 forward => rotation.forward;
    }

    public struct Ray {
        public Vector3 origin, direction;
        public Vector3 GetPoint(float distance) => origin + direction * distance;
    }

    public struct Plane {
        Vector3 normal, point;
        public Plane(Vector3 normal, Vector3 point) { this.normal = normal; this.point = point; }
        public bool Raycast(Ray ray, out float enter) {
            float along = Vector3.Dot(ray.direction, normal);
            enter = along == 0 ? 0 : Vector3.Dot(point - ray.origin, normal) / along;
            return enter > 0;
        }
    }

    // The host sets this state for each frame.
    public static class Input {
        public static Vector3 mousePosition;
        public static bool[] mouseButtons = new bool[3];
        public static KeyCode? keyDown;
        public static bool GetMouseButton(int button) => mouseButtons[button];
        public static bool GetKeyDown(KeyCode key) => keyDown == key;
    }

    public static class Time { public static float deltaTime; }

    public static class Debug {
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
    }

    public class Object {
        // What the scene gained, for the host to read.
        public static List<GameObject> instantiated = new();
        /// <summary>
        /// Unlike Unity, this stub clones nothing: it returns a new empty object at the given pose
        /// and records it in instantiated.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
            GameObject copy = new() { transform = new() { position = position, rotation = rotation } };
            instantiated.Add(copy);
            return copy;
        }
    }

    public class GameObject : Object {
        public Transform transform = new();
        public List<Component> components = new();
        public T AddComponent<T>() where T : Component, new() {
            T component = new() { gameObject = this };
            components.Add(component);
            return component;
        }
    }

    public class Component : Object {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
    }

    public class Animator : Component {
        public Dictionary<string, float> floats = new();
        public void SetFloat(string name, float value) { floats[name] = value; }
    }

    public class MonoBehaviour : Component {
        public void SendMessage(string methodName) {
            // Unity delivers the message to every script on the object and only reports a missing
            // receiver; this stub looks for a non-public method on this instance alone and throws
            // if none exists.
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
        }
    }

    public class Camera : Component {
        public static Camera main;
        // Upright, 90 degrees high, on an 800 by 600 screen.
        public Ray ScreenPointToRay(Vector3 pixel) {
            Vector3 forward = transform.forward, right = Vector3.Cross(Vector3.up, forward);
            right.Normalize();
            // Unity gives a unit-length direction; this one is not normalized, so GetPoint
            // distances are not world units.
            return new() { origin = transform.position, direction = forward + right * ((pixel.x - 400) / 300) + Vector3.Cross(forward, right) * ((pixel.y - 300) / 300) };
        }
    }
}

namespace UnityEngine.UI {
    public class Text { public string text; }
}
