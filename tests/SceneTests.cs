/*
 * Scene-level tests that build the example scene at given screen sizes and click its buttons,
 * checking scaling, panel rotation and visibility, hint text, and the one-time review prompt.
 * Screen is static, so each load sets it first, and every load adds new objects alongside those of
 * earlier loads.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SceneTests {
    /// <summary>
    /// Screen must be set before LoadScene, because the scaling and rotation asserted below depend
    /// on it.
    /// </summary>
    static GameObject Load(int width, int height) {
        Screen.width = width;
        Screen.height = height;
        return Program.LoadScene();
    }

    static void Click(GameObject canvas, string path) {
        canvas.transform.Find(path).GetComponent<Button>().onClick.Invoke();
    }

    [Fact]
    public void CameraFitsTheCanvasAndTurnsPanelsForLandscape() {
        GameObject canvas = Load(1920, 1080);
        UIManager manager = canvas.GetComponent<UIManager>();

        // Expected scale is the shorter side over 640: 1080 / 640 = 1.6875 here, and 720 / 640 =
        // 1.125 for the portrait load below.
        Assert.Equal(1.6875f, canvas.GetComponent<CanvasScaler>().scaleFactor);
        Assert.Equal(4, manager.panelList.Count);
        foreach (GameObject panel in manager.panelList) {
            // In landscape every registered panel is expected to be turned 90 degrees about z and
            // hidden.
            Assert.Equal(90, panel.transform.eulerAngles.z);
            Assert.False(panel.activeSelf);
        }
        // LoadScene creates StartImage hidden, so the test expects startup to have shown it.
        Assert.True(canvas.transform.Find("StartImage").gameObject.activeSelf);
        // Earlier loads leave older UICamera objects behind; the stub's Find returns the newest,
        // matching this load's manager.
        Assert.Same(GameObject.Find("UICamera").GetComponent<AudioSource>(), manager.audioSource);

        canvas = Load(720, 1600);
        Assert.Equal(720f / 640, canvas.GetComponent<CanvasScaler>().scaleFactor);
        // Portrait leaves panels unrotated.
        Assert.Equal(0, canvas.transform.Find("ReviewPanel").eulerAngles.z);
    }

    [Fact]
    public void HintPanelShowsTheSectionHintAndCloses() {
        GameObject canvas = Load(640, 1136);
        GameObject panel = canvas.transform.Find("HintPanel").gameObject;
        // _instance is set in Awake, so it points at the manager of the newest load.
        UIManager._instance.currentSection = new SectionData { hint = "count the stars" };
        panel.SetActive(true);

        panel.GetComponent<HintPanel>().ChanegeHintInfo();
        Click(panel, "bg/HintBg/ShowTextBG/CloseBtn");

        Assert.Equal("count the stars", panel.transform.Find("bg/HintBg/ShowTextBG/HintText").GetComponent<Text>().text);
        Assert.False(panel.activeSelf);
    }

    [Fact]
    public void AdAndRecommendPanelsClose() {
        GameObject canvas = Load(640, 1136);
        GameObject ad = canvas.transform.Find("Ad2Panel").gameObject;
        GameObject recommend = canvas.transform.Find("RcommendPanel").gameObject;
        ad.SetActive(true);
        recommend.SetActive(true);

        Click(ad, "bg/CloseBtn");
        recommend.GetComponent<RcommendPanel>().Close();

        Assert.False(ad.activeSelf);
        Assert.False(recommend.activeSelf);
        Assert.Equal("Stage1_1", recommend.GetComponent<Image>().sprite.name);
    }

    [Fact]
    public void ReviewIsAskedForOnceAcrossSessions() {
        // PlayerPrefs persists to a file across runs, so the flag is reset first.
        PlayerPrefs.SetInt("isShow", 0);
        StringWriter output = new StringWriter();
        TextWriter console = Console.Out;
        // The stub's OpenURL prints the URL, so capturing the console shows whether the review
        // page was opened.
        Console.SetOut(output);
        try {
            GameObject canvas = Load(640, 1136);
            canvas.transform.Find("ReviewPanel").gameObject.SetActive(true);
            Click(canvas, "ReviewPanel/bg/NoThanksBtn");
            Assert.False(canvas.transform.Find("ReviewPanel").gameObject.activeSelf);
            Assert.Equal("", output.ToString());

            Click(canvas, "ReviewPanel/bg/ReviewBtn");
            // A fresh load reads isShow again; after the first review click this second click must
            // not print another URL.
            Click(Load(640, 1136), "ReviewPanel/bg/ReviewBtn");
        } finally {
            // Restored in finally so a failing assert does not leave the console redirected.
            Console.SetOut(console);
        }
        Assert.Equal("https://example.com/review" + Environment.NewLine, output.ToString());
        Assert.Equal(1, PlayerPrefs.GetInt("isShow", 0));
    }
}
