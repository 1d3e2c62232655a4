/*
 * Button 1 of the material row. Each show method sets the caption, the name in words and a Type
 * code. setDensity applies them by setting MaterialController.btnNumber to 1,
 * CalculatorHandler.Density to the tons per cubic yard for that Type and breadCrumb.Material to
 * the name. Every Type sets a nonzero density, so choosing this button always lets a weight
 * appear.
 */
using UnityEngine;

public class MatBtnDisplay : MonoBehaviour {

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
		Text.text = "1\"x3/4\"";
		words = Text.text;
		Type = 0;
	}
	public void showMdot ()
	{
		Text.text = "21AA";
		words = Text.text;
		Type = 1;
	}
	public void showComm ()
	{
		Text.text = "5G";
		words = Text.text;
		Type = 2;
	}
	public void showRipRap ()
	{
		Text.text = "4\"x8\"";
		words = Text.text;
		Type = 3;
	}
	public void showFAA ()
	{
		Text.text = "P-154";
		words = Text.text;
		Type = 4;
	}
	public void showAgg ()
	{
		Text.text = "21AA";
		words = Text.text;
		Type = 5;
	}
	public void setDensity ()
	{
		MaterialController.btnNumber = 1;
		if (Type == 0)
		{
			CalculatorHandler.Density = 1.25f;
			breadCrumb.Material = words;
		}
		else if (Type == 1)
		{
			CalculatorHandler.Density = 1.47f;
			breadCrumb.Material = words;
		}
		else if (Type == 2)
		{
			CalculatorHandler.Density = 1.26f;
			breadCrumb.Material = words;
		}
		else if (Type == 3)
		{
			CalculatorHandler.Density = 1.0f;
			breadCrumb.Material = words;
		}
		else if (Type == 4)
		{
			CalculatorHandler.Density = 1.21f;
			breadCrumb.Material = words;
		}
		else if (Type == 5)
		{
			CalculatorHandler.Density = 1.3f;
			breadCrumb.Material = words;
		}
	}
}
