using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Commun.XD2Components.Controls
{
	/// <summary>
	/// Manages items in a File.MRU list. In this case, a list of items that have been opened (for use with the File.Open menu item)
	/// The entries are shown inline, in the parent menu of the given MenuItem.
	/// </summary>
	public class MruMenuInline : MruMenu
	{
		/// <summary>
		/// Head of the list inside the parent menu: the placeholder item while the list is empty,
		/// otherwise the entry set by SetFirstFile. StartIndex and MenuItems both read it.
		/// </summary>
		protected MenuItem firstMenuItem;

		/// <summary>
		/// Create a new instance of the MruMenuInline helper class.
		/// </summary>
		/// <param name="_recentFileMenuItem">MenuItem of the menu to associate this MRU List with.</param>
		/// <param name="_clickedHandler">Called when a MenuItem is clicked</param>
		public MruMenuInline(MenuItem _recentFileMenuItem, MruMenu.ClickedHandler _clickedHandler)
		{
			// Both fields are assigned before Init, so MenuItems, StartIndex and EndIndex already
			// resolve if Init uses them.
			this.maxShortenPathLength = 128;
			this.firstMenuItem = _recentFileMenuItem;
			// Without a registry key nothing is loaded; the list holds at most 4 entries by
			// default.
			this.Init(_recentFileMenuItem, _clickedHandler, null, false, 4);
		}

		/// <summary>
		/// Create a new instance of the MruMenuInline helper class.
		/// </summary>
		/// <param name="_recentFileMenuItem">MenuItem of the menu to associate this MRU List with.</param>
		/// <param name="_clickedHandler">Called when a MenuItem is clicked</param>
		/// <param name="_maxEntries">The Maximum number of entries in the list.</param>
		public MruMenuInline(MenuItem _recentFileMenuItem, MruMenu.ClickedHandler _clickedHandler, int _maxEntries)
		{
			this.maxShortenPathLength = 128;
			this.firstMenuItem = _recentFileMenuItem;
			this.Init(_recentFileMenuItem, _clickedHandler, null, false, _maxEntries);
		}

		/// <summary>
		/// Create a new instance of the MruMenuInline helper class.
		/// </summary>
		/// <param name="_recentFileMenuItem">MenuItem of the menu to associate this MRU List with.</param>
		/// <param name="_clickedHandler">Called when a MenuItem is clicked</param>
		/// <param name="_registryKeyName">Specify a Key if you wish the MRU list to automatically be saved/restored from the registry.</param>
		public MruMenuInline(MenuItem _recentFileMenuItem, MruMenu.ClickedHandler _clickedHandler, string _registryKeyName)
		{
			this.maxShortenPathLength = 128;
			this.firstMenuItem = _recentFileMenuItem;
			// Passing a key turns registry loading on.
			this.Init(_recentFileMenuItem, _clickedHandler, _registryKeyName, true, 4);
		}

		/// <summary>
		/// Create a new instance of the MruMenuInline helper class.
		/// </summary>
		/// <param name="_recentFileMenuItem">MenuItem of the menu to associate this MRU List with.</param>
		/// <param name="_clickedHandler">Called when a MenuItem is clicked</param>
		/// <param name="_registryKeyName">Specify a Key if you wish the MRU list to automatically be saved/restored from the registry.</param>
		/// <param name="_maxEntries">The Maximum number of entries in the list.</param>
		public MruMenuInline(MenuItem _recentFileMenuItem, MruMenu.ClickedHandler _clickedHandler, string _registryKeyName, int _maxEntries)
		{
			this.maxShortenPathLength = 128;
			this.firstMenuItem = _recentFileMenuItem;
			this.Init(_recentFileMenuItem, _clickedHandler, _registryKeyName, true, _maxEntries);
		}

		/// <summary>
		/// Create a new instance of the MruMenuInline helper class
		/// Use this constructor only if you don't wish the list to load its last saved (if any) state from the registry.
		/// </summary>
		/// <param name="_recentFileMenuItem">MenuItem of the menu to associate this MRU List with.</param>
		/// <param name="_clickedHandler">Called when a MenuItem is clicked</param>
		/// <param name="_registryKeyName">Specify a Key if you wish the MRU list to automatically be saved/restored from the registry.</param>
		/// <param name="loadFromRegistry">If true the List state is loaded from the registry; if false, the list is left empty and must be populated manually</param>
		public MruMenuInline(MenuItem _recentFileMenuItem, MruMenu.ClickedHandler _clickedHandler, string _registryKeyName, bool loadFromRegistry)
		{
			this.maxShortenPathLength = 128;
			this.firstMenuItem = _recentFileMenuItem;
			this.Init(_recentFileMenuItem, _clickedHandler, _registryKeyName, loadFromRegistry, 4);
		}

		/// <summary>
		/// Create a new instance of the MruMenuInline helper class
		/// Use this constructor only if you don't wish the list to load its last saved (if any) state from the registry.
		/// </summary>
		/// <param name="_recentFileMenuItem">MenuItem of the menu to associate this MRU List with.</param>
		/// <param name="_clickedHandler">Called when a MenuItem is clicked</param>
		/// <param name="_registryKeyName">Specify a Key if you wish the MRU list to automatically be saved/restored from the registry.</param>
		/// <param name="loadFromRegistry">If true the List state is loaded from the registry; if false, the list is left empty and must be populated manually</param>
		/// <param name="_maxEntries">The Maximum number of entries in the list.</param>
		public MruMenuInline(MenuItem _recentFileMenuItem, MruMenu.ClickedHandler _clickedHandler, string _registryKeyName, bool loadFromRegistry, int _maxEntries)
		{
			this.maxShortenPathLength = 128;
			this.firstMenuItem = _recentFileMenuItem;
			this.Init(_recentFileMenuItem, _clickedHandler, _registryKeyName, loadFromRegistry, _maxEntries);
		}

		/// <summary>
		/// Returns the parent MenuItem's ChildMenuItems
		/// </summary>
		public override Menu.MenuItemCollection MenuItems
		{
			get
			{
				// Entries are siblings of the given item, not its children. The item must already
				// have a Parent menu, or this throws.
				return firstMenuItem.Parent.MenuItems;
			}
		}

		/// <summary>
		/// Returns the index of the first MenuItem of the list
		/// </summary>
		public override int StartIndex
		{
			get
			{
				return firstMenuItem.Index;
			}
		}

		/// <summary>
		/// Exclusive end. If the first entry is at index 2 with 3 entries, this gives 5, and the
		/// entries sit at 2, 3 and 4.
		/// </summary>
		public override int EndIndex
		{
			get
			{
				return StartIndex + numEntries;
			}
		}

		/// <summary>
		/// Remove the placeholder MenuItem
		/// </summary>
		protected override void Enable()
		{
			// Only detaches the placeholder. firstMenuItem is moved to the real first entry
			// through SetFirstFile.
			MenuItems.Remove(recentFileMenuItem);
		}
		protected override void SetFirstFile(MenuItem menuItem)
		{
			this.firstMenuItem = menuItem;
		}
		/// <summary>
		/// Put the placeholder MenuItem back in place of the first entry
		/// </summary>
		protected override void Disable()
		{
			// Order matters. The placeholder is inserted at the first entry's index while that
			// entry is still in the menu. Only then is the entry removed and firstMenuItem pointed
			// back at the placeholder. If firstMenuItem were reassigned first, the Remove would
			// take out the placeholder instead.
			MenuItems.Add(firstMenuItem.Index, recentFileMenuItem);
			MenuItems.Remove(firstMenuItem);
			this.firstMenuItem = recentFileMenuItem;
		}
	}
}
