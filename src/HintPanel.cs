/*
 * Hint popup that registers with UIManager, hides itself on Start, and fills its text from
 * UIManager's current section when ChanegeHintInfo is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class HintPanel : MonoBehaviour {
    Text hintText;
    Button closeBtn;
    void Start () {
        UIManager._instance.AddPanel(gameObject);
        hintText = transform.Find("bg/HintBg/ShowTextBG/HintText").GetComponent<Text>();
        closeBtn = transform.Find("bg/HintBg/ShowTextBG/CloseBtn").GetComponent<Button>();
        closeBtn.onClick.AddListener(OnCloseBtn);
        gameObject.SetActive(false);
    }
    /// <summary>
    /// Needs Start to have run first, since hintText is only assigned there.
    /// </summary>
    public void ChanegeHintInfo() {
        hintText.text = UIManager._instance.currentSection.hint;

    }
    void OnCloseBtn() {
        gameObject.SetActive(false);
    }
}
