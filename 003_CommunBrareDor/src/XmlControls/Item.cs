/*
 * Models items that are each identified by an id, an action id or a reference to another item, and
 * that carry nested children. Equality and hash use only Id, so IndexOf and FindItem match items
 * by id. UpdateReferences replaces each stored reference with the item of the same id found in a
 * collection tree, searching the top level first and then depth first. It also drops children
 * whose reference cannot be found.
 */
namespace Commun.BrareDor.XmlControls
{
  using System;
  using System.Collections;
  using Commun.Various;

  /// <summary>
  /// Typed wrapper over an ArrayList; IndexOf and Remove rely on Item.Equals, so they compare ids.
  /// </summary>
  internal class ItemCollection : IEnumerable, ICollection
  {
    private ArrayList m_ItemList;

    public ItemCollection()
    {
      m_ItemList = new ArrayList();
    }

    public Item this[int index]
    {
      get { return (Item)m_ItemList[index]; }
    }

    public int IndexOf(Item item)
    {
      return m_ItemList.IndexOf(item);
    }

    public int Add(Item item)
    {
      return m_ItemList.Add(item);
    }

    public void Remove(Item item)
    {
      m_ItemList.Remove(item);
    }

    public void Clear()
    {
      m_ItemList.Clear();
    }

    public IEnumerator GetEnumerator()
    {
      // Return the standard array enumerator for our ArrayList object.
      return m_ItemList.GetEnumerator();
    }

    #region ICollection Members

    public bool IsSynchronized
    {
      get { return m_ItemList.IsSynchronized; }
    }

    public int Count
    {
      get { return m_ItemList.Count; }
    }

    public void CopyTo(Array array, int index)
    {
      m_ItemList.CopyTo(array, index);
    }

    public object SyncRoot
    {
      get { return m_ItemList.SyncRoot; }
    }
    #endregion
  }

  internal class Item
  {
    private string m_Id;
    private string m_ActionId;
    private Item m_Referenced;
    private ItemCollection m_Children;

    protected internal Item(string id) : this(id, null, null)
    {
    }

    protected internal Item(string id, string action_id) : this(id, action_id, null)
    {
    }

    protected internal Item(string id, Item referenced_item)
      : this(id, null, referenced_item)
    {
    }

    /// <summary>
    /// Rejects an action id combined with a reference, and requires at least one of id, action id
    /// or reference to be non-null.
    /// </summary>
    private Item(string id, string action_id, Item referenced_item)
    {
      if (action_id != null && referenced_item != null)
      {
        throw new ArgumentException();
      }
      if (id == null && action_id == null && referenced_item == null)
      {
        throw new ArgumentNullException();
      }
      m_Id = id;
      m_ActionId = action_id;
      m_Referenced = referenced_item;
      m_Children = new ItemCollection();
    }

    public string Id
    {
      get { return m_Id; }
    }

    public string ActionId
    {
      get { return m_ActionId; }
    }

    /// <summary>
    /// Follows the reference chain to its end: if A references B and B references C, A.Referenced
    /// returns C. With no reference it returns null.
    /// </summary>
    public Item Referenced
    {
      get 
      {
        Item result = m_Referenced;
        Item next = result;
        while(result != null)
        {
          next = result;
          result = result.m_Referenced;
        }
        return next; 
      }
    }

    public ItemCollection Children 
    {
      get { return m_Children; }
    }

    #region Keywords

    public static string Keyword_ItemList
    {
      get { return "ItemList"; }
    }

    public static string Keyword_Item
    {
      get { return "Item"; }
    }

    public static string Keyword_id
    {
      get { return "id"; }
    }

    public static string Keyword_use
    {
      get { return "use"; }
    }

    public static string Keyword_ref
    {
      get { return "ref"; }
    }

    #endregion

    /// <summary>
    /// Two items are equal when their ids are equal, including when both ids are null; action id
    /// and reference are ignored.
    /// </summary>
    public override bool Equals(object obj)
    {
      bool result = false;
      if (obj is Item)
      {
        result = (this.Id == ((Item)obj).Id);
      }
      return result;
    }

    public override int GetHashCode()
    {
      return this.Id.GetHashCode();
    }

    #region Private implementation


    /// <summary>
    /// Returns false when this item's reference cannot be resolved, and that reference then becomes
    /// null.
    /// </summary>
    protected internal bool UpdateReferences(ItemCollection items)
    {
      bool valid = false;
      if(m_Referenced == null)
      {
        valid = true;
      }
      else
      {
        Item found = FindItem(m_Referenced, items);
        if(found != null)
        {
          valid = true;
        }
        else
        {
          TraceurWarning("Référence introuvable.");
        }
        m_Referenced = found;
      }

      // Iterating over a copy lets children be removed without breaking the enumeration.
      foreach(Item item in new ArrayList(m_Children))
      {
        if( ! item.UpdateReferences(items))
        {
          m_Children.Remove(item);
        }
      }

      return valid;
    }

    /// <summary>
    /// Checks the given level first, then searches each item's children depth first, and returns
    /// the first match or null.
    /// </summary>
    protected internal static Item FindItem(Item item_to_match, ItemCollection items)
    {
      Item found = null;
      
      int index = items.IndexOf(item_to_match);
      if(index >= 0)
      {
        found = items[index];
      }
      else
      {
        foreach(Item item in items)
        {
          found = Item.FindItem(item_to_match, item.m_Children);
          if(found != null)
          {
            break;            
          }
        }
      }

      return found;
    }

    /// <summary>
    /// Prefixes the message with the id if there is one, otherwise the action id, otherwise the id
    /// of the referenced item.
    /// </summary>
    private void TraceurWarning(string message)
    {
      string msg1 = null;

      if (this.Id != null)
      {
        msg1 = "Item id = '" + this.Id + "' : ";
      }
      else if (this.ActionId != null)
      {
        msg1 = "Item action_id = '" + this.ActionId + "' : ";
      }
      else if (this.Referenced.Id != null)
      {
        msg1 = "Item id de la référence = '" + this.Referenced.Id + "' : ";
      }
      else
      {
        msg1 = "Item non identifiable";
        msg1 += " : ";
      }

      Traceur.Warning(msg1 + message);
    }
    #endregion
  }

  internal class ItemSeparator : Item
  {
    /// <summary>
    /// Every separator has the id "Separator", so any two separators are equal under Equals.
    /// </summary>
    public ItemSeparator() : base(Keyword_Separator)
    {
    }

    public static string Keyword_Separator
    {
      get { return "Separator"; }
    }
  }
}
