using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Commun.XD2Components.Controls
{
	/// <summary>
	/// Manages a File.MRU list: the most recent file first, at most maxEntries entries. In this
	/// base class the entries are the children of the given MenuItem, which is enabled only while
	/// the list holds something. MruMenuInline shows them inline in the parent menu instead.
	/// With a registry key, the list is read from HKEY_CURRENT_USER\key as File1..FileN.
	/// </summary>
	public class MruMenu
	{
		/// <summary>
		/// Called when an entry is clicked, with its 0-based number and its file name.
		/// </summary>
		public delegate void ClickedHandler(int number, string filename);

		protected ClickedHandler clickedHandler;
		protected MenuItem recentFileMenuItem;
		protected string registryKeyName;
		protected int numEntries = 0;
		protected int maxEntries = 4;
		/// <summary>
		/// File names longer than this are shown shortened in the menu.
		/// </summary>
		protected int maxShortenPathLength = 96;

		protected MruMenu()
		{
		}

		public MruMenu(MenuItem _recentFileMenuItem, ClickedHandler _clickedHandler, string _registryKeyName, bool loadFromRegistry, int _maxEntries)
		{
			Init(_recentFileMenuItem, _clickedHandler, _registryKeyName, loadFromRegistry, _maxEntries);
		}

		protected void Init(MenuItem _recentFileMenuItem, ClickedHandler _clickedHandler, string _registryKeyName, bool loadFromRegistry, int _maxEntries)
		{
			recentFileMenuItem = _recentFileMenuItem;
			clickedHandler = _clickedHandler;
			registryKeyName = _registryKeyName;
			maxEntries = Math.Max(1, _maxEntries);
			numEntries = 0;
			recentFileMenuItem.Checked = false;
			recentFileMenuItem.Enabled = false;
			if (loadFromRegistry && !String.IsNullOrEmpty(registryKeyName))
				LoadFromRegistry();
		}

		#region Where the entries live

		public virtual Menu.MenuItemCollection MenuItems
		{
			get { return recentFileMenuItem.MenuItems; }
		}

		public virtual int StartIndex
		{
			get { return 0; }
		}

		public virtual int EndIndex
		{
			get { return numEntries; }
		}

		/// <summary>
		/// Called before the first entry is added.
		/// </summary>
		protected virtual void Enable()
		{
			recentFileMenuItem.Enabled = true;
		}

		/// <summary>
		/// Called when the last entry goes; it removes that entry.
		/// </summary>
		protected virtual void Disable()
		{
			recentFileMenuItem.Enabled = false;
			MenuItems.RemoveAt(StartIndex);
		}

		/// <summary>
		/// Called with each entry added at the head of the list.
		/// </summary>
		protected virtual void SetFirstFile(MenuItem menuItem)
		{
		}

		#endregion

		/// <summary>
		/// Puts the file at the head of the list, moving it there if it is already listed. The
		/// oldest entry goes when the list is full.
		/// </summary>
		public void AddFile(string filename)
		{
			int iIndex = FindFile(filename);
			if (iIndex == 0)
				return;
			if (iIndex > 0)
				RemoveFile(iIndex);
			else if (numEntries == maxEntries)
				RemoveFile(numEntries - 1);

			// Read before Enable, which may take the placeholder that locates the list away.
			Menu.MenuItemCollection menuItems = MenuItems;
			int iStart = StartIndex;
			if (numEntries == 0)
				Enable();
			MenuItem menuItem = new MenuItem(ShortenPath(filename), new EventHandler(OnClick));
			menuItem.Tag = filename;
			menuItems.Add(iStart, menuItem);
			SetFirstFile(menuItem);
			numEntries++;
			RenumberEntries();
		}

		/// <summary>
		/// Removes the entry of the given 0-based number.
		/// </summary>
		public void RemoveFile(int number)
		{
			if (number < 0 || number >= numEntries)
				return;
			Menu.MenuItemCollection menuItems = MenuItems;
			int iStart = StartIndex;
			if (numEntries == 1)
				Disable();
			else
			{
				menuItems.RemoveAt(iStart + number);
				if (number == 0)
					SetFirstFile(menuItems[iStart]);
			}
			numEntries--;
			RenumberEntries();
		}

		/// <summary>
		/// 0-based number of the file in the list, -1 if it is not listed.
		/// </summary>
		public int FindFile(string filename)
		{
			for (int i = 0; i < numEntries; i++)
			{
				if (String.Compare((string)MenuItems[StartIndex + i].Tag, filename, true) == 0)
					return i;
			}
			return -1;
		}

		public string GetFileAt(int number)
		{
			return (string)MenuItems[StartIndex + number].Tag;
		}

		public void SaveToRegistry()
		{
			if (String.IsNullOrEmpty(registryKeyName))
				return;
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(registryKeyName))
			{
				for (int i = 0; i < maxEntries; i++)
				{
					if (i < numEntries)
						key.SetValue("File" + (i + 1), GetFileAt(i));
					else
						key.DeleteValue("File" + (i + 1), false);
				}
			}
		}

		private void LoadFromRegistry()
		{
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey(registryKeyName))
			{
				if (key == null)
					return;
				// Read from the oldest to the most recent, each one going to the head.
				for (int i = maxEntries; i >= 1; i--)
				{
					string filename = key.GetValue("File" + i) as string;
					if (!String.IsNullOrEmpty(filename))
						AddFile(filename);
				}
			}
		}

		private void RenumberEntries()
		{
			for (int i = 0; i < numEntries; i++)
			{
				MenuItem menuItem = MenuItems[StartIndex + i];
				menuItem.Text = String.Format("&{0} {1}", i + 1, ShortenPath((string)menuItem.Tag));
			}
		}

		/// <summary>
		/// Keeps the start and the end of a long path: "C:\Projets\...\Maison.rel".
		/// </summary>
		protected string ShortenPath(string filename)
		{
			if (filename.Length <= maxShortenPathLength)
				return filename;
			int iRoot = filename.IndexOf('\\', 3);
			string strDebut = iRoot > 0 && iRoot < maxShortenPathLength / 2 ? filename.Substring(0, iRoot + 1) : "";
			int iReste = Math.Max(1, maxShortenPathLength - strDebut.Length - 3);
			return strDebut + "..." + filename.Substring(filename.Length - iReste);
		}

		private void OnClick(object sender, EventArgs e)
		{
			MenuItem menuItem = (MenuItem)sender;
			if (clickedHandler != null)
				clickedHandler(menuItem.Index - StartIndex, (string)menuItem.Tag);
		}
	}
}
