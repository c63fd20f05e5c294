// Stand-in for the Unity engine: the 3D scene parts the scripts touch (Camera, Renderer, Material, TextMesh, colliders).
namespace UnityEngine
{
    public sealed class Camera : Behaviour
    {
        // The enabled camera tagged MainCamera or named "Main Camera", else the first enabled camera.
        public static Camera main
        {
            get
            {
                Camera first = null;
                foreach (Camera c in FindObjectsOfType<Camera>())
                {
                    if (!c.enabled) continue;
                    if (c.gameObject.tag == "MainCamera" || c.name == "Main Camera") return c;
                    if (first == null) first = c;
                }
                return first;
            }
        }

        // Nothing is drawn here: the text screen is made from the GUI pass and the scene's labels.
        public void Render() { }
    }

    public class Material : Object
    {
        public Material() { color = Color.white; }
        public Material(Material source) { name = source.name; mainTexture = source.mainTexture; color = source.color; }

        public Texture mainTexture { get; set; }
        public Color color { get; set; }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material sharedMaterial;
        [System.NonSerialized] bool own;

        // As Unity: the first use gives this renderer its own copy of the shared material.
        public Material material
        {
            get
            {
                if (!own) { sharedMaterial = sharedMaterial == null ? new Material() : new Material(sharedMaterial); own = true; }
                return sharedMaterial;
            }
            set { sharedMaterial = value; own = true; }
        }
    }

    public class MeshRenderer : Renderer { }

    public sealed class TextMesh : Component
    {
        public string text;
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class CharacterController : Collider { }
}
