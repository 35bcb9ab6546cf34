using UnityEngine;

namespace Survival.Player {
    /// <summary>
    /// PlayerMovement checks this before turning and walking, and so before jumping.
    /// </summary>
    public class PlayerState : MonoBehaviour {

        //Walking and looking stop while set
        public bool IsLocked = false;
    }
}
