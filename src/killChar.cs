/*
 * Detaches this character and announces its spawn, then counts its death once against the first
 * BaseQuest found, completing the quest at zero.
 */
using UnityEngine;
public class killChar : MonoBehaviour
{
    CharLife cl;
    bool killed;
    void Awake()
    {
        cl = GetComponent<CharLife>();
        transform.SetParent(null);
        if (NPCEventMaster.Instance.OnNPCSpawned != null)
        {
            NPCEventMaster.Instance.OnNPCSpawned(GetComponent<CharLife>());
        }
    }

    private void FixedUpdate()
    {
        if (!killed)
        {
            if ((cl == null || cl.CurrentHealth <= 0) && FindObjectOfType<BaseQuest>())
            {
                FindObjectOfType<BaseQuest>().enames--;
                if (FindObjectOfType<BaseQuest>().enames <= 0)
                {
                    FindObjectOfType<BaseQuest>().Completed(true);
                }
                // Keeps the counter from dropping more than once per character.
                killed = true;
            }
        }
    }

}
