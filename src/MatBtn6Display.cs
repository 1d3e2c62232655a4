/*
 * Button 6 of the material row, following the same show-then-setDensity pattern. Only Types 1 and
 * 5 have a caption and a breadcrumb name. Types 0, 3 and 4 set Density to 0, and Type 2 sets 1.26
 * with no caption and no breadcrumb change.
 */
using UnityEngine;

public class MatBtn6Display : MonoBehaviour {

	public UILabel Text;
	int Type;
	string words = string.Empty;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public void showAsphalt ()
	{
		Text.text = string.Empty;
		Type = 0;
	}
	public void showMdot ()
	{
		Text.text = "6AA\nNCU";
		words = "6AA NCU";
		Type = 1;
	}
	public void showComm ()
	{
		Text.text = string.Empty;
		Type = 2;
	}
	public void showRipRap ()
	{
		Text.text = string.Empty;
		Type = 3;
		// Density is zeroed as soon as this caption is shown, before setDensity runs.
		CalculatorHandler.Density = 0;
	}
	public void showFAA ()
	{
		Text.text = string.Empty;
		Type = 4;
	}
	public void showAgg ()
	{
		Text.text = "3\"\nMinus";
		words = "3\"Minus";
		Type = 5;
	}
	public void setDensity ()
	{
		MaterialController.btnNumber = 6;
		if (Type == 0)
		{
			CalculatorHandler.Density = 0;
		}
		else if (Type == 1)
		{
			CalculatorHandler.Density = 1.23f;
			breadCrumb.Material = words;
		}
		else if (Type == 2)
		{
			CalculatorHandler.Density = 1.26f;
		}
		else if (Type == 3)
		{
			CalculatorHandler.Density = 0;
		}
		else if (Type == 4)
		{
			CalculatorHandler.Density = 0;
		}
		else if (Type == 5)
		{
			CalculatorHandler.Density = 1.2f;
			breadCrumb.Material = words;
		}
	}
}
