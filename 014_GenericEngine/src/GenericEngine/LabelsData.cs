/*
 * GenericEngine.ElementData
 * Implementation of a per-element data container which is:
 * - jointly serializable
 * - successively undoable and redoable over blocks marked for undo/redo
 */

using System ;
using System.Collections ;
using System.Collections.Generic ;
using System.IO ;
using System.Xml ;
using System.Xml.Serialization ;
using System.Windows.Forms ;
using System.Runtime.Serialization ;
using System.Runtime.Serialization.Formatters.Binary ;
using Commun.MyMath ;
using GenericEngine.Proxies ;
using Commun.Various ;

namespace GenericEngine
{
	// LabelsData
	internal sealed class LabelsData
	{
		// data
		private Dictionary<int, Object> m_Data ;
		// type of labelData, for serialization (null before init)
		private Type m_DataType ;
		// aditionnal dependencies for m_DataType (null before init)
		private Type[] m_DataTypeDependencies ;
		// binary/xml
		private SerializationFormat m_SerializationFormat ;
		private XmlSerializer m_Serializer ;
		// previous values (for state undo and redo)
		// blocks delimited by null elements
		private readonly Stack<LabelAndData> m_UndoStack ;
		private readonly Stack<LabelAndData> m_RedoStack ;

		// constructor
		public LabelsData()
		{
			m_Data = null ;
			m_DataType = null ;
			m_DataTypeDependencies = null ;
			m_SerializationFormat = SerializationFormat.Binary ;
			m_Serializer = null ;
			m_UndoStack = new Stack<LabelAndData>() ;
			m_RedoStack = new Stack<LabelAndData>() ;
		}

		// serialization/deserialization
		
		// extracts the data from the file archivePathname (throws an exception if file doesn't exist or if operation fails)
		public void Deserialize( string archivePathname )
		{
			// preconditions
			CheckValid() ;
			#if DEBUG
			Traceur.Assert( m_DataType != null ) ;
			#endif
			// we're about to load completely new data, so
			// the current state must be reset ...
			#if DEBUG
			Traceur.Assert(
				m_Data != null ) ;
			Traceur.Assert(
				m_Data.Count == 0 ) ;
			#endif
			m_Data.Clear() ;
			// ... then data loading
			if( File.Exists( archivePathname ) )
			{
				FileStream fileStream = null ;
				try
				{
                    SerializationFormat serializationFormat = m_SerializationFormat ;
                    switch( serializationFormat )
                    {
                        case SerializationFormat.Xml:
                        {
                            // creating serializer
                            // the serializer is stored so that it has not to be created
                            // at the next access to de(serialization)
                            CreateSerializer() ;
                            #if DEBUG
                            Traceur.Assert(
                                m_Serializer != null ) ;
                            #endif
                            object deserialized = Helpers.DeserializeFromXml( m_Serializer,
                                archivePathname ) ;
                            // hashtable reading from the deserialized object
                            HashTableProxy hashtableProxy = deserialized as HashTableProxy ;
                            if( hashtableProxy != null )
                            {
                                HashTableItemProxy[] itemsProxies = hashtableProxy.Items ;
                                if( itemsProxies != null )
                                {
                                    // hashtable after hashtable items proxies
                                    int count = itemsProxies.Length ;
                                    for( int i = 0 ; i < count ; ++i )
                                    {
                                        HashTableItemProxy itemProxy = hashtableProxy.Items[i] ;
                                        int label = itemProxy.Label ;
                                        #if DEBUG
                                        Traceur.Assert( label > 0 ) ;
                                        #endif
                                        Object data = itemProxy.Data ;
                                        m_Data[label] = data ;
                                    }
                                }
                            }
                            break ;
                        }
                        case SerializationFormat.Binary:
                        {
                            // binary serializer
                            fileStream = new FileStream( archivePathname, FileMode.Open ) ;
                            BinaryFormatter binaryFormatter = new BinaryFormatter() ;
                            // only the types of a labels archive are bound, any other is refused
                            binaryFormatter.Binder = new LabelsDataBinder( m_DataType, m_DataTypeDependencies ) ;
                            Object deserialized = binaryFormatter.Deserialize( fileStream ) ;
                            // null reference test
                            if( deserialized == null )
                            {
                                // not sure, a basic exception is thrown
                                throw new InvalidOperationException() ;
                            }
                            // allowing both current and previous dictionary versions
                            Dictionary<int, Object> deserializedDictionary = deserialized as Dictionary<int, Object> ;
                            m_Data = deserializedDictionary ; 
                            if( deserializedDictionary == null )
                            {
                                // assuming that deserialized is a hashtable
                                // with int keys and data of the required class type
                                Hashtable hashtable = (Hashtable)deserialized ;
                                int count = hashtable.Count ;
                                int[] keys = new int[count] ;
                                hashtable.Keys.CopyTo( keys, 0 ) ;
                                #if DEBUG
                                Traceur.Assert(
                                    count == keys.Length ) ;
                                #endif
                                m_Data = new Dictionary<int, Object>( count ) ;
                                for( int i = 0 ; i < count ; ++i )
                                {
                                    int key = keys[i] ;
                                    m_Data[key] = hashtable[key] ;
                                }
                            }
                            break ;
                        }
                        default:
                        {
                            Traceur.Fail( string.Empty ) ;
                            throw new InvalidOperationException() ;
                        }
                    }
                }
				catch( Exception exception )
				{
					if( m_Data != null )
					{
						m_Data.Clear() ;
					}
					else
					{
						m_Data = new Dictionary<int, Object>() ;
					}
					// post message
					Traceur.Error(
						string.Format(
							"Echec au chargement des données associées au fichier '{0}'.",
							archivePathname ),
						exception ) ;
					// rethrow exception
					throw ;
				}
				finally
				{
					// closing file
					if( fileStream != null )
					{
						fileStream.Close() ;
					}
				}
				// keep alive
				GC.KeepAlive( this ) ;
			}
			else
			{
				// display the message
				Traceur.Error(
					string.Format(
						"Le fichier '{0}' n'existe pas.",
						Path.GetFileName( archivePathname ) ) ) ;
				// throw exception
				throw new ArgumentException() ;
			}
		}

		// serializes the data to the file archivePathname (failures are reported, not rethrown)
		public void Serialize( string archivePathname )
		{
			// preconditions
			CheckValid() ;
			#if DEBUG
			Traceur.Assert( m_DataType != null ) ;
			Traceur.Assert( m_Data != null ) ;
			#endif
			FileStream fileStream = null ;
			try
			{
				// NOTE: directory is not created automatically
                SerializationFormat serializationFormat = m_SerializationFormat ;
                switch( serializationFormat )
                {
                    case SerializationFormat.Xml:
                    {
                        // creating serializer
                        // the serializer is stored so that it has not to be created
                        // at the next access to de(serialization)
                        CreateSerializer() ;
                        #if DEBUG
                        Traceur.Assert(
                            m_Serializer != null ) ;
                        #endif

                        // constructing a proxy
                        int count = m_Data.Count ;
                        HashTableProxy hashtableProxy = new HashTableProxy() ;
                        hashtableProxy.Items = new HashTableItemProxy[count] ;
                        int[] keys = new int[count] ;
                        m_Data.Keys.CopyTo( keys, 0 ) ;
                        object[] datas = new Object[count] ;
                        m_Data.Values.CopyTo( datas, 0 ) ;
                        for( int i = 0 ; i < count ; ++i )
                        {
                            HashTableItemProxy itemProxy = new HashTableItemProxy() ;
                            itemProxy.Label = keys[i] ;
                            itemProxy.Data = datas[i] ;
                            hashtableProxy.Items[i] = itemProxy ;
                        }
                        keys = null ;
                        datas = null ;

                        try
                        {
                            Helpers.SerializeToXml( m_Serializer, hashtableProxy,
                                archivePathname ) ;
                            hashtableProxy = null ;
                        }
                        catch( Exception )
                        {
                            // don't care
                        }
                        break ;
                    }
                    case SerializationFormat.Binary:
                    {
                        // binary serializer
                        fileStream = new FileStream( archivePathname, FileMode.Create ) ;
                        BinaryFormatter binaryFormatter = new BinaryFormatter() ;
                        binaryFormatter.Serialize( fileStream, m_Data ) ;
                        break ;
                    }
                    default:
                    {
                        Traceur.Fail( string.Empty ) ;
                        throw new InvalidOperationException() ;
                    }
                }
            }
			catch( Exception exception )
			{
				// post message
				Traceur.Error(
					string.Format(
						"Echec de l'enregistrement du fichier '{0}'.",
						Path.GetFileName( archivePathname ) ),
					exception ) ;
				// do not rethrow exception
			}
			finally
			{
				// closing file
				if( fileStream != null )
				{
					fileStream.Close() ;
				}
			}
			// conserver l'objet
			GC.KeepAlive( this ) ;
		}
		
		// member access

		// IsValid
		public bool IsValid
		{
			get
			{
				bool returnedValue = m_DataType != null ;
				GC.KeepAlive( this ) ;
				return returnedValue ;
			}
		}

		// data type access
		public Type DataType
		{
			get { return m_DataType ; }
			set
			{
				if( value == null )
				{
					// throws an exception
					throw new ArgumentNullException() ;
				}
				// the type must be a serializable, cloneable, non interface type
				if( !value.IsInterface && value.IsSerializable && ( value.GetInterface( typeof(ICloneable).ToString() ) != null ) )
				{
					if( m_DataType != value )
					{
						// serializer must be reinitialized
						m_Serializer = null ;
						if( m_Data != null )
						{
							m_Data.Clear() ;
						}
						else
						{
							// data container is initialized
							m_Data = new Dictionary<int, Object>() ;
						}
						// datatype is stored
						m_DataType = value ;
					}
				}
				else
				{
					// throws an exception
					throw new ArgumentException() ;
				}
			}
		}

		// data type dependencies access
		public Type[] DataTypeDependencies
		{
			get
			{
				return m_DataTypeDependencies ;
			}
			set
			{
				if( value != null )
				{
					// same array: nothing to do
					if( value.Equals( m_DataTypeDependencies ) )
					{
						return ;
					}
					m_DataTypeDependencies = (Type[])value.Clone() ;
				}
				else
				{
					if( m_DataTypeDependencies == null )
					{
						return ;
					}
					m_DataTypeDependencies = null ;
				}
				// serializer must be reinitialized
				m_Serializer = null ;
			}
		}

		// serialization format access
		public SerializationFormat DataSerializationFormat
		{
			get { return m_SerializationFormat ; }
			set { m_SerializationFormat = value ; }
		}

		// labelData access
		public _DataType GetLabelData<_DataType>(int label) where _DataType: ICloneable
		{
			// since dataType is the only "checked value" and dataType may (!) be null
			bool duplicatedLocalTest ;
			Object returnedValue = null ;
			duplicatedLocalTest = m_DataType != null ;
			GC.KeepAlive( this ) ;
			if( duplicatedLocalTest )
			{
				// note: TryGetValue does not throw an exception if key doesn't exist,
				// and returns a null object
				m_Data.TryGetValue( label, out returnedValue ) ;
			}
			GC.KeepAlive( this ) ;
			// "!" nothing gets cloned, the data are unprotected, which is faster
			return (_DataType)returnedValue ;
		}

		// set label data
		// may update the label data or add a new one
		public void SetLabelData<_DataType>(int label, _DataType labelData) where _DataType: ICloneable
		{
			// preconditions
			CheckValid() ;
			if( labelData == null )
			{
				// throws an exception
				throw new ArgumentNullException() ;
			}
			#if DEBUG
			Traceur.Assert( label > 0 ) ;
			#endif
			// label added or updated
			ChangeLabelData( label, labelData ) ;
		}

		// remove label data
		public bool RemoveLabelData( int label )
		{
			// preconditions
			CheckValid() ;
			#if DEBUG
			Traceur.Assert( label > 0 ) ;
			#endif
			// keep alive
			GC.KeepAlive( this ) ;
			// label removed
			return ChangeLabelData( label, null ) ;
		}

		// remove all label datas
		public bool Clear()
		{
			// preconditions
			CheckValid() ;
			// NOTE: data could be null and this function has nothing to do ...
			#if DEBUG
			Traceur.Assert( m_Data != null ) ;
			#endif
			bool returnedValue = false ;
			if( m_Data != null )
			{
				if( m_Data.Count > 0 )
				{
					m_Data.Clear() ;
					returnedValue = true ;
				}
				m_UndoStack.Clear() ;
				m_RedoStack.Clear() ;
			}
			// keep alive
			GC.KeepAlive( this ) ;
			return returnedValue ;
		}
		
		// reset
		public void Reset()
		{
			m_Data = null ;
			m_DataType = null ;
			m_DataTypeDependencies = null ;
			m_SerializationFormat = SerializationFormat.Binary ;
			m_Serializer = null ;
			// m_UndoStack and m_RedoStack untouched
		}

		// deep copy
		// note : data identical through copy are not identical anymore through reference
		public void CopyTo( LabelsData target )
		{
			// member by member copy
			target.m_DataType = m_DataType ;
			if( m_DataTypeDependencies != null )
			{
				target.m_DataTypeDependencies = (Type[])m_DataTypeDependencies.Clone() ;
			}
			else
			{
				target.m_DataTypeDependencies = null ;
			}
			target.m_SerializationFormat = m_SerializationFormat ;
			target.m_Serializer = m_Serializer ;
			if( m_Data != null )
			{
				target.m_Data = new Dictionary<int, Object>() ;
				int count = m_Data.Count ;
				int[] keys = new int[count] ;
				m_Data.Keys.CopyTo( keys, 0 ) ;
				#if DEBUG
				Traceur.Assert( count == keys.Length ) ;
				#endif
				for( int i = 0 ; i < count ; ++i )
				{
					int key = (int)keys[i] ;
					ICloneable cloneable = (ICloneable)m_Data[key] ;
					target.m_Data[key] = cloneable.Clone() ;
				}
			}
			else
			{
				target.m_Data = null ;
			}
			// keep alive
			GC.KeepAlive( this ) ;
		}
		
		// undo / redo

		// marks a point in the undo/redo list
		public void MarkUndoRedo()
		{
			// mark a point by adding a null element to list
			m_UndoStack.Push(null) ;
			// clear redo list
			m_RedoStack.Clear() ;
			// keep alive
			GC.KeepAlive(this) ;
		}

		// undo to last mark
		public void UndoToLastMark()
		{
			if(m_UndoStack.Count > 0)
			{
				// scans all span until a marked point is reached
				LabelAndData labelAndData ;
				ICloneable data ;
				Object current ;
				// the redo block starts with a mark
				m_RedoStack.Push(null) ;
				do
				{
					labelAndData = m_UndoStack.Pop() ;
					if(labelAndData == null)
					{
						break ;
					}
					// backup the current state
					m_Data.TryGetValue(labelAndData.Label, out current) ;
					m_RedoStack.Push(new LabelAndData(labelAndData.Label, (ICloneable)current)) ;
					data = (ICloneable)labelAndData.Data ;
					if(data != null)
					{
						m_Data[labelAndData.Label] = data ;
					}
					else
					{
						// note : a null data means a removal
						m_Data.Remove(labelAndData.Label) ;
					}
				} while(m_UndoStack.Count > 0) ;
			}
			// keep alive
			GC.KeepAlive(this) ;
		}
		
		// redo to next mark
		public void RedoToNextMark()
		{
			if(m_RedoStack.Count > 0)
			{
				LabelAndData labelAndData ;
				ICloneable data ;
				// scans all span until a marked point is reached
				Object current ;
				// the undo block starts with a mark
				m_UndoStack.Push(null) ;
				do
				{
					labelAndData = m_RedoStack.Pop() ;
					if(labelAndData == null)
					{
						break ;						
					}
					// backup the current state
					m_Data.TryGetValue(labelAndData.Label, out current) ;
					m_UndoStack.Push(new LabelAndData(labelAndData.Label, (ICloneable)current)) ;
					data = (ICloneable)labelAndData.Data;
					if(data != null)
					{
						m_Data[labelAndData.Label] = data ;
					}
					else
					{
						m_Data.Remove(labelAndData.Label) ;
					}
				} while(m_RedoStack.Count > 0) ;
			}
			// keep alive
			GC.KeepAlive(this);
		}
		
		// clear undo/redo
		public void ClearUndoRedo()
		{
			// clear undo list
			m_UndoStack.Clear() ;
			// clear redo list
			m_RedoStack.Clear() ;
			// keep alive
			GC.KeepAlive(this) ;
		}

		// private section
		
		// checks validity
		private void CheckValid()
		{
			bool verify = ( m_DataType != null ) ;
			GC.KeepAlive( this ) ;
			if( !verify )
			{
				throw new InvalidOperationException() ;
			}
		}
		
		// lazy evaluation of the serializer
		private void CreateSerializer()
		{
			if( m_Serializer == null )
			{
				// there's at least one additionnal type in the types array (the data type)
				int count = 1 ;
				if( m_DataTypeDependencies != null )
				{
					count = m_DataTypeDependencies.Length + 1 ;
				}
				Type[] dependencies = new Type[count] ;
				// the fisrt type is the type of proxied data of the proxy
				dependencies[0] = m_DataType ;
				Type[] arrayCopy = m_DataTypeDependencies ;
				if( arrayCopy != null )
				{
					arrayCopy.CopyTo( dependencies, 1 ) ;
				}
				// constructor with extra types for type unknown at compilation time
				m_Serializer = new XmlSerializer( typeof(HashTableProxy), dependencies ) ;
			}
			GC.KeepAlive( this ) ;
		}
		
		// change label data
		private bool ChangeLabelData( int label, ICloneable labelData )
		{
			// preconditions
			#if DEBUG
			Traceur.Assert( m_Data != null ) ;
			#endif
			// label added or removed or updated
			bool returnedValue ;
			// previous value (null if none), for undo
			Object previous ;
			m_Data.TryGetValue( label, out previous ) ;
			// label added or updated
			if( labelData != null )
			{
				m_Data[label] = labelData ;
				returnedValue = true ;
			}
			else
			{
				// note: Remove does not throw any exception if key does not exist
				returnedValue = m_Data.Remove( label ) ;
			}
			// if nothing changed, nothing to undo
			if( returnedValue )
			{
				// new entry added to undo stack
				LabelAndData newEntryForUndo = new LabelAndData( label, (ICloneable)previous ) ;
				m_UndoStack.Push( newEntryForUndo ) ;
				// clears redo stack
				m_RedoStack.Clear() ;
			}
			GC.KeepAlive( this ) ;
			return returnedValue ;
		}
		
		// types
		
		// pair <Label, Data>
		private class LabelAndData
		{
			// fields
			public int Label ;
			// note data is cloned
			public ICloneable Data ;
			
			// constructor
			public LabelAndData( int label, ICloneable data )
			{
				Label = label ;
				Data = null ;
				if( data != null )
				{
					// containers are different but contents are equals (deep copy)
					Data = (ICloneable)data.Clone() ;
				}
				GC.KeepAlive( this ) ;
			}
	
			// empty constructor
			public LabelAndData()
			{
				Label = 0 ;
				Data = null ;
			}
		}

		// binder of the binary archive: binds the dictionary written by Serialize (or an older
		// hashtable), what it is made of, the data type and its dependencies; refuses any other type
		private sealed class LabelsDataBinder : SerializationBinder
		{
			private readonly Type m_DataType ;
			private readonly Type[] m_DataTypeDependencies ;

			public LabelsDataBinder( Type dataType, Type[] dataTypeDependencies )
			{
				m_DataType = dataType ;
				m_DataTypeDependencies = dataTypeDependencies ;
			}

			public override Type BindToType( string assemblyName, string typeName )
			{
				Type type = Type.GetType( typeName + ", " + assemblyName, false ) ;
				if( type == null || !IsAllowed( type ) )
				{
					throw new SerializationException( string.Format( "Type '{0}' refusé dans l'archive.", typeName ) ) ;
				}
				return type ;
			}

			private bool IsAllowed( Type type )
			{
				if( type.IsArray )
				{
					return IsAllowed( type.GetElementType() ) ;
				}
				return type.IsPrimitive || type == typeof(string) || type == m_DataType
					|| type == typeof(Dictionary<int, Object>) || type == typeof(KeyValuePair<int, Object>)
					|| type == typeof(Hashtable) || type == EqualityComparer<int>.Default.GetType()
					|| ( m_DataTypeDependencies != null && Array.IndexOf( m_DataTypeDependencies, type ) >= 0 ) ;
			}
		}
	}
	// LabelsData
}
