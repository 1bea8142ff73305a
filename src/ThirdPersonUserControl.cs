/*
 * Tracks the held weapon index and moves it to the next weapon that the owner's CharParameters has
 * stock for.
 */
using UnityEngine;

namespace UnityStandardAssets.Characters.ThirdPerson;

public class ThirdPersonUserControl : MonoBehaviour
{
    // 0 AK-47, 1 pistol, 2 knife, 3 RPG, 4 shotgun, 5 firebombs.
    public int weapon;

    public void NextWeapon()
    {
        CharParameters p = GetComponent<CharParameters>();
        int[] stock = { p.InventarAk47, p.InventarDEgal, p.InventarKnife, p.InventarRPG, p.InventarShotgun, p.InventarMolotov };
        for (int i = 1; i <= stock.Length; i++)
        {
            // Offsets 1 to 6 wrap around and end back at the current weapon. For example, weapon 4
            // with only firebombs stocked tries 5 and stops there, and with nothing stocked the
            // weapon stays unchanged.
            int next = (weapon + i) % stock.Length;
            if (stock[next] > 0)
            {
                weapon = next;
                return;
            }
        }
    }
}
