namespace Survival.Player {
    /// <summary>
    /// Weapon.HolsterWeapon clears CurrentWeapon when it holsters the weapon in hand.
    /// </summary>
    public class PlayerShoot : Photon.MonoBehaviour {

        //The weapon in hand, or null
        public Weapon CurrentWeapon;
    }
}
