/*
 * Drives the calculator scene through Host by the same button names a user would press, and checks
 * parts of the one-line screen text that Host returns after each press. Each test starts from a
 * new Host, with the shared statics reset first. Type chains presses and keeps only the last
 * screen. One test runs Main itself with redirected console streams, so the reading loop and the
 * error output are checked too.
 */
using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

// The scripts share statics, as in Unity: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// What the user does, typed into the start's scene by the same button names.
/// </summary>
public class CalculatorTests {

	readonly Host host;

	public CalculatorTests()
	{
		// A fresh start of the app: statics as at launch.
		Application.loadedLevel = 0;
		// Main's loop stops once this is set, and the escape test sets it, so it must be cleared
		// or later runs of Main would read nothing.
		Application.quitRequested = false;
		CalculatorHandler.Density = 0;
		// Screen ends with this value, and Show turns null into "-", which is the breadcrumb at
		// launch.
		breadCrumb.Material = null;
		// Build picks the scene from Application.loadedLevel, so the statics must be reset before
		// this line or a test left on level 1 would start on InfoScreen.
		host = new Host();
	}

	// Presses the buttons named, space apart, and returns the screen after the last.
	string Type(string names)
	{
		// Press gives null for a name no button has, so an unknown last name makes the whole call
		// return null.
		string screen = null;
		foreach (string name in names.Split(' '))
			screen = host.Press(name);
		return screen;
	}

	[Fact]
	public void KeysAppendToTheActiveFieldUpToSevenCharactersWithItsDefaultUnit()
	{
		// The eighth key, 8, would be the eighth character, so the field is expected to stay at
		// 1234567.
		Assert.Contains("| *height 1234567 ft |", Type("1 2 3 4 5 6 7 8"));
		Assert.Contains("| *width 5.00 ft |", Type("next 5 00"));
		Assert.Contains("| *depth 0.5 in |", Type("next 0 . 5"));
	}

	[Fact]
	public void NextAndPrevLeaveEachFieldItsOwnText()
	{
		Assert.Contains("| height 9 ft | *width 5 ft |", Type("cube 9 next prev next 5"));
		Assert.Contains("| height 9 ft | *width 50 ft | depth 36 in | 62.5 tons |",
			Type("cube asphalt mat1 9 next 5 next 3 6 prev prev next 0"));
	}

	[Fact]
	public void DeleteShowsTheShorterFieldAndWeightAndKeepsThem()
	{
		Assert.Contains("| *depth 3 in | 0.94 tons |", Type("cube asphalt mat1 9 next 9 next 3 6 del"));
		Assert.Contains("| *height 9 ft | width 9 ft | depth 3 in | 0.94 tons |", Type("next"));
		Assert.Contains("| *height 912345 ft |", Type("1 2 3 4 5 6 del"));
	}

	[Fact]
	public void UnitsChangeTheLabelAndTheWeightFollows()
	{
		Assert.Contains("| height 1 yd | width 3 in | *depth 36 m | 4.09 tons |",
			Type("cube asphalt mat1 1 yd next 3 in next 3 6 m"));
	}

	[Fact]
	public void ShapesClearTheFieldsAndSetTheirUnitsAndWeights()
	{
		Assert.StartsWith("Calculator | *height ft | width in | depth | - | cylinder |", Type("cube 9 next 9 cylinder"));
		Assert.Contains("| height 3 ft | *width 18 in | depth | 0.98 tons | cylinder |", Type("asphalt mat1 3 next 1 8"));
		Assert.Contains("| *height 3 ft |", Type("next"));
		Assert.Contains("| height 3 ft | *width 18 in | depth | 0.33 tons | cone |", Type("cone 3 next 1 8"));
	}

	[Fact]
	public void MaterialsSetTheDensityAndTheBreadcrumbAndABlankButtonNone()
	{
		Assert.EndsWith("| 4\"x8\" 24\" Plus 0\"x 12\"PLS - | -", Type("riprap"));
		Assert.EndsWith("| 24\"Plus", Type("mat4"));
		Assert.EndsWith("| - | - | P-154 Porous Backfill #2 - - | 24\"Plus", Type("faa mat5 9 next 9 next 3 6"));
		Assert.EndsWith("| 10.89 tons | - | P-154 Porous Backfill #2 - - | P-154", Type("mat1"));
	}

	[Fact]
	public void TheReadmeExampleShowsTheWeightOnceEveryFieldIsThere()
	{
		// Ten input lines give nine output lines, because "bogus" only writes to standard error.
		// So lines[5] follows the second 9, and lines[8] follows the final 6.
		Console.SetIn(new StringReader("cube\nasphalt\nmat1\n9\nnext\n9\nbogus\nnext\n3\n6\n"));
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		Assert.Equal(0, Host.Main());
		string[] lines = output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
		Assert.Equal(9, lines.Length);
		Assert.Contains("| *width 9 ft | depth in | - | cube |", lines[5]);
		Assert.Equal("Calculator | height 9 ft | width 9 ft | *depth 36 in | 11.25 tons | cube | 1\"x3/4\" 3/8\"x#4 MFG Sand - | 1\"x3/4\"",
			lines[8]);

		// Keypad text that is no number shows no weight, and throws nothing.
		StringWriter errors = new StringWriter();
		// Run logs any exception to this stream, so an empty result shows that no press threw.
		Console.SetError(errors);
		Assert.Contains("| *depth .. in | - |", Type("cube 9 next 9 next . ."));
		Assert.Equal("", errors.ToString());

		// The keypad's point is a decimal point where the culture writes a comma.
		CultureInfo culture = CultureInfo.CurrentCulture;
		// German writes 2,4, so this checks that the keypad's "2.4" is still read as two point
		// four.
		CultureInfo.CurrentCulture = new CultureInfo("de-DE");
		try {
			Assert.Contains("| 3 tons |", Type("cube 2 . 4 next 9 next 3 6"));
		} finally {
			// Restored in finally, so a failed assertion can't leave later tests on the German
			// culture.
			CultureInfo.CurrentCulture = culture;
		}
	}

	[Fact]
	public void ClearResetsEverythingAndReturnsToHeight()
	{
		Assert.StartsWith("Calculator | *height | width | depth | - | - |", Type("cube asphalt mat1 9 next 9 next 3 6 clear"));
		Assert.Contains("| *height 4 ft |", Type("4"));
	}

	[Fact]
	public void InfoFadesToInfoScreenAndBackOrEscapeReturnsAndEscapeQuitsTheCalculator()
	{
		// GoToInfo changes the loaded level, so Press rebuilds the scene and Screen reports
		// "InfoScreen".
		Assert.Equal("InfoScreen", Type("asphalt mat1 info"));
		Assert.EndsWith("| 1\"x3/4\"", Type("escape"));
		Assert.Equal("InfoScreen", Type("info"));
		Assert.StartsWith("Calculator", Type("back"));
		Assert.False(Application.quitRequested);
		// On the calculator scene, escape is expected to request quit rather than change scene.
		Type("escape");
		Assert.True(Application.quitRequested);
	}
}
