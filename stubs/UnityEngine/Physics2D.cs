// Stand-in for Unity's 2D physics: bodies gain gravity and move by their velocity each fixed step; boxes that
// begin to overlap (layers not ignored, at least one body) get OnTriggerEnter2D or OnCollisionEnter2D.
// No contact resolution; rotation and scale of boxes are ignored.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public bool isKinematic;
        public float gravityScale = 1f;

        public Vector2 position
        {
            get { return transform.position; }
            set { transform.position = new Vector3(value.x, value.y, transform.position.z); }
        }

        public float rotation
        {
            get { return transform.rotation.eulerAngles.z; }
            set { transform.rotation = Quaternion.Euler(0f, 0f, value); }
        }

        /// <summary>
        /// Sets the rotation at once through the transform, while Unity's MoveRotation applies it
        /// during the next physics step.
        /// </summary>
        public void MoveRotation(float angle) { rotation = angle; }
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 offset;

        internal virtual Vector2 boxSize { get { return Vector2.zero; } }

        /// <summary>The body on this object or the nearest parent.</summary>
        public Rigidbody2D attachedRigidbody
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                {
                    var rb = t.GetComponent<Rigidbody2D>();
                    if (rb != null) return rb;
                }
                return null;
            }
        }
    }

    public class BoxCollider2D : Collider2D
    {
        [SerializeField]
        Vector2 _size = new Vector2(1f, 1f);

        public Vector2 size { get { return _size; } set { _size = value; } }
        internal override Vector2 boxSize { get { return _size; } }
    }

    /// <summary>
    /// Holds only the other collider, while Unity's Collision2D also gives contact points and
    /// relative velocity.
    /// </summary>
    public class Collision2D
    {
        public Collider2D collider { get; internal set; }
        public GameObject gameObject { get { return collider.gameObject; } }
    }

    public static class Physics2D
    {
        public static Vector2 gravity = new Vector2(0f, -9.81f);
        static readonly HashSet<int> _ignored = new HashSet<int>();
        internal static HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();

        public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore = true)
        {
            if (ignore) { _ignored.Add(Key(layer1, layer2)); _ignored.Add(Key(layer2, layer1)); }
            else { _ignored.Remove(Key(layer1, layer2)); _ignored.Remove(Key(layer2, layer1)); }
        }

        public static bool GetIgnoreLayerCollision(int layer1, int layer2) { return _ignored.Contains(Key(layer1, layer2)); }

        static int Key(int a, int b) { return a * 64 + b; }

        internal static void Reset()
        {
            _ignored.Clear();
            contacts.Clear();
            gravity = new Vector2(0f, -9.81f);
        }

        internal static void Step(float dt)
        {
            var colliders = new List<Collider2D>();
            foreach (Component c in Host.components.ToArray())
            {
                if (!c.gameObject.activeInHierarchy) continue;
                var rb = c as Rigidbody2D;
                if (rb != null)
                {
                    if (!rb.isKinematic) rb.velocity = rb.velocity + gravity * rb.gravityScale * dt;
                    rb.transform.position = rb.transform.position + (Vector3)(rb.velocity * dt);
                }
                var col = c as Collider2D;
                if (col != null && col.enabled) colliders.Add(col);
            }

            var now = new HashSet<(Collider2D, Collider2D)>();
            var began = new List<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; ++i)
                for (int j = i + 1; j < colliders.Count; ++j)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    Rigidbody2D ra = a.attachedRigidbody, rb = b.attachedRigidbody;
                    if ((ra == null && rb == null) || ra == rb) continue;
                    if (GetIgnoreLayerCollision(a.gameObject.layer, b.gameObject.layer) || !Overlap(a, b)) continue;
                    now.Add((a, b));
                    if (!contacts.Contains((a, b))) began.Add((a, b));
                }
            contacts = now;

            // Only entering is reported here. No Stay or Exit messages are ever sent, unlike
            // Unity, which also sends OnTriggerStay2D, OnTriggerExit2D, OnCollisionStay2D and
            // OnCollisionExit2D.
            foreach (var pair in began)
            {
                Collider2D a = pair.Item1, b = pair.Item2;
                if (!a.gameObject.activeInHierarchy || !b.gameObject.activeInHierarchy) continue;
                if (a.isTrigger || b.isTrigger)
                {
                    Send(a, "OnTriggerEnter2D", b);
                    Send(b, "OnTriggerEnter2D", a);
                }
                else
                {
                    // Any body counts here, so two kinematic bodies, or a kinematic body and a
                    // collider with no body, get OnCollisionEnter2D. Unity by default sends no
                    // collision messages for those pairs.
                    Send(a, "OnCollisionEnter2D", new Collision2D { collider = b });
                    Send(b, "OnCollisionEnter2D", new Collision2D { collider = a });
                }
            }
        }

        static bool Overlap(Collider2D a, Collider2D b)
        {
            Vector2 pa = (Vector2)a.transform.position + a.offset, pb = (Vector2)b.transform.position + b.offset;
            Vector2 sa = a.boxSize, sb = b.boxSize;
            return Mathf.Abs(pa.x - pb.x) * 2f < sa.x + sb.x && Mathf.Abs(pa.y - pb.y) * 2f < sa.y + sb.y;
        }

        /// <summary>To the scripts of the collider's object and of its body's object.</summary>
        static void Send(Collider2D col, string message, object arg)
        {
            var targets = new List<GameObject> { col.gameObject };
            var rb = col.attachedRigidbody;
            if (rb != null && rb.gameObject != col.gameObject) targets.Add(rb.gameObject);
            foreach (GameObject go in targets)
                foreach (Component c in go.components.ToArray())
                    if (c is MonoBehaviour && !c.destroyed) Host.Call(c, message, arg);
        }
    }
}
