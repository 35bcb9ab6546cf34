/*
 * Asset describing one tip: its icon, its text and the key that completes it.
 */
using UnityEngine;
using UnityEngine.UI;
using Survival.Management;

[CreateAssetMenu(fileName = "Tool Tip", menuName = "Tool Tip/New Tool Tip", order = 0)]
public class ToolTip : ScriptableObject
{
   public Sprite Icon;
   [SerializeField] bool m_Completed = false;
   public enum Event {E, Tab};
   public Event Condition;

   public string Content = "";
    /// <summary>
    /// Reads live input, so this is true only in the frame the chosen key goes down. The getter
    /// ignores m_Completed.
    /// </summary>
    public bool Completed {
        get {
            bool output = false;
            if(Condition == Event.E && Input.GetKeyDown(KeyCode.E)) {
                output = true;
            }
            if(Condition == Event.Tab && Input.GetKeyDown(KeyCode.Tab)) {
                output = true;
            }

            return output;
        }

        protected set {
            m_Completed = value;
        }
    }

    private void Awake() {
        Completed = false;
    }
}
