/// <summary>
/// Which material button set the density last: 1, 4, 5 or 6, set by the buttons' setDensity.
/// </summary>
public class MaterialController {

	public static int btnNumber;
}
