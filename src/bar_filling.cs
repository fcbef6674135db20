/*
 * Fills an NGUI slider in 0.01 steps on a short timer to drive a loading screen that survives
 * scene loads. It hides the screen and resets the bar once a new level has loaded and the bar is
 * nearly full. The static ResetToBegin flag shows the screen again and restarts the fill.
 */
using UnityEngine;
using System.Collections;

public class bar_filling : MonoBehaviour {
    public GameObject slider_gm;
    public GameObject LoadingScreen;
    public bool LoadingBarValue;
    public static bool ResetToBegin;

    void Start() {
        // Kept alive across scenes so OnLevelWasLoaded can run when the next scene loads.
        DontDestroyOnLoad(gameObject);
        StartCoroutine("start_fill");
        LoadingBarValue = false;
        ResetToBegin = false;
    }

    void Update() {
        // Both conditions are needed: the bar only closes after a load has finished and the fill
        // is past 0.99.
        if (LoadingBarValue && slider_gm.GetComponent<UISlider>().value > 0.99f) {
            StopCoroutine("start_fill");
            LoadingBarValue = false;
            NGUITools.SetActive(LoadingScreen, false);
            slider_gm.GetComponent<UISlider>().value = 0;
        }
        if (ResetToBegin) {
            ResetToBegin = false;
            NGUITools.SetActive(LoadingScreen, true);
            StartCoroutine("start_fill");
        }
    }

    IEnumerator start_fill() {

        // Each run waits, adds one step, then starts a fresh copy of itself, so going from 0 to 1
        // takes about 100 steps. Each step lasts at least one frame.
        yield return new WaitForSeconds(0.004f); 
        if (slider_gm.GetComponent<UISlider>().value < 1) {
            slider_gm.GetComponent<UISlider>().value += 0.01f;
            StartCoroutine("start_fill");
        } else if (LoadingBarValue) {
            StopCoroutine("start_fill");
            LoadingBarValue = false;
            NGUITools.SetActive(LoadingScreen, false);
            slider_gm.GetComponent<UISlider>().value = 0f;
        }
    }
    void OnLevelWasLoaded() {
        LoadingBarValue = true;
    }
}
