/*
 * Builds Windows Forms menu bars, context menus and menu items from the item tree read from
 * menus.xml. Each item names an action; the ActionManager looks it up and configures the
 * ToolStripMenuItem. Items whose action is missing, disabled or cannot be applied are left out.
 * The single-callee overloads wrap the callee in a one-element array, or pass null when it is
 * null. Load must run before any Create or Find call.
 */
using System;
using System.Windows.Forms;

using Commun.Various;


namespace Commun.BrareDor.XmlControls
{
	public sealed class MagicMenuManager : ItemManager
	{
		private const string xmlFilename = "menus.xml";


		public MagicMenuManager()
		{
		}


		public void Load(string menu_filepath, string menu_filename, ActionManager action_manager)
		{
			base.Load(menu_filepath, menu_filename, action_manager);
		}


		public override string XmlFilename
		{
			get {	return xmlFilename;	}
		}
		
		
		public ToolStripItem CreateMenuCommand(string item_id, object callee, object parent)
		{
			object[] callees	= null;
			if (callee != null)		callees = new object[1]{ callee };
			return this.CreateMenuCommand(item_id, callees, parent);
		}


		public ToolStripItem CreateMenuCommand(string item_id, object[] callees, object parent)
		{
			ToolStripItem NewItem = null;
			// A probe Item carrying only the id is used to look up the real item in the loaded
			// collection; null is returned when it is absent.
			Item SrcItem = new Item(item_id);
			SrcItem = Item.FindItem(SrcItem, this.Items);
			if (SrcItem != null)
				NewItem = this.CreateMenuCommand(SrcItem, callees, parent);
			return NewItem;
		}


		public MenuStrip CreateMenuControl(string[] item_ids, object callee)
		{
			object[] callees	= null;
			if (callee != null)		callees = new object[1]{ callee };
			return this.CreateMenuControl(item_ids, callees);
		}


		public MenuStrip CreateMenuControl(string[] item_ids, object[] callees)
		{
			MenuStrip MenuControl = new MenuStrip();
			// Each id becomes one top-level entry, and ids that are unknown or yield nothing are
			// skipped. A bar left empty is returned as null, with a warning listing the ids joined
			// as 'File, Edit'.
			foreach (string Id in item_ids)
			{
				ToolStripItem NewMenuItem = this.CreateMenuCommand(Id, callees, MenuControl);
				if (NewMenuItem != null)
					MenuControl.Items.Add(NewMenuItem);
			}
			
			if (MenuControl.Items.Count == 0)
			{
				MenuControl = null;
				this.TraceurWarning("La barre de menus '" + string.Join(", ", item_ids) + "' est vide.");
			}
			return MenuControl;
		}


		public ContextMenuStrip CreatePopupMenu(string item_id, object callee)
		{
			object[] callees = null;
			if (callee != null)		callees = new object[1]{ callee };
			return this.CreatePopupMenu(item_id, callees);
		}


		public ContextMenuStrip CreatePopupMenu(string item_id, object[] callees)
		{
			ContextMenuStrip PopupControl = null;
			Item SrcItem = new Item(item_id);
			SrcItem = Item.FindItem(SrcItem, this.Items);
			if (SrcItem != null)
			{
				PopupControl = new ContextMenuStrip();
				// The found item itself is not shown; its children become the menu entries.
				foreach (Item item in SrcItem.Children)
				{
					ToolStripItem NewPopupItem = this.CreateMenuCommand(item, callees, PopupControl);
					if (NewPopupItem != null)
					{
						ToolStripMenuItem NewPopupMenuItem = NewPopupItem as ToolStripMenuItem;
						if (NewPopupMenuItem != null)
						{
							// Shortcut keys are cleared only on the direct entries, not on their
							// sub-menus; an empty popup gives null without a warning.
							NewPopupMenuItem.ShortcutKeys = Keys.None;
						}
						PopupControl.Items.Add(NewPopupItem);
					}
				}
				
				if (PopupControl.Items.Count == 0)
				{
					PopupControl = null;
				}
			}
			return PopupControl;
		}
		
		
		public ToolStripItem FindCommand(ToolStripItemCollection ts_item_collection, string action_id)
		{
			if (ts_item_collection == null)	throw new ArgumentNullException();

			ToolStripItem Command = null;
			// The action's LongTitle is compared with each item's Text; an unknown action id
			// returns null.
			Action action = this.ActionManager.FindAction(action_id);
			if (action != null)
				Command = this.FindMenuCommand(ts_item_collection, action.LongTitle);
			return Command;
		}
		

		private ToolStripItem CreateMenuCommand(Item item, object[] callees, object parent)
		{
			ToolStripItem NewToolStripItem = null;
			if (item is ItemSeparator)
				NewToolStripItem = new ToolStripSeparator();
			else
			{
				// A referencing item is replaced by its target, so the target's action and
				// children are used and the referencing item's own children are ignored.
				Item ReferencedItem = item.Referenced;
				if (ReferencedItem != null)
					item = ReferencedItem;

				Action ItemAction = this.ActionManager.FindAction(item.ActionId);
				if (ItemAction != null)
				{
					// An action titled "-" stands for a separator; a disabled action gives null
					// with no warning.
					if (ItemAction.Title == "-")
						NewToolStripItem = new ToolStripSeparator();
					else if (ItemAction.Enabled)
					{
						ToolStripMenuItem NewMenuItem = new ToolStripMenuItem();
						if (this.ActionManager.ApplyActionToObject(ItemAction, NewMenuItem, ActionTargetType.Menu, callees, parent))
						{
							foreach (Item child in item.Children)
							{
								// Children receive the same parent as this item, not the new menu
								// item.
								ToolStripItem ChildItem = this.CreateMenuCommand(child, callees, parent);
								if (ChildItem != null)
									NewMenuItem.DropDownItems.Add(ChildItem);
							}
							NewToolStripItem = NewMenuItem;
						}
						else
						{
							// The unused menu item is disposed when the action cannot be applied
							// to it.
							NewMenuItem.Dispose();
							NewMenuItem = null;
							this.TraceurWarning("Impossible de créer l'item d'action_id = '" + item.ActionId + "'.");
						}
					}
				}
				else
					Traceur.Warning("Impossible de trouver l'action d'id = '" + item.ActionId + "'.");
			}
			return NewToolStripItem;
		}


		private ToolStripItem FindMenuCommand(ToolStripItemCollection item_collection, string text)
		{
			if (item_collection == null)	throw new ArgumentNullException();
			
			ToolStripItem Command = null;
			// Every item at this level is compared before any sub-menu is searched, so a match
			// higher up wins; then each drop-down is searched depth-first, in order.
			foreach (ToolStripItem item in item_collection)
			{
				if (item.Text == text)
				{
					Command = item;
					break;
				}
			}
			
			if (Command == null)
			{
				foreach (ToolStripItem item in item_collection)
				{
					ToolStripMenuItem MenuBarItem = item as ToolStripMenuItem;
					if (MenuBarItem != null && MenuBarItem.DropDownItems != null)
					{
						Command = this.FindMenuCommand(MenuBarItem.DropDownItems, text);
						if (Command != null)
							break;
					}
				}
			}
			return Command;
		}


		private void TraceurWarning(string message)
		{
			Traceur.Warning("MagicMenuManager : " + message);
		}
	}
}
