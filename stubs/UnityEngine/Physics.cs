// Stand-in for Unity's physics, camera and renderer components: Rigidbody, Collider,
// SphereCollider, Collision, ContactPoint, ParticleSystem, Camera and SpriteRenderer. Leaves out
// collision detection (the host builds and delivers contacts), gravity, mass and drawing.
namespace UnityEngine
{
    public enum RigidbodyConstraints
    {
        None = 0,
        FreezePositionY = 4
    }

    public enum ForceMode
    {
        Acceleration
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public RigidbodyConstraints constraints;

        public void MovePosition(Vector3 position)
        {
            transform.position = position;
        }

        public void AddForce(Vector3 force, ForceMode mode)
        {
            velocity += force * Time.fixedDeltaTime;
        }

        internal void Step(float dt)
        {
            Vector3 position = transform.position + velocity * dt;
            if ((constraints & RigidbodyConstraints.FreezePositionY) != 0)
                position.y = transform.position.y;
            transform.position = position;
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class SphereCollider : Collider
    {
    }

    public struct ContactPoint
    {
        public Vector3 normal;
    }

    public class Collision
    {
        public readonly ContactPoint[] contacts;

        public Collision(Vector3 normal)
        {
            contacts = new[] { new ContactPoint { normal = normal } };
        }
    }

    public class ParticleSystem : Component
    {
        const float Lifetime = 1f;
        float startTime;

        internal override void OnAwake()
        {
            startTime = Time.time;
        }

        /// <summary>
        /// Here a particle system counts as alive for a fixed second after it wakes, unlike Unity,
        /// where the answer depends on the system's duration and its remaining particles.
        /// </summary>
        public bool IsAlive()
        {
            return Time.time - startTime < Lifetime;
        }
    }

    public class Camera : Component
    {
        public static Camera main
        {
            get
            {
                GameObject[] tagged = GameObject.FindGameObjectsWithTag("MainCamera");
                return tagged.Length > 0 ? tagged[0].GetComponent<Camera>() : null;
            }
        }

        /// <summary>
        /// Returns its argument unchanged, as ScreenToWorldPoint below does, unlike Unity, which
        /// projects through the camera.
        /// </summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            return position;
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return position;
        }
    }

    public class SpriteRenderer : Component
    {
        public Color color = new Color(1, 1, 1, 1);
    }
}
