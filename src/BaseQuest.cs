/*
 * Holds a quest's enemy count, and Completed destroys its game object.
 */
using UnityEngine;

public class BaseQuest : MonoBehaviour
{
    public int enames;

    public void Completed(bool success)
    {
        Destroy(gameObject);
    }
}
