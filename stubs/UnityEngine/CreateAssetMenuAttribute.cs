// Stand-in for Unity's CreateAssetMenuAttribute.
namespace UnityEngine;

public class CreateAssetMenuAttribute : System.Attribute {
    public string fileName, menuName;
    public int order;
}
