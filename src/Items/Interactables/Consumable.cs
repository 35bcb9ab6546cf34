/// <summary>
/// Another item kind with no members of its own.
/// </summary>
public class Consumable : Item
{
}
