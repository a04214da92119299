namespace SelsaRen.Clean.Classes
{
	/// <summary>
	/// Represent the digital conditions regarding zero
	/// </summary>
	public enum DigitalFilterValue
	{
		/// <summary>
		/// Represent the equal condition comparing to zero
		/// </summary>
		Zero,
		/// <summary>
		/// Represent the greather than zero condition
		/// </summary>
		GreaterZero
	}

	/// <summary>
	/// Key names for the save and save-as actions.
	/// </summary>
	internal static class KeyConsts
	{
		internal const string SAVE = "Save";
		internal const string SAVEAS = "SaveAs";
	}
}
