/*
 * Holds the tool tip's icon, text and panel, filled in as serialized private fields, and hands
 * them out through getters, so other scripts read but cannot replace them.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Survival.Management {
    public class UIManager : MonoBehaviour {

        [SerializeField] Image ToolTipsSprite;
        [SerializeField] Text ToolTipsContent;
        [SerializeField] GameObject ToolTipsParent;

        public Image GetToolTipsSprite() {
            return ToolTipsSprite;
        }

        public Text GetToolTipsContent() {
            return ToolTipsContent;
        }

        public GameObject GetToolTipsParent() {
            return ToolTipsParent;
        }
    }
}
