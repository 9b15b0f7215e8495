// Stand-in for the Unity engine (not Unity itself): a plain physics in the board's plane (x and z;
// y only counts for the ray from the camera), and nothing more:
//  1. a Rigidbody that isn't kinematic moves by its velocity each step (no gravity);
//  2. a Rigidbody moved by MovePosition (the pusher) shoves every other rigidbody that its move
//     brought inside its box out through the face it moved towards (one that already lay inside,
//     on top of it, stays until the box has left it);
//  3. a rigidbody whose position enters a box collider of an object without a Rigidbody fires
//     OnTriggerEnter(its collider) on a trigger box's scripts, or OnCollisionEnter(Collision) on a
//     solid box's scripts, and OnCollisionExit when it leaves; boxes in scene order, and all the boxes
//     it entered in one step hear of it, even when the first of them destroyed it.
// No coin-to-coin contacts.
using System.Collections.Generic;

namespace UnityEngine
{
    public class PhysicMaterial : Object
    {
        public PhysicMaterial(string name)
        {
            this.name = name;
        }
    }

    // A box centred on its object's position.
    public class Collider : Component
    {
        public Vector3 size = new Vector3(1, 1, 1);

        public bool isTrigger;

        public PhysicMaterial material;

        internal bool Holds(Vector3 point)
        {
            return Holds(transform.position, point);
        }

        internal bool Holds(Vector3 centre, Vector3 point)
        {
            return System.Math.Abs(point.x - centre.x) <= size.x / 2 && System.Math.Abs(point.z - centre.z) <= size.z / 2;
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;

        public bool isKinematic;

        internal bool moving;

        internal Vector3 target;

        internal HashSet<Collider> touching = new HashSet<Collider>();

        public Vector3 position
        {
            get { return transform.position; }
            set { transform.position = value; }
        }

        public void MovePosition(Vector3 position)
        {
            moving = true;
            target = position;
        }

        internal override Component CopyFor(GameObject owner)
        {
            Rigidbody copy = (Rigidbody)base.CopyFor(owner);
            copy.touching = new HashSet<Collider>();
            copy.moving = false;
            return copy;
        }
    }

    public class Collision
    {
        public Collider collider { get; internal set; }

        public GameObject gameObject { get { return collider.gameObject; } }
    }

    public struct Ray
    {
        public Vector3 origin;

        public Vector3 direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction;
        }
    }

    public struct RaycastHit
    {
        public Collider collider;

        public Vector3 point;
    }

    public static class Physics
    {
        // Kept only: nothing falls in the board's plane.
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);

        // The highest box without a Rigidbody that the vertical ray crosses; the point on its top face.
        public static bool Raycast(Ray ray, out RaycastHit hit)
        {
            hit = new RaycastHit();
            float best = float.NegativeInfinity;
            foreach (Collider box in Boxes())
            {
                float top = box.transform.position.y + box.size.y / 2;
                if (box.Holds(ray.origin) && top > best)
                {
                    best = top;
                    hit.collider = box;
                    hit.point = new Vector3(ray.origin.x, top, ray.origin.z);
                }
            }
            return hit.collider != null;
        }

        static List<Collider> Boxes()
        {
            List<Collider> boxes = new List<Collider>();
            foreach (GameObject go in Engine.Objects())
            {
                Collider box = go.GetComponent<Collider>();
                if (box != null && go.GetComponent<Rigidbody>() == null)
                {
                    boxes.Add(box);
                }
            }
            return boxes;
        }

        internal static void Step()
        {
            List<Rigidbody> bodies = new List<Rigidbody>();
            foreach (GameObject go in Engine.Objects())
            {
                Rigidbody body = go.GetComponent<Rigidbody>();
                if (body != null)
                {
                    bodies.Add(body);
                }
            }
            foreach (Rigidbody body in bodies)
            {
                if (!body.isKinematic)
                {
                    body.position = body.position + body.velocity * Time.deltaTime;
                }
            }
            foreach (Rigidbody mover in bodies)
            {
                if (mover.moving)
                {
                    Shove(mover, bodies);
                }
            }
            List<Collider> boxes = Boxes();
            foreach (Rigidbody body in bodies)
            {
                Contacts(body, boxes);
            }
        }

        static void Shove(Rigidbody mover, List<Rigidbody> bodies)
        {
            mover.moving = false;
            Vector3 from = mover.position;
            Vector3 to = mover.target;
            mover.position = to;
            Collider box = mover.GetComponent<Collider>();
            if (box == null)
            {
                return;
            }
            Vector3 move = to - from;
            bool alongX = System.Math.Abs(move.x) > System.Math.Abs(move.z);
            foreach (Rigidbody other in bodies)
            {
                Vector3 p = other.position;
                if (other == mover || !box.Holds(to, p) || box.Holds(from, p))
                {
                    continue;
                }
                if (alongX)
                {
                    p.x = to.x + System.Math.Sign(move.x) * (box.size.x / 2 + 0.01f);
                }
                else
                {
                    p.z = to.z + System.Math.Sign(move.z) * (box.size.z / 2 + 0.01f);
                }
                other.position = p;
            }
        }

        static void Contacts(Rigidbody body, List<Collider> boxes)
        {
            if (body.gameObject.destroyed)
            {
                return;
            }
            Collider own = body.GetComponent<Collider>();
            foreach (Collider box in boxes)
            {
                bool inside = box.Holds(body.position);
                bool was = body.touching.Contains(box);
                if (inside == was)
                {
                    continue;
                }
                if (inside)
                {
                    body.touching.Add(box);
                }
                else
                {
                    body.touching.Remove(box);
                }
                if (box.isTrigger)
                {
                    if (inside)
                    {
                        Engine.Send(box.gameObject, "OnTriggerEnter", own);
                    }
                }
                else
                {
                    Engine.Send(box.gameObject, inside ? "OnCollisionEnter" : "OnCollisionExit", new Collision { collider = own });
                }
            }
        }
    }
}
