/*
 * Loads a list of items from an XML file beside the resource assembly and keeps them, with the
 * ActionManager, for subclasses that build controls from them. Load builds a tree of Item and
 * ItemSeparator objects from each item-list element. It then asks each top-level item to resolve
 * its references against the whole collection and drops those that fail. Subclasses supply the
 * default file name through XmlFilename and call Load before reading Items or ActionManager, which
 * stay unset until then.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;
using Commun.Various;


namespace Commun.BrareDor.XmlControls
{
	public abstract class ItemManager
	{
		private ItemCollection	m_ItemCollection;
		private ActionManager	m_ActionManager;
		
		public abstract string XmlFilename
		{
			get;
		}


		protected ItemManager()
		{
		}


		protected void Load(string items_filepath, string items_filename, ActionManager action_manager)
		{
			if (action_manager == null)		throw new ArgumentNullException();

			m_ActionManager		= action_manager;
			// A fresh collection is made on each call, so earlier items are discarded; it is left
			// empty if loading fails.
			m_ItemCollection	= new ItemCollection();
			if (items_filepath == null)		items_filepath = string.Empty;
			if (items_filename == null)		items_filename = this.XmlFilename;

			// With both path arguments null, the file read is the XmlFilename value in the
			// assembly's own folder.
			string ItemsFilePath = Path.Combine(Path.GetDirectoryName(ResourceLoader.DefaultResourceAssembly.Location), Path.Combine(items_filepath, items_filename));
			XmlDocument Doc = new XmlDocument();
			try
			{
				Doc.Load(ItemsFilePath);
			}
			catch (XmlException exception)
			{
				string Prefix = "Fichier XML '" + ItemsFilePath + "' : ";
				string Message = "Erreur à l'ouverture, " + exception.Message;
				Traceur.Error(Prefix +Message);
				// Only XML parse errors are caught here; they are logged with the full path and
				// replaced by an InvalidOperationException that carries no inner exception.
				throw new InvalidOperationException();
			}

			try
			{
				foreach (XmlNode list_node in Doc.ChildNodes)
				{
					if (list_node.Name == Item.Keyword_ItemList)
					{
						foreach (XmlNode item_node in list_node.ChildNodes)
						{
							Item NewItem = this.CreateItemTree(item_node);
							if (NewItem != null)
								m_ItemCollection.Add(NewItem);
						}
					}
				}

				// Failing items are gathered first and removed afterwards, so the collection is
				// not changed while it is being enumerated.
				ArrayList ToRemove = new ArrayList();
				foreach (Item item in m_ItemCollection)
				{
					if (!item.UpdateReferences(m_ItemCollection))
						ToRemove.Add(item);
				}
				foreach (Item item in ToRemove)
					m_ItemCollection.Remove(item);
			}
			catch (Exception exception)
			{
				m_ItemCollection.Clear();
				string Prefix = "Fichier XML '" + ItemsFilePath + "' : ";
				string Message = "Erreur fatale lors de la créationde la collection d'items, " + exception.Message;
				Traceur.Error(Prefix + Message);
				throw new InvalidOperationException();
			}
		}


		internal ItemCollection Items
		{
			get {	return m_ItemCollection;	}
		}


		protected ActionManager ActionManager
		{
			get {	return m_ActionManager;	}
		}


		private Item CreateItemTree(XmlNode node)
		{
			Item NewItem = null;
			if (node.Name == Item.Keyword_Item)
			{
				ValueNamePairCollection attrs = XmlParserHelper.GetAttributeList(node);
				string TmpId	= attrs.GetAndRemoveFromMap(attrs, Item.Keyword_id);
				string TmpUse	= attrs.GetAndRemoveFromMap(attrs, Item.Keyword_use);
				string TmpRef	= attrs.GetAndRemoveFromMap(attrs, Item.Keyword_ref);
				// An item element with none of id, use or ref is reported and skipped together
				// with all its children.
				if (TmpId != null || TmpUse != null || TmpRef != null)
				{
					// With ref, only the referenced id is held in a placeholder Item for
					// UpdateReferences to resolve, and any use value is ignored.
					if (TmpRef == null)
						NewItem = new Item(TmpId, TmpUse);
					else
						NewItem = new Item(TmpId, new Item(TmpRef));

					foreach (XmlNode child in node.ChildNodes)
					{
						Item NewChild = this.CreateItemTree(child);
						if (NewChild != null)
							NewItem.Children.Add(NewChild);
					}
				}
				else
					XmlParserHelper.TraceWarningInvalidNode(node);
			}
			else if (node.Name == ItemSeparator.Keyword_Separator)
			{
				NewItem = new ItemSeparator();
				// A separator with attributes or children is reported but still kept.
				if (node.Attributes.Count > 0)
					XmlParserHelper.TraceWarningUnexpectedAttribute(node, ItemSeparator.Keyword_Separator, string.Empty);
				if (node.HasChildNodes)
					XmlParserHelper.TraceWarningUnexpectedNode(node);
			}
			else
				XmlParserHelper.TraceWarningUnexpectedNode(node);
			return NewItem;
		}
	}
}
