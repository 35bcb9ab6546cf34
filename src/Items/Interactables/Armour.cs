/// <summary>
/// An item kind that adds no members of its own.
/// </summary>
public class Armour : Item
{
}
