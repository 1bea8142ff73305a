/*
 * While this object exists, the player carries only Molotovs: Start saves the six inventory
 * counts, zeroes the other five weapons, sets Molotovs to 10000 and switches weapon, and OnDestroy
 * writes all six saved counts back.
 */
using UnityEngine;

public class MolotovQuest : MonoBehaviour
{
    int ak;
    int pist;
    int knife;
    int rpg;
    int shotg;
    int molotov;
    // Start is called before the first frame update
    void Start()
    {
        ak = CharParameters.inst.InventarAk47;
        pist = CharParameters.inst.InventarDEgal;
        knife = CharParameters.inst.InventarKnife;
        rpg = CharParameters.inst.InventarRPG;
        shotg = CharParameters.inst.InventarShotgun;
        molotov = CharParameters.inst.InventarMolotov;
        CharParameters.inst.InventarAk47 = 0;
        CharParameters.inst.InventarDEgal = 0;
        CharParameters.inst.InventarKnife = 0;
        CharParameters.inst.InventarRPG = 0;
        CharParameters.inst.InventarShotgun = 0;

        CharParameters.inst.InventarMolotov = 10000;

        // Called after the counts change, so the switch sees the new inventory.
        CharParameters.inst.transform.GetComponent<UnityStandardAssets.Characters.ThirdPerson.ThirdPersonUserControl>().NextWeapon();
    }

    private void OnDestroy()
    {
        // Overwrites with the counts saved in Start, so Molotovs used or weapons gained meanwhile
        // are discarded.
        CharParameters.inst.InventarAk47 = ak;
        CharParameters.inst.InventarDEgal = pist;
        CharParameters.inst.InventarKnife = knife;
        CharParameters.inst.InventarRPG = rpg;
        CharParameters.inst.InventarShotgun = shotg;
        CharParameters.inst.InventarMolotov = molotov;
    }
}
