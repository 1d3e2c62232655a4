/*
 * Turns typed dimensions into a material weight in tons. Keypad buttons only record a key in
 * pendingKey, and DisplayHelper appends it to the field that currentDisplay selects: 0 height, 1
 * width, 2 depth. Each field's text is kept both in its label and in a saved string. Prev and Next
 * move the focus, the Select methods pick the shape and reset everything through Clear, and the
 * unit buttons relabel the focused field. Every edit ends in Calculate, which parses the saved
 * strings, converts each to yards by its unit label and multiplies the volume by the static
 * Density.
 */
using UnityEngine;
using System;
using System.Globalization;

public class CalculatorHandler : MonoBehaviour {

	/// <summary>
	/// Tons per cubic yard, set by the material buttons; zero means no material is chosen and
	/// Calculate shows no weight.
	/// </summary>
	public static float Density = 0;
	/// <summary>
	/// Last keypad key: a digit, "." or ".00". It is appended to the field, never typed over it,
	/// and Clear and ClickedDel empty it so a later update adds nothing.
	/// </summary>
	string pendingKey = "0";
	public UILabel HeightLabel;
	public UILabel WidthLabel;
	public UILabel DepthLabel;
	public UILabel WeightLabel;
	/// <summary>
	/// Focused field: 0 height, 1 width, 2 depth. The two-field shapes only use 0 and 1.
	/// </summary>
	int currentDisplay;
	/// <summary>
	/// 0 box, 1 cylinder, 2 cone; Calculate picks its formula from this value.
	/// </summary>
	int currentShape;
	/// <summary>
	/// Working text of the focused field; ClickedDel reads its length to find the seven-character
	/// cap.
	/// </summary>
	public string DisplayValue = string.Empty;
	/// <summary>
	/// Saved field texts that Calculate parses; each Update method writes them together with the
	/// matching label.
	/// </summary>
	string Height = string.Empty;
	string Width = string.Empty;
	string Depth = string.Empty;
	string Weight = string.Empty;
	/// <summary>
	/// Parse targets, replaced by their value in yards before the weight is computed.
	/// </summary>
	float HeightF;
	float WidthF;
	float DepthF;
	float WeightF;
	/// <summary>
	/// Unit code for SetCurrentUnit: 0 yd, 1 ft, 2 in, 3 m.
	/// </summary>
	public int Unit = 1;
	public UILabel Cube;
	public UILabel notCube;
	public UILabel Tons;
	/// <summary>
	/// Unit labels for height, width and depth. The Convert methods read their text, so that text
	/// is the unit state.
	/// </summary>
	public UILabel Unit1;
	public UILabel Unit2;
	public UILabel Unit3;
	/// <summary>
	/// Shape button sprites, switched between SpriteON and SpriteOff to mark the chosen shape.
	/// </summary>
	public UISprite Shape1;
	public UISprite Shape2;
	public UISprite Shape3;
	public UILabel Label1;
	public UILabel Label2;
	public UILabel Label3;
	public string SpriteON = "btn_BlueMaterialRecycleAgg";
	public string SpriteOff = "btn_YellowMaterial";
	/// <summary>
	/// Markers for an empty field: shown when an empty field gets the focus, hidden once it is
	/// typed into or left with Next.
	/// </summary>
	public UISprite Sprite1;
	public UISprite Sprite2;
	public UISprite Sprite3;
	
	// Update is called once per frame
	void Update () {

		// Escape quits only on the first scene in the build; ChangeScreen handles Escape on scene
		// 1.
		if (Application.loadedLevel == 0)
			if (Input.GetKey(KeyCode.Escape))
				Application.Quit();
	}

	/// <summary>
	/// The digit buttons only record the key; nothing reaches a field until DisplayHelper runs.
	/// </summary>
	public void Clicked0()
	{
		pendingKey = "0";
	}
	public void Clicked1()
	{

		pendingKey = "1";
	}
	public void Clicked2()
	{
		
		pendingKey = "2";
	}
	public void Clicked3()
	{
		
		pendingKey = "3";
	}
	public void Clicked4()
	{
		
		pendingKey = "4";
	}
	public void Clicked5()
	{
		
		pendingKey = "5";
	}
	public void Clicked6()
	{
		
		pendingKey = "6";
	}
	public void Clicked7()
	{
		
		pendingKey = "7";
	}
	public void Clicked8()
	{
		
		pendingKey = "8";
	}
	public void Clicked9()
	{
		
		pendingKey = "9";
	}
	public void Clicked00()
	{
		
		// Adds three characters at once, so "12" becomes "12.00".
		pendingKey = ".00";
	}
	public void ClickedDec()
	{
		
		pendingKey = ".";
	}
	/// <summary>
	/// Moves the focus one field back, saving the field being left from its label, then clearing the
	/// display.
	/// </summary>
	public void ClickedPrev()
	{
		// A box cycles backward through three fields: 0 to 2, 2 to 1, 1 to 0. Other shapes toggle
		// between height and width.
		if (currentShape == 0) {
				
			if (currentDisplay == 0) {
				
				currentDisplay = 2;
				Height = HeightLabel.text;
				DepthLabel.color = Color.yellow;
				HeightLabel.color = Color.white;
			}
			else if (currentDisplay == 1) {
				
				currentDisplay -= 1;
				Width = WidthLabel.text;
				WidthLabel.color = Color.white;
				HeightLabel.color = Color.yellow;
			}
			else {
				
				currentDisplay -= 1;
				Depth = DepthLabel.text;
				DepthLabel.color = Color.white;
				WidthLabel.color = Color.yellow;
			}
		}
		else
		{
			if (currentDisplay == 0){
				
				currentDisplay = 1;
				Height = HeightLabel.text;
				HeightLabel.color = Color.white;
				WidthLabel.color = Color.yellow;
			}
			else
			{
				currentDisplay = 0;
				Width = WidthLabel.text;
				HeightLabel.color = Color.yellow;
				WidthLabel.color = Color.white;
			}
		// Depth is held at "0" for the two-field shapes; Calculate does not read it for them.
		Depth = "0";
		}
		DisplayValue = string.Empty;
	}
	/// <summary>
	/// Moves the focus forward, saving the field being left from its label; later keys append to the
	/// text of the field that gets the focus.
	/// </summary>
	public void ClickedNext()
	{
		// A box cycles forward: 0 to 1, 1 to 2, 2 back to 0. The text of the field being left is
		// copied to its saved string. The field gaining the focus shows its empty marker only if
		// its saved text is still empty.
		if (currentShape == 0) {

			if (currentDisplay == 2) {
				
				currentDisplay = 0;
				DisplayValue = DepthLabel.text;
				Depth = DisplayValue;
				DepthLabel.color = Color.white;
				HeightLabel.color = Color.yellow;
				if (Height == string.Empty)
					Sprite1.gameObject.SetActive(true);
				Sprite3.gameObject.SetActive(false);
			}
			else if (currentDisplay == 1) {
				
				currentDisplay += 1;
				DisplayValue = WidthLabel.text;
				Width = DisplayValue;
				WidthLabel.color = Color.white;
				DepthLabel.color = Color.yellow;
				if (string.IsNullOrEmpty (Depth))
					Sprite3.gameObject.SetActive(true);
				Sprite2.gameObject.SetActive(false);
			}
			else {
				
				currentDisplay += 1;
				DisplayValue = HeightLabel.text;
				Height = DisplayValue;
				HeightLabel.color = Color.white;
				WidthLabel.color = Color.yellow;
				if (string.IsNullOrEmpty(Width))
					Sprite2.gameObject.SetActive(true);
				Sprite1.gameObject.SetActive(false);
			}
		}
		else 
		{
			// The two-field shapes toggle between height and width in the same way.
			if (currentDisplay == 1){
				currentDisplay = 0;
				DisplayValue = WidthLabel.text;
				Width = DisplayValue;
				HeightLabel.color = Color.yellow;
				WidthLabel.color = Color.white;
				if (Height == string.Empty)
					Sprite1.gameObject.SetActive(true);
				Sprite2.gameObject.SetActive(false);
			}
			else
			{
				currentDisplay = 1;
				DisplayValue = HeightLabel.text;
				Height = DisplayValue;
				HeightLabel.color = Color.white;
				WidthLabel.color = Color.yellow;
				if (Width == string.Empty)
					Sprite2.gameObject.SetActive(true);
				Sprite1.gameObject.SetActive(false);
			}
			Depth = "0";
		}
	}
	public void ClickedDel()
	{
		// The focused label, not the saved string, decides how long the field counts as.
		if (currentDisplay == 0) {
			
			DisplayValue = HeightLabel.text;
		} else if (currentDisplay == 1) {
			
			DisplayValue = WidthLabel.text;
		} else if (currentDisplay == 2) {
			
			DisplayValue = DepthLabel.text;
		} 

		// Seven characters is the cap the Update methods keep. Remove(6) keeps the first six, so
		// "123.456" becomes "123.45".
		if (DisplayValue.Length == 7) {
			
			if (currentDisplay == 0)
			{	
				Height = Height.Remove(6);
				HeightLabel.text = Height;
			} else if (currentDisplay == 1) {
				
				Width = Width.Remove(6);
				WidthLabel.text = Width;
			} else {
				
				Depth = Depth.Remove(6);
				DepthLabel.text = Depth;
			}

		}
		else if (DisplayValue.Length >= 1)
		{
			// Below the cap the last character goes and the label is rewritten the same way.
			DisplayValue = DisplayValue.Remove(DisplayValue.Length-1);
			
			if (currentDisplay == 0)
			{
				Height = Height.Remove(Height.Length-1);
				HeightLabel.text = Height;
			} else if (currentDisplay == 1) {
				
				Width = Width.Remove(Width.Length-1);
				WidthLabel.text = Width;
			} else {
				
				Depth = Depth.Remove(Depth.Length-1);
				DepthLabel.text = Depth;
			}
		}
		// Cleared so that any update run before the next key press appends nothing, and the old
		// key does not come back.
		pendingKey = string.Empty;
		// Recomputes so the weight follows the shortened value, or disappears when the text no
		// longer parses.
		Calculate();
	}
	public void UpdateHeight()
	{	
		// Typing into the field hides its empty marker and colours it as focused.
		Sprite1.gameObject.SetActive(false);
		HeightLabel.color = Color.yellow;
		
		// DisplayValue restarts from the saved height, so the key lands on this field's own text
		// even if the display last held another field.
		if (Height != null && DisplayValue != null) {
				
			DisplayValue = Height;
		}
		
		// Below seven characters the key goes to both the label and the saved string; otherwise it
		// is dropped. For example, "12" with pendingKey "5" gives "125".
		if (HeightLabel.text.Length < 7) {
			
			DisplayValue = DisplayValue + pendingKey;
			HeightLabel.text = DisplayValue;
			Height = DisplayValue;
		}
		
		// An empty height unit defaults to ft, and a chosen yd, in or m is left alone.
		// SetCurrentUnit writes to the unit label that currentDisplay selects.
		if (Unit1.text == string.Empty) {
			
			Unit = 1;
			SetCurrentUnit ();
		}
		else if (Unit1.text == "ft") {	
	
			Unit =1;
			SetCurrentUnit();
		}
		
		Calculate();
	}
	public void UpdateWidth()
	{
		Sprite2.gameObject.SetActive(false);
		WidthLabel.color = Color.yellow;

		if (Width != null && DisplayValue != null) {
				
			DisplayValue = Width;
		}
		
		if (WidthLabel.text.Length < 7)
		{
			DisplayValue = DisplayValue + pendingKey;
			WidthLabel.text = DisplayValue;
			Width = DisplayValue;
		}
		
		// An empty or "ft" width gives ft, and "in", as the cylinder and cone set it, stays in; yd
		// and m are left as chosen.
		if (Unit2.text == string.Empty) {
			
			Unit = 1;
			SetCurrentUnit ();
		}
		else if (Unit2.text == "ft") {
			
			Unit =1;
			SetCurrentUnit();
		} 
		else if (Unit2.text == "in") {
			
			Unit =2;
			SetCurrentUnit();
		}
		
		Calculate();
	}
	public void UpdateDepth()
	{
		
		Sprite3.gameObject.SetActive(false);
		DepthLabel.color = Color.yellow;
		
		if (Depth != null && DisplayValue != null) {
				
			DisplayValue = Depth;
		}

		if (DepthLabel.text.Length < 7)
		{
			DisplayValue = DisplayValue + pendingKey;
			DepthLabel.text = DisplayValue;
			Depth = DisplayValue;
		}

		// Depth defaults to inches rather than feet.
		if (Unit3.text == string.Empty) {
			
			Unit =2;
			SetCurrentUnit ();
		}
		else if (Unit3.text == "in") {
			
			Unit =2;
			SetCurrentUnit();
		}
		Calculate();
	}
	/// <summary>
	/// Routes the pending key to the focused field; a currentDisplay outside 0 to 2 does nothing.
	/// </summary>
	public void DisplayHelper ()
	{
	
		if(currentDisplay == 0)
		{
			UpdateHeight();
		}
		else if (currentDisplay == 1)
		{
			UpdateWidth();
		}
		else if (currentDisplay == 2)
		{
			UpdateDepth();
		}
	}
	public void Clear ()
	{
		
		Height = string.Empty;
		Width = string.Empty;
		Depth = string.Empty;
		HeightLabel.text = string.Empty;
		WidthLabel.text = string.Empty;
		DepthLabel.text = string.Empty;
		DisplayValue = string.Empty;
		// pendingKey is emptied first so the three Update calls below append nothing. They only
		// hide the empty markers, recolour the labels and run Calculate, which shows no weight for
		// empty strings.
		pendingKey = string.Empty;
		UpdateDepth ();
		UpdateHeight ();
		UpdateWidth ();
		WidthLabel.color = Color.white;
		DepthLabel.color = Color.white;
		// Unit texts are cleared after the Update calls, which overwrites any default unit those
		// calls wrote. The Select methods write the shape's units afterwards.
		Unit1.text = string.Empty;
		Unit2.text = string.Empty;
		Unit3.text = string.Empty;
		Tons.gameObject.SetActive (false);
		// Focus returns to height, which alone stays yellow and gets its empty marker back.
		currentDisplay = 0;
		WeightLabel.text = string.Empty;
		Cube.gameObject.SetActive (false);
		notCube.gameObject.SetActive (false);
		Label1.color = Color.black;
		Label2.color = Color.black;
		Label3.color = Color.black;
		Shape1.spriteName = SpriteOff;
		Shape2.spriteName = SpriteOff;
		Shape3.spriteName = SpriteOff;
		Sprite1.gameObject.SetActive (true);
	}
	public void SelectedCube()
	{
		
		// The shape is set before Clear so the Calculate calls inside Clear already use the new
		// shape.
		currentShape = 0;
		Clear ();
		Cube.gameObject.SetActive(true);
		notCube.gameObject.SetActive(false);
		Shape1.spriteName = SpriteON;
		Shape2.spriteName = SpriteOff;
		Shape3.spriteName = SpriteOff;
		Label1.color = Color.white;
		Label2.color = Color.black;
		Label3.color = Color.black;
		// Box units: feet for height and width, inches for depth.
		Unit1.text = "ft";
		Unit2.text = "ft";
		Unit3.text = "in";

		
		
	}
	public void SelectedCylinder()
	{
		
		currentShape = 1;
		Clear ();
		notCube.gameObject.SetActive (true);
		Cube.gameObject.SetActive (false);
		Shape2.spriteName = SpriteON;
		Shape1.spriteName = SpriteOff;
		Shape3.spriteName = SpriteOff;
		Label2.color = Color.white;
		Label1.color = Color.black;
		Label3.color = Color.black;
		// Cylinders use only two fields, so Unit3 stays empty from Clear.
		Unit1.text = "ft";
		Unit2.text = "in";
		
	}
	public void SelectedCone()
	{
		
		currentShape = 2;
		Clear ();
		notCube.gameObject.SetActive (true);
		Cube.gameObject.SetActive (false);
		Shape3.spriteName = SpriteON;
		Shape1.spriteName = SpriteOff;
		Shape2.spriteName = SpriteOff;
		Label3.color = Color.white;
		Label2.color = Color.black;
		Label1.color = Color.black;
		// Same units as the cylinder; only the formula in Calculate differs.
		Unit1.text = "ft";
		Unit2.text = "in";
		
	}
	/// <summary>
	/// Computes tons from cubic yards times Density, rounded to two decimals, once all needed
	/// fields and a density are present; otherwise no weight is shown. Text such as "." or "1.2.3"
	/// that the keypad can produce is no number, and the keypad's point is read in any culture.
	/// </summary>
	public void Calculate()
	{
		// The weight is hidden first, so a missing field, a failed parse or a zero Density leaves
		// it blank.
		Tons.gameObject.SetActive (false);
		WeightLabel.text = string.Empty;
		if (currentShape == 0) {
				
			if (Density != 0 && float.TryParse(Height, NumberStyles.Float, CultureInfo.InvariantCulture, out HeightF)
				&& float.TryParse(Width, NumberStyles.Float, CultureInfo.InvariantCulture, out WidthF)
				&& float.TryParse(Depth, NumberStyles.Float, CultureInfo.InvariantCulture, out DepthF)) {
						
				// Each dimension becomes yards, so the product is in cubic yards. For example, 9
				// ft, 6 ft and 18 in give 3, 2 and 0.5 yd, which is 3 cubic yards; with Density
				// 1.25 that is 3.75 tons.
				HeightF = ConvertHeight(HeightF);
				WidthF = ConvertWidth(WidthF);
				DepthF = ConvertDepth(DepthF);
						
				Tons.gameObject.SetActive (true);
						
				if (currentShape == 0) {
							
					WeightF = HeightF * WidthF * DepthF * Density;
					// Rounds to two decimals: 3.756 becomes 375.6, then 376, then 3.76.
					WeightF = Mathf.Round (WeightF * 100) / 100;
					Weight = WeightF.ToString ();
					WeightLabel.text = Weight;
				}
			}
		}
		else if (Density != 0 && float.TryParse (Height, NumberStyles.Float, CultureInfo.InvariantCulture, out HeightF)
			&& float.TryParse (Width, NumberStyles.Float, CultureInfo.InvariantCulture, out WidthF)) {
					
			// For cylinders and cones, Width serves as the radius of the round base and Height as
			// the height.
			HeightF = ConvertHeight(HeightF);
			WidthF = ConvertWidth(WidthF);
					
			Tons.gameObject.SetActive (true);
					
			if (currentShape == 1) {
						
					// Cylinder volume is pi r squared h. A height of 3 ft and a radius of 18 in
					// give 1 and 0.5 yd, about 0.785 cubic yards; with Density 1.0 this rounds to
					// 0.79 tons.
					WeightF = (HeightF * (Mathf.PI * WidthF*WidthF)) * Density;
					WeightF = Mathf.Round (WeightF * 100) / 100;
					Weight = WeightF.ToString ();
					WeightLabel.text = Weight;
			} else {
						
					// A cone is a third of the cylinder, so the same inputs give about 0.262,
					// shown as 0.26.
					WeightF = (Mathf.PI * WidthF*WidthF) * (HeightF / 3) * Density;
					WeightF = Mathf.Round (WeightF * 100) / 100;
					Weight = WeightF.ToString ();
					WeightLabel.text = Weight;
			}
		}	
	}
	/// <summary>
	/// Converts by the height unit label: feet are divided by 3, inches by 36, and metres
	/// multiplied by 1.09. The text "yd" or any other text leaves the value unchanged.
	/// </summary>
	public float ConvertHeight (float length)
	{
		
		if (Unit1.text == "ft")
			length /= 3.0f;
		else if (Unit1.text == "in")
			length /= 36.0f;
		else if (Unit1.text == "m")
			length *= 1.09f;
		
		return length;
	}
	/// <summary>
	/// Same rule, read from the width unit label.
	/// </summary>
	public float ConvertWidth (float length)
	{
		
		if (Unit2.text == "ft")
			length /= 3.0f;
		else if (Unit2.text == "in")
			length /= 36.0f;
		else if (Unit2.text == "m")
			length *= 1.09f;
		
		return length;
	}
	/// <summary>
	/// Same rule, read from the depth unit label.
	/// </summary>
	public float ConvertDepth (float length)
	{
		
		if (Unit3.text == "ft")
			length /= 3.0f;
		else if (Unit3.text == "in")
			length /= 36.0f;
		else if (Unit3.text == "m")
			length *= 1.09f;
		
		return length;
	}
	/// <summary>
	/// Writes the unit for the code to the focused field's unit label and makes that label visible.
	/// A code outside 0 to 3 leaves the text as it was. The recalculation lets the shown weight
	/// follow the new unit.
	/// </summary>
	public void SetCurrentUnit ()
	{
		
		if (currentDisplay == 0) {
			Unit1.gameObject.SetActive (true);
			if (Unit == 0)
				Unit1.text = "yd";
			else if (Unit == 1)
				Unit1.text = "ft";
			else if (Unit == 2)
				Unit1.text = "in";
			else if (Unit == 3)
				Unit1.text = "m";
		} else if (currentDisplay == 1) {
			Unit2.gameObject.SetActive (true);
			if (Unit == 0)
				Unit2.text = "yd";
			else if (Unit == 1)
				Unit2.text = "ft";
			else if (Unit == 2)
				Unit2.text = "in";
			else if (Unit == 3)
				Unit2.text = "m";
		} else {
			Unit3.gameObject.SetActive (true);
			if (Unit == 0)
				Unit3.text = "yd";
			else if (Unit == 1)
				Unit3.text = "ft";
			else if (Unit == 2)
				Unit3.text = "in";
			else if (Unit == 3)
				Unit3.text = "m";
		}
		
		Calculate();
	}
	/// <summary>
	/// The unit buttons only change the focused field; to change another field's unit, its focus
	/// must be moved there first.
	/// </summary>
	public void Selectyd ()
	{
	
		Unit = 0;
		SetCurrentUnit();
	}
	public void Selectft ()
	{
		Unit = 1;
		SetCurrentUnit();
	}
	public void Selectin ()
	{
		Unit = 2;
		SetCurrentUnit();
	}
	public void Selectm ()
	{
		Unit = 3;
		SetCurrentUnit();
	}
}
