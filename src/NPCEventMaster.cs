/*
 * Publishes the latest instance and holds a callback for spawned characters.
 */
using System;
using UnityEngine;

public class NPCEventMaster : MonoBehaviour
{
    public static NPCEventMaster Instance;
    public Action<CharLife> OnNPCSpawned;

    void Awake()
    {
        Instance = this;
    }
}
