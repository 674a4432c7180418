/*
 * Static helpers that write an object to a file as JSON and read it back, both through
 * JsonUtility.
 */
using System.IO;
using UnityEngine;

public class GameTool {
    public static void Save<T>(string path, T data) {
        if (!File.Exists(path)) {
            File.Create(path).Dispose(); //존재하지 않는 경우 새로 생성 후 Dispose
        }
        string json = JsonUtility.ToJson(data);
        File.WriteAllText(path, json);
    }

    public static T GetData<T>(string path) {
        // File.ReadAllText throws when the path does not exist.
        string dataStr = File.ReadAllText(path);
        T data = JsonUtility.FromJson<T>(dataStr);
        return data;
    }

}
