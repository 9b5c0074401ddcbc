// Stand-in for the A* Pathfinding Project (not the real package): IAstarAI and an AIPath
// that, while it may move, walks straight at its target.
using UnityEngine;

namespace Pathfinding
{
    public interface IAstarAI
    {
        bool canMove { get; set; }
        bool canSearch { get; set; }
        Vector3 velocity { get; }
        float remainingDistance { get; }
    }

    public class AIPath : MonoBehaviour, IAstarAI
    {
        public Transform target;
        public float maxSpeed = 5;
        public bool canMove { get; set; } = true;
        public bool canSearch { get; set; } = true;
        public Vector3 velocity { get; private set; }
        public float remainingDistance { get { return target == null ? float.PositiveInfinity : Vector3.Distance(transform.position, target.position); } }

        void Update()
        {
            velocity = Vector3.zero;
            if (!canMove || target == null) return;
            Vector3 to = target.position - transform.position;
            float distance = to.magnitude;
            if (distance == 0) return;
            Vector3 dir = to * (1 / distance);
            velocity = dir * maxSpeed;
            transform.position = transform.position + dir * System.Math.Min(maxSpeed * Time.deltaTime, distance);
        }
    }
}
