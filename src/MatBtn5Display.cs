/*
 * Same show-then-setDensity pattern as the other material buttons, here for button 5. Show methods
 * set the caption, words and Type, and setDensity turns Type into CalculatorHandler.Density. Type
 * 4 has no caption and sets Density to 0, so the calculator shows no weight, and it leaves
 * breadCrumb.Material as it was.
 */
using UnityEngine;

public class MatBtn5Display : MonoBehaviour {

	public UILabel Text;
	string words = string.Empty;
	int Type;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public void showAsphalt ()
	{
		Text.text = "MFG Sand";
		words = Text.text;
		Type = 0;
	}
	public void showMdot ()
	{
		Text.text = "Class IIIA";
		words = Text.text;
		Type = 1;
	}
	public void showComm ()
	{
		Text.text = "MFG Sand";
		words = Text.text;
		Type = 2;
	}
	public void showRipRap ()
	{
		// The caption wraps; words holds the single-line name.
		Text.text = "0\"x\n12\"PLS";
		words = "0\"x12\"PLS";
		Type = 3;
	}
	public void showFAA ()
	{
		Text.text = string.Empty;
		Type = 4;
	}
	public void showAgg ()
	{
		Text.text = "3\"x1\"";
		words = Text.text;
		Type = 5;
	}
	public void setDensity ()
	{
		MaterialController.btnNumber = 5;
		if (Type == 0)
		{
			CalculatorHandler.Density = 1.21f;
			breadCrumb.Material = words;
		}
		else if (Type == 1)
		{
			CalculatorHandler.Density = 1.21f;
			breadCrumb.Material = words;
		}
		else if (Type == 2)
		{
			CalculatorHandler.Density = 1.21f;
			breadCrumb.Material = words;
		}
		else if (Type == 3)
		{
			CalculatorHandler.Density = 1.0f;
			breadCrumb.Material = words;
		}
		else if (Type == 4)
		{
			CalculatorHandler.Density = 0;
		}
		else if (Type == 5)
		{
			CalculatorHandler.Density = .9f;
			breadCrumb.Material = words;
		}
	}
}
