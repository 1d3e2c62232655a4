/*
 * Drives one material button whose caption depends on which show method ran last; each sets the
 * label, the name kept in words and a Type code. setDensity then applies the choice: it writes 4
 * to MaterialController.btnNumber, the tons per cubic yard for that Type to
 * CalculatorHandler.Density and the name to breadCrumb.Material. Type starts at 0, so setDensity
 * before any show call uses the first case.
 */
using UnityEngine;

public class MatBtn4Display : MonoBehaviour {

	public UILabel Text;
	string words;
	int Type;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void showAsphalt ()
	{
		Text.text = "3/8\"x#4";
		words = Text.text;
		Type = 0;
	}
	public void showMdot ()
	{
		Text.text = "Class III";
		words = Text.text;
		Type = 1;
	}
	public void showComm ()
	{
		Text.text = "Stone Sand";
		words = Text.text;
		Type = 2;
	}
	public void showRipRap ()
	{
		Text.text = "24\"\nPlus";
		// The label breaks the name over two lines; words keeps it on one line for the breadcrumb.
		words = "24\"Plus";
		Type = 3;
	}
	public void showFAA ()
	{
		Text.text = "Porous Backfill #2";
		words = Text.text;
		Type = 4;
	}
	public void showAgg ()
	{
		Text.text = "Class III Fill Sand";
		words = Text.text;
		Type = 5;
	}
	public void setDensity ()
	{
		MaterialController.btnNumber = 4;
		if (Type == 0)
		{
			CalculatorHandler.Density = 1.20f;
			breadCrumb.Material = words;
		}
		else if (Type == 1)
		{
			CalculatorHandler.Density = 1.41f;
			breadCrumb.Material = words;
		}
		else if (Type == 2)
		{
			CalculatorHandler.Density = 1.23f;
			breadCrumb.Material = words;
		}
		else if (Type == 3)
		{
			CalculatorHandler.Density = 1.0f;
			breadCrumb.Material = words;
		}
		else if (Type == 4)
		{
			CalculatorHandler.Density = 1.3f;
			breadCrumb.Material = words;
		}
		else if (Type == 5)
		{
			CalculatorHandler.Density = 1.1f;
			breadCrumb.Material = words;
		}
	}
}
