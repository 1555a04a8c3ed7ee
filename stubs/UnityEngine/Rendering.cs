// Stand-in for the Unity engine's rendering and animation types (Camera, Renderer, SpriteRenderer,
// TrailRenderer, Material, Bounds, Sprite, Animation): nothing is drawn, they hold what scripts read.
namespace UnityEngine
{
    public struct Bounds
    {
        public Vector3 center;
        public Vector3 size;

        public Bounds(Vector3 center, Vector3 size)
        {
            this.center = center;
            this.size = size;
        }

        /// <summary>
        /// Tests x and y only, unlike Unity, whose Intersects also checks z.
        /// </summary>
        public bool Intersects(Bounds b)
        {
            return Mathf.Abs(center.x - b.center.x) * 2 <= size.x + b.size.x && Mathf.Abs(center.y - b.center.y) * 2 <= size.y + b.size.y;
        }
    }

    public class Sprite : Object
    {
        public Vector2 size;

        public Sprite(string name, float width, float height)
        {
            this.name = name;
            size = new Vector2(width, height);
        }
    }

    public class Material
    {
        public Color color = Color.white;
    }

    public class Renderer : Behaviour
    {
        private Material m_Material;
        public int sortingLayerID;
        public string sortingLayerName;
        public int sortingOrder;

        public Material material
        {
            get
            {
                if (m_Material == null)
                {
                    m_Material = new Material();
                }
                return m_Material;
            }
        }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;

        public Bounds bounds
        {
            get
            {
                Vector3 s = transform.lossyScale;
                Vector2 size = sprite == null ? Vector2.zero : sprite.size;
                return new Bounds(transform.position, new Vector3(Mathf.Abs(size.x * s.x), Mathf.Abs(size.y * s.y), 0));
            }
        }
    }

    public class TrailRenderer : Renderer
    {
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
        public int pixelWidth = 800;
        public int pixelHeight = 480;

        /// <summary>
        /// Returns the first Camera among Engine.Behaviours() whatever its tag, unlike Unity, which
        /// looks for an enabled camera tagged MainCamera.
        /// </summary>
        public static Camera main
        {
            get
            {
                foreach (Behaviour b in Engine.Behaviours())
                {
                    if (b is Camera)
                    {
                        return (Camera)b;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Assumes an orthographic, unrotated camera, whereas Unity also applies rotation and
        /// perspective.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            float unit = 2 * orthographicSize / pixelHeight;
            Vector3 c = transform.position;
            return new Vector3(c.x + (p.x - pixelWidth / 2f) * unit, c.y + (p.y - pixelHeight / 2f) * unit, c.z + p.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            float unit = 2 * orthographicSize / pixelHeight;
            Vector3 c = transform.position;
            return new Vector3((p.x - c.x) / unit + pixelWidth / 2f, (p.y - c.y) / unit + pixelHeight / 2f, p.z - c.z);
        }
    }

    public class Animation : Behaviour
    {
        private string m_Playing;

        public bool Play(string animation)
        {
            m_Playing = animation;
            return true;
        }

        public void CrossFade(string animation)
        {
            m_Playing = animation;
        }

        public bool IsPlaying(string animation)
        {
            return m_Playing == animation;
        }
    }
}
