// Stand-in for Unity's engine components and assets (UnityEngine is not available here). Nothing
// is drawn or heard: GUI elements, cameras, renderers and audio sources hold their settings, and
// the legacy Animation keeps its clips' clocks, so code that reads them sees consistent values.
// Rigidbodies and colliders hold the settings that Physics (Services.cs) steps with.
using System.Collections.Generic;

namespace UnityEngine
{
    public class GUIElement : Behaviour
    {
    }

    public sealed class GUITexture : GUIElement
    {
        public Texture texture;
        public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        public Rect pixelInset;

        /// <summary>
        /// The screen rectangle in pixels: centred on the viewport position, sized by the scale as a
        /// fraction of the viewport, then moved and grown by the pixel inset. The viewport is the
        /// camera's (its normalized rect on the screen), or the whole screen without one.
        /// </summary>
        public Rect GetScreenRect(Camera camera = null)
        {
            Rect view = camera != null ? camera.rect : new Rect(0f, 0f, 1f, 1f);
            float vx = view.x * Screen.width, vy = view.y * Screen.height;
            float vw = view.width * Screen.width, vh = view.height * Screen.height;
            Vector3 p = transform.position;
            Vector3 s = transform.lossyScale;
            float w = s.x * vw, h = s.y * vh;
            return new Rect(vx + p.x * vw - w * 0.5f + pixelInset.x, vy + p.y * vh - h * 0.5f + pixelInset.y,
                w + pixelInset.width, h + pixelInset.height);
        }
    }

    public sealed class GUIText : GUIElement
    {
        public string text = "";
        public Font font;
        public Material material;
        public TextAlignment alignment;
        public TextAnchor anchor;
        public float lineSpacing = 1f;
    }

    public sealed class TextMesh : Component
    {
        public string text = "";
    }

    public sealed class Camera : Behaviour
    {
        public Rect rect = new Rect(0f, 0f, 1f, 1f);
        public float fieldOfView = 60f;

        public int pixelWidth { get { return (int)(rect.width * Screen.width); } }
        public int pixelHeight { get { return (int)(rect.height * Screen.height); } }

        /// <summary>A perspective projection from the camera's placement: (0,0) bottom left, (1,1) top right, z the depth.</summary>
        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float aspect = pixelHeight > 0 ? (float)pixelWidth / pixelHeight : 1f;
            float tan = Mathf.Sin(fieldOfView * 0.5f * Mathf.Deg2Rad) / Mathf.Cos(fieldOfView * 0.5f * Mathf.Deg2Rad);
            float depth = local.z == 0f ? 1E-05f : local.z;
            return new Vector3(0.5f + 0.5f * local.x / (depth * tan * aspect), 0.5f + 0.5f * local.y / (depth * tan), local.z);
        }
    }

    public class Renderer : Component
    {
        private Material shared = new Material((Shader)null);
        private bool instanced;

        /// <summary>There is no art here, so a renderer whose material is missing keeps a blank one.</summary>
        public Material sharedMaterial
        {
            get { return shared; }
            set
            {
                shared = value ?? new Material((Shader)null);
                instanced = false;
            }
        }

        /// <summary>This renderer's own copy of its shared material, made on first use.</summary>
        public Material material
        {
            get
            {
                if (!instanced)
                {
                    shared = new Material(shared);
                    instanced = true;
                }
                return shared;
            }
            set { sharedMaterial = value; }
        }
    }

    public class Shader : Object
    {
    }

    public class Material : Object
    {
        public Color color = Color.white;
        public Texture mainTexture;
        private readonly Dictionary<string, Vector2> scales = new Dictionary<string, Vector2>();
        private readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

        public Material(Shader shader)
        {
            name = "Blank";
        }

        public Material(Material source)
        {
            name = source.name;
            color = source.color;
            mainTexture = source.mainTexture;
            scales = new Dictionary<string, Vector2>(source.scales);
            offsets = new Dictionary<string, Vector2>(source.offsets);
        }

        public void SetTextureScale(string propertyName, Vector2 scale) { scales[propertyName] = scale; }
        public void SetTextureOffset(string propertyName, Vector2 offset) { offsets[propertyName] = offset; }
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public class Font : Object
    {
        public Material material;
    }

    public class TextAsset : Object
    {
        private readonly string content;

        internal TextAsset(string name, string text)
        {
            this.name = name;
            content = text;
        }

        public string text { get { return content; } }
    }

    public sealed class AudioSource : Behaviour
    {
        public bool loop;
        public float volume = 1f;
        private bool playing;
        private int playFrame;

        /// <summary>There is no sound: a looping clip plays until stopped, any other for the frame it starts in.</summary>
        public bool isPlaying { get { return playing && (loop || playFrame == Time.frameCount); } }

        public void Play()
        {
            playing = true;
            playFrame = Time.frameCount;
        }

        public void Stop() { playing = false; }
    }

    public sealed class Rigidbody : Component
    {
        public Vector3 velocity;
        public Vector3 angularVelocity;
        public float mass = 1f;
        public bool useGravity = true;
        /// <summary>A kinematic body is not moved by the physics step: no gravity, velocity or contacts.</summary>
        public bool isKinematic;

        public Rigidbody()
        {
            Physics.bodies.Add(this);
        }

        /// <summary>A force applied over one fixed step changes the velocity by F * dt / m.</summary>
        public void AddForce(Vector3 force)
        {
            velocity += force * (Time.fixedDeltaTime / mass);
        }
    }

    /// <summary>Colliders are axis-aligned here: their transform's rotation is ignored.</summary>
    public class Collider : Component
    {
        public PhysicMaterial material;

        public Collider()
        {
            Physics.colliders.Add(this);
        }
    }

    public sealed class SphereCollider : Collider
    {
        public float radius = 0.5f;
        public Vector3 center;
    }

    public sealed class BoxCollider : Collider
    {
        public Vector3 size = Vector3.one;
        public Vector3 center;
    }

    public class PhysicMaterial : Object
    {
        /// <summary>0 keeps none of the speed along the contact normal, 1 keeps all of it.</summary>
        public float bounciness;
    }

    public sealed class CapsuleCollider : Collider
    {
    }

    public sealed class AnimationClip : Object
    {
        public float length = 1f;
    }

    public sealed class AnimationState
    {
        internal bool enabled;
        public string name;
        public float time;
        public float speed = 1f;
        public int layer;
        public WrapMode wrapMode = WrapMode.Default;
        public AnimationClip clip;

        public float length { get { return clip.length; } }

        public void AddMixingTransform(Transform mix)
        {
        }

        /// <summary>Advances a playing clip; a clip that plays once stops at its end.</summary>
        internal void Advance(float deltaTime)
        {
            if (!enabled)
                return;
            time += deltaTime * speed;
            if (time >= length && (wrapMode == WrapMode.Default || wrapMode == WrapMode.Once))
            {
                time = 0f;
                enabled = false;
            }
        }
    }

    /// <summary>
    /// The legacy animation player. There are no clips here, so every clip name is known, with a
    /// length of one second; playing one runs its clock.
    /// </summary>
    public sealed class Animation : Behaviour
    {
        private readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        private string defaultClip = "Take 001";

        public Animation()
        {
            Engine.animations.Add(this);
        }

        public AnimationState this[string name]
        {
            get
            {
                AnimationState state;
                if (!states.TryGetValue(name, out state))
                {
                    state = new AnimationState { name = name, clip = new AnimationClip { name = name } };
                    states[name] = state;
                }
                return state;
            }
        }

        public bool isPlaying
        {
            get
            {
                foreach (AnimationState s in states.Values)
                    if (s.enabled)
                        return true;
                return false;
            }
        }

        public bool Play() { return Play(defaultClip); }

        public bool Play(string animation)
        {
            return Play(animation, PlayMode.StopSameLayer);
        }

        public bool Play(string animation, PlayMode mode)
        {
            AnimationState state = this[animation];
            foreach (AnimationState s in states.Values)
                if (s != state && (mode == PlayMode.StopAll || s.layer == state.layer))
                {
                    s.enabled = false;
                    s.time = 0f;
                }
            if (!state.enabled)
                state.time = 0f;
            state.enabled = true;
            defaultClip = animation;
            return true;
        }

        public void CrossFade(string animation) { Play(animation); }
        public void CrossFade(string animation, float fadeLength) { Play(animation); }

        public void Stop()
        {
            foreach (AnimationState s in states.Values)
            {
                s.enabled = false;
                s.time = 0f;
            }
        }

        public void Stop(string name)
        {
            AnimationState s = this[name];
            s.enabled = false;
            s.time = 0f;
        }

        public void AddClip(AnimationClip clip, string newName)
        {
            this[newName].clip = clip;
        }

        internal void Advance(float deltaTime)
        {
            if (!enabled || !gameObject.activeInHierarchy)
                return;
            foreach (AnimationState s in states.Values)
                s.Advance(deltaTime);
        }
    }
}
