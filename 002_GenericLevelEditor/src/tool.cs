/*
 * Declares three editing tools: selector, fill bucket and brush.
 */
namespace GenericLevelEditor
{
	public enum Tool
	{
		SELECTOR,
		FILL_BUCKET,
		BRUSH
	}
}
