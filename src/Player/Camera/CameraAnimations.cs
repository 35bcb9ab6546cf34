using System.Collections;
using UnityEngine;

namespace Survival.Player {
    public class CameraAnimations : MonoBehaviour {

        public bool m_HasFinishedJump = false;

        //Lasts the whole jump: the player's landing sets m_HasFinishedJump
        public IEnumerator IsJump(Collider PlayerCollider) {
            // Reset at each jump so the wait lasts until the next landing.
            m_HasFinishedJump = false;
            yield return new WaitUntil(() => m_HasFinishedJump);
        }
    }
}
