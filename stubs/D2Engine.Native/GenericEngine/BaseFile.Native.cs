// Stand-in for the native 2D drawing engine under GenericEngine (part 014): the engine functions on
// the user textures of a document's settings that BaseFile calls.
namespace GenericEngine
{
	public abstract partial class BaseFile<_Specifics>
	{
		// The user textures are counted in the settings; removing one lowers the count
		private static unsafe void eng_rm_user_texture(ProjectSettings* settings, int userTextureIndex)
		{
			if (userTextureIndex >= DefaultSettings.UserTexturesStartIndex && settings->UserTextureCount > 0)
			{
				settings->UserTextureCount--;
			}
		}

		private static unsafe void eng_rm_all_user_textures(ProjectSettings* settings)
		{
			settings->UserTextureCount = 0;
		}
	}
}
