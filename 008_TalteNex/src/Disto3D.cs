/*
 * Drives a measuring device over a serial port. It opens a COM port from INI settings, sends text
 * commands ending in a carriage return, and parses the device's replies in the DataReceived
 * handler. A caller registers a callback with AttenteDeReceptionInfos. Parsed results are packed
 * into InfosLeica3D objects and queued onto the main form's thread with BeginInvoke.
 * ExecuterCommandeEtAttenteReponse writes a command and then polls m_iReponseDuDisto, which the
 * receive handler and a one-shot timer set, so that field is shared by the caller, the serial
 * event thread and the timer thread. Connecting opens the port, starts listening, then sends "x"
 * and checks its reply.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using Commun;
using VizaLien;

namespace TalteNex
{
	public class Disto3D
	{
		private delegateAppareil3DReception m_delegateReceptionDisto3DInfos;
		private SerialPort m_serialPort;
		/// <summary>
		/// Reply state shared across threads: 0 waiting, 1 reply accepted, 2 timed out (set by
		/// OnTimedEvent), 3 reply rejected or parsing threw, 4 reply being parsed.
		/// </summary>
		private int m_iReponseDuDisto;
		private bool m_bInitXEnCours;
		/// <summary>
		/// The three mutexes are static, so every instance shares them: port read/close/null, the
		/// callback field, and m_strLastEcriture.
		/// </summary>
		private static readonly Mutex MutexSerialPort = new Mutex();
		private static readonly Mutex MutexDelegate = new Mutex();
		public static Mutex MutexLastCommande = new Mutex(); 
		private string m_strLastEcriture;
		/// <summary>
		/// Milliseconds: used for the connect sleeps and the port timeouts, and doubled for the
		/// reply timer.
		/// </summary>
		private int m_iDelay;
		private bool m_bAfficherException;
		private bool m_bEnvoyerUnBeep;

		public Disto3D()
		{
			m_serialPort = null;
			m_iReponseDuDisto = 0;
			m_delegateReceptionDisto3DInfos = null;
			m_iDelay = 1000;
			m_bAfficherException = true;
			m_bEnvoyerUnBeep = true;
			m_strLastEcriture = "";
		}

		public void MajChampIniDynamique()
		{
			// Any nonzero INI value turns the flag on.
			m_bAfficherException = FormPrincipale.M_iniParam.GetValue("Disto3D", "Exception COM", 1) != 0;
			m_bEnvoyerUnBeep = FormPrincipale.M_iniParam.GetValue("Disto3D", "Beep COM", 1) != 0;
		}

		public void AnnuleToutesReceptions()
		{
			// With the callback cleared, EnvoyerDonneesDisto drops every later result.
			MutexDelegate.WaitOne();
			m_delegateReceptionDisto3DInfos = null;
			MutexDelegate.ReleaseMutex();
		}

		public void AttenteDeReceptionInfos(delegateAppareil3DReception delegateReceptionDisto3DInfos)
		{
			MutexDelegate.WaitOne();
			m_delegateReceptionDisto3DInfos = delegateReceptionDisto3DInfos;
			MutexDelegate.ReleaseMutex();
		}

		public bool EstConnecte
		{
			get
			{
				return (m_serialPort != null) && m_serialPort.IsOpen;
			}
		}

		/// <summary>
		/// Sends "b" and waits for its reply before closing the port under the port mutex, so the
		/// receive handler cannot be inside ReadLine during Close. Exceptions are swallowed, and
		/// m_serialPort is nulled in every case, so EstConnecte becomes false.
		/// </summary>
		public void TerminerConnexion()
		{
			try
			{
				if (EstConnecte) 
				{
					ExecuterCommandeEtAttenteReponse("b", false);
					MutexSerialPort.WaitOne();
					m_serialPort.Close();
					MutexSerialPort.ReleaseMutex();
				}
			}
			catch (Exception)
			{
			}
			MutexSerialPort.WaitOne();
			m_serialPort = null;
			MutexSerialPort.ReleaseMutex();
		}

		/// <summary>
		/// Toggles the connection. It returns false when an exception is caught or when the "x"
		/// reply was rejected (state 3).
		/// </summary>
		public bool InverserConnexion()
		{
			try
			{
				if (EstConnecte)
				{
					TerminerConnexion();
				}
				else
				{
					InitialiserPortCom();
					m_serialPort.Open();
					EcoutePortSerie.DemarrerSousMono(m_serialPort, serialPort_DataReceived);
					Thread.Sleep(m_iDelay);
					// Set before sending "x" so that an @W100 reply during this handshake shows
					// IDS_COMM_DISTO_3D instead of the busy warning.
					m_bInitXEnCours = true;
					if (!ExecuterCommandeEtAttenteReponse("x", false))
					{
						m_bInitXEnCours = false;
						TerminerConnexion();
					}
					else if (m_iReponseDuDisto == 3)
					{
						m_bInitXEnCours = false;
						return false;
					}
					m_bInitXEnCours = false;
					Thread.Sleep(m_iDelay);
				}
			}
			catch (Exception e)
			{
				FormPrincipale.GererException(e, "Viz'All - 3D Disto");
				return false;
			}
			return true;
		}

		/// <summary>
		/// Builds the port name from "Port COM", clamping values below 1 to 1 (0 gives "COM1"), and
		/// always uses 115200 baud, 8 data bits, no parity, one stop bit.
		/// </summary>
		private void InitialiserPortCom()
		{
			// Initialiser le port série
			int iPortCom = FormPrincipale.M_iniParam.GetValue("Disto3D", "Port COM", 70);
			if (iPortCom < 1)
			{
				iPortCom = 1;
			}
			string p_strCom = String.Format("COM{0}", iPortCom);
			m_serialPort = new SerialPort(p_strCom, 115200, Parity.None, 8, StopBits.One);
			m_serialPort.DataReceived += new SerialDataReceivedEventHandler(serialPort_DataReceived);
			m_serialPort.ErrorReceived += new SerialErrorReceivedEventHandler(serialPort_ErrorReceived);

			bool bInfinite = false;
			m_iDelay = 1000;
			try
			{
				m_iDelay = FormPrincipale.M_iniParam.GetValue("Disto3D", "Attente COM", 1000);
				// A value below 1 means infinite port timeouts, but m_iDelay becomes 2000 so the
				// sleeps and the reply timer stay finite. Example: 0 gives ReadTimeout -1 and a
				// 4000 ms reply timer.
				if (m_iDelay < 1)
				{
					m_iDelay = 2000;
					bInfinite = true;
				}
			}
			catch
			{
				// If reading the setting throws, 1000 is kept and the finally block still applies
				// it to the port timeouts.
				m_iDelay = 1000;
			}
			finally
			{
				if (bInfinite)
				{
					m_serialPort.ReadTimeout = -1;
					m_serialPort.WriteTimeout = -1;
				}
				else
				{
					m_serialPort.ReadTimeout = m_iDelay;
					m_serialPort.WriteTimeout = m_iDelay;
				}
			}
			m_bInitXEnCours = false;
			MajChampIniDynamique();
		}

		/// <summary>
		/// Blocks until a reply, a rejection or the timeout. The state is reset to 0 before writing
		/// so a reply to an earlier command is not taken for this one.
		/// </summary>
		public bool ExecuterCommandeEtAttenteReponse(string strWrite, bool bRelancerCommandeSiOccupe)
		{
			try
			{
				if (EstConnecte)
				{
					// "x" and "a" count as init commands, so a failed write shows
					// IDS_COMM_DISTO_3D rather than the general exception handler.
					bool bInit = (strWrite == "x") || (strWrite == "a");
					m_iReponseDuDisto = 0;
					if (EcrireSurDisto3D(strWrite, bRelancerCommandeSiOccupe, bInit))
					{
						// Fires once after 2 * m_iDelay, for example 2000 ms with the default
						// 1000. OnTimedEvent then turns state 0 into 2, which ends the loop below.
						System.Timers.Timer aTimer = new System.Timers.Timer(2 * m_iDelay);
						aTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnTimedEvent);
						aTimer.AutoReset = false;
						aTimer.Enabled = true;
						// Polls every 100 ms while waiting (0) or parsing (4). The timer cannot
						// interrupt a parse in progress, because it only changes 0.
						while ((m_iReponseDuDisto == 0) || (m_iReponseDuDisto == 4))
						{
							Thread.Sleep(100);
						}
						aTimer.Enabled = false;
						MutexLastCommande.WaitOne();
						m_strLastEcriture = "";
						MutexLastCommande.ReleaseMutex();
						// Only a timeout shows a message and returns false. A rejected reply (3)
						// still returns true, so callers read m_iReponseDuDisto, as
						// InverserConnexion does.
						if (m_iReponseDuDisto == 2)
						{
							FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_TIME_OUT_DISTO3D"), "Viz'All - 3D Disto");
							return false;
						}
						return true;
					}
				}
			}
			catch (Exception e)
			{
				FormPrincipale.GererException(e, "Viz'All - 3D Disto");
			}
			return false;
		}

		private void OnTimedEvent(object source, System.Timers.ElapsedEventArgs e)
		{
			MutexLastCommande.WaitOne();
			m_strLastEcriture = "";
			MutexLastCommande.ReleaseMutex();
			if (m_iReponseDuDisto == 0)
			{
				m_iReponseDuDisto = 2;
			}
		}

		/// <summary>
		/// Writes without resetting the reply state or waiting. Replies still go through the
		/// receive handler and the callback.
		/// </summary>
		public bool ExecuterCommande(string strWrite, bool bRelancerCommandeSiOccupe)
		{
			return EcrireSurDisto3D(strWrite, bRelancerCommandeSiOccupe, false);
		}

		/// <summary>
		/// Remembers strTexte for a retry only when bRelancerCommandeSiOccupe is set. A CR is
		/// appended and WriteLine adds the port's NewLine, so with the default NewLine "x" goes out
		/// as "x\r\n". Returns false when not connected or when the write throws.
		/// </summary>
		private bool EcrireSurDisto3D(string strTexte, bool bRelancerCommandeSiOccupe, bool bInit)
		{
			if (EstConnecte)
			{
				try
				{
					MutexLastCommande.WaitOne();
					if (bRelancerCommandeSiOccupe)
					{
						m_strLastEcriture = strTexte;
					}
					else
					{
						m_strLastEcriture = "";
					}
					MutexLastCommande.ReleaseMutex();
					strTexte += (char) 13;
					m_serialPort.WriteLine(strTexte);
				}
				catch (Exception e)
				{
					if (bInit)
					{
						FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_COMM_DISTO_3D") + "\n(" + e.Message + ")", "Viz'All - 3D Disto");
					}
					else if (m_bAfficherException)
					{
						FormPrincipale.GererException(e, "Viz'All - 3D Disto");
					}
					return false;
				}
				return true;
			}
			return false;
		}

		private void serialPort_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
		{
			// Runs on the serial event thread and shows the error type in a message box.
			System.Windows.Forms.MessageBox.Show(e.EventType.ToString(), "Viz'All 3D Disto serialPort");
		}

		/// <summary>
		/// Reads one line per event under the port mutex. The null check covers a concurrent
		/// TerminerConnexion. ReadLine strips only the port's NewLine, so a trailing CR stays in
		/// strRecu and marks the line end for TraiterReponse. An empty read leaves the state
		/// unchanged.
		/// </summary>
		private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
		{
			try
			{
				string strRecu = "";
				MutexSerialPort.WaitOne();
				try
				{
					if (m_serialPort != null)
					{
						strRecu = m_serialPort.ReadLine();
					}
				}
				finally
				{
					MutexSerialPort.ReleaseMutex();
				}
				if (strRecu != "")
				{
					// State 4 keeps the waiting loop polling and stops the timer from marking a
					// timeout while the reply is parsed.
					m_iReponseDuDisto = 4;
					if (TraiterReponse(ref strRecu))
					{
						m_iReponseDuDisto = 1;
					}
					else
					{
						m_iReponseDuDisto = 3;
					}
				}
			}
			catch (Exception ex)
			{
				// An exception thrown during parsing releases the waiter as state 3. One thrown by
				// ReadLine happens before state 4, so the timer ends the wait.
				if (m_iReponseDuDisto == 4)
				{
					m_iReponseDuDisto = 3;
				}
				if (m_bAfficherException)
				{
					FormPrincipale.GererException(ex, "Viz'All - 3D Disto");
				}
			}
		}

		/// <summary>
		/// Cuts the text into CR-terminated lines and dispatches each on its first character.
		/// Returns true only if some line was accepted ('?', '0', or a long enough '*') and no '@'
		/// line appeared, so any '@' line rejects the whole reply.
		/// </summary>
		private bool TraiterReponse(ref string strTexte)
		{
			bool bOkPourReception = false;
			bool bIgnorerEcho = false;
			bool bAfficheMessageErreur = true;
			int iPosFinLigne = strTexte.IndexOf((char) 13);
			int iLongueurCompleteAvant = strTexte.Length;
			// A CR at index 0 also stops the loop, so text after an empty line is not parsed.
			while ((iLongueurCompleteAvant > 0) && (iPosFinLigne > 0))
			{
				string strLigne = strTexte.Substring(0, iPosFinLigne);
				int iLongueurLigne = strLigne.Length;
				// The remainder skips the line plus two characters (the CR and the one after it).
				// Example: "?\r\n*..." of length 30 gives line "?", and since 1 + 2 < 30 the last
				// 27 characters are kept. "?\r" alone leaves "".
				if (iLongueurLigne + 2 < iLongueurCompleteAvant)
				{
					strTexte = strTexte.Substring(strTexte.Length - (iLongueurCompleteAvant - iLongueurLigne - 2), iLongueurCompleteAvant - iLongueurLigne - 2);
				}
				else
				{
					strTexte = "";
				}
				if (iLongueurLigne > 0)
				{
					char cCar = strLigne[0];
					switch (cCar)
					{
						case '?':
							EnvoyerDonneesDisto(null);
							bAfficheMessageErreur = true;
							bOkPourReception = true;
							break;
						case '0':
						{
							// Characters 0-3 are the ID and 5-8 the data. A line shorter than 9
							// throws, which the DataReceived catch turns into state 3. Example:
							// "0036 0001" sets LaserAllume to true.
							string strID = strLigne.Substring(0, 4);
							string strDonnee = strLigne.Substring(5, 4);
							switch (strID)
							{
								case "0036":
									InfosLeica3D.LaserAllume = (strDonnee == "0001");
									// These values live in static InfosLeica3D properties, so the
									// callback receives null as a refresh signal.
									EnvoyerDonneesDisto(null);
									break;
								case "0173":
									int veri;
									if (int.TryParse(strDonnee, out veri))
									{
										InfosLeica3D.CapteurInclinaison = veri;
										EnvoyerDonneesDisto(null);
									}
									break;
							}
							bAfficheMessageErreur = true;
							bOkPourReception = true;
							break;
						}
						case '@':
						{
							// Every '@' line sets this flag, whatever follows. identifiant is
							// everything after the '@'.
							bIgnorerEcho = true;
							if (iLongueurLigne > 2)
							{
								string identifiant = strLigne.Substring(1, strLigne.Length - 1);
								if (identifiant == "W100")
								{
									string strLastCommand = "";
									MutexLastCommande.WaitOne();
									strLastCommand = m_strLastEcriture;
									MutexLastCommande.ReleaseMutex();
									// The retry prompt appears only if a command was remembered.
									// Retry re-sends it with bRelancerCommandeSiOccupe false, so a
									// second busy reply gets the plain busy message instead.
									if (strLastCommand.Length > 0)
									{
										DialogResult resultat = FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_WARNING_DISTO_3D_BUSY_REPONSE"), "Viz'All - 3D Disto", MessageBoxButtons.RetryCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
										if (resultat == DialogResult.Retry)
										{
											EcrireSurDisto3D(strLastCommand, false, false);
										}
									}
									else if (bAfficheMessageErreur)
									{
										if (m_bInitXEnCours)
										{
											FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_COMM_DISTO_3D"), "Viz'All - 3D Disto");
										}
										else
										{
											FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_WARNING_LEICA_3D_BUSY"), "Viz'All - 3D Disto");
										}
										// This flag limits each reply to one error box. Accepted
										// lines turn it back on.
										bAfficheMessageErreur = false;
									}
								}
								else if (bAfficheMessageErreur)
								{
									if (identifiant == "E182")
									{
										FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_ERROR_DISTO_3D_182"), "Viz'All - 3D Disto");
									}
									else if (identifiant == "E139")
									{
										FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_ERROR_DISTO_3D_139"), "Viz'All - 3D Disto");
									}
									else if (identifiant == "E117")
									{
										FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_ERROR_DISTO_3D_117"), "Viz'All - 3D Disto");
									}
									else if (identifiant == "E112")
									{
										FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_ERROR_DISTO_3D_112"), "Viz'All - 3D Disto");
									}
									else
									{
										FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_ERREUR_LEICA_3D") + "\nError " + identifiant + " !", "Viz'All - 3D Disto");
									}
									bAfficheMessageErreur = false;
								}
							}
							break;
						}
						case '*':
							// Drops the leading '*' and splits on spaces. Only 23-character words
							// are read: characters 0-1 are the code, 5 the unit, 6 the sign and
							// 7-22 the value. A non-numeric code throws, which gives state 3.
							strLigne = strLigne.Substring(1, strLigne.Length - 1);
							if (iLongueurLigne > 23)
							{
								bAfficheMessageErreur = true;
								bOkPourReception = true;
								InfosLeica3D infosDisto3D = new InfosLeica3D(InfosLeica3D.EnumMethodeReleve.Disto3D);
								// The first distance unit and the first angle unit seen are stored
								// in static InfosLeica3D fields; later words don't overwrite them.
								bool bUneUnite = false;
								bool bUneUniteAngle = false;
								bool bXOKInclu = false;
								bool bYOKInclu = false;
								double dCoordLeicaX = 0.0;
								double dCoordLeicaY = 0.0;

								string[] infosLasers = strLigne.Split(' ');
								// Parcours des valeurs (id + value)
								foreach (string infoLaser in infosLasers)
								{
									if (infoLaser.Length == 23)
									{
										switch (System.Convert.ToInt64(infoLaser.Substring(0, 2)))
										{
											case 11:
											{
												// Nom du point
												string strNomPt = "";
												if (GetWiTexte(infoLaser, ref strNomPt))
												{
													// Suppression des '0' au debut de la chaine de caractere
													infosDisto3D.NomDuPoint = strNomPt.TrimStart('0');
												}
												break;
											}
											case 21:
											{
												// Angle horizontal
												double dAngle = 0.0;
												VizaPont.enumUnite uniteMesure = 0;
												if (GetWiValue(infoLaser, ref dAngle, ref uniteMesure))
												{
													infosDisto3D.AngleHorizontal = dAngle;
													if (!bUneUniteAngle)
													{
														InfosLeica3D.UniteAngle = uniteMesure;
														bUneUniteAngle = true;
													}
												}
												break;
											}
											case 22:
											{
												double dAngle = 0.0;
												VizaPont.enumUnite uniteMesure = 0;
												if (GetWiValue(infoLaser, ref dAngle, ref uniteMesure))
												{
													if (!bUneUniteAngle)
													{
														InfosLeica3D.UniteAngle = uniteMesure;
														bUneUniteAngle = true;
													}
												}
												break;
											}
											case 31:
											{
												// Distance directe
												double dDistanceDirecte = 0.0;
												VizaPont.enumUnite uniteMesure = 0;
												if (GetWiValue(infoLaser, ref dDistanceDirecte, ref uniteMesure))
												{
													infosDisto3D.DistanceDirecte = dDistanceDirecte;
													if (!bUneUnite)
													{
														InfosLeica3D.UniteDistance = uniteMesure;
														bUneUnite = true;
													}
												}
												break;
											}
											case 32:
											{
												// Distance inclinee
												double dDistanceInclinee = 0.0;
												VizaPont.enumUnite uniteMesure = 0;
												if (GetWiValue(infoLaser, ref dDistanceInclinee, ref uniteMesure))
												{
													if (!bUneUnite)
													{
														InfosLeica3D.UniteDistance = uniteMesure;
														bUneUnite = true;
													}
												}
												break;
											}
											case 33:
											{
												// Distance horizontale
												double dDistanceHorizontale = 0.0;
												VizaPont.enumUnite uniteMesure = 0;
												if (GetWiValue(infoLaser, ref dDistanceHorizontale, ref uniteMesure))
												{
													if (!bUneUnite)
													{
														InfosLeica3D.UniteDistance = uniteMesure;
														bUneUnite = true;
													}
												}
												break;
											}
											case 81:
											{
												// X de la cible
												double dX = 0.0;
												VizaPont.enumUnite uniteMesure = 0;
												if (GetWiValue(infoLaser, ref dX, ref uniteMesure))
												{
													// XyCibleValide is set only once both 81 and 82 have
													// parsed, in either order, and only then is their
													// unit taken.
													bXOKInclu = true;
													infosDisto3D.XCible = dX;
													if (bYOKInclu)
													{
														infosDisto3D.XyCibleValide = true;
														if (!bUneUnite)
														{
															InfosLeica3D.UniteDistance = uniteMesure;
															bUneUnite = true;
														}
													}
												}
												break;
											}
											case 82:
											{
												// Y de la cible
												double dY = 0.0;
												VizaPont.enumUnite uniteMesure = 0;
												if (GetWiValue(infoLaser, ref dY, ref uniteMesure))
												{
													bYOKInclu = true;
													infosDisto3D.YCible = dY;
													if (bXOKInclu)
													{
														infosDisto3D.XyCibleValide = true;
														if (!bUneUnite)
														{
															InfosLeica3D.UniteDistance = uniteMesure;
															bUneUnite = true;
														}
													}
												}
												break;
											}
											case 83:
											{
												// Z de la cible
												double dZ = 0.0;
												VizaPont.enumUnite uniteMesure = 0;
												if (GetWiValue(infoLaser, ref dZ, ref uniteMesure))
												{
													infosDisto3D.ZCible = dZ;
													infosDisto3D.ZCibleValide = true;
													if (!bUneUnite)
													{
														InfosLeica3D.UniteDistance = uniteMesure;
														bUneUnite = true;
													}
												}
												break;
											}
											case 84:
											{
												double dCoord = 0.0;
												VizaPont.enumUnite uniteMesure = 0;
												if (GetWiValue(infoLaser, ref dCoord, ref uniteMesure))
												{
													// Codes 84 and 85 are only stored. Code 86 uses
													// them, so they must come before it in the line, or
													// 0.0 is used.
													dCoordLeicaX = dCoord;
												}
												break;
											}
											case 85:
											{
												double dCoord = 0.0;
												VizaPont.enumUnite uniteMesure = 0;
												if (GetWiValue(infoLaser, ref dCoord, ref uniteMesure))
												{
													dCoordLeicaY = dCoord;
												}
												break;
											}
											case 86:
											{
												double dCoord = 0.0;
												VizaPont.enumUnite uniteMesure = 0;
												if (GetWiValue(infoLaser, ref dCoord, ref uniteMesure))
												{
													double dCoordTalteNexX;
													double dCoordTalteNexY;
													double dCoordTalteNexZ;
													InfosLeica3D.PasserCoordLeicaEnCoordonneesTalteNex(dCoordLeicaX, dCoordLeicaY, dCoord, out dCoordTalteNexX, out dCoordTalteNexY, out dCoordTalteNexZ);
													// The station position goes straight to
													// PontTalteNex, not into infosDisto3D.
													FormPrincipale.PontTalteNex.SetNouvellePositionStation3D(dCoordTalteNexX, dCoordTalteNexY, dCoordTalteNexZ);
												}
												break;
											}
										}
									}
								}
								// The callback gets the object even if no word parsed.
								EnvoyerDonneesDisto(infosDisto3D);
							}
							break;
					}
				}

				iPosFinLigne = strTexte.IndexOf((char) 13);
				iLongueurCompleteAvant = strTexte.Length;
			}
			return (bOkPourReception && !bIgnorerEcho);
		}

		/// <summary>
		/// The callback is only queued with BeginInvoke, so it runs later on the main form's thread
		/// while the mutex is held just for queuing. null is wrapped in an object array so it
		/// arrives as one null argument.
		/// </summary>
		private void EnvoyerDonneesDisto(InfosLeica3D infosDisto3D)
		{
			MutexDelegate.WaitOne();
			if (m_delegateReceptionDisto3DInfos != null)
			{
				if (infosDisto3D == null)
				{
					// Si reception correcte
					// Les infos sont copies dans le thread appelant (dans le cas de Leica : interface graphique)
					FormPrincipale.THIS.BeginInvoke(m_delegateReceptionDisto3DInfos, new object[] { null });
				}
				else
				{
					if (m_bEnvoyerUnBeep)
					{
						Console.Beep();
					}
					// Les infos sont copies dans le thread appelant (dans le cas de Leica : interface graphique)
					FormPrincipale.THIS.BeginInvoke(m_delegateReceptionDisto3DInfos, infosDisto3D);
				}
			}
			MutexDelegate.ReleaseMutex();
		}

		/// <summary>
		/// Returns characters 7-22 of a 23-character word. Example: "0000000000000P12" becomes
		/// "P12" after the caller's TrimStart.
		/// </summary>
		private static bool GetWiTexte(string strTexte, ref string strWiTexte)
		{
			try
			{
				if (strTexte.Length == 23)
				{
					strWiTexte = strTexte.Substring(7, 16);
					return true;
				}
			}
			catch (Exception)
			{
			}
			return false;
		}

		/// <summary>
		/// The unit character selects the scaling. '0' gives digits*0.001 (12345 gives 12.345); '1'
		/// gives digits*0.001*0.3048 (12345 gives 3.762756); '2' gives digits*0.9e-5 (10000000
		/// gives 90); '3' gives digits*1e-5 (9000000 gives 90). For '2' and '3' a '-' sign yields
		/// 360 minus the value. Any other unit character returns false, and an exception sets
		/// dValeur to 0 and returns false.
		/// </summary>
		private bool GetWiValue(string strTexte, ref double dValeur, ref VizaPont.enumUnite uniteMesure)
		{
			try
			{
				if (strTexte.Length == 23)
				{
					double dSigne = 1.0;
					if(strTexte[6] == '-')
					{
						dSigne = -1.0;
					}
					
					string strValeur = strTexte.Substring(7, 16);

					double dUnite = 0.3048; // 'pieds/feet'
					switch (strTexte[5])
					{
						case '0':
							// mètre
							dValeur = dSigne * System.Convert.ToDouble(strValeur) * 0.001;
							uniteMesure = VizaPont.enumUnite.METRE;
							break;
						
						case '1':
							// pied
							dValeur = dSigne * System.Convert.ToDouble(strValeur) * dUnite * 0.001;
							uniteMesure = VizaPont.enumUnite.PIED;
							break;
						
						case '2':
							// degré centésimal : gon
							if (dSigne < 0.0)
							{
								dValeur = 360 - (System.Convert.ToDouble(strValeur) * 0.9 * 0.00001);
							}
							else
							{
								dValeur = System.Convert.ToDouble(strValeur) * 0.9 * 0.00001;
							}
							uniteMesure = VizaPont.enumUnite.GRADE;
							break;
						
						case '3':
							// degré sexagésimal : degré
							if (dSigne < 0.0)
							{
								dValeur = 360 - (System.Convert.ToDouble(strValeur) * 0.00001);
							}
							else
							{
								dValeur = System.Convert.ToDouble(strValeur) * 0.00001;
							}
							uniteMesure = VizaPont.enumUnite.DEGRE;
							break;
						
						default:
							return false;
					}
					return true;
				}
			}
			catch (Exception)
			{
				dValeur = 0.0;
			}
			return false;
		}
	}
}
