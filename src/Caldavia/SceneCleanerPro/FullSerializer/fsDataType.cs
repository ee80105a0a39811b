/*
 * Lists seven JSON-style value kinds, numbered 0 to 6.
 */
namespace Caldavia.SceneCleanerPro.FullSerializer
{
	public enum fsDataType
	{
		Array = 0,
		Object = 1,
		Double = 2,
		Int64 = 3,
		Boolean = 4,
		String = 5,
		Null = 6,
	}
}
