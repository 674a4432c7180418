/*
 * Tests that stage JSON is parsed and appended, that a stage config is replaced, that data saved
 * to a file reads back, and that the singleton base creates one object named after its type. The
 * assembly-wide attribute runs tests one at a time, since they share static state such as
 * singletons and Screen sizes.
 */
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class DataTests {
    [Fact]
    public void UpdateDataAppendsEachParsedStage() {
        GameDataManager manager = GameDataManager.Instance;
        // The manager singleton outlives single tests, so counts are taken relative to what it
        // already holds.
        int before = manager.jsonDataList.Count;
        string json = "{\"stage\":[{\"stageId\":1,\"section\":[{\"sectionId\":2,\"hint\":\"look up\",\"answer_w\":40,\"isSectionOpen\":true}]}]}";

        Assert.Equal(1, manager.UpdateData(json));
        Assert.Equal(1, manager.UpdateData(json));
        // Empty input is expected to return 0 and append nothing, which is why the list grows by
        // exactly 2.
        Assert.Equal(0, manager.UpdateData(""));

        Assert.Equal(before + 2, manager.jsonDataList.Count);
        // Index before + 1 is the second of the two appended entries.
        SectionData section = manager.jsonDataList[before + 1].stage[0].section[0];
        Assert.Equal(2, section.sectionId);
        Assert.Equal("look up", section.hint);
        Assert.Equal(40, section.answer_w);
        Assert.True(section.isSectionOpen);
    }

    [Fact]
    public void UpdateStageNumReplacesTheConfig() {
        GameDataManager.Instance.UpdateStageNum("{\"stageNum\":3,\"stage\":[{\"stageId\":1,\"EnStagePath\":\"en1\",\"sectionNum\":9}]}");
        // The second call must replace the whole config: an empty stage list proves the earlier
        // stage was not merged in.
        GameDataManager.Instance.UpdateStageNum("{\"stageNum\":5,\"stage\":[]}");

        Assert.Equal(5, GameDataManager.Instance.stageConfig.stageNum);
        Assert.Empty(GameDataManager.Instance.stageConfig.stage);
    }

    [Fact]
    public void SavedDataIsReadBack() {
        // A random file name in the temp folder keeps test runs from colliding.
        string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        StageData stage = new StageData { stageId = 4, stageName = "Stage4", isStageOpen = true };

        GameTool.Save(path, stage);
        StageData read = GameTool.GetData<StageData>(path);

        Assert.Equal(4, read.stageId);
        Assert.Equal("Stage4", read.stageName);
        Assert.True(read.isStageOpen);
        File.Delete(path);
    }

    /// <summary>
    /// Gives MonoSingleton a concrete type to create.
    /// </summary>
    class Counter : MonoSingleton<Counter> {
    }

    [Fact]
    public void SingletonIsCreatedOnceNamedAfterItsType() {
        Counter counter = Counter.Instance;

        Assert.Equal("Counter", counter.gameObject.name);
        // A second Instance call must return the same object, not create another.
        Assert.Same(counter, Counter.Instance);
    }
}
