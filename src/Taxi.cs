/// <summary>
/// Holds the parking counter that passengermvmnt resets on contact.
/// </summary>
public class Taxi {
	public static int park;
}
