// Stand-in for WeaponBehavior of the weapons package that WeaponsManager drives: only the flag
// that WeaponsManager sets.
using UnityEngine;

public class WeaponBehavior : MonoBehaviour
{
    public bool haveWeapon;
}
