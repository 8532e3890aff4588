using System;
using System.Collections;


namespace Commun.BrareDor.XmlControls
{
	/// <summary>
	/// ValueNamePair est une Pair de chaînes String dont chacune contient une Value, et référencable par une Name.
	/// (Similaire à Name = Value).
	/// </summary>
	public class ValueNamePair
	{
		public string Name;
		public string Value;


		public ValueNamePair()
		{
		}


		public ValueNamePair(string name, string value)
		{
			this.Name	= name;
			this.Value	= value;
		}
	}


	/// <summary>
	/// ValueNamePairCollection est une collection de ValueNamePairs.
	/// </summary>
	public class ValueNamePairCollection : IEnumerable, ICollection, IList
	{
		/// <summary>
		/// Pairs keep insertion order. Names are not unique, so every lookup by name returns the
		/// first match.
		/// </summary>
		private ArrayList	m_PairList;
		
		
		// Constructeur.
		public ValueNamePairCollection()
		{
			m_PairList = new ArrayList();
		}


		// On renvoit la paire correspondant à un index particulier.
		public ValueNamePair this[int index]
		{
			get
			{
				return (ValueNamePair)m_PairList[index];
			}
		}


		// Renvoit l'index de la paire pair.
		public int IndexOf(ValueNamePair pair)
		{
			return m_PairList.IndexOf(pair);
		}
		
		
		// Ajoute la paire pair.
		// Renvoit l'index où la paire a été ajoutée dans la collection.
		public int Add(ValueNamePair pair)
		{
			return m_PairList.Add(pair);
		}
		
		
		// Ajoute une paire dont la Value est value et la Name est name.
		// Renvoit l'index où la paire a été ajoutée dans la collection.
		public int Add(string name, string value)
		{
			ValueNamePair NewPair = new ValueNamePair(name, value);
			return this.Add(NewPair);
		}


		// Supprime la paire pair.
		public void Remove(ValueNamePair pair)
		{
			m_PairList.Remove(pair);
		}


		// Supprime la paire dont la Name est name.
		public void Remove(string pair_name)
		{
			// Only the first pair with this name is removed.
			int Index = this.IndexOf(pair_name);
			if (Index != -1)
				m_PairList.RemoveAt(Index);
		}
		
		
		// Renvoit true s'il trouve une paire dont la Name est celle spécifiée.
		// Renvoit false s'il n'en trouve pas une.
		public bool Contains(string pair_name)
		{
			return (IndexOf(pair_name) != -1);
		}
		
		
		// Renvoit l'index de la paire dont la Name est celle spécifiée.
		// Renvoit -1 s'il n'en trouve pas une.
		public int IndexOf(string pair_name)
		{
			// A linear scan using ordinal, case-sensitive equality. A null name matches a pair
			// whose Name is null.
			int Count = m_PairList.Count;
			for (int i = 0; i < Count; i++)
			{
				if (this[i].Name == pair_name)
					return i;
			}
			return -1;
		}


		// Renvoit la paire dont la Name est celle spécifiée.
		// Renvoit null s'il n'en trouve pas une.
		public ValueNamePair FindPair(string pair_name)
		{
			ValueNamePair Result = null;
			int Index = this.IndexOf(pair_name);
			if (Index != -1)
				Result = this[Index];
			return Result;
		}


		// Ajoute les paires d'une autre map à cette map.
		public void AddRange(ValueNamePairCollection map)
		{
			// Pair references are shared, not copied, so a change to one pair shows in both
			// collections.
			this.m_PairList.AddRange(map.m_PairList);
		}


		/// <summary>
		/// Removes the first pair with this name from map, not from this instance, and returns its
		/// value after MakeNullIfEmpty. Returns null when the name is absent.
		/// </summary>
		public string GetAndRemoveFromMap(ValueNamePairCollection map, string name)
		{
			string FoundValue = null;
			
			int TagIndex = map.IndexOf(name);
			if (TagIndex != -1)
			{
				FoundValue = map[TagIndex].Value;
				map.RemoveAt(TagIndex);
				Various.Helpers.MakeNullIfEmpty(ref FoundValue);
			}
			return FoundValue;
		}


		// IEnumerable.
		public IEnumerator GetEnumerator()
		{
			return m_PairList.GetEnumerator();
		}
		
		
		// ICollection.
		public bool IsSynchronized
		{
			get { return m_PairList.IsSynchronized; }
		}


		public int Count
		{
			get { return m_PairList.Count; }
		}


		public void CopyTo(Array array, int index)
		{
			m_PairList.CopyTo(array, index);
		}


		public object SyncRoot
		{
			get { return m_PairList.SyncRoot; }
		}


		// IList.
		object IList.this[int index]
		{
			// The IList members accept any object. The typed indexer and IndexOf(string) cast each
			// entry and throw InvalidCastException on anything else.
			get { return m_PairList[index]; }
			set { m_PairList[index] = value; }
		}


		public bool IsReadOnly
		{
			get { return m_PairList.IsReadOnly; }
		}


		public void RemoveAt(int index)
		{
			m_PairList.RemoveAt(index);
		}


		public void Insert(int index, object value)
		{
			m_PairList.Insert(index, value);
		}


		public void Remove(object value)
		{
			m_PairList.Remove(value);
		}


		public bool Contains(object value)
		{
			return m_PairList.Contains(value);
		}


		public void Clear()
		{
			m_PairList.Clear();
		}


		int IList.IndexOf(object value)
		{
			return m_PairList.IndexOf(value);
		}


		int IList.Add(object value)
		{
			return m_PairList.Add(value);
		}


		public bool IsFixedSize
		{
			get { return m_PairList.IsFixedSize; }
		}
	}
}
