/// <summary>
/// An item that is wood or stone and reports its Type as Resource.
/// </summary>
public class Resource : Item
{
    public enum ResourceTypes {Wood, Stone};
    public ResourceTypes ResourceType;

    public override string Type {
        get {
            string output = "Resource";
            return output;
        }
    }
}
