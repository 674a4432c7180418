/*
 * Builds a small scene of named objects, runs the panels' and camera's Start by hand, and prints
 * the state. It then loops: each line read from standard input is a slash path below Canvas whose
 * Button is clicked, and the state is printed again after every click. Two numeric arguments set
 * the screen size before the scene is built.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part: loads the scene that the scripts look up, runs Awake and Start as Unity
/// does, prints the screen and delivers clicks read from standard input.
/// </summary>
public class Program {
    /// <summary>
    /// Panels printed, in this order, by Print; each name must match a direct child of Canvas built
    /// in LoadScene.
    /// </summary>
    private static string[] shownNames = { "StartImage", "Ad2Panel", "HintPanel", "RcommendPanel", "ReviewPanel" };

    public static void Main(string[] args) {
        // Any other argument count keeps the current Screen size; int.Parse throws on text that is
        // not a number.
        if (args.Length == 2) {
            Screen.width = int.Parse(args[0]);
            Screen.height = int.Parse(args[1]);
        }
        GameObject canvas = LoadScene();
        Print(canvas);
        string path;
        while ((path = Console.ReadLine()) != null) {
            // The path is relative to Canvas, such as "ReviewPanel/bg/ReviewBtn"; an unknown path
            // or an object without a Button throws a NullReferenceException and ends the loop.
            canvas.transform.Find(path).GetComponent<Button>().onClick.Invoke();
            Print(canvas);
        }
    }

    public static GameObject LoadScene() {
        GameObject canvas = new GameObject("Canvas");
        canvas.AddComponent<CanvasScaler>();
        // AddComponent runs Awake at once, so reviewUrl is assigned only after Awake has finished.
        canvas.AddComponent<UIManager>().reviewUrl = "https://example.com/review";
        Child(canvas, "StartImage").SetActive(false);
        Child(canvas, "Ad2Panel/bg/CloseBtn").AddComponent<Button>();
        Child(canvas, "HintPanel/bg/HintBg/ShowTextBG/HintText").AddComponent<Text>();
        Child(canvas, "HintPanel/bg/HintBg/ShowTextBG/CloseBtn").AddComponent<Button>();
        Child(canvas, "RcommendPanel").AddComponent<Image>();
        Child(canvas, "ReviewPanel/bg/NoThanksBtn").AddComponent<Button>();
        Child(canvas, "ReviewPanel/bg/ReviewBtn").AddComponent<Button>();
        // Panel scripts are added only after their child widgets exist, because AddComponent runs
        // Awake immediately.
        GameObject[] panels = {
            Child(canvas, "Ad2Panel").AddComponent<Ad2Panel>().gameObject,
            Child(canvas, "HintPanel").AddComponent<HintPanel>().gameObject,
            Child(canvas, "RcommendPanel").AddComponent<RcommendPanel>().gameObject,
            Child(canvas, "ReviewPanel").AddComponent<ReviewPanel>().gameObject
        };
        GameObject camera = new GameObject("UICamera");
        camera.AddComponent<AudioSource>();
        camera.AddComponent<UICamera>();
        // Start is sent by hand: every panel first, then the camera; Canvas itself gets no Start.
        foreach (GameObject panel in panels) {
            panel.SendMessage("Start");
        }
        camera.SendMessage("Start");
        return canvas;
    }

    /// <summary>
    /// Reuses existing segments, so "HintPanel/bg/HintBg/ShowTextBG/CloseBtn" after
    /// "HintPanel/bg/HintBg/ShowTextBG/HintText" only adds CloseBtn, and a later Child(canvas,
    /// "HintPanel") returns the same object.
    /// </summary>
    private static GameObject Child(GameObject parent, string path) {
        Transform found = parent.transform;
        foreach (string childName in path.Split('/')) {
            Transform child = found.Find(childName);
            if (child == null) {
                child = new GameObject(childName).transform;
                child.SetParent(found);
            }
            found = child;
        }
        return found.gameObject;
    }

    private static void Print(GameObject canvas) {
        Console.WriteLine("scaleFactor " + canvas.GetComponent<CanvasScaler>().scaleFactor);
        foreach (string panelName in shownNames) {
            Transform panel = canvas.transform.Find(panelName);
            Console.WriteLine(panelName + (panel.gameObject.activeSelf ? " shown" : " hidden") + ", z " + panel.eulerAngles.z);
        }
        // Throws a NullReferenceException if the RcommendPanel Image has no sprite by this point.
        Console.WriteLine("RcommendPanel sprite " + canvas.transform.Find("RcommendPanel").GetComponent<Image>().sprite.name);
    }
}
