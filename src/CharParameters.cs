/*
 * Holds weapon stock counts, and Awake publishes the latest instance as inst, so the last one
 * awakened wins.
 */
using UnityEngine;

public class CharParameters : MonoBehaviour
{
    public static CharParameters inst;
    public int InventarAk47;
    public int InventarDEgal;
    public int InventarKnife;
    public int InventarRPG;
    public int InventarShotgun;
    public int InventarMolotov;

    void Awake()
    {
        inst = this;
    }
}
