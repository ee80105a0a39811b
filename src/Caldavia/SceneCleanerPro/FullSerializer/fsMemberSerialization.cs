/*
 * Three modes for picking members to serialize: opt-in, opt-out, or default.
 */
namespace Caldavia.SceneCleanerPro.FullSerializer
{
	public enum fsMemberSerialization
	{
		OptIn = 0,
		OptOut = 1,
		Default = 2,
	}
}
