/*
 * Keeps a list of NPC templates and returns one picked at random by type or found by key name, and
 * Awake publishes the latest instance as Instance.
 */
using System.Collections.Generic;
using UnityEngine;

public class NpcAsset : MonoBehaviour
{
    public class Npc
    {
        public string keyName;
        public string npcType;
        public GameObject prefab;
    }

    public static NpcAsset Instance;
    public List<Npc> npcs = new();

    void Awake()
    {
        Instance = this;
    }

    public GameObject GetRandomNpc(string npcType)
    {
        List<Npc> ofType = npcs.FindAll(n => n.npcType == npcType);
        // The int Range excludes max, so the index runs from 0 to Count-1; with no entry of that
        // type the list is empty and the indexing throws.
        return ofType[Random.Range(0, ofType.Count)].prefab;
    }

    public GameObject GetExactNpc(string keyName)
    {
        // Find gives null when no key matches, so .prefab then throws, and with duplicate keys the
        // first entry wins.
        return npcs.Find(n => n.keyName == keyName).prefab;
    }
}
