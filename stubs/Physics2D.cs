// A plain stand-in for the Unity engine: bodies and colliders hold their settings; nothing is
// simulated, and the host reports contacts (Host.Collide, Host.Separate, Host.TriggerEnter,
// Host.TriggerExit).
using System.Collections.Generic;

namespace UnityEngine
{
    public enum RigidbodyConstraints2D {
        None = 0,
        FreezeRotation = 4
    }

    /// <summary>
    /// Bodies don't move by themselves: only the scripts and AddForce change the velocity.
    /// </summary>
    public class Rigidbody2D : Component {
        public Vector2 velocity { get; set; }
        public bool isKinematic { get; set; }
        public float gravityScale { get; set; } = 1;
        public RigidbodyConstraints2D constraints { get; set; }
        public bool freezeRotation { get; set; }

        /// <summary>
        /// One physics step of 0.02 s on a body of mass 1.
        /// </summary>
        public void AddForce(Vector2 force)
        {
            velocity = new Vector2(velocity.x + force.x * 0.02f, velocity.y + force.y * 0.02f);
        }
    }

    public class Collider2D : Behaviour {
        public bool isTrigger { get; set; }
    }

    public class BoxCollider2D : Collider2D {
    }

    public class CircleCollider2D : Collider2D {
    }

    public class Collision2D {
        public GameObject gameObject { get; internal set; }
    }

    public static class Physics2D {
        static HashSet<(Collider2D, Collider2D)> ignored = new HashSet<(Collider2D, Collider2D)>();

        public static void IgnoreCollision(Collider2D collider1, Collider2D collider2, bool ignore)
        {
            if (ignore)
            {
                ignored.Add((collider1, collider2));
                ignored.Add((collider2, collider1));
            }
            else
            {
                ignored.Remove((collider1, collider2));
                ignored.Remove((collider2, collider1));
            }
        }

        public static bool GetIgnoreCollision(Collider2D collider1, Collider2D collider2)
        {
            return ignored.Contains((collider1, collider2));
        }
    }
}
