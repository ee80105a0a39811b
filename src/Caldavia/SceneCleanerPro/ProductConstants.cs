/*
 * Holds compile-time string constants for the product's version label, display name, Tools menu
 * path, asset folder path and web address.
 */
namespace Caldavia.SceneCleanerPro
{
	public static class ProductConstants
	{
		public const string Version = "0.1 (beta)";
		public const string ToolsMenuPath = "Tools/Scene Cleaner Pro/";
		public const string ProductName = "Scene Cleaner Pro";
		public const string ProductPath = "Assets/Scene Cleaner Pro/";
		public const string ProductUrl = "http://publisher.example/unity-assets/scene_cleaner_pro";
	}
}
