/*
 * Switches scenes with a fade: the full-screen overlay is enabled and faded in over 0.5 s, and
 * Invoke loads the scene one second later. On scene 1, Escape leads back to the calculator.
 */
using UnityEngine;

public class ChangeScreen : MonoBehaviour {

	public GameObject screen;
	public GameObject slider;
	
	// Update is called once per frame
	void Update () {
	
		if (Application.loadedLevel == 1)
			if (Input.GetKey(KeyCode.Escape))
				GoToCalc();
	}

	public void GoToInfo()
	{
		TweenAlpha.Begin(slider, .1f, 0.0f);
		screen.SetActive(true);
		TweenAlpha.Begin(screen, .5f, 1);
		Invoke ("GotoInfoScreen", 1.0f);
	}
	public void GotoInfoScreen()
	{
		Application.LoadLevel("InfoScreen");
	}
	public void GoToCalc()
	{
		screen.SetActive(true);
		TweenAlpha.Begin(screen, .5f, 1);
		Invoke ("GoToCalcScreen", 1.0f);
	}
	public void GoToCalcScreen()
	{
		Application.LoadLevel("Calculator");
	}
}
