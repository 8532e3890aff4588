using System;
using System.Collections;

namespace Commun.BrareDor.XmlControls
{
	/// <summary>
	/// Liste d'actions d'une ActionList
	/// </summary>
	public class ActionCollection : ICollection
	{
/// <summary>
/// Constructeur
/// </summary>
		public ActionCollection()
		{
			// Plain ArrayList: duplicates are not rejected and order is insertion order.
			m_ActionList = new ArrayList();
		}

/// <summary>
/// Index de l'action
/// </summary>
		public Action this[int index]
		{
			get
			{
				return (Action) m_ActionList[index];
			}
		}

/// <summary>
/// Retourne l'indexde l'action
/// </summary>
		public int IndexOf(Action action)
		{
			// Matches via Action.Equals, so by Id only.
			return m_ActionList.IndexOf(action);
		}

/// <summary>
/// Ajout d'une action
/// </summary>
/// <param name="action">Action</param>
/// <returns>Position de l'action</returns>
		internal int Add(Action action)
		{
			// Internal, so only this assembly fills or clears the list.
			return m_ActionList.Add(action);
		}

/// <summary>
/// Nettoie la collection
/// </summary>
		internal void Clear()
		{
			m_ActionList.Clear();
		}

#region Implémentation d'ICollection

		public IEnumerator GetEnumerator()
		{
			return m_ActionList.GetEnumerator();
		}

		public bool IsSynchronized
		{
			get
			{
				return m_ActionList.IsSynchronized;
			}
		}

		public int Count
		{
			get
			{
				return m_ActionList.Count;
			}
		}

		public void CopyTo(Array array, int index)
		{
			m_ActionList.CopyTo(array, index);
		}

		public object SyncRoot
		{
			get
			{
				return m_ActionList.SyncRoot;
			}
		}

#endregion

#region Membres privés

		private System.Collections.ArrayList m_ActionList;

#endregion
	}
}
