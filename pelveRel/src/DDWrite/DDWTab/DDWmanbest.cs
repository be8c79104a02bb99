/*
 * Table writer whose constructor only calls the base fInit and sets no fields itself.
 */
namespace pelveRel.DDWrite.DDWTab
{
	internal sealed class DDWmanbest : DDW000
	{
		public DDWmanbest()
		{
			fInit();
		}
	}
}
