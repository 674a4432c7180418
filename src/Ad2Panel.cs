/*
 * Registers the ad panel with UIManager on Start, wires its close button to hide it, then starts
 * hidden.
 */
using UnityEngine;
using UnityEngine.UI;

public class Ad2Panel : MonoBehaviour {
    private Button closeBtn;

    private void Start() {
        UIManager._instance.AddPanel(gameObject);
        closeBtn = transform.Find("bg/CloseBtn").GetComponent<Button>();

        closeBtn.onClick.AddListener(OnCloseBtn);
        gameObject.SetActive(false);
    }

    void OnCloseBtn() {
        gameObject.SetActive(false);
    }
}
