/*
 * Review prompt panel that registers with UIManager, wires the two buttons found under bg, and
 * starts hidden. Either button hides it, and the review button calls Comment only while isShow is
 * 0.
 */
using UnityEngine;
using UnityEngine.UI;
public class ReviewPanel : MonoBehaviour {

    private Button noThanksBtn;
    private Button reviewBtn;
    private int num;
    void Start() {
        UIManager._instance.AddPanel(this.gameObject);

        noThanksBtn = transform.Find("bg/NoThanksBtn").GetComponent<Button>();
        reviewBtn = transform.Find("bg/ReviewBtn").GetComponent<Button>();
        noThanksBtn.onClick.AddListener(OnNoThanksBtn);
        reviewBtn.onClick.AddListener(OnReviewBtn);
        this.gameObject.SetActive(false);
    }

    private void OnNoThanksBtn() {
        this.gameObject.SetActive(false);
    }

    private void OnReviewBtn() {
        if (UIManager._instance.isShow == 0)
        {
            UIManager._instance.Comment();
            UIManager._instance.isShow = 1;
            // Writing the flag to PlayerPrefs keeps it beyond this session, not only in
            // UIManager's memory.
            PlayerPrefs.SetInt("isShow", UIManager._instance.isShow);
        }
        this.gameObject.SetActive(false);
    }
}
