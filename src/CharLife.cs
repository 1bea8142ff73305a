/*
 * Holds a character's current health, which starts at 100.
 */
using UnityEngine;

public class CharLife : MonoBehaviour
{
    public float CurrentHealth = 100f;
}
