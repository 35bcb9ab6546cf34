/// <summary>
/// An item that records which kind of rounds it is, pistol or rifle.
/// </summary>
public class Ammunition : Item
{
    public enum AmmunitionType {Pistol, Rifle};
    public AmmunitionType AmmoType;
}
