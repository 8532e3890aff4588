/*
 * Factory contract an engine implements to create documents, element wrappers from a format, and
 * element structs from wrappers.
 */
namespace GenericEngine {
	public interface IEngineSpecifics {

		BaseDoc CreateBaseDoc(string pathname);
		BaseDoc CreateBaseDoc();
		BaseElementStruct CreateElementStruct(BaseElementWrapper element);
		BaseElementWrapper CreateElementWrapper(DocAttributesFormat format);
	}
}
