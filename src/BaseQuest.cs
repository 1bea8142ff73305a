using UnityEngine;

public class BaseQuest : MonoBehaviour
{
    public int enames;
    public bool result;

    public void Completed(bool success)
    {
        result = success;
        Destroy(gameObject);
    }
}
