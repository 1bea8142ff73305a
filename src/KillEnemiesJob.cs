/*
 * Spawns the enemies listed in enemies around this object, orders them all to attack the player
 * once the player is within 20 units, and about once a second writes the number of enemies still
 * present with an AICharacter into the parent BaseQuest, completing it at zero when
 * ifKillAllFinish is set. Enemies still alive are destroyed 30 seconds after this object is.
 */
using System.Collections.Generic;
using UnityEngine;

public class KillEnemiesJob : MonoBehaviour
{
    public List<EnemyItem> enemies;
    Transform[] enems;
    Transform player;
    BaseQuest bq;
    bool init;
    float tStamp;
    float intrv = 1f;
    void Start()
    {
        bq = GetComponentInParent<BaseQuest>();
        player = CharParameters.inst.transform;
        SpawnBots();
    }

    void SpawnBots()
    {
        int fullCount = 0;
        foreach (EnemyItem item in enemies)
        {
            fullCount += item.count;
        }
        // The array holds one slot per enemy: counts 3 and 2 give 5 slots, filled 0–2 and then 3–4
        // through loadedCount.
        enems = new Transform[fullCount];

        int loadedCount = 0;
        foreach (EnemyItem pair in enemies)
        {
            int count = pair.count;
            // Random entries draw a prefab by npcType; the others spawn the prefab named by
            // keyName.
            if (pair.isRandom)
            {
                for (int i = loadedCount; i < loadedCount + count; i++)
                {
                    // The spawn point lies within 5 units of this object along x and z.
                    enems[i] = Instantiate(NpcAsset.Instance.GetRandomNpc(pair.npcType), transform.position + Vector3.forward * Random.Range(-5f, 5f) + Vector3.right * Random.Range(-5f, 5f), new Quaternion()).transform;

                    if (NPCEventMaster.Instance.OnNPCSpawned != null)
                    {
                        NPCEventMaster.Instance.OnNPCSpawned(enems[i].GetComponent<CharLife>());
                    }

                    // Each enemy follows its own random point in the same square.
                    enems[i].GetComponent<AICharacter>().Follow(transform.position + Vector3.forward * Random.Range(-5f, 5f) + Vector3.right * Random.Range(-5f, 5f));
                }
                loadedCount += count;
                continue;
            }
            for (int i = loadedCount; i < loadedCount + count; i++)
            {
                enems[i] = Instantiate(NpcAsset.Instance.GetExactNpc(pair.keyName), transform.position + Vector3.forward * Random.Range(-5f, 5f) + Vector3.right * Random.Range(-5f, 5f), new Quaternion()).transform;

                if (NPCEventMaster.Instance.OnNPCSpawned != null)
                {
                    NPCEventMaster.Instance.OnNPCSpawned(enems[i].GetComponent<CharLife>());
                }

                enems[i].GetComponent<AICharacter>().Follow(transform.position + Vector3.forward * Random.Range(-5f, 5f) + Vector3.right * Random.Range(-5f, 5f));
            }
            loadedCount += count;
        }
    }

    void Update()
    {
        // Runs at most once per intrv seconds of game time.
        if (Time.time < tStamp + intrv) return;
        tStamp = Time.time;
        
        // init makes the attack order happen only once; destroyed entries are skipped.
        if (!init && Vector3.Distance(player.position, transform.position) < 20)
        {
            for (int i = 0; i < enems.Length; i++)
            {
                if (enems[i] && enems[i].GetComponent<AICharacter>())
                {
                    enems[i].GetComponent<AICharacter>().Attack(player);
                    
                }
            }
            init = true;
        }


        // Recounted from scratch each tick: 5 spawned with 2 destroyed gives 3.
        bq.enames = enems.Length;
        for (int i = 0; i < enems.Length; i++)
        {
            if (enems[i] == null)
            {
                bq.enames -= 1;
                continue;
            }
            if (enems[i].GetComponent<AICharacter>() == null)
            {
                bq.enames -= 1;
                continue;
            }
        }
        // With ifKillAllFinish false, the count still updates but the quest is never completed
        // here.
        if (!ifKillAllFinish)
        {
            return;
        }
        if (bq.enames <= 0)
        {
            bq.Completed(true);
        }
    }

    private void OnDestroy()
    {
        for (int i = 0; i < enems.Length; i++)
        {
            if (enems[i] != null)
            {
                Destroy(enems[i].gameObject, 30f);
            }
        }
    }

    public bool ifKillAllFinish = true;
}
