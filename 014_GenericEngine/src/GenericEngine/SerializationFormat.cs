/*
 * Enum choosing binary or XML serialization; Binary is the default value 0.
 */
namespace GenericEngine {
	public enum SerializationFormat
	{
		Binary,
		Xml,
	}
}
