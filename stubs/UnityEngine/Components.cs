// Stands in for the Unity engine: the components and assets that the app's scripts set. Nothing is drawn
// or heard; each keeps the state that the scripts and the host read.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float farClipPlane { get; set; } = 1000;
    }

    public class Canvas : Behaviour
    {
    }

    public class Light : Behaviour
    {
        public float intensity { get; set; } = 1;
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }
    }

    public class RuntimeAnimatorController : Object
    {
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> values = new Dictionary<string, bool>();

        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        // For the host: the bools set so far.
        public IReadOnlyDictionary<string, bool> bools => values;

        public void SetBool(string name, bool value)
        {
            values[name] = value;
        }

        public bool GetBool(string name) => values.TryGetValue(name, out bool value) && value;
    }

    public class Sprite : Object
    {
    }

    public class MeshFilter : Component
    {
        public Mesh mesh { get; set; }
    }

    public class Mesh : Object
    {
        public Vector3[] vertices { get; set; }
        public Vector2[] uv { get; set; }
        public int[] triangles { get; set; }
        public Vector3[] normals { get; set; }

        // Each vertex's normal is the normalized sum of the face normals of its triangles.
        public void RecalculateNormals()
        {
            Vector3[] sums = new Vector3[vertices.Length];
            for (int t = 0; t + 2 < triangles.Length; t += 3)
            {
                Vector3 a = vertices[triangles[t]], b = vertices[triangles[t + 1]], c = vertices[triangles[t + 2]];
                Vector3 face = Vector3.Cross(b - a, c - a).normalized;
                for (int corner = 0; corner < 3; corner++)
                {
                    sums[triangles[t + corner]] += face;
                }
            }
            normals = System.Array.ConvertAll(sums, s => s.normalized);
        }
    }
}
