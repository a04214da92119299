/*
 * Holds a filter value and a flag that switches the filter on or off.
 */
namespace SelsaRen.Clean.Classes
{
	public struct FilterValue
    {
		#region Properties

		public object FilterVal { get; set; }

		public bool UseFilter { get; set; }
		#endregion
	}
}
