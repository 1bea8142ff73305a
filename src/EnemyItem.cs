/// <summary>
/// Names an enemy by key or by type, and how many to spawn.
/// </summary>
[System.Serializable]
public class EnemyItem
{
    public string keyName;
    public string npcType;
    public bool isRandom;
    public int count;
}
