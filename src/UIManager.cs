using System.Collections.Generic;
using UnityEngine;

public enum PanelName {
    StartImage
}

/// <summary>
/// Sits on the Canvas; the panels register with it and it shows the Canvas child named by a PanelName.
/// </summary>
public class UIManager : MonoBehaviour {
    public static UIManager _instance;
    public List<GameObject> panelList = new List<GameObject>();
    public SectionData currentSection;
    public AudioSource audioSource;
    public int isShow;
    public string reviewUrl;

    void Awake() {
        _instance = this;
        isShow = PlayerPrefs.GetInt("isShow", 0);
    }

    public void AddPanel(GameObject panel) {
        panelList.Add(panel);
    }

    public void OpenPanel(PanelName panelName) {
        transform.Find(panelName.ToString()).gameObject.SetActive(true);
    }

    public void Comment() {
        Application.OpenURL(reviewUrl);
    }
}
