/*
 * Extends ModuleLoadException to carry a second, nested exception beside the primary one held in
 * InnerException. ToString lays out both exceptions in labeled start and end blocks. Serialization
 * stores the nested exception under the "NestedException" key, and the deserializing constructor
 * reads it back from there.
 */
using System;
using System.Runtime.Serialization;
using System.Security;

namespace CrtImplementationDetails
{
	[Serializable]
	internal class ModuleLoadExceptionHandlerException : ModuleLoadException
	{
		private const string formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";

		private Exception m_nestedException;

		protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			// This key must match the one GetObjectData writes. If the key is absent,
			// SerializationInfo.GetValue throws.
			string name = "NestedException";
			Type typeFromHandle = typeof(Exception);
			NestedException = (Exception)info.GetValue(name, typeFromHandle);
			GC.KeepAlive(this);
		}

		public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException)
			: base(message, innerException)
		{
			NestedException = nestedException;
		}

		public Exception NestedException
		{
			get
			{
				return m_nestedException;
			}
			set
			{
				m_nestedException = value;
			}
		}

		public override string ToString()
		{
			// A null inner exception, nested exception or message becomes an empty string, so its
			// block prints empty instead of failing.
			string text = ((InnerException != null) ? InnerException.ToString() : string.Empty);
			string text2 = ((NestedException != null) ? NestedException.ToString() : string.Empty);
			object[] array = new object[4]
			{
				GetType(),
				(Message != null) ? Message : string.Empty,
				text,
				text2
			};
			// {0} is the runtime type, {1} the message, {2} the primary exception and {3} the
			// nested one.
			string result = string.Format("\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n", array);
			GC.KeepAlive(this);
			return result;
		}

		[SecurityCritical]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			Type typeFromHandle = typeof(Exception);
			Exception nestedException = NestedException;
			info.AddValue("NestedException", nestedException, typeFromHandle);
			GC.KeepAlive(this);
		}
	}
}
