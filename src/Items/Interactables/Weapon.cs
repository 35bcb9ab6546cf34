/*
 * An item with ammunition type and count; holstering marks it and empties the shooter's hand when
 * that hand holds it.
 */
using Survival.Player;

public class Weapon : Item
{
    public Ammunition.AmmunitionType AmmoType;
    public uint TotalAmmunition;
    public bool IsHolstered = false;

    public void HolsterWeapon(PlayerShoot Shoot) {
        IsHolstered = true;
        if(Shoot.CurrentWeapon == this) {
            Shoot.CurrentWeapon = null;
        }
    }
}
