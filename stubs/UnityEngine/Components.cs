// Stand-in for the Unity engine (UnityEngine): the components and assets that the game's scripts
// touch, as plain values. No physics, rendering, audio or navigation runs on them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        /// <summary>
        /// Moves current toward target by at most maxDistanceDelta.
        /// </summary>
        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            float dx = target.x - current.x, dy = target.y - current.y, dz = target.z - current.z;
            float distance = (float)Math.Sqrt(dx * dx + dy * dy + dz * dz);
            if (distance <= maxDistanceDelta || distance == 0)
            {
                return target;
            }
            float step = maxDistanceDelta / distance;
            return new Vector3(current.x + dx * step, current.y + dy * step, current.z + dz * step);
        }
    }

    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }
    }

    public sealed class Transform : Component
    {
        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; } = new Quaternion(0, 0, 0, 1);

        /// <summary>
        /// Turns to face the target, keeping the world's up: a turn about y, then a tilt about x.
        /// </summary>
        public void LookAt(Transform target)
        {
            float dx = target.position.x - position.x, dy = target.position.y - position.y, dz = target.position.z - position.z;
            double yaw = Math.Atan2(dx, dz) / 2, pitch = -Math.Atan2(dy, Math.Sqrt(dx * dx + dz * dz)) / 2;
            float sy = (float)Math.Sin(yaw), cy = (float)Math.Cos(yaw), sp = (float)Math.Sin(pitch), cp = (float)Math.Cos(pitch);
            rotation = new Quaternion(cy * sp, sy * cp, -sy * sp, cy * cp);
        }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public sealed class BoxCollider : Collider
    {
    }

    public enum RigidbodyConstraints
    {
        None = 0,
        FreezePosition = 14
    }

    public sealed class Rigidbody : Component
    {
        public bool isKinematic { get; set; }
        public RigidbodyConstraints constraints { get; set; }
    }

    /// <summary>
    /// Keeps the parameters that scripts set; no animation plays.
    /// </summary>
    public sealed class Animator : Behaviour
    {
        private readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }

        public bool GetBool(string name)
        {
            return bools.TryGetValue(name, out var value) && value;
        }
    }

    public sealed class AudioClip : Object
    {
    }

    /// <summary>
    /// Holds its clip; no sound is played.
    /// </summary>
    public sealed class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }

        public void Play()
        {
        }
    }

    public static class AudioListener
    {
        public static float volume { get; set; } = 1;
    }

    public sealed class Camera : Behaviour
    {
    }

    public sealed class Light : Behaviour
    {
        public float intensity { get; set; } = 1;
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
    }

    public sealed class SkinnedMeshRenderer : Renderer
    {
    }

    /// <summary>
    /// There is no navigation mesh: nothing moves an agent toward its destination.
    /// </summary>
    public sealed class NavMeshAgent : Behaviour
    {
        public void SetDestination(Vector3 target)
        {
        }
    }

    public class Texture : Object
    {
    }

    public sealed class Texture2D : Texture
    {
    }

    /// <summary>
    /// Nothing is drawn, so a texture set on a material has no effect.
    /// </summary>
    public sealed class Material : Object
    {
        public void SetTexture(string name, Texture value)
        {
        }
    }

    public sealed class SplatPrototype
    {
        public Texture2D texture { get; set; }
    }

    public sealed class TerrainData : Object
    {
        public SplatPrototype[] splatPrototypes { get; set; } = new SplatPrototype[0];
    }

    public sealed class Terrain : Behaviour
    {
        public float heightmapPixelError { get; set; } = 5;
        public TerrainData terrainData { get; set; } = new TerrainData();

        /// <summary>
        /// The open scene's first active terrain.
        /// </summary>
        public static Terrain activeTerrain
        {
            get { return Engine.Objects.Where(o => o.activeSelf).Select(o => o.GetComponent<Terrain>()).FirstOrDefault(t => t != null); }
        }
    }

    public static class RenderSettings
    {
        public static Material skybox { get; set; }
        public static float ambientIntensity { get; set; } = 1;
    }

    public static class QualitySettings
    {
        public static int vSyncCount { get; set; } = 1;
    }
}
