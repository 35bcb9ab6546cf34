using UnityEngine;

namespace Survival.Management {
    public class InventorySlot : MonoBehaviour {

        public enum SLOTTYPE {DEFAULT, ARMOUR};
        public SLOTTYPE SlotType = SLOTTYPE.DEFAULT;
        public Item item;
        Vector3 m_LaidOutPosition;

        private void Awake() {
            // Recorded at Awake, so the slot must be laid out before its first frame.
            m_LaidOutPosition = transform.position;
        }

        //Puts the slot back where it was laid out, i.e. after a refused move
        public void ResetTransform() {
            transform.position = m_LaidOutPosition;
        }
    }
}
