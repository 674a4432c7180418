/*
 * Registers the panel with UIManager, shows a fixed illustration sprite loaded from Resources,
 * starts hidden, and hides again on Close.
 */
using UnityEngine;
using UnityEngine.UI;

public class RcommendPanel : MonoBehaviour {


    void Start() {
        UIManager._instance.AddPanel(this.gameObject);
        GetComponent<Image>().sprite = Resources.Load<Sprite>("Texture/Image/illust/Stage1_1");
        this.gameObject.SetActive(false);
    }
    public void Close() {
        this.gameObject.SetActive(false);
    }

}
