/*
 * Fits the UI to the screen at startup. In landscape it rotates every registered panel a quarter
 * turn and swaps the 640x1136 reference size, then sets the Canvas scale. It then gives UIManager
 * this object's AudioSource and opens the start image panel.
 */
using UnityEngine;
using UnityEngine.UI;
public class UICamera : MonoBehaviour {

    public GameObject canvas;

    private float screenHeight;
    private float screenWidht;
    void Start()
    {
        canvas = GameObject.Find("Canvas");
        screenHeight = Screen.height;
        screenWidht = Screen.width;
        if (screenWidht > screenHeight)
        {
            ChangeDirection();
            ChangeScaleFactor(1136, 640);
        }
        else
        {
            ChangeScaleFactor(640, 1136);
        }
        UIManager._instance.audioSource = GetComponent<AudioSource>();
            UIManager._instance.OpenPanel(PanelName.StartImage);
    }

    void Update ()
    {
    }

    /// <summary>
    /// 切换旋转方向
    /// </summary>
    private void ChangeDirection()
    {
        foreach (GameObject item in UIManager._instance.panelList)
        {
            item.transform.Rotate(new Vector3(0, 0, 90));
        }
    }

    /// <summary>
    /// 改变CanvasScaler缩放系数
    /// </summary>
    private void ChangeScaleFactor(int width, int height)
    {
        float scaleFactor = this.screenHeight / height;
        // This keeps the smaller of the height and width ratios so the whole reference fits. For
        // example, at 1080x1920 portrait, 1920/1136≈1.69 and 640*1.69≈1082 > 1080, so the factor
        // becomes 1080/640=1.6875.
        if (this.screenWidht < scaleFactor * width)
        {
            scaleFactor = this.screenWidht / width;
        }
        canvas.GetComponent<CanvasScaler>().scaleFactor = scaleFactor;
    }
}
