using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Docking;
using Telerik.WinControls;
using TalteNex.Forms;
using Xunit;
using static TalteNex.Tests.Pilote;

namespace TalteNex.Tests
{
	/// <summary>
	/// The measuring devices, each with the simulator of stubs/devices started as a subprocess. The
	/// serial devices need the test run started with LD_PRELOAD=&lt;repo&gt;/out/libptymodem.so
	/// (Mono opens no pseudo-terminal without it).
	/// </summary>
	[Collection("TalteNex")]
	public class AppareilsTests
	{
		[Fact]
		public void Telemetre_LeMenuBluetoothOuvreLePortDesReglagesEtLesMesuresArriventAuVoletOuvert()
		{
			using (new Reglages(("General", "Port COM", 7), ("General", "Attente COM", 100)))
			using (Simulateur disto = new Simulateur("disto", "--port", "7"))
			{
				FormPrincipale form = Ouvrir();
				OuvrirProjet(form);
				form.clientView.CreerUneVueParData(Piece(), true, 0);
				Appeler(form, "menuMesureDistance_Click", null, EventArgs.Empty);
				// The command runs; a panel that notes what it receives stands in its pane.
				Content volet = Champ<Content>(form, "m_contentCommande");
				Control mesure = volet.Control;
				VoletTemoin temoin = new VoletTemoin();
				volet.Control = temoin;

				Clic(form, "menuBluetooth_Click");
				Assert.True(form.TelemetreEstActive());
				Assert.True(disto.Attendre("<< sk 11 10") && disto.Attendre("<< N00N"), disto.Sortie);

				disto.Envoyer("distance 2.345");
				disto.Envoyer("angle 45.5");
				disto.Envoyer("surface 12");
				Assert.True(AttendreQue(() => temoin.Recus.Count == 3), string.Join(" ", temoin.Recus));
				Assert.Equal(new[] { "distance 2.345", "angle 45.5", "surface 12" }, temoin.Recus);

				Clic(form, "menuBluetooth_Click");
				Assert.False(form.TelemetreEstActive());
				volet.Control = mesure;
				form.FinCommande(false);
				Fermer(form);
			}
		}

		[Fact]
		public void Telemetre_LeSuiviGardeLaPlusPetiteDistance_UneErreurEstDite()
		{
			using (new Reglages(("General", "Attente COM", 100)))
			using (Simulateur disto = new Simulateur("disto"))
			{
				FormPrincipale form = Ouvrir();
				Telemetre telemetre = FormPrincipale.AncienTelemetre;
				List<string> recus = new List<string>();
				telemetre.AttenteDeReceptionDistance((d, i) => recus.Add(FormattableString.Invariant($"{d} {i}")));
				Clic(form, "menuBluetooth_Click");
				Assert.True(telemetre.EstConnecte, disto.Sortie);

				// Tracking for the smallest (as Com_HauteurPt asks it): only its end delivers.
				telemetre.InitTracking(1);
				Assert.True(disto.Attendre("<< h"), disto.Sortie);
				foreach (string d in new[] { "2.41", "2.38", "-1", "2.40" })
					disto.Envoyer("distance " + d);
				Assert.True(disto.Attendre(">> 31..00+00002400"), disto.Sortie);
				AttendreQue(() => false, 0.5);
				Assert.Empty(recus);
				telemetre.FinTracking();
				Assert.True(disto.Attendre("<< c") && AttendreQue(() => recus.Count == 1), disto.Sortie);
				Assert.Equal("2.38 0", recus[0]);

				Assert.Contains("Erreur du télémètre (204) !", RepondreAuMessage(() => disto.Envoyer("error 204")));

				Clic(form, "menuBluetooth_Click");
				Fermer(form);
			}
		}

		[Fact]
		public void Disto3D_ConnexionLaserPositionMesureEtStation_LesReponsesDuDistoArriventEnInfosLeica3D()
		{
			using (new Reglages(("Disto3D", "Attente COM", 200)))
			using (Simulateur leica = new Simulateur("disto3d"))
			{
				FormPrincipale form = Ouvrir();
				OuvrirProjet(form);
				Clic(form, "radMenuItemSelectionRapideDisto3D_Click");
				Disto3D disto = FormPrincipale.LeDisto3D;
				Assert.NotNull(disto);
				// What the device sends goes on to the main window, as it would without this test.
				List<InfosLeica3D> recus = new List<InfosLeica3D>();
				disto.AttenteDeReceptionInfos(i => { recus.Add(i); Appeler(form, "ReceptionValeurLeica3D", i); });

				Assert.True(disto.InverserConnexion());
				Assert.True(disto.EstConnecte && leica.Attendre("<< x"), leica.Sortie);
				form.InitialisationPositionAppareil3D();
				Assert.True(leica.Attendre("<< PUT/84...0+00000000") && leica.Attendre("<< PUT/86...0+00000000"), leica.Sortie);

				// Laser: the button asks the device its state; the full edition alone then turns it over.
				Clic(form, "laserToolStripMenuItem_Click");
				Assert.True(leica.Attendre("<< CONF/36") && AttendreQue(() => recus.Count > 0 && recus.Last() == null), leica.Sortie);
				Assert.False(InfosLeica3D.LaserAllume);
				AttendreQue(() => false, 0.5);
				Assert.False(leica.AVu("<< SET/36"));
				Assert.True(disto.ExecuterCommandeEtAttenteReponse("SET/36/1", false));
				Clic(form, "laserToolStripMenuItem_Click");
				Assert.True(AttendreQue(() => InfosLeica3D.LaserAllume), leica.Sortie);

				// Aimed by POSIT, then measured by the ribbon button: the reading comes as InfosLeica3D.
				Assert.True(disto.ExecuterCommandeEtAttenteReponse("POSIT/A/30.000/80.000", false));
				Clic(form, "toolStripBtnMesurerLeica3D_Click");
				Assert.True(leica.Attendre("<< GET/M/WI21/WI31/WI81/WI82/WI83") && AttendreQue(() => recus.Any(i => i != null)), leica.Sortie);
				InfosLeica3D lu = recus.Single(i => i != null);
				Assert.Equal(30.0, lu.AngleHorizontal, 4);
				Assert.Equal(1.0, lu.DistanceDirecte, 4);
				Assert.True(lu.XyCibleValide && lu.ZCibleValide);
				Assert.Equal(Math.Sin(80 * Math.PI / 180) * Math.Cos(30 * Math.PI / 180), lu.XCible, 3);
				Assert.Equal(Math.Cos(80 * Math.PI / 180), lu.ZCible, 3);

				// The station put into the device and read back lands in the engine.
				Assert.True(disto.ExecuterCommandeEtAttenteReponse("PUT/84...0+00001500 ", false));
				disto.ExecuterCommande("GET/I/WI84/WI85/WI86", false);
				double x = 0, y = 0, z = 0;
				Assert.True(AttendreQue(() => { FormPrincipale.PontTalteNex.GetPositionStation3D_Reelle(ref x, ref y, ref z); return x != 0; }), leica.Sortie);
				Assert.Equal(1.5, x, 6);
				// The device-wide state and the station put back as a start leaves them.
				FormPrincipale.PontTalteNex.InitPositionStation3D();
				InfosLeica3D.MesureDemandee = InfosLeica3D.EnumDemandeMesure.Mesure;
				InfosLeica3D.LaserAllume = false;

				Assert.True(disto.InverserConnexion());
				Assert.False(disto.EstConnecte);
				Assert.True(leica.AVu("<< b"));
				Clic(form, "radMenuItemSelectionRapideTelemetreSmart_Click");
				Assert.Null(FormPrincipale.LeDisto3D);
				Fermer(form);
			}
		}

		[Fact]
		public void Disto3D_ErreurOccupationEtSilenceDuDisto_SontDitsSansLectureTransmise()
		{
			using (new Reglages(("Disto3D", "Attente COM", 200)))
			using (Simulateur leica = new Simulateur("disto3d"))
			{
				FormPrincipale form = Ouvrir();
				Clic(form, "radMenuItemSelectionRapideDisto3D_Click");
				Disto3D disto = FormPrincipale.LeDisto3D;
				List<InfosLeica3D> recus = new List<InfosLeica3D>();
				disto.AttenteDeReceptionInfos(recus.Add);
				Assert.True(disto.InverserConnexion());

				// The replies are read on the port's thread, whose message box the window answers.
				leica.Regler("on GET/M* => @E139");
				Assert.Contains("3D Disto : erreur 139.", RepondreAuMessage(() => Clic(form, "toolStripBtnMesurerLeica3D_Click")));
				Assert.Contains("Le 3D Disto est occupé.", RepondreAuMessage(() => leica.Envoyer("busy")));
				leica.Regler("on SET/36* => -");
				bool bRepondu = true;
				Assert.Contains("Le 3D Disto ne répond pas.", Repondre(DialogResult.OK, () => bRepondu = disto.ExecuterCommandeEtAttenteReponse("SET/36/1", false)));
				Assert.False(bRepondu);
				AttendreQue(() => false, 0.3);
				Assert.DoesNotContain(recus, i => i != null);
				// A reply that does not parse ends the wait; a line cut short leaves the port free to close.
				leica.Regler("on SET/173* => 0");
				Task<bool> attente = null;
				Assert.NotEmpty(RepondreAuMessage(() => attente = Task.Run(() => disto.ExecuterCommandeEtAttenteReponse("SET/173/1", false))));
				Assert.True(attente.Wait(5000));
				Assert.NotEmpty(RepondreAuMessage(() => leica.Envoyer("raw 0036")));
				leica.Envoyer("send /0001");

				Assert.True(Task.Run(disto.TerminerConnexion).Wait(5000));
				Clic(form, "radMenuItemSelectionRapideTelemetreSmart_Click");
				Fermer(form);
			}
		}

		[Fact]
		public void Telemetre3D_UneTrameTapeeDonneUneDistanceEtUnPoint_SansCadreOuTardiveElleEstPerdue()
		{
			using (new Reglages())
			using (Simulateur clavier = new Simulateur("dst360", "--delai", "0"))
			{
				FormPrincipale form = Ouvrir();
				Clic(form, "radMenuItemSelectionRapideTelemetre3D_Click");
				Telemetre3D dst = FormPrincipale.LeTelemetre3D;
				Assert.NotNull(dst);
				// Outside the full edition the main window passes no 3D reading on to its commands.
				Assert.False(form.UnAppareil3DEstActifEtConnecte(0));
				List<InfosLeica3D> recus = new List<InfosLeica3D>();
				dst.AttenteDeReceptionInfos(recus.Add);

				// Each key the device types goes through the main window as the keyboard's would.
				Func<string, bool[]> taper = strAction =>
				{
					clavier.Envoyer(strAction);
					clavier.Envoyer("echo fin");
					return clavier.Jusqua("fin").Select(k => (bool)Appeler(form, "ProcessDialogChar", (char)int.Parse(k.Substring(4)))).ToArray();
				};
				Assert.All(taper("point 3.25 1.5 -2 0.75"), Assert.True);
				Assert.True(AttendreQue(() => recus.Count == 1));
				Assert.Equal(new[] { 3.25, 1.5, -2, 0.75 }, new[] { recus[0].DistanceDirecte, recus[0].XCible, recus[0].YCible, recus[0].ZCible });
				Assert.True(recus[0].XyCibleValide && recus[0].ZCibleValide);

				// Unframed keys are the window's to handle; a frame ended after 5 seconds is dropped.
				Assert.All(taper("keys 12;3"), Assert.False);
				Assert.True(taper("keys \\u2192").Single());
				Thread.Sleep(5100);
				Assert.Equal(new[] { true, false, false, false, true }, taper("keys 1;2;\\u2192"));
				AttendreQue(() => false, 0.3);
				Assert.Single(recus);
				Assert.True(dst.EnCoursDeReception3D());

				Clic(form, "radMenuItemSelectionRapideTelemetreSmart_Click");
				Assert.Null(FormPrincipale.LeTelemetre3D);
				Fermer(form);
			}
		}

		[Fact]
		public void MenusAppareil_CachesHorsVersionComplete_LaConnexionDuDisto3DDemandeLeLogicielLeica()
		{
			using (new Reglages(("General", "AppareilMesure", 0)))
			{
				FormPrincipale form = Ouvrir();
				form.UpdateOnIdle();
				Assert.Equal(ElementVisibility.Collapsed, Champ<RadItem>(form, "radRibbonBarGroupAppareilMesure").Visibility);
				Assert.Equal(ElementVisibility.Collapsed, Champ<RadItem>(form, "radToggleQuickTBElementBluetooth").Visibility);
				Assert.Equal(ElementVisibility.Collapsed, Champ<RadItem>(form, "radToggleQuickTBElementDisto3D").Visibility);

				// The connection asks first for Leica's own program (a Windows one, not here).
				Clic(form, "radMenuItemSelectionRapideDisto3D_Click");
				string strVus = Repondre(DialogResult.OK, () => Clic(form, "menuConnexionDisto3D_Click"));
				Assert.Contains("Leica3DD.Program.Starter.exe", strVus);
				Assert.False(FormPrincipale.LeDisto3D.EstConnecte);

				Clic(form, "radMenuItemSelectionRapideTelemetreSmart_Click");
				Fermer(form);
			}
		}

		private static bool AttendreQue(Func<bool> condition, double dSecondes = 10)
		{
			DateTime fin = DateTime.UtcNow.AddSeconds(dSecondes);
			while (!condition())
			{
				if (DateTime.UtcNow > fin)
					return false;
				Application.DoEvents();
				Thread.Sleep(20);
			}
			return true;
		}

		/// <summary>Answers the message box that the action leads the port's thread to show.</summary>
		private static string RepondreAuMessage(Action action)
		{
			Func<bool> ouvert = () => Application.OpenForms.Cast<Form>().Any(f => f.Modal);
			return Repondre(DialogResult.OK, () => { action(); AttendreQue(ouvert, 5); AttendreQue(() => !ouvert(), 5); });
		}

		/// <summary>A command panel that notes the distances, angles and surfaces it receives.</summary>
		private sealed class VoletTemoin : Com_Generic
		{
			public readonly List<string> Recus = new List<string>();
			public override void ReceptionMesure(double dValeur) => Recus.Add(FormattableString.Invariant($"distance {dValeur}"));
			public override void ReceptionAngle(double dAngle) => Recus.Add(FormattableString.Invariant($"angle {dAngle}"));
			public override void ReceptionSurface(double dSurface) => Recus.Add(FormattableString.Invariant($"surface {dSurface}"));
		}

		/// <summary>Settings set for one test in TalteNex_Param.ini; the file is put back as it was at the end (the device menus write it too).</summary>
		private sealed class Reglages : IDisposable
		{
			private readonly string m_strAvant = File.ReadAllText(FormPrincipale.M_iniParam.Name);

			public Reglages(params (string strSection, string strCle, object valeur)[] reglages)
			{
				foreach (var r in reglages)
					FormPrincipale.M_iniParam.SetValue(r.strSection, r.strCle, r.valeur);
			}

			public void Dispose() => File.WriteAllText(FormPrincipale.M_iniParam.Name, m_strAvant);
		}

		/// <summary>
		/// stubs/devices/simulateur.py run with --stdin in the test's working folder (where the code
		/// opens COM&lt;n&gt;): actions are written to its input, its output lines are kept. Closing
		/// its input stops it and removes its COM link.
		/// </summary>
		private sealed class Simulateur : IDisposable
		{
			private readonly Process m_process;
			private readonly List<string> m_lignes = new List<string>();
			private int m_iLues;

			public Simulateur(params string[] args)
			{
				if (args[0] != "dst360")
					Assert.True((Environment.GetEnvironmentVariable("LD_PRELOAD") ?? "").Contains("libptymodem.so"), "Start the test run with LD_PRELOAD=<repo>/out/libptymodem.so (python3 stubs/devices/simulateur.py shim builds it).");
				string strDossier = Path.GetDirectoryName(typeof(FormPrincipale).Assembly.Location);
				while (!File.Exists(Path.Combine(strDossier, "stubs", "devices", "simulateur.py")))
					strDossier = Path.GetDirectoryName(strDossier);
				ProcessStartInfo info = new ProcessStartInfo("python3")
				{
					Arguments = "\"" + Path.Combine(strDossier, "stubs", "devices", "simulateur.py") + "\" " + string.Join(" ", args) + (args[0] == "dst360" ? "" : " --dir \"" + Environment.CurrentDirectory + "\"") + " --stdin",
					UseShellExecute = false,
					RedirectStandardInput = true,
					RedirectStandardOutput = true,
				};
				m_process = Process.Start(info);
				m_process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (m_lignes) m_lignes.Add(e.Data); };
				m_process.BeginOutputReadLine();
				Assert.True(Attendre("READY"), "the simulator did not start: " + Sortie);
			}

			public string Sortie { get { lock (m_lignes) return string.Join("\n", m_lignes); } }

			public void Envoyer(string strAction)
			{
				m_process.StandardInput.WriteLine(strAction);
				m_process.StandardInput.Flush();
			}

			/// <summary>Sends an action and waits until the simulator has taken it.</summary>
			public void Regler(string strAction)
			{
				Envoyer(strAction);
				Envoyer("echo pris");
				Assert.True(Attendre("pris"), Sortie);
			}

			/// <summary>Waits, the window's messages running, for a line starting with strDebut after the last one found.</summary>
			public bool Attendre(string strDebut, double dSecondes = 10)
			{
				return AttendreQue(() =>
				{
					lock (m_lignes)
					{
						int i = m_lignes.FindIndex(m_iLues, l => l.StartsWith(strDebut, StringComparison.Ordinal));
						if (i >= 0)
							m_iLues = i + 1;
						return i >= 0;
					}
				}, dSecondes);
			}

			/// <summary>The lines after the last one found, up to the line strFin (waited for).</summary>
			public string[] Jusqua(string strFin)
			{
				int iDebut = m_iLues;
				Assert.True(Attendre(strFin), Sortie);
				lock (m_lignes)
					return m_lignes.GetRange(iDebut, m_iLues - 1 - iDebut).ToArray();
			}

			public bool AVu(string strDebut)
			{
				lock (m_lignes)
					return m_lignes.Any(l => l.StartsWith(strDebut, StringComparison.Ordinal));
			}

			public void Dispose()
			{
				try
				{
					m_process.StandardInput.Close();
					if (!m_process.WaitForExit(5000))
						m_process.Kill();
					m_process.WaitForExit();
				}
				finally
				{
					m_process.Dispose();
				}
			}
		}
	}
}
