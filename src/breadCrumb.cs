/// <summary>
/// The breadcrumb's material: the name of the material chosen last, set by the buttons' setDensity.
/// </summary>
public class breadCrumb {

	public static string Material;
}
