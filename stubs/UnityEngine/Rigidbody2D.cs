// Stand-in for Unity's API (UnityEngine.Rigidbody2D): no physics step; a force of mass 1 changes velocity at once.
namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;

        public void MovePosition(Vector2 position)
        {
            transform.position = new Vector3(position.x, position.y, transform.position.z);
        }

        public void AddForce(Vector2 force)
        {
            velocity = new Vector2(velocity.x + force.x, velocity.y + force.y);
        }
    }
}
