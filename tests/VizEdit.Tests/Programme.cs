using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using VizEdit.Forms;
using Xunit;

namespace VizEdit.Tests
{
	[CollectionDefinition("VizEdit")]
	public class CollectionVizEdit : ICollectionFixture<Programme>
	{
	}

	/// <summary>
	/// Runs VizEdit.exe's Main once in the test domain, which makes VizEdit its entry assembly (the
	/// embedded bitmaps, cursors and strings are read from it), with the shipped configuration in
	/// the shared folder, as TalteNex's start leaves it. The configuration and settings found there
	/// before are put back at the end.
	/// </summary>
	public sealed class Programme : IDisposable
	{
		/// <summary>Where Mono puts the folder TalteNex and VizEdit share: common data, company, "Viz'All_fr".</summary>
		public static readonly string Dossier = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "All Systems", "Viz'All_fr");
		public static string Config => Path.Combine(Dossier, "Config");
		/// <summary>What VizEdit reads and writes there, besides Config: saved before the tests, put back after.</summary>
		private static readonly string[] Fichiers = { "Dock.xml", "TalteNex_Param.ini" };
		private readonly string m_strSauvegarde = Path.Combine(Path.GetTempPath(), "VizEdit.Tests." + Guid.NewGuid().ToString("N"));

		public Programme()
		{
			// Mono's file dialogs reopen the folder they showed last (~/.mono/mwf_config) and hang
			// when another test run has deleted it since.
			File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".mono", "mwf_config"));
			if (Directory.Exists(Dossier))
				Copier(Dossier, m_strSauvegarde, false);
			Directory.CreateDirectory(Dossier);
			foreach (string strFichier in Fichiers)
				File.Delete(Path.Combine(Dossier, strFichier));
			InstallerConfig();
			Application.Idle += FermerAuDemarrage;
			AppDomain.CurrentDomain.ExecuteAssembly(typeof(VizEditForm).Assembly.Location);
			// Mono keeps the ended loop's context, whose main form (disposed) every menu later opened on
			// this thread is given as owner: the thread is given back its state before Run.
			Type mwf = typeof(Application).GetNestedType("MWFThread", BindingFlags.NonPublic);
			mwf.GetProperty("Context").SetValue(mwf.GetProperty("Current").GetValue(null), null);
		}

		private static void FermerAuDemarrage(object sender, EventArgs e)
		{
			if (VizEditForm.This != null && VizEditForm.This.Visible)
			{
				Application.Idle -= FermerAuDemarrage;
				VizEditForm.This.Close();
			}
		}

		/// <summary>The shipped configuration (out/fr/LesConfig/Defaut) copied to the Config folder, as TalteNex's InitConfig does.</summary>
		public static void InstallerConfig()
		{
			if (Directory.Exists(Config))
				Directory.Delete(Config, true);
			Copier(Path.Combine(Path.GetDirectoryName(typeof(VizEditForm).Assembly.Location), "fr", "LesConfig", "Defaut"), Config);
		}

		/// <summary>Copies a folder; with bTout false, only Config and the files VizEdit writes.</summary>
		private static void Copier(string strSource, string strDestination, bool bTout = true)
		{
			Directory.CreateDirectory(strDestination);
			foreach (string f in Directory.GetFiles(strSource))
				if (bTout || Fichiers.Contains(Path.GetFileName(f)))
					File.Copy(f, Path.Combine(strDestination, Path.GetFileName(f)), true);
			foreach (string d in Directory.GetDirectories(strSource))
				if (bTout || Path.GetFileName(d) == "Config")
					Copier(d, Path.Combine(strDestination, Path.GetFileName(d)));
		}

		public void Dispose()
		{
			if (Directory.Exists(Config))
				Directory.Delete(Config, true);
			foreach (string strFichier in Fichiers)
				File.Delete(Path.Combine(Dossier, strFichier));
			if (Directory.Exists(m_strSauvegarde))
			{
				Copier(m_strSauvegarde, Dossier);
				Directory.Delete(m_strSauvegarde, true);
			}
		}
	}

	/// <summary>What a user does on the window: handlers called as the controls call them, modal windows answered.</summary>
	public static class Pilote
	{
		private const BindingFlags Tous = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

		/// <summary>The main window, shown (its Load ran).</summary>
		public static VizEditForm Ouvrir()
		{
			VizEditForm form = new VizEditForm();
			form.Show();
			Application.DoEvents();
			return form;
		}

		/// <summary>Closes the window (its Closing ran) and clears VizEditForm.This, as Main does once Run returns.</summary>
		public static void Fermer(VizEditForm form)
		{
			Repondre(DialogResult.No, () => form.Close());
			form.Dispose();
			VizEditForm.This = null;
		}

		public static T Champ<T>(object objet, string strNom)
		{
			Type type = objet.GetType();
			while (type.GetField(strNom, Tous) == null)
				type = type.BaseType;
			return (T)type.GetField(strNom, Tous).GetValue(objet);
		}

		/// <summary>Calls the handler named as a control calls it: no sender, default arguments.</summary>
		public static void Clic(object objet, string strHandler)
		{
			MethodInfo m = objet.GetType().GetMethod(strHandler, Tous);
			object[] args = m.GetParameters().Select(p => p.ParameterType == typeof(object) ? null : (p.ParameterType == typeof(EventArgs) ? EventArgs.Empty : Activator.CreateInstance(p.ParameterType))).ToArray();
			try
			{
				m.Invoke(objet, args);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>Calls a handler with the arguments a control gives it.</summary>
		public static void Appeler(object objet, string strHandler, params object[] args)
		{
			try
			{
				objet.GetType().GetMethod(strHandler, Tous).Invoke(objet, args);
			}
			catch (TargetInvocationException e)
			{
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}

		/// <summary>
		/// Runs the action and answers every modal window it opens: a file dialog gets strFichier typed
		/// and its button pressed; any other window, after reglage filled it, closes with eReponse.
		/// Returns the texts of the windows answered.
		/// </summary>
		public static string Repondre(DialogResult eReponse, Action action, Action<Form> reglage = null, string strFichier = null)
		{
			string strVus = "";
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				Form dialogue = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && f.DialogResult == DialogResult.None);
				if (dialogue == null)
					return;
				if (dialogue.GetType().Name == "DialogForm")
				{
					FileDialog dlg = Champ<FileDialog>(dialogue, "owner");
					Champ<Control>(dlg, "fileNameComboBox").Text = strFichier;
					Champ<Button>(dlg, "openSaveButton").PerformClick();
					return;
				}
				strVus += dialogue.Text + ":" + (dialogue.GetType().Name == "MessageBoxForm" ? Champ<string>(dialogue, "msgbox_text") : string.Join(" ", dialogue.Controls.Cast<Control>().Select(c => c.Text))) + "\n";
				reglage?.Invoke(dialogue);
				dialogue.DialogResult = eReponse;
			};
			timer.Start();
			try
			{
				action();
			}
			finally
			{
				timer.Stop();
				timer.Dispose();
			}
			return strVus;
		}

		public static RadTreeView Arbre(VizEditForm form)
		{
			return Champ<RadTreeView>(form.TreeViewForm, "radTreeView");
		}

		/// <summary>The node at a path of texts from the roots, selected as a click selects it.</summary>
		public static RadTreeNode Selectionner(VizEditForm form, params string[] chemin)
		{
			RadTreeNode node = null;
			RadTreeNodeCollection noeuds = Arbre(form).Nodes;
			foreach (string s in chemin)
			{
				node = noeuds.FirstOrDefault(n => n.Text == s);
				Assert.True(node != null, "no node " + s);
				noeuds = node.Nodes;
			}
			Arbre(form).SelectedNode = node;
			return node;
		}

		public static string[] Textes(RadTreeNode node)
		{
			return node.Nodes.Select(n => n.Text).ToArray();
		}

		/// <summary>The user types strTexte in the in-place editor the handler opened, then Enter.</summary>
		public static void Renommer(VizEditForm form, string strTexte)
		{
			TextBox editeur = Arbre(form).Controls.OfType<TextBox>().Single();
			editeur.Text = strTexte;
			Appeler(editeur, "OnKeyDown", new KeyEventArgs(Keys.Enter));
		}
	}
}
