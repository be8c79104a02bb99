/*
 * Declares DDWkobezs, whose empty constructor sets no table, keys or fields.
 */
namespace pelveRel.DDWrite.DDWTab {
	internal sealed class DDWkobezs : DDW000 {

		public DDWkobezs() : base() {}
	}
}
