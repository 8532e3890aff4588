using System;
using GenericEngine;

namespace D2Engine;

/// <summary>
/// Représente la classe qui implémente l'interface <see cref="GenericEngine.IEngineSpecifics" /> spécifique à l'assemblage du projet D2Engine.
/// </summary>
public class D2Specifics : IEngineSpecifics
{
	/// <summary>
	/// Each call builds a new document.
	/// </summary>
	public virtual BaseDoc CreateBaseDoc(string pathname)
	{
		return new D2Doc(pathname);
	}

	public virtual BaseDoc CreateBaseDoc()
	{
		return new D2Doc();
	}

	public virtual BaseElementStruct CreateElementStruct(BaseElementWrapper element)
	{
		// The cast throws InvalidCastException when given a wrapper that is not a
		// D2ElementWrapper.
		BaseElementStruct ret =  D2ElementStruct.CreateFrom((D2ElementWrapper)element);
		GC.KeepAlive(this);
		return ret;
	}

	public virtual BaseElementWrapper CreateElementWrapper(DocAttributesFormat format)
	{
		return new D2ElementWrapper(format);
	}
}
