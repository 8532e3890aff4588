using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Docking;
using Telerik.WinControls;
using TalteNex.Forms;
using VizaLien;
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
