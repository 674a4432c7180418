/*
 * Lazily created singleton holding parsed game data: each UpdateData call appends one parsed
 * JsonData to jsonDataList, while UpdateStageNum replaces stageConfig.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameDataManager {
    static GameDataManager m_instance;
    public static GameDataManager Instance {
        get {
            if (m_instance == null) {
                m_instance = new GameDataManager();
            }
            return m_instance;
        }
    }
    [SerializeField]
    public List<JsonData> jsonDataList = new List<JsonData>();
    private JsonData jsonData = new JsonData();

    [SerializeField]
    public StageConfigData stageConfig;

    public int UpdateData(string json)
    {
        // On null or empty input it returns 0 and leaves the list untouched; otherwise it returns
        // 1 after parsing.
        if (string.IsNullOrEmpty(json)) return 0;
        this.jsonData = JsonUtility.FromJson<JsonData>(json);
        jsonDataList.Add(this.jsonData);
        return 1;
    }
    public int UpdateStageNum(string json)
    {
        if (string.IsNullOrEmpty(json)) return 0;
        // Replaces any earlier config instead of accumulating like jsonDataList.
        stageConfig = JsonUtility.FromJson<StageConfigData>(json);
        return 1;
    }
}
