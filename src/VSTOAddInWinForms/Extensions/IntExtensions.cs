namespace VSTOAddInWinForms.Extensions;

/// <summary>
/// Contains all extensions for type integer.
/// </summary>
public static class IntExtensions
{
	/// <summary>
	/// The method that checks whether the value is included in the range or not.
	/// </summary>
	/// <param name="current">value to check</param>
	/// <param name="min">min</param>
	/// <param name="max">max</param>
	/// <returns>Bool</returns>
	public static bool Between(this int current, int min, int max)
	{
		// Both bounds are inclusive, so 5.Between(1, 5) is true; min above max always gives false.
		return current >= min && current <= max;
	}
}
