// Stand-in for the Unity engine: what is drawn, played or simulated (GUI elements, renderers,
// cameras, audio, animation, colliders, rigidbodies). Nothing is drawn or played: each keeps the
// values the game sets so that they can be read back; colliders take part in the trigger contact
// that UnityStandIn.Player works out after each fixed step.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public class Sprite : Object
    {
    }

    public class Material : Object
    {
        public Texture mainTexture { get; set; }
    }

    public class GUIElement : Behaviour
    {
    }

    public sealed class GUIText : GUIElement
    {
        public string text { get; set; } = "";

        public Color color { get; set; } = Color.white;
    }

    public sealed class GUITexture : GUIElement
    {
        public Color color { get; set; } = new Color(0.5f, 0.5f, 0.5f, 0.5f);

        public Texture texture { get; set; }
    }

    public sealed class TextMesh : Component
    {
        public string text { get; set; } = "";
    }

    public class Renderer : Component
    {
        public Material material { get; set; }
    }

    public sealed class Camera : Behaviour
    {
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            // This returns the world position unchanged, while Unity projects it to pixel
            // coordinates on the screen.
            return position;
        }
    }

    public sealed class AudioClip : Object
    {
        /// <summary>
        /// This is settable with a default of 1 here, while in Unity length is read-only and comes
        /// from the clip's audio data.
        /// </summary>
        public float length { get; set; } = 1f;
    }

    public sealed class AudioSource : Behaviour
    {
        public float pitch { get; set; } = 1f;

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
        }

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
        {
        }

        public void PlayOneShot(AudioClip clip)
        {
        }
    }

    public sealed class AnimationState
    {
        public float speed { get; set; } = 1f;
    }

    public sealed class Animation : Behaviour
    {
        private readonly Dictionary<string, AnimationState> mStates = new Dictionary<string, AnimationState>();

        public AnimationState this[string name]
        {
            get
            {
                // A name with no state creates one here, while Unity's indexer gives null for a
                // clip name the Animation does not have.
                if (!mStates.TryGetValue(name, out AnimationState lState))
                    mStates[name] = lState = new AnimationState();
                return lState;
            }
        }

        public void CrossFade(string animation)
        {
        }

        public void CrossFadeQueued(string animation)
        {
        }
    }

    public class Collider : Component
    {
        public bool isTrigger { get; set; }
    }

    public sealed class BoxCollider : Collider
    {
        public Vector3 size { get; set; } = new Vector3(1, 1, 1);
    }

    public sealed class SphereCollider : Collider
    {
        public float radius { get; set; } = 0.5f;
    }

    public sealed class Collision
    {
        internal Collision(Collider other)
        {
            collider = other;
        }

        public Collider collider { get; private set; }

        public GameObject gameObject { get { return collider.gameObject; } }
    }

    public sealed class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
    }

    public sealed class GUIStyleState
    {
        public Color textColor { get; set; }
    }

    public sealed class GUIStyle
    {
        public GUIStyleState normal { get; set; } = new GUIStyleState();
    }
}
