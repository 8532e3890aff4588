/*
 * Builds Windows Forms toolbars from the item tree read from tools.xml. A toolbar item may name an
 * action that configures the ToolStrip itself. Each of its direct children becomes a button or
 * separator, configured from its own action by the ActionManager. FindCommand looks up a button by
 * the text of an action's Title, and Load must run before the other calls.
 */
using System;
using System.Windows.Forms;

using Commun.BrareDor.Properties;
using Commun.Various;


namespace Commun.BrareDor.XmlControls
{
	public class MagicToolBarManager : ItemManager
	{
		private const string xmlFilename = "tools.xml";


		public MagicToolBarManager() : base()
		{
		}


		public void Load(string tool_filepath, string tool_filename, ActionManager action_manager)
		{
			base.Load(tool_filepath, tool_filename, action_manager);
		}


		public override string XmlFilename
		{
			get {	return xmlFilename;	}
		}
		
		
		public ToolStrip CreateToolControl(string tool_bar_id, object callee)
		{
			object[] callees = null;
			if (callee != null)		callees = new object[1]{ callee };
			return this.CreateToolControl(tool_bar_id, callees);
		}


		public ToolStrip CreateToolControl(string tool_bar_id, object[] callees)
		{
			ToolStrip ToolBarControl = null;
			Item MagicToolBar = new Item(tool_bar_id);
			MagicToolBar = Item.FindItem(MagicToolBar, this.Items);
			if (MagicToolBar != null)
			{
				ToolBarControl = new ToolStrip();
				// A bar without an action id is built directly. If its action is missing or cannot
				// be applied, only a warning is logged and the bar is kept, but a disabled action
				// gives null.
				if (MagicToolBar.ActionId != null)
				{
					Action action = this.ActionManager.FindAction(MagicToolBar.ActionId);
					if (action != null)
					{
						if (!action.Enabled)
							ToolBarControl = null;
						else
						{
							if (!this.ActionManager.ApplyActionToObject(action, ToolBarControl, ActionTargetType.ToolBar, callees, null))
								this.TraceurWarning("Problème en créant la barre d'outils d'action_id = '" + MagicToolBar.ActionId + "'.");
						}
					}
					else
						Commun.Various.Traceur.Warning("Impossible de trouver l'action d'id = '" + MagicToolBar.ActionId + "'.");
				}

				// Création de chaque item.
				if (ToolBarControl != null)
				{
					// Only direct children become entries; nested children and references are not
					// followed here.
					foreach (Item item in MagicToolBar.Children)
					{
						ToolStripItem NewButton = this.CreateButtonCommand(item, callees, ToolBarControl);
						if (NewButton != null)
							ToolBarControl.Items.Add(NewButton);
					}
	
					// A bar with no entries left is discarded with a warning.
					if (ToolBarControl.Items.Count == 0)
					{
						ToolBarControl = null;
						this.TraceurWarning("La barre d'outils d'id = '" + tool_bar_id + "' est vide.");
					}
				}
			}
			else
				this.TraceurWarning("Impossible de créer la barre d'outils d'id = '" + tool_bar_id + "'.");
			return ToolBarControl;
		}
		
		
		public ToolStripButton FindCommand(ToolStripItemCollection commands, string action_id)
		{
			if (commands == null)	throw new ArgumentNullException();

			ToolStripButton ToolBarCommand = null;
			if (commands != null)
			{
				// The action's Title is compared with the button text; an unknown action returns
				// null.
				Action action = this.ActionManager.FindAction(action_id);
				if (action != null)
					ToolBarCommand = this.FindButtonCommand(commands, action.Title);
			}
			return ToolBarCommand;
		}


		private ToolStripItem CreateButtonCommand(Item item, object[] callees, object parent)
		{
			ToolStripItem NewToolStripItem = null;
			if (item is ItemSeparator)
				NewToolStripItem = new ToolStripSeparator();
			else
			{
				Action ItemAction = this.ActionManager.FindAction(item.ActionId);
				if (ItemAction != null)
				{
					// Here LongTitle "-" marks a separator; a disabled action gives null with no
					// warning.
					if (ItemAction.LongTitle == "-")
						NewToolStripItem = new ToolStripSeparator();
					else if (ItemAction.Enabled)
					{
						NewToolStripItem = new ToolStripButton();
						if (!this.ActionManager.ApplyActionToObject(ItemAction, NewToolStripItem, ActionTargetType.ToolBar, callees, parent))
						{
							// When the action cannot be applied, the button is dropped and a
							// warning is logged.
							NewToolStripItem = null;
							this.TraceurWarning("Impossible de créer le bouton d'action_id = '" + item.ActionId + "'.");
						}
					}
				}
				else
					Traceur.Warning("Impossible de trouver l'action d'id = '" + item.ActionId + "'.");
			}
			return NewToolStripItem;
		}
		

		private ToolStripButton FindButtonCommand(ToolStripItemCollection commands, string text)
		{
			if (commands == null)	throw new ArgumentNullException();

			ToolStripButton ToolBarCommand = null;
			// Only top-level ToolStripButton items are checked, and the first whose text matches
			// is returned.
			foreach (ToolStripItem item in commands)
			{
				ToolStripButton button = item as ToolStripButton;
				if (button != null && button.Text == text)
				{
					ToolBarCommand = button;
					break;
				}
			}
			return ToolBarCommand;
		}


		private void TraceurWarning(string message)
		{
			Traceur.Warning("MagicToolBarManager : " + message);
		}
	}
}
