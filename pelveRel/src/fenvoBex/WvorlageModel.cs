/*
 * Keeps a string and a 2D object array as shared static state.
 */
namespace fenvoBex
{
	static internal class WvorlageModel
	{
		static public string cNummer { get; set; }

		/// <summary>
		/// Stays null until some code assigns it.
		/// </summary>
		static public object[,] aWvorArt { get; set; }
	}
}
