/*
 * Enum choosing between two selection techniques; OpenGL_Select is the default value 0.
 */
namespace GenericEngine {
	public enum SelectionTechnique
	{
		OpenGL_Select,
		FBO_Buffer
	}
}
