/*
 * Serializable shapes for JsonUtility: JsonData holds a list of StageData, each StageData holds a
 * list of SectionData, and StageConfigData lists UseStageData entries giving per-stage file paths
 * and section counts.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;

[System.Serializable]
public class JsonData {
    [SerializeField]
    public List<StageData> stage;
    public JsonData() { }
}


[System.Serializable]
public class SectionData {
    public int sectionId;
    public string sectionName;
    public string question;
    public string answer;
    public string hint;
    public int answer_x;
    public int answer_y;
    public int answer_w;
    public int answer_h;
    public string answer_image;
    /// <summary>
    /// These flags sit in the same object as the section content, so they are serialized together
    /// with it.
    /// </summary>
    public bool isHint;
    public bool isSectionOpen;
    public bool isPrefect;
    public SectionData() { }
}
[System.Serializable]
public class StageConfigData {
    /// <summary>
    /// stageNum is stored apart from the stage list, so nothing here keeps the two counts equal.
    /// </summary>
    public int stageNum;
    [SerializeField]
    public List<UseStageData> stage;

    public StageConfigData() { }
}
[System.Serializable]
public class StageData {
    public int stageId;
    public string stageName;
    public string illust;
    [SerializeField]
    public List<SectionData> section;
    public bool isStageOpen;
    public StageData() { }
}
[System.Serializable]
public class UseStageData {
    public int stageId;
    /// <summary>
    /// Each stage carries a separate path for each of three languages.
    /// </summary>
    public string CnStagePath;
    public string EnStagePath;
    public string RuStagePath;
    public int sectionNum;
    public UseStageData() { }
}
