using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Docking;
using TalteNex;
using VizaLien;
using Xunit;

namespace TalteNex.Tests
{
	[CollectionDefinition("TalteNex")]
	public class CollectionTalteNex : ICollectionFixture<Programme>
	{
	}

	/// <summary>
	/// Runs TalteNex.exe's Main once in the test domain (TalteNex becomes the entry assembly, whose
	/// company and product name the shared folder), on a fresh shared folder holding the shipped
	/// configuration and settings that already name a projects folder, so Load asks for none. The
	/// folder found there before is put back at the end.
	/// </summary>
	public sealed class Programme : IDisposable
	{
		/// <summary>Where Mono puts the folder TalteNex, VizEdit and Convertisseur share.</summary>
		public static readonly string Dossier = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "All Systems", "Viz'All_fr");
		public static readonly string Projets = Path.Combine(Path.GetTempPath(), "TalteNex.Tests." + Guid.NewGuid().ToString("N"));
		private readonly string m_strSauvegarde = Path.Combine(Path.GetTempPath(), "TalteNex.Tests.Sauvegarde." + Guid.NewGuid().ToString("N"));

		public Programme()
		{
			// Mono's file dialogs reopen the folder they showed last (~/.mono/mwf_config) and hang
			// when another test run has deleted it since.
			File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".mono", "mwf_config"));
			if (Directory.Exists(Dossier))
			{
				Copier(Dossier, m_strSauvegarde);
				Directory.Delete(Dossier, true);
			}
			Directory.CreateDirectory(Dossier);
			Directory.CreateDirectory(Projets);
			File.WriteAllText(Path.Combine(Dossier, "TalteNex_Param.ini"), "[Repertoire]\nDestination REL=" + Projets + "\n");
			// The shipped configuration, as InitConfig copies it from the program folder (the test host's folder is another).
			Copier(Path.Combine(Path.GetDirectoryName(typeof(FormPrincipale).Assembly.Location), "fr", "LesConfig", "Defaut"), Path.Combine(Dossier, "Config"));
			File.WriteAllText(Path.Combine(Dossier, "Config", "7_1.txt"), "");
			Application.Idle += FermerAuDemarrage;
			AppDomain.CurrentDomain.ExecuteAssembly(typeof(FormPrincipale).Assembly.Location);
		}

		private static void FermerAuDemarrage(object sender, EventArgs e)
		{
			if (FormPrincipale.THIS != null && FormPrincipale.THIS.Visible)
			{
				Application.Idle -= FermerAuDemarrage;
				FormPrincipale.THIS.Close();
			}
		}

		private static void Copier(string strSource, string strDestination)
		{
			Directory.CreateDirectory(strDestination);
			foreach (string f in Directory.GetFiles(strSource))
				File.Copy(f, Path.Combine(strDestination, Path.GetFileName(f)), true);
			foreach (string d in Directory.GetDirectories(strSource))
				Copier(d, Path.Combine(strDestination, Path.GetFileName(d)));
		}

		public void Dispose()
		{
			if (Directory.Exists(Dossier))
				Directory.Delete(Dossier, true);
			if (Directory.Exists(m_strSauvegarde))
			{
				Copier(m_strSauvegarde, Dossier);
				Directory.Delete(m_strSauvegarde, true);
			}
			if (Directory.Exists(Projets))
				Directory.Delete(Projets, true);
		}
	}

	public static class Pilote
	{
		private const BindingFlags Tous = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

		/// <summary>The main window, shown (its Load ran).</summary>
		public static FormPrincipale Ouvrir()
		{
			FormPrincipale form = new FormPrincipale(null);
			form.Show();
			Application.DoEvents();
			return form;
		}

		/// <summary>Closes the window (its Closing ran) and clears THIS, as Main does once Run returns.</summary>
		public static void Fermer(FormPrincipale form)
		{
			FormPrincipale.PontTalteNex.ProjetModifie(false);
			form.Close();
			form.Dispose();
			FormPrincipale.THIS = null;
		}

		/// <summary>A project made by the engine (one level "RDC" holding the room "Cuisine"), opened as the Open command opens it.</summary>
		public static void OuvrirProjet(FormPrincipale form)
		{
			string strFichier = Path.Combine(Programme.Projets, "Maison.rel");
			VizaPont pont = FormPrincipale.PontTalteNex;
			pont.NouveauProjet(strFichier, "Relevé", "RDC", "Bâtiment A", "Site");
			pont.AjouterElement(Niveau(), "Cuisine", VizaPont.enumPiecePredefinie.RECTANGLE, 1.0, 0.0);
			pont.EnregistrerProjet(null);
			pont.FermerProjet(true);
			Appeler(form, "OuvrirFichier", strFichier);
			Application.DoEvents();
		}

		public static IntPtr Niveau() => FormPrincipale.PontTalteNex.GetListeItems(VizaPont.enumTypeObjet.NIVEAU, IntPtr.Zero)[0];
		public static IntPtr Piece() => FormPrincipale.PontTalteNex.GetListeItems(VizaPont.enumTypeObjet.PIECE, IntPtr.Zero)[0];

		/// <summary>A point measured in the command's view, as the 3D device hands it to the engine.</summary>
		public static void Pointer(double x, double y, double z = 0)
		{
			FormPrincipale.PontTalteNex.SetDoubleCommande(10, x);
			FormPrincipale.PontTalteNex.SetDoubleCommande(11, y);
			FormPrincipale.PontTalteNex.SetDoubleCommande(12, z);
			FormPrincipale.PontTalteNex.SetActionCommande(VizaPont.enumAction.VALEUR_3D);
			Application.DoEvents();
		}

		/// <summary>The room's four walls, drawn with the walls command in its active view from points as the 3D device gives them.</summary>
		public static IntPtr[] DessinerLesMurs(FormPrincipale form)
		{
			Clic(form, "menuDessinMurs_Click");
			foreach (var p in new[] { (0.0, 0.0), (4.0, 0.0), (4.0, 3.0), (0.0, 3.0), (0.0, 0.0) })
				Pointer(p.Item1, p.Item2);
			Clic(Volet(form, "m_contentCommande"), "btnValider_Click");
			form.FinCommande(false);
			return FormPrincipale.PontTalteNex.GetListeItems(VizaPont.enumTypeObjet.SEGMENT, Piece()).Concat(FormPrincipale.PontTalteNex.GetListeItems(VizaPont.enumTypeObjet.MUR, Piece())).ToArray();
		}

		/// <summary>A click of the button at p in the active view, through the view's mouse handlers (pressed, then released).</summary>
		public static void Cliquer(FormPrincipale form, System.Drawing.Point p, MouseButtons eBouton = MouseButtons.Left)
		{
			PanelView vue = form.clientView.GetPanelActive();
			Appeler(vue, "PanelView2D_MouseDown", vue, new MouseEventArgs(eBouton, 1, p.X, p.Y, 0));
			Appeler(vue, "PanelView2D_MouseUp", vue, new MouseEventArgs(eBouton, 1, p.X, p.Y, 0));
			Application.DoEvents();
		}

		/// <summary>Where the room lies in the active view: the box of the points of a 4-pixel grid where the engine tells the view the room is under the cursor.</summary>
		public static System.Drawing.Rectangle Emplacement(FormPrincipale form, IntPtr piece)
		{
			PanelView vue = form.clientView.GetPanelActive();
			System.Drawing.Point[] points = (from y in Enumerable.Range(0, vue.Height / 4) from x in Enumerable.Range(0, vue.Width / 4) select new System.Drawing.Point(4 * x, 4 * y))
				.Where(p => FormPrincipale.PontTalteNex.GetDataPieceSousPosition(vue.RefVue, p.X, p.Y) == piece).ToArray();
			return System.Drawing.Rectangle.FromLTRB(points.Min(p => p.X), points.Min(p => p.Y), points.Max(p => p.X), points.Max(p => p.Y));
		}

		public static System.Drawing.Point Milieu(System.Drawing.Rectangle r) => new System.Drawing.Point(r.X + r.Width / 2, r.Y + r.Height / 2);

		/// <summary>The context menu shown last (Mono keeps the tool strips it makes in ToolStripManager.toolstrips).</summary>
		public static ContextMenuStrip MenuOuvert()
		{
			var menus = (System.Collections.Generic.List<WeakReference>)typeof(ToolStripManager).GetField("toolstrips", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
			return menus.Select(w => w.Target).OfType<ContextMenuStrip>().Last(m => m.Visible);
		}

		/// <summary>Clicks the item of that text (from the resources) in the context menu shown, which then closes.</summary>
		public static void ChoisirDansLeMenu(string strIds)
		{
			ContextMenuStrip menu = MenuOuvert();
			ToolStripItem choix = menu.Items.Cast<ToolStripItem>().First(i => i.Text == Commun.ResourceLoader.LoadString(strIds));
			menu.Close();
			choix.PerformClick();
			Application.DoEvents();
		}

		/// <summary>The form shown in one of the docked panes.</summary>
		public static Control Volet(FormPrincipale form, string strContent) => Champ<Content>(form, strContent).Control;

		public static T Champ<T>(object objet, string strNom)
		{
			Type type = objet.GetType();
			while (type.GetField(strNom, Tous) == null)
				type = type.BaseType;
			return (T)type.GetField(strNom, Tous).GetValue(objet);
		}

		/// <summary>Calls a method or handler with the arguments given.</summary>
		public static object Appeler(object objet, string strNom, params object[] args)
		{
			try
			{
				return objet.GetType().GetMethod(strNom, Tous).Invoke(objet, args);
			}
			catch (TargetInvocationException e)
			{
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				return null;
			}
		}

		/// <summary>Calls the handler named as a control calls it: no sender, default arguments.</summary>
		public static void Clic(object objet, string strHandler)
		{
			MethodInfo m = objet.GetType().GetMethod(strHandler, Tous);
			Appeler(objet, strHandler, m.GetParameters().Select(p => p.ParameterType == typeof(object) ? null : (p.ParameterType == typeof(EventArgs) ? EventArgs.Empty : Activator.CreateInstance(p.ParameterType))).ToArray());
		}

		/// <summary>
		/// Runs the action and answers every modal window it opens: a file dialog gets strFichier typed
		/// and its button pressed; any other window, after reglage filled it, closes with eReponse
		/// (None: reglage closes it). Windows already open are left alone, so a reglage can answer
		/// what its own window opens. Returns the texts of the windows answered.
		/// </summary>
		public static string Repondre(DialogResult eReponse, Action action, Action<Form> reglage = null, string strFichier = null)
		{
			string strVus = "";
			Form[] deja = Application.OpenForms.Cast<Form>().ToArray();
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				Form dialogue = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !deja.Contains(f) && f.Modal && f.Visible && f.DialogResult == DialogResult.None);
				if (dialogue == null)
					return;
				if (dialogue.GetType().Name == "DialogForm" && Champ<CommonDialog>(dialogue, "owner") is FileDialog dlg)
				{
					Champ<Control>(dlg, "fileNameComboBox").Text = strFichier;
					Champ<Button>(dlg, "openSaveButton").PerformClick();
					return;
				}
				strVus += dialogue.Text + ":" + (dialogue.GetType().Name == "MessageBoxForm" ? Champ<string>(dialogue, "msgbox_text") : string.Join(" ", dialogue.Controls.Cast<Control>().Select(c => c.Text))) + "\n";
				reglage?.Invoke(dialogue);
				if (eReponse != DialogResult.None)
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
	}
}
