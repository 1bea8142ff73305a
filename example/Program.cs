using System.Collections.Generic;
using UnityEngine;
using UnityStandardAssets.Characters.ThirdPerson;
using static System.Console;

public static class Program
{
    public static List<CharLife> spawned = new();

    public static void World()
    {
        // The camera sits at (2, 1, -4), and a test expects the player to end up at this same
        // position.
        new GameObject().AddComponent<Camera>().transform.position = new Vector3(2f, 1f, -4f);
        GameObject player = new GameObject();
        player.AddComponent<AwakePlayerPos>();
        CharParameters inventory = player.AddComponent<CharParameters>();
        inventory.InventarAk47 = 90;
        inventory.InventarDEgal = 21;
        inventory.InventarKnife = 1;
        inventory.InventarRPG = 3;
        inventory.InventarShotgun = 12;
        player.AddComponent<ThirdPersonUserControl>();
        // The list is static and outlives Engine.Clear, so each World call has to empty it itself.
        spawned.Clear();
        new GameObject().AddComponent<NPCEventMaster>().OnNPCSpawned = spawned.Add;
        GameObject enemy = new GameObject();
        enemy.AddComponent<CharLife>();
        enemy.AddComponent<AICharacter>();
        // This one template answers both lookups: type "enemy" and key "soldier".
        new GameObject().AddComponent<NpcAsset>().npcs.Add(new NpcAsset.Npc { keyName = "soldier", npcType = "enemy", prefab = enemy });
    }

    public static BaseQuest StartKillQuest(float distance)
    {
        BaseQuest quest = new GameObject().AddComponent<BaseQuest>();
        quest.gameObject.AddComponent<MolotovQuest>();
        KillEnemiesJob job = new GameObject().AddComponent<KillEnemiesJob>();
        job.transform.SetParent(quest.transform);
        job.transform.position = new Vector3(0f, 0f, distance);
        // Two random picks of type enemy plus one by key give three enemies, and Frame(1f) gives
        // the new job its first frame.
        job.enemies = [new EnemyItem { npcType = "enemy", isRandom = true, count = 2 }, new EnemyItem { keyName = "soldier", count = 1 }];
        Engine.Frame(1f);
        return quest;
    }

    public static BaseQuest CharQuest()
    {
        BaseQuest quest = new GameObject().AddComponent<BaseQuest>();
        quest.enames = 2;
        for (int i = 0; i < 2; i++)
        {
            GameObject character = new GameObject();
            character.transform.SetParent(quest.transform);
            character.AddComponent<CharLife>();
            character.AddComponent<killChar>();
        }
        return quest;
    }

    public static void KillEnemy(CharLife enemy)
    {
        // Destroy only queues the object. The first Frame removes it at its end, and the second
        // lets Update code see it gone; anything destroyed there is removed before that frame
        // ends.
        Object.Destroy(enemy.gameObject);
        Engine.Frame(1f);
        Engine.Frame(1f);
    }

    public static string Stock()
    {
        CharParameters p = CharParameters.inst;
        return $"AK-47 {p.InventarAk47}, pistol {p.InventarDEgal}, knife {p.InventarKnife}, RPG {p.InventarRPG}, shotgun {p.InventarShotgun}, firebombs {p.InventarMolotov}, held {p.GetComponent<ThirdPersonUserControl>().weapon}";
    }

    public static void Main()
    {
        World();
        BaseQuest quest = StartKillQuest(10f);
        WriteLine("Player at " + CharParameters.inst.transform.position);
        WriteLine("Quest started: " + Stock());
        WriteLine($"Enemies {quest.enames}, attacking the player {spawned[0].GetComponent<AICharacter>().target == CharParameters.inst.transform}");
        spawned.ForEach(KillEnemy);
        // The overloaded == makes a destroyed quest equal null even though the reference is kept.
        WriteLine($"Quest ended {quest == null}: {Stock()}");
        spawned.Clear();
        BaseQuest second = CharQuest();
        foreach (CharLife character in spawned)
        {
            character.CurrentHealth = 0f;
            Engine.Frame(1f);
            WriteLine("Characters " + second.enames);
        }
        WriteLine("Second quest ended " + (second == null));
    }
}
