using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Convertisseur.Composants;
using Convertisseur.Forms;
using Convertisseur.Main;
using Xunit;

namespace Convertisseur.Tests
{
	[CollectionDefinition("Convertisseur")]
	public class CollectionConvertisseur : ICollectionFixture<Programme>
	{
	}

	/// <summary>
	/// Runs Convertisseur.exe's Main once in the test domain (settings, engines, string table, and
	/// Convertisseur as the entry assembly), closing its window at the first idle. Main ends by
	/// terminating the 2D engine, which is opened again for the tests.
	/// </summary>
	public sealed class Programme : IDisposable
	{
		public static readonly string Plan = Path.Combine(Path.GetDirectoryName(typeof(Programme).Assembly.Location), "plan.dxf");

		public Programme()
		{
			// Mono's file dialogs reopen the folder they showed last (~/.mono/mwf_config) and hang
			// when another test run has deleted it since.
			File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".mono", "mwf_config"));
			Application.Idle += FermerAuDemarrage;
			AppDomain.CurrentDomain.ExecuteAssembly(typeof(Principale).Assembly.Location);
			D2Engine.MyAssembly.Initialize();
		}

		private static void FermerAuDemarrage(object sender, EventArgs e)
		{
			if (Program.FormPrincipale != null && Program.FormPrincipale.Visible)
			{
				Application.Idle -= FermerAuDemarrage;
				Program.FormPrincipale.Close();
			}
		}

		public void Dispose()
		{
		}
	}

	/// <summary>What a user does on the window: handlers called as the controls call them, modal windows answered.</summary>
	public static class Pilote
	{
		private const BindingFlags Tous = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

		/// <summary>The main window, shown (its Load ran), as Main leaves it in Program.FormPrincipale.</summary>
		public static Principale Ouvrir()
		{
			Principale form = new Principale();
			Program.FormPrincipale = form;
			form.Show();
			Application.DoEvents();
			return form;
		}

		/// <summary>A drawing opened in a tab, as the Open button does once its dialog gave the file.</summary>
		public static PanelView OuvrirPlan(Principale form, string strFichier)
		{
			PanelView vue = form.ZoneDesVues.CreerUneVue(strFichier);
			Application.DoEvents();
			return vue;
		}

		/// <summary>The command panel shown in the docking window.</summary>
		public static Control Panneau(Principale form)
		{
			return Champ<Crownwood.DotNetMagic.Docking.Content>(form, "m_contentCommande").Control;
		}

		/// <summary>
		/// A pick of the element iLabel at (x, y) of the drawing, as the view makes it once the
		/// user chose that element: the button down there, then the toggle of the selection.
		/// </summary>
		public static void Choisir(PanelView vue, int iLabel, double x, double y)
		{
			System.Drawing.Point pt = vue.ConvertUserToClient(new Commun.MyMath.Vect2D(x, y));
			Appeler(vue, "PanelView_MouseDown", vue, new MouseEventArgs(MouseButtons.Left, 1, pt.X, pt.Y, 0));
			Appeler(vue, "ModifierLeDraft", new GenericEngine.ElementRef(iLabel), false);
			Application.DoEvents();
		}

		public static object Appeler(object objet, string strMethode, params object[] args)
		{
			try
			{
				return objet.GetType().GetMethod(strMethode, Tous).Invoke(objet, args);
			}
			catch (TargetInvocationException e)
			{
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				return null;
			}
		}

		public static void Fermer(Form form)
		{
			Repondre(DialogResult.Yes, () => form.Close());
			form.Dispose();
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
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}

		/// <summary>
		/// Runs the action and answers every modal window it opens with eReponse, after reglage
		/// filled it; returns the titles and texts of those windows.
		/// </summary>
		public static string Repondre(DialogResult eReponse, Action action, Action<Form> reglage = null)
		{
			string strVus = "";
			Timer timer = new Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				Form dialogue = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
				if (dialogue != null)
				{
					FieldInfo texte = dialogue.GetType().GetField("msgbox_text", Tous);
					strVus += dialogue.Text + ":" + (texte != null ? texte.GetValue(dialogue) : dialogue.GetType().Name) + "\n";
					reglage?.Invoke(dialogue);
					if (dialogue.GetType().Name != "DialogForm")
						dialogue.DialogResult = eReponse;
				}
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

		/// <summary>Types a path in an open or save file dialog (Mono's) and presses its button.</summary>
		public static Action<Form> Fichier(string strChemin)
		{
			return f =>
			{
				if (f.GetType().Name != "DialogForm")
					return;
				FileDialog dlg = Champ<FileDialog>(f, "owner");
				Champ<Control>(dlg, "fileNameComboBox").Text = strChemin;
				Champ<Button>(dlg, "openSaveButton").PerformClick();
			};
		}
	}
}
