namespace tk2dRuntime
{
	/// <summary>
	/// Sprites using these assets get updated when a sprite collection is force rebuilt, soon after tk2dSpriteCollectionData.ForceBuild
	/// has executed.
	/// The sprite type must also implement this interface.
	/// </summary>
	public interface ISpriteCollectionForceBuild
	{
		// Can be used to determine whether the sprite or any other related assets uses the specified collection
		bool UsesSpriteCollection(tk2dSpriteCollectionData spriteCollection);
		
		// Is called only once if an instance uses multiple tk2d assets
		void ForceBuild();
	}
}
