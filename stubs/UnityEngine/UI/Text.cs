// Stand-in for Unity's UI Text.
namespace UnityEngine.UI;

public class Text : MonoBehaviour {
    public string text;
}
