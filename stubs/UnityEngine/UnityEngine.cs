// A plain stand-in for the part of the Unity engine's scripting API that the scripts in src/ and the
// host in host/ use. It is not the engine: no rendering, no transforms, no physics step. Colliders are
// boxes in world space, the camera is orthographic and looks along +z, and host/ does the engine's part.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public float this[int index] { get { return index == 0 ? x : index == 1 ? y : z; } }
    }

    public struct Ray
    {
        public Vector3 origin;
        public Vector3 direction;

        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public float distance;
    }

    public class GameObject
    {
        public string name;
        public string tag = "Untagged";
        public bool active = true;

        public GameObject(string name) { this.name = name; }
    }

    public class Component
    {
        public GameObject gameObject;

        public string name { get { return gameObject.name; } }
    }

    public class MonoBehaviour : Component { }

    public class SpriteRenderer : Component
    {
        public bool enabled = true;
    }

    public class Collider2D : Component { }

    public class Collider : Component { }

    /// <summary>An axis-aligned box in world space.</summary>
    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size;
    }

    public static class Physics
    {
        /// <summary>The box colliders of the loaded scene.</summary>
        public static readonly List<BoxCollider> colliders = new List<BoxCollider>();

        /// <summary>Hits the nearest collider of an active GameObject that the ray passes through within maxDistance.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            foreach (BoxCollider box in colliders)
            {
                if (!box.gameObject.active) continue;
                float near = 0, far = maxDistance;
                for (int i = 0; i < 3; i++)
                {
                    float o = ray.origin[i], d = ray.direction[i];
                    float low = box.center[i] - box.size[i] / 2, high = box.center[i] + box.size[i] / 2;
                    if (d == 0)
                    {
                        if (o < low || o > high) far = -1;
                        continue;
                    }
                    float t1 = (low - o) / d, t2 = (high - o) / d;
                    near = Math.Max(near, Math.Min(t1, t2));
                    far = Math.Min(far, Math.Max(t1, t2));
                }
                if (near <= far && (hitInfo.collider == null || near < hitInfo.distance))
                {
                    hitInfo.collider = box;
                    hitInfo.distance = near;
                }
            }
            return hitInfo.collider != null;
        }
    }

    public class Camera
    {
        public static Camera main;

        public Vector3 position;
        public float orthographicSize;
        public float pixelWidth;
        public float pixelHeight;

        /// <summary>Screen pixels from the bottom left; the screen's height spans twice orthographicSize.</summary>
        public Ray ScreenPointToRay(Vector3 pos)
        {
            float unitsPerPixel = 2 * orthographicSize / pixelHeight;
            Vector3 origin = new Vector3(position.x + (pos.x - pixelWidth / 2) * unitsPerPixel,
                                         position.y + (pos.y - pixelHeight / 2) * unitsPerPixel, position.z);
            return new Ray(origin, new Vector3(0, 0, 1));
        }
    }

    public static class Input
    {
        public static Vector3 mousePosition;
        /// <summary>Whether the left button went down this frame; the host sets it.</summary>
        public static bool leftButtonDown;

        public static bool GetMouseButtonDown(int button) { return button == 0 && leftButtonDown; }
    }

    public class WaitForSeconds
    {
        public readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static void SetInt(string key, int value) { ints[key] = value; }

        public static int GetInt(string key) { return ints.TryGetValue(key, out int value) ? value : 0; }

        public static void DeleteAll() { ints.Clear(); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class Application
    {
        /// <summary>The scene that a script last asked for; the host loads it after the frame.</summary>
        public static string requestedLevel;

        public static void LoadLevel(string name) { requestedLevel = name; }
    }
}
