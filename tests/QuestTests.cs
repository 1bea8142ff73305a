/*
 * xUnit tests that rebuild the scene before each fact and then check the quest scenarios through
 * Program's helpers and the spawned list.
 */
using UnityEngine;
using Xunit;

public class QuestTests
{
    public QuestTests()
    {
        // Clear resets the objects, the queued destructions and the time, and World then
        // re-creates the player, the callback and the template, so inst, Instance and spawned
        // refer to fresh objects.
        Engine.Clear();
        Program.World();
    }

    [Fact]
    public void PlayerStartsAtTheCamera()
    {
        Assert.Equal(Camera.main.transform.position, CharParameters.inst.transform.position);
    }

    [Fact]
    public void JobSpawnsOrdersTheAttackAndCompletesTheQuest()
    {
        BaseQuest quest = Program.StartKillQuest(10f);
        // Expects three counted enemies, the third within 5 of the job's z of 10, all targeting
        // the player.
        Assert.Equal(3, quest.enames);
        Assert.InRange(Program.spawned[2].transform.position.z, 5f, 15f);
        Assert.Same(CharParameters.inst.transform, Program.spawned[2].GetComponent<AICharacter>().target);
        Program.spawned.ForEach(Program.KillEnemy);
        Assert.True(quest == null);
    }

    [Fact]
    public void QuestStaysWhenKillAllDoesNotFinish()
    {
        BaseQuest quest = Program.StartKillQuest(10f);
        // With this flag off, the quest is expected to survive the kills, and its implicit bool
        // stays true only while it is not destroyed.
        Object.FindObjectOfType<KillEnemiesJob>().ifKillAllFinish = false;
        Program.spawned.ForEach(Program.KillEnemy);
        Assert.True(quest);
    }

    [Fact]
    public void FarJobOrdersNoAttackAndItsEnemiesGoThirtySecondsAfterIt()
    {
        // Time is 1 after the quest starts and 2 when the queued quest is removed, enemies are
        // expected alive at 31 and gone at 32, and distance 30 orders no attack.
        Program.StartKillQuest(30f).Completed(true);
        Assert.Null(Program.spawned[0].GetComponent<AICharacter>().target);
        Engine.Frame(1f);
        Engine.Frame(29f);
        Assert.True(Program.spawned.TrueForAll(e => e));
        Engine.Frame(1f);
        Assert.True(Program.spawned.TrueForAll(e => e == null));
    }

    [Fact]
    public void FirebombQuestTakesTheWeaponsAndGivesThemBack()
    {
        BaseQuest quest = Program.StartKillQuest(10f);
        // During the quest the player should hold only 10000 firebombs, at index 5, and after
        // completion and a frame the original stock comes back while the index stays 5.
        Assert.Equal("AK-47 0, pistol 0, knife 0, RPG 0, shotgun 0, firebombs 10000, held 5", Program.Stock());
        quest.Completed(true);
        Engine.Frame(1f);
        Assert.Equal("AK-47 90, pistol 21, knife 1, RPG 3, shotgun 12, firebombs 0, held 5", Program.Stock());
    }

    [Fact]
    public void PlacedCharactersCountTheirDeathsOnceAndComplete()
    {
        BaseQuest quest = Program.CharQuest();
        // Expects the placed characters to be detached from the quest.
        Assert.Null(Program.spawned[1].transform.parent);
        Program.spawned[0].CurrentHealth = 0f;
        Object.Destroy(Program.spawned[1]);
        Engine.Frame(1f);
        Engine.Frame(1f);
        // One death comes from health and one from Destroy, so the count should fall from 2 to
        // exactly 0 and the quest should go.
        Assert.Equal(0, quest.enames);
        Assert.True(quest == null);
        // A killChar with no quest around must get through a frame without throwing, since an
        // exception fails the test.
        new GameObject().AddComponent<killChar>();
        Engine.Frame(1f);
    }
}
