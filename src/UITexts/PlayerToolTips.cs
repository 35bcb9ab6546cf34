/*
 * Plays the tool tips in list order as a chain of coroutines. Each one waits for the UI, fades in,
 * waits for its key, fades out, then starts the next.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Survival.Management;


public class PlayerToolTips : MonoBehaviour
{
    public List<ToolTip> ToolTips = new List<ToolTip>();
    [SerializeField] int TTIndex = 0;

    UIManager Manager {
        get {
            UIManager output = FindObjectOfType<UIManager>();
            return output;
        }
    }

    void Start() {
        // Needs at least one entry, because index 0 is read directly.
        StartCoroutine(StartTip(ToolTips[0]));
    }

    void ToolTip_FadeIn(ToolTip Tip) {
        Manager.GetToolTipsSprite().sprite = Tip.Icon;
        Manager.GetToolTipsContent().text = Tip.Content;
        Manager.GetToolTipsParent().GetComponent<Animation>().Play("ToolTip_FadeIn");
    }

    void ToolTip_FadeOut(ToolTip Tip) {
        Manager.GetToolTipsParent().GetComponent<Animation>().Play("ToolTip_FadeOut");
    }

    IEnumerator StartTip(ToolTip Tip) {
        if(Tip != null) {
            // Holds the tip back until UIManager exposes the tip image.
            yield return new WaitUntil(() => Manager.GetToolTipsSprite() != null);
            ToolTip_FadeIn(Tip);
            yield return new WaitUntil(() => Tip.Completed);
            yield return new WaitForSeconds(0.25f);
            ToolTip_FadeOut(Tip);
            yield return new WaitForSeconds(4);
            TTIndex++;
            // A null entry ends the chain. An index past the list's end throws, and the empty
            // catch ends the chain there.
            try {
            StartCoroutine(StartTip(ToolTips[TTIndex]));
            }
            catch{};
        }
        yield break;
    }

}
