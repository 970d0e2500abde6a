// Stand-in for the engine's built-in components and assets (audio, colliders, renderers, camera, particles):
// plain data, nothing is drawn or heard.
namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length { get; set; }
        public int samples { get; set; }
        public int channels { get; set; } = 1;
        public int frequency { get; set; } = 44100;
    }

    public class AudioSource : Behaviour
    {
        double startTime = double.NaN;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool mute { get; set; }
        public bool loop { get; set; }
        public bool playOnAwake { get; set; } = true;
        public bool ignoreListenerVolume { get; set; }
        public float time { get; set; }

        // Playing for the clip's length (by Time), or until Stop when looping.
        public bool isPlaying
        {
            get
            {
                if (double.IsNaN(startTime)) return false;
                if (loop) return true;
                float len = clip == null ? 0f : clip.length;
                // Only the clip length counts and pitch is ignored, so at pitch 2 a 4-second clip
                // plays for 4 seconds here but about 2 in Unity.
                return Time.timeExact < startTime + len - 1e-6;
            }
        }

        public void Play() { startTime = Time.timeExact; }
        /// <summary>
        /// The delay is ignored and playback starts at once; Unity waits the given number of
        /// samples first.
        /// </summary>
        public void Play(ulong delay) { Play(); }
        public void PlayOneShot(AudioClip clip) { }
        public void PlayOneShot(AudioClip clip, float volumeScale) { }
        public void Stop() { startTime = double.NaN; }
        public void Pause() { startTime = double.NaN; }
    }

    public class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
        public static bool pause { get; set; }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
        public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
        /// <summary>
        /// Always null, even with a Rigidbody on the same object, where Unity returns that
        /// Rigidbody.
        /// </summary>
        public Rigidbody attachedRigidbody { get { return null; } }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
    }

    public class SphereCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
    }

    public class Rigidbody : Component
    {
        public bool isKinematic { get; set; }
        public bool useGravity { get; set; } = true;
    }

    public struct Bounds
    {
        public Vector3 center;
        public Vector3 extents;

        public Bounds(Vector3 center, Vector3 size) { this.center = center; extents = size * 0.5f; }

        public Vector3 size { get { return extents * 2f; } set { extents = value * 0.5f; } }
        public Vector3 min { get { return center - extents; } }
        public Vector3 max { get { return center + extents; } }

        public void Encapsulate(Vector3 point)
        {
            Vector3 mn = Vector3.Min(min, point), mx = Vector3.Max(max, point);
            center = (mn + mx) * 0.5f;
            extents = (mx - mn) * 0.5f;
        }

        public bool Contains(Vector3 p)
        {
            return p.x >= min.x && p.x <= max.x && p.y >= min.y && p.y <= max.y && p.z >= min.z && p.z <= max.z;
        }
    }

    public class Shader : Object
    {
        /// <summary>
        /// Any name gives a new shader; Unity returns null for a shader it can't find.
        /// </summary>
        public static Shader Find(string name) { return new Shader { name = name }; }
    }

    public class Material : Object
    {
        public Material(Shader shader) { this.shader = shader; }
        public Material(Material source) { shader = source.shader; color = source.color; mainTexture = source.mainTexture; }
        internal Material() { }

        public Shader shader { get; set; }
        public Color color { get; set; } = Color.white;
        public Texture mainTexture { get; set; }
        public Vector2 mainTextureOffset { get; set; }
        public Vector2 mainTextureScale { get; set; } = Vector2.one;
        public int renderQueue { get; set; }

        public void SetColor(string propertyName, Color color) { if (propertyName == "_Color") this.color = color; }
        public void SetFloat(string propertyName, float value) { }
        public void SetTexture(string propertyName, Texture texture) { if (propertyName == "_MainTex") mainTexture = texture; }
        public void SetMatrix(string propertyName, Matrix4x4 matrix) { }
        public void SetVector(string propertyName, Vector4 vector) { }
        public Color GetColor(string propertyName) { return color; }
        public bool HasProperty(string propertyName) { return false; }
    }

    public class Renderer : Component
    {
        Material mat;

        public bool enabled { get; set; } = true;
        public Material material
        {
            // material and sharedMaterial are the same object here; in Unity, reading material
            // gives this renderer its own copy, so changing it leaves other renderers alone.
            get { return mat ?? (mat = new Material { name = name }); }
            set { mat = value; }
        }
        public Material sharedMaterial { get { return material; } set { material = value; } }
        public Material[] materials { get { return new[] { material }; } set { mat = value != null && value.Length > 0 ? value[0] : null; } }
        public Material[] sharedMaterials { get { return materials; } set { materials = value; } }
        public int sortingOrder { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        public bool isVisible { get { return false; } }
        public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
    }

    public class MeshRenderer : Renderer { }

    public class Texture : Object
    {
        public int width { get; set; } = 2;
        public int height { get; set; } = 2;
        public FilterMode filterMode { get; set; }
        public TextureWrapMode wrapMode { get; set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
        internal Texture2D() { }

        public static Texture2D whiteTexture { get { return new Texture2D(4, 4); } }

        /// <summary>
        /// Any non-null data counts as loaded, and width and height stay as they were; Unity
        /// decodes the image, resizes the texture to it and returns false for data it can't read.
        /// </summary>
        public bool LoadImage(byte[] data) { return data != null; }
        public void SetPixel(int x, int y, Color color) { }
        public Color GetPixel(int x, int y) { return Color.white; }
        public void Apply() { }
        public byte[] EncodeToPNG() { return new byte[0]; }
    }

    public enum FilterMode { Point, Bilinear, Trilinear }

    public enum TextureWrapMode { Repeat, Clamp }

    public class Camera : Behaviour
    {
        // The first enabled camera tagged MainCamera (or any camera when none is tagged).
        public static Camera main
        {
            // Unity returns null when no enabled camera has the MainCamera tag, with no fallback
            // to other cameras.
            get
            {
                Camera any = null;
                foreach (Object o in Object.FindObjectsOfType(typeof(Camera)))
                {
                    Camera c = (Camera)o;
                    if (!c.enabled) continue;
                    if (c.tag == "MainCamera") return c;
                    if (any == null) any = c;
                }
                return any;
            }
        }

        public static Camera current { get { return main; } }

        public float depth { get; set; }
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 1f;
        public float fieldOfView { get; set; } = 60f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public int cullingMask { get; set; } = -1;
        public Color backgroundColor { get; set; }
        public CameraClearFlags clearFlags { get; set; }
        public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);
        public Rect pixelRect { get { return new Rect(0f, 0f, Screen.width, Screen.height); } }
        public float aspect { get { return (float)Screen.width / Screen.height; } }

        // Identity-like: screen and world points are the same numbers.
        public Vector3 WorldToScreenPoint(Vector3 position) { return position; }
        public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
        public Vector3 WorldToViewportPoint(Vector3 position) { return new Vector3(position.x / Screen.width, position.y / Screen.height, position.z); }
        public Vector3 ViewportToWorldPoint(Vector3 position) { return new Vector3(position.x * Screen.width, position.y * Screen.height, position.z); }
        public Vector3 ScreenToViewportPoint(Vector3 position) { return WorldToViewportPoint(position); }
        public Vector3 ViewportToScreenPoint(Vector3 position) { return ViewportToWorldPoint(position); }
        public Ray ScreenPointToRay(Vector3 position) { return new Ray(position, Vector3.forward); }
        public void Render() { }
    }

    public enum CameraClearFlags { Skybox = 1, SolidColor = 2, Depth = 3, Nothing = 4 }

    public class ParticleSystem : Component
    {
        double startTime = double.NaN;

        public float duration { get; set; }
        public bool loop { get; set; }
        public bool playOnAwake { get; set; } = true;
        public float startDelay { get; set; }
        public float playbackSpeed { get; set; } = 1f;
        public bool enableEmission { get; set; } = true;
        public int particleCount { get { return 0; } }

        public bool isPlaying
        {
            get { return !double.IsNaN(startTime) && (loop || Time.timeExact < startTime + duration - 1e-6); }
        }

        public bool isStopped { get { return !isPlaying; } }

        public void Play() { startTime = Time.timeExact; }
        public void Play(bool withChildren) { Play(); }
        public void Stop() { startTime = double.NaN; }
        public void Stop(bool withChildren) { Stop(); }
        /// <summary>
        /// Does nothing, so the system goes on counting as playing; in Unity a paused system
        /// reports isPlaying as false.
        /// </summary>
        public void Pause() { }
        public void Clear() { }
        public void Simulate(float t) { }
        public bool IsAlive() { return isPlaying; }
        public bool IsAlive(bool withChildren) { return isPlaying; }
    }

    public struct Ray
    {
        public Vector3 origin { get; set; }
        public Vector3 direction { get; set; }

        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }

        public Vector3 GetPoint(float distance) { return origin + direction * distance; }
    }

    public struct RaycastHit
    {
        public Collider collider { get; set; }
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        public Transform transform { get { return collider == null ? null : collider.transform; } }
    }

    // No physics: rays hit nothing.
    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo) { hitInfo = new RaycastHit(); return false; }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance) { hitInfo = new RaycastHit(); return false; }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, int layerMask) { hitInfo = new RaycastHit(); return false; }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance, int layerMask) { hitInfo = new RaycastHit(); return false; }
        public static RaycastHit[] RaycastAll(Ray ray, float distance, int layerMask) { return new RaycastHit[0]; }
    }

    public struct LayerMask
    {
        public int value;

        public static implicit operator int(LayerMask mask) { return mask.value; }
        public static implicit operator LayerMask(int intVal) { LayerMask m; m.value = intVal; return m; }

        /// <summary>
        /// Only Default and UI are known; any other name, built-in layers such as Water included,
        /// gives -1, where Unity resolves every layer defined in the project.
        /// </summary>
        public static int NameToLayer(string layerName) { return layerName == "Default" ? 0 : layerName == "UI" ? 5 : -1; }
        public static string LayerToName(int layer) { return layer == 0 ? "Default" : layer == 5 ? "UI" : ""; }
    }
}
