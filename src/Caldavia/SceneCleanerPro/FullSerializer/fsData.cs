namespace Caldavia.SceneCleanerPro.FullSerializer
{
	/// <summary>
	/// One node of serialized data; Type names the kind of data it holds.
	/// </summary>
	public sealed class fsData
	{
		public fsDataType Type;
	}
}
