// Stand-in for Unity's HeaderAttribute.
namespace UnityEngine;

public class HeaderAttribute(string header) : System.Attribute {
    public string header = header;
}
