// Stand-in for Standard Assets' third-person character (not the real package): the members
// that the scripts set.
using UnityEngine;

namespace UnityStandardAssets.Characters.ThirdPerson
{
    public class ThirdPersonCharacter : MonoBehaviour
    {
        public float m_MoveSpeedMultiplier = 1f;
        public float m_AnimSpeedMultiplier = 1f;
    }

    public class AICharacterControl : MonoBehaviour
    {
        public Transform target;

        public void SetTarget(Transform target) { this.target = target; }
    }
}
