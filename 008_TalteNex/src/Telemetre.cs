/*
 * Drives a laser rangefinder over a serial port and turns its text frames into distances, angles
 * and areas for the main form. InverserConnexion opens or closes the port. Opening builds a
 * SerialPort from INI settings, starts the Mono listener, and sends an initialisation command and
 * then a LED command, each after the configured delay. Incoming lines arrive in
 * serialPort_DataReceived, which can acknowledge them and passes them to TraiterReponse.
 * TraiterReponse splits the buffer into CR-ended frames, decodes each one with the GetValeur
 * helpers, and posts the result to the delegates registered through AttenteDeReceptionDistance and
 * AttenteDeReceptionAngle. Between InitTracking and FinTracking, distances are accumulated in
 * m_dValeurTracking rather than delivered, and only the kept value is sent when tracking ends.
 */
using System;
using System.IO.Ports;                // Pour gérer le port COM
using System.Threading;               // Pour lancer une tache
using Commun;

namespace TalteNex
{
	/// <summary>
	/// Classe permettant de gérer un télémètre
	/// </summary>
	public class Telemetre
	{
        /// <summary>
        /// This delegate receives distances as (value, 0) and areas as (value, 2). While it is
        /// null, both are dropped.
        /// </summary>
        private delegateTelemetreReception m_delegateReceptionDistance;
        /// <summary>
        /// This delegate receives angles as (value, 1). While it is null, angles are dropped.
        /// </summary>
        private delegateTelemetreReception m_delegateReceptionAngle;

        private SerialPort m_serialPort;                    // Objet pour le port serie

        /// <summary>
        /// Set by InitDiffere and InitTracking, and cleared by FinDiffere or by a FinTracking that
        /// delivers a value. FinDiffere sends its stop command only while this is true.
        /// </summary>
        private bool    m_bOnDiffere;
        /// <summary>
        /// 0 delivers each distance as it arrives, 1 keeps the smallest distance, 2 keeps the
        /// largest. Any other value behaves like 0 in TraiterReponse.
        /// </summary>
        private int     m_iTypeMesure;
        /// <summary>
        /// Any value of 0 or below, including the reset value -1, means no distance has been kept
        /// yet. Only positive distances are ever stored here.
        /// </summary>
        private double  m_dValeurTracking;
        /// <summary>
        /// Set from a type-13 model frame. It selects "cr" instead of "c" as the command that stops
        /// tracking or deferred mode.
        /// </summary>
        private bool    m_bNewGeneration;
        /// <summary>
        /// The delay in milliseconds waited after opening and between the startup commands. It is
        /// also used as the read and write timeout unless the INI asks for an infinite wait.
        /// </summary>
        private int m_iDelay;
        /// <summary>
        /// Read only when the port is built. When true, it selects the confirming init command, and
        /// every received line not starting with '?' or '@' is answered with "cfm".
        /// </summary>
        private bool m_bConfirme;
        private bool m_bAfficherException;
        private bool m_bEnvoyerUnBeep;

        #region CLASS
        /// <summary>
        /// Constructeur
        /// </summary>
        public Telemetre()
		{
            m_serialPort = null;

            m_delegateReceptionDistance = null;
            m_delegateReceptionAngle    = null;

            m_bOnDiffere                = false;
            m_iTypeMesure               = 0;
            m_dValeurTracking           = -1;
            m_bNewGeneration = false;

            m_iDelay                    = 700;
            m_bConfirme                 = false;
            m_bAfficherException        = true;
            m_bEnvoyerUnBeep = true;
        }

        /// <summary>
        /// Mise à jour des paramètres lus dans le fichier INI
        /// </summary>
        public void MajChampIniDynamique()
		{
            // An INI value of 0 disables the option, and any other value, including the default 1,
            // enables it. The method can be called again at any time and is also called at the end
            // of InitialiserPortCom.
            m_bAfficherException    = (0 != FormPrincipale.M_iniParam.GetValue("General", "Exception COM", 1) ? true : false);
            m_bEnvoyerUnBeep        = (0 != FormPrincipale.M_iniParam.GetValue("General", "Beep COM", 1) ? true : false);
        }
        #endregion
        #region USER INTERFACE

        /// <summary>
        /// Annuler l'attente de réception d'une distance
        /// </summary>
        public void AnnuleToutesReceptions()
        {
            // Tracking and deferred mode are left running. Values decoded afterwards are simply
            // dropped because no delegate is set.
            m_delegateReceptionDistance = null;
            m_delegateReceptionAngle    = null;
        }
        /// <summary>
        /// Attendre la réception d'une distance
        /// </summary>
        public void AttenteDeReceptionDistance(delegateTelemetreReception delegateReceptionDistance)
        {
            m_delegateReceptionDistance = delegateReceptionDistance;
        }
        /// <summary>
        /// Attendre la réception d'un angle
        /// </summary>
        public void AttenteDeReceptionAngle(delegateTelemetreReception delegateReceptionAngle)
        {
            m_delegateReceptionAngle = delegateReceptionAngle;
        }

        /// <summary>
        /// Retourne l'état du moniteur
        /// </summary>
        public bool EstConnecte
		{
            get
			{
                // The port is null before the first connection and again after TerminerConnexion.
                return ( (m_serialPort != null && m_serialPort.IsOpen) ? true : false);
			}
        }

        /// <summary>
        /// Terminer la communication
        /// </summary>
        public void TerminerConnexion()
        {
            try
            {
                if (EstConnecte)
                {
                    // Closing the port also ends the Mono listener thread, whose loop runs only
                    // while IsOpen is true.
                    m_serialPort.Close();
                }
            }
            catch{}
            // Clearing the reference forces the next InitialiserPortCom to build a new port, which
            // re-reads the port, delay and confirmation settings from the INI.
            m_serialPort        = null;

            m_iTypeMesure       = 0;
            m_dValeurTracking   = -1;
        }

        /// <summary>
        /// indique de type d'appareil
        /// </summary>
        public bool TelemetreEstBluetooth()
        {
            // Returns true unconditionally.
            return true;
        }

        /// <summary>
        /// Inverser la connexion
        /// </summary>
        public void InverserConnexion()
        {            
            try
			{
                m_iTypeMesure       = 0;
                m_dValeurTracking   = -1;

                if (EstConnecte)
                {
                    TerminerConnexion();
                }
                else
                {
                    // TerminerConnexion runs first because InitialiserPortCom only builds a port
                    // when m_serialPort is null, which guarantees fresh settings on every
                    // connection.
                    TerminerConnexion();
                    InitialiserPortCom();

                    // Open throws when the port is missing or busy. The exception is reported at
                    // the catch below, and nothing is sent.
                    m_serialPort.Open();                                 // Ouvrir le port COM
                    // Under .NET this call returns at once, because the DataReceived event
                    // registered in InitialiserPortCom already delivers the data.
                    EcoutePortSerie.DemarrerSousMono(m_serialPort, serialPort_DataReceived);
                    
                    Thread.Sleep(m_iDelay);
                    bool bRetour = false;
                    if (m_bConfirme)
					{
                        bRetour = EcrireSurTelemetre("sk 11 26", true);  // Confirmation et mode sans distance
					}
					else
					{
                        bRetour = EcrireSurTelemetre("sk 11 10", true);  // Pas de confirmation et mode sans distance
                    }
                    // The LED command is sent only when the init command was written. A failed
                    // init shows the IDS_COMM_BLUETOOTH message, because it is sent with bInit set
                    // to true.
                    if (bRetour)
					{
                        Thread.Sleep(m_iDelay);
                        EcrireSurTelemetre("N00N", false);               // Allumer la diode Verte du telemetre
                    }
                }
			}
            catch (Exception exc)
			{            
                FormPrincipale.GererException(exc);
			}
        }

        #endregion
        #region ENVOIE DE CARACTERES

        /// <summary>
        /// Se met en écoute sur un télémètre
        /// </summary>
        public void InitDiffere()
		{
            // Nothing changes when the port is not open.
            if (EstConnecte)
            {
                m_bOnDiffere        = true;
                // Mode 0 means each distance received during the deferred measurement is delivered
                // straight away.
                m_iTypeMesure       = 0;
                m_dValeurTracking   = -1;
                EcrireSurTelemetre("o", false);    // Mode différé
            }
        }

        /// <summary>
        /// Se met en écoute sur un télémètre
        /// </summary>
        public void InitTracking(int iMode)
		{
            if (EstConnecte)
            {
                m_bOnDiffere        = true;
                m_iTypeMesure       = iMode;
                m_dValeurTracking   = -1;
                // An iMode outside 0 to 2 sends no command but stays stored. For example,
                // InitTracking(5) makes TraiterReponse deliver every distance directly, as in mode
                // 0.
                switch (m_iTypeMesure)
                {
                    case 0:     // differe Au Choix
                        EcrireSurTelemetre("g", false);    // Mode différé
                        break;
                    case 1:     // differe Mini
                        EcrireSurTelemetre("h", false);    // Mode tracking
                        break;
                    case 2:     // differe Maxi
                        EcrireSurTelemetre("h", false);    // Mode tracking
                        break;
                }
            }
        }

        /// <summary>
        /// Récupère une valeur en Tracking
        /// </summary>
        public void FinTracking()
		{
            if (EstConnecte)
            {
                if (m_bOnDiffere)
                {
                    // Only the min and max modes hold a value to deliver. Example with mode 1 and
                    // readings 2.5, 2.1 and 2.3: the kept value goes 2.5, 2.1, 2.1, and 2.1 is
                    // delivered here after the stop command.
                    if (m_iTypeMesure == 1 || m_iTypeMesure == 2)
                    {
                        if (m_dValeurTracking > 0)
                        {
                            try
                            {
                                m_bOnDiffere        = false;
                                // Mode arrêt tracking ( "cr" pour  FlexLine nouvelle génération )
                                if (m_bNewGeneration)
                                {
                                    EcrireSurTelemetre("cr", false);
                                }
                                else
                                {
                                    EcrireSurTelemetre("c", false);
                                }
                                // Envoyé la réception de la mesure
                                if (m_delegateReceptionDistance != null)
                                {
                                    if (m_bEnvoyerUnBeep)
									{
                                        Console.Beep();
                                    }

                                    // The second argument, 0, tags the value as a distance, as in
                                    // direct delivery.
                                    FormPrincipale.THIS.BeginInvoke(m_delegateReceptionDistance, new object[] { m_dValeurTracking, 0 });
                                }
                            }
                            catch (Exception exc)
                            {
                                if (m_bAfficherException)
                                {
                                    FormPrincipale.GererException(exc);
                                }
                            }
                        }
                    }
                }
                // The reset runs whenever the port is open, even when nothing was delivered.
                // m_bOnDiffere stays true in that case, so a later FinDiffere still sends the stop
                // command.
                m_iTypeMesure = 0;
                m_dValeurTracking = -1;
            }
        }

        /// <summary>
        /// Arrête un différé en cours
        /// </summary>
        public void FinDiffere()
		{
            if (EstConnecte && m_bOnDiffere)
                {
                // Unlike FinTracking, this stops the device without delivering any kept value.
                m_bOnDiffere    = false;
                // Mode arrêt tracking ( "cr" pour  FlexLine nouvelle génération )
                if (m_bNewGeneration)
                {
                    EcrireSurTelemetre("cr", false);
                }
                else
                {
                    EcrireSurTelemetre("c", false);
                }
                m_iTypeMesure       = 0;
                m_dValeurTracking   = -1;
            }
        }
        #endregion
        #region PORT COM

        private
       void InitialiserPortCom()
        {
            if (m_serialPort == null)
            {
                // The port number defaults to 6, and values below 1 fall back to 1. For example, a
                // setting of 0 opens "COM1".
                int iPortCom = FormPrincipale.M_iniParam.GetValue("General", "Port COM", 6);
                if (iPortCom < 1)
				{
                    iPortCom = 1;
                }
                string strPortCom = String.Format("COM{0}", iPortCom);

                // The port is opened at 9600 baud, 8 data bits, no parity, one stop bit.
                m_serialPort = new SerialPort(strPortCom, 9600, Parity.None, 8, StopBits.One);

                // Under Mono the listener thread calls this same handler, so both runtimes decode
                // frames the same way.
                m_serialPort.DataReceived += new SerialDataReceivedEventHandler(serialPort_DataReceived);
                m_serialPort.ErrorReceived += new SerialErrorReceivedEventHandler(serialPort_ErrorReceived);

                bool bAttenteInfinie = false;
                m_iDelay = 700;
                try
                {
                    // Any value below 1 means no timeout. For example, "Attente COM" = 0 makes
                    // reads and writes wait indefinitely, while the startup sleeps use 2000 ms.
                    m_iDelay = FormPrincipale.M_iniParam.GetValue("General", "Attente COM", 700);
                    if (m_iDelay < 1)
                    {
                        m_iDelay = 2000;
                        bAttenteInfinie = true;
                    }
                }
                catch
                {
                    // If reading the INI throws, the 700 ms default is used with finite timeouts.
                    m_iDelay = 700;
                }
                finally
                {
                    if (bAttenteInfinie)
                    {
                        m_serialPort.ReadTimeout = System.IO.Ports.SerialPort.InfiniteTimeout;
                        m_serialPort.WriteTimeout = System.IO.Ports.SerialPort.InfiniteTimeout;
                    }
                    else
                    {
                        m_serialPort.ReadTimeout = m_iDelay;                             // Temps d'attente de lecture en ms
                        m_serialPort.WriteTimeout = m_iDelay;                             // Temps d'attente d'écriture en ms
                    }
                }


                // This is read only while a new port is built. A changed "Confirme COM" therefore
                // takes effect only on the next connection, unlike the beep and exception flags.
                m_bConfirme = (0 != FormPrincipale.M_iniParam.GetValue("General", "Confirme COM", 0) ? true : false);
                MajChampIniDynamique();
            }
        }

        /// <summary>
        /// Envoyer le tableau de caractères sur le port COM du télémètre
        /// </summary>
        private bool EcrireSurTelemetre(string strTexte, bool bInit)
        {
            if (EstConnecte)
			{
                try
                {
                    // WriteLine appends SerialPort.NewLine, which is "\n" unless changed. The
                    // device therefore receives the text, then CR, then that line ending.
                    strTexte += "\r";
                    m_serialPort.WriteLine(strTexte);
                }
                catch (Exception exc)
                {
                    // Startup commands report through a message box, while other commands go
                    // through the general exception handler only when it is enabled.
                    if (bInit)
					{
                        FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_COMM_BLUETOOTH") + "\n(" + exc.Message + ")" );
                    }
					else if (m_bAfficherException)
                    {
                        FormPrincipale.GererException(exc);
                    }
                    return false;
                }
                return true;
            }
            // When the port is not open, nothing is sent and false is returned.
            return false;
        }
        #endregion
        #region SYSTEM

        /// <summary>
        /// Réception de la trame venant du port COM pour le télémètre
        /// </summary>
        void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                // ReadLine returns the text up to NewLine without it, so the frame's CR stays and
                // TraiterReponse relies on it. It waits up to ReadTimeout, and a timeout throws
                // into the catch below.
                string strBuffer = m_serialPort.ReadLine();
                if (strBuffer.Length > 0)
                {
                    // The acknowledgement is sent before the line is decoded, and it is skipped
                    // for the status ('?') and reply ('@') lines.
                    if (m_bConfirme && strBuffer[0] != '?' && strBuffer[0] != '@' )
					{
                        EcrireSurTelemetre("cfm", false);
                    }
                    TraiterReponse( ref strBuffer );
                }
            }
            catch (Exception exc)
            {
                if (m_bAfficherException)
                {
                    FormPrincipale.GererException(exc);
                }
            }
        }

        /// <summary>
        /// Gestion d'une erreur sur le port COM pour le télémètre
        /// </summary>
        void serialPort_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            System.Windows.Forms.MessageBox.Show(e.EventType.ToString(), "Viz'All serialPort");
        }
        #endregion
        #region TESTER TCHAINE

        /// <summary>
        /// Le télémètre a envoyé une trame, il faut la traiter pour isoler 
        /// le ou les infos contenus dans la trame.
        /// </summary>

        private void TraiterReponse(ref string strTexte)
        {
            // Together with bReceptionEcho, this flag is reset at each call and carries over
            // between the frames of one buffer.
            bool bTronquatureFin    = true;                     // Dans la trame émise par un télémètre, le caractère "?" peut avoir des "soldes" de trames antérieures
            bool bReceptionEcho     = false;                    // Chaine de confirmation envoyée par Viz'ALL ( sinon problème avec les mesures terminanat par '0' )
            // If there is no CR, or the CR sits at index 0, the loop never runs and the whole
            // buffer is ignored.
            int iPosCR              = strTexte.IndexOf("\r", System.StringComparison.Ordinal);      // Pos Retour chariot - la trame se finie par un Retour Chariot
            int iRestant            = strTexte.Length;

            while ( iRestant > 0 && iPosCR > 0 )
            {
                string strTexteRech = strTexte.Substring(0, iPosCR);
                // After each frame, the CR and the one character after it are dropped. For
                // example, "AAAA\r\nBB\r" has iPosCR 4 and length 9, so the last 9-4-2 = 3
                // characters, "BB\r", are kept for the next pass.
                int iTaille         = strTexteRech.Length;

                // cas ou l'on a plus de trame
                if( iTaille+2 < iRestant )
                    strTexte = strTexte.Substring(strTexte.Length - (iRestant-iTaille-2), iRestant-iTaille-2);
                else
                    strTexte = "";

                // Réinitialiser les valeurs
                short   sType       = -1;
                // These are reset for every frame. An sType of -1 or 0 has no branch in the
                // dispatch below, so such frames deliver nothing.
                double  dValeur     = 0;
                string  strMessage  = "";
                // Every decoding path that clears this flag suppresses the frame's delivery.
                bool bSuite         = true;

                // The frame is never empty here, because the loop requires iPosCR > 0.
                switch (strTexteRech[0])
                {
                    case '?':               // Le v21 est entrain de traiter ou confirmation d'écriture
                        {
                            // enlever la Confirmation ( cfm )
                            bTronquatureFin = true;
                            // A '?' frame makes the '@' codes checked below count as coming after
                            // an echo, and it re-enables the next '@' reply.
                            bReceptionEcho = true;
                            sType = 0;
                            break;
                        }

                    case '@':               // Le v21 renvoi soit un oui(@O), soit une erreur (@E)
                        {
                            sType = 1;

                            // The three characters after the '@' and the letter must be numeric. A
                            // shorter or non-numeric frame throws, and the rest of the buffer is
                            // abandoned through the caller's catch.
                            string strReponse = strTexteRech.Substring(2, 3);
                            dValeur = Convert.ToDouble(strReponse);

                            // Only '@E' frames produce a message. Every other second letter is
                            // silently dropped.
                            if (strTexteRech[1] == 'E')
                            {
                                strMessage = ResourceLoader.LoadString("IDS_ERREUR_TELEMETRE") + " (" + strReponse + ") !";
                            }
                            else
                            {
                                bSuite = false;
                            }

                            // Commande de mise à jour Flexline
                            if (!bReceptionEcho)    // pas d'écho que des '@O'
                            {
                                // These two codes are dropped only when no '?' or measurement
                                // frame has come before them in this buffer.
                                if (String.Compare(strReponse, "807", StringComparison.OrdinalIgnoreCase) == 0 || String.Compare(strReponse, "751", StringComparison.OrdinalIgnoreCase) == 0)
                                {
                                    // Mise a jour
                                    bSuite = false;
                                    break;
                                }
                            }

                            // Après une reponse du telemetre on n'enleve pas les caractères
                            if (!bTronquatureFin)
                            {
                                // Pour être sur que le v21 a bien retourné la réponse arithmétique
                                bSuite = false;
                            }
                            else
                            {
                                // For example, in "@E123\r\n@E124\r" the first error is shown and
                                // the second is dropped, because the flag is now false. A '?' or
                                // measurement frame between them would set it back to true.
                                bTronquatureFin = false;
                            }

                            break;
                        }

                    default:                // Mesure
                        {
                            // Frames of 15 characters or fewer are discarded without being
                            // decoded.
                            if (strTexteRech.Length <= TAILLE_MINI_TRAME)
                            {
                                bSuite = false;
                            }
                            else
                            {
                                bTronquatureFin = true;
                                bReceptionEcho = true;
                                // The first two characters give the frame type. Non-digit
                                // characters make Convert.ToInt64 throw, which ends the whole
                                // buffer.
                                Int64 lMode = Convert.ToInt64(strTexteRech.Substring(0, 2));

                                if (lMode == 11)  // 0b6162630000000000000000000640313738313100
                                {
                                    // strTexteRech.Length equals iTaille here, so this drops the
                                    // first 16 characters and reads the type again from what
                                    // follows. The three 8-character fields at 23, 39 and 55 need
                                    // at least 63 remaining characters, or Substring throws.
                                    strTexteRech = strTexteRech.Substring((strTexteRech.Length) - (iTaille - 16), iTaille - 16);
                                    lMode = Convert.ToInt64(strTexteRech.Substring(0, 2));
                                    // recherche des chaines
                                    strMessage = strTexteRech.Substring(23, 8);
                                    strMessage = strMessage.TrimStart(null);
                                    if (strMessage == "")
                                    {
                                        strMessage = strTexteRech.Substring(39, 8);
                                        strMessage = strMessage.TrimStart(null);
                                    }
                                    else
                                    {
                                        string str = strTexteRech.Substring(39, 8);
                                        str = str.TrimStart(null);
                                        strMessage += " / " + str;
                                    }
                                    if (strMessage == "")
                                    {
                                        strMessage = strTexteRech.Substring(55, 8);
                                        strMessage = strMessage.TrimStart(null);
                                    }
                                    else
                                    {
                                        string str = strTexteRech.Substring(55, 8);
                                        str = str.TrimStart(null);
                                        strMessage += " / " + str;
                                    }
                                    strMessage = strMessage.TrimEnd(null);
                                }

                                switch (lMode)
                                {
                                    case 13:        // modele distomat
                                        {
                                            try {
                                                // Characters 7 to 10 hold the model and 11 to 14 the
                                                // serial. For example, 0080 and 0050 pass both
                                                // thresholds and set m_bNewGeneration.
                                                string strModele = strTexteRech.Substring(7, 4);
                                                string strSerial = strTexteRech.Substring(11, 4);
                                                int iModele = Int32.Parse(strModele);
                                                int iSerial = Int32.Parse(strSerial);

                                                if( iModele > 74 && iSerial > 43)
                                                    m_bNewGeneration = true;
                                                }
                                            catch{}
                                            // Model frames only update m_bNewGeneration and are
                                            // never delivered.
                                            bSuite = false;
                                            break;
                                        }
                                    case 22:        // Angle
                                        {
                                            sType = 3;
                                            // An angle with an unknown unit code makes
                                            // GetValeurAngle return false, and the frame is
                                            // dropped.
                                            if (!GetValeurAngle(strTexteRech, ref dValeur))
                                            {
                                                bSuite = false;
                                            }
                                            break;
                                        }

                                    case 30:        // Distance
                                        {
                                            sType = 2;
                                            if (!GetValeurDistance(strTexteRech, ref dValeur))
                                            {
                                                bSuite = false;
                                            }
                                            break;
                                        }

                                    case 31:        // Distance Mini Maxi
                                        {
                                            // The third character selects the decoding: "4" gives
                                            // an area, "5" is rejected, and anything else is read
                                            // as a distance.
                                            string strTypeDistance = strTexteRech.Substring(2, 1);
                                            if (strTypeDistance != "4" && strTypeDistance != "5")
                                            {
                                                sType = 2;
                                                if (!GetValeurDistance(strTexteRech, ref dValeur))
                                                {
                                                    bSuite = false;
                                                }
                                            }
                                            else
                                            {
                                                if (strTypeDistance == "4")
                                                {
                                                    sType = 4;
                                                    if (!GetValeurSurface(strTexteRech, ref dValeur))
                                                    {
                                                        bSuite = false;
                                                    }
                                                }
                                                else
                                                {
                                                    sType = 1;
                                                    strMessage = ResourceLoader.LoadString("IDS_DISTO_BAD_UNITE");
                                                    dValeur = 0;
                                                    bSuite = false;
                                                }
                                            }
                                            break;
                                        }

                                    default:
                                        {
                                            // Unknown frame types are ignored.
                                            bSuite = false;
                                            break;
                                        }
                                }
                            }
                            break;
                        }
                }

                if (bSuite)
                {
                    // Only '@E' replies reach this branch with a message to show.
                    if (sType == 1)
                    {
                        FormPrincipale.ShowMessage(strMessage);
                    }
                    else if (sType == 2)
                    {
                        // Zero and negative distances, for example a frame carrying a '-' sign,
                        // are never tracked or delivered.
                        if (dValeur > 0)
                        {
                            // Mode Tracking
                            if (m_iTypeMesure == 1)
                            {
                                // In min mode the first positive reading is always stored, and
                                // later ones replace it only when smaller. The max branch below
                                // mirrors this with larger readings.
                                if (m_dValeurTracking <= 0)
                                {
                                    m_dValeurTracking = dValeur;
                                }
                                else if (dValeur < m_dValeurTracking)
                                {
                                    m_dValeurTracking = dValeur;
                                }
                            }
                            else if (m_iTypeMesure == 2)
                            {
                                if (m_dValeurTracking <= 0)
                                {
                                    m_dValeurTracking = dValeur;
                                }
                                else if (dValeur > m_dValeurTracking)
                                {
                                    m_dValeurTracking = dValeur;
                                }
                            }
                            else
                            {
                                // Envoyé la réception de la mesure
                                if (m_delegateReceptionDistance != null)
                                {
                                    if (m_bEnvoyerUnBeep)
                                    {
                                        Console.Beep();
                                    }
                                    // The value is posted with BeginInvoke, so the serial handler
                                    // does not call the delegate itself.
                                    FormPrincipale.THIS.BeginInvoke(m_delegateReceptionDistance, new object[] { dValeur, 0 });
                                }
                            }
                        }
                    }
                    else if (sType == 3)
                    {
                        // Angles outside 0 to 360 inclusive are dropped, and so are all angles
                        // while no angle delegate is set.
                        if (dValeur >= 0 && dValeur <= 360 && m_delegateReceptionAngle != null)
                        {
                            if (m_bEnvoyerUnBeep)
                            {
                                Console.Beep();
                            }
                            FormPrincipale.THIS.BeginInvoke(m_delegateReceptionAngle, new object[] { dValeur, 1 });
                        }
                    }
                    else if (sType == 4)
                    {
                        if (dValeur > 0)
                        {
                            if (m_delegateReceptionDistance != null)
                            {
                                if (m_bEnvoyerUnBeep)
                                {
                                    Console.Beep();
                                }
                                // Areas go to the distance delegate tagged 2 and are never held
                                // back by min/max tracking.
                                FormPrincipale.THIS.BeginInvoke(m_delegateReceptionDistance, new object[] { dValeur, 2 });
                            }
                        }
                    }
                }

                // Both values are recomputed from the shortened text for the loop test.
                iPosCR   = strTexte.IndexOf("\r", System.StringComparison.Ordinal);
                iRestant = strTexte.Length;
            }
        }


        /// <summary>
        /// Retourner la valeur interpreté d'une trame descriptive d'une distance
        /// </summary>
        /// <returns></returns>
        private bool GetValeurDistance(string strTexte, ref double dDistance)
        {
            // Measurement frame layout: character 5 is the unit code, character 6 the sign, and
            // characters 7 to 14 the eight-digit value, so more than 15 characters are required.
            if (strTexte.Length>TAILLE_MINI_TRAME)
            {
                double dSigne = 1;
                if (strTexte[6] == '-')
                {
                    dSigne = -1;
                }
                string strBuffer        = strTexte.Substring(7, MINI_TROUVE );
                double dYards           = 0.9144;
                double dFeets           = 0.3048;
                double dPouces          = 0.0254;
                // Example with a default unit code: "00012345" gives 12345 × 0.001 = 12.345.
                switch (strTexte[5])
                {
                    case '1':       // Pieds (1/100)
                        {
                            // Example: "00001000" gives 1000 × 0.3048 × 0.01 = 3.048.
                            dDistance = dSigne * System.Convert.ToDouble(strBuffer) * dFeets * 0.01;
                            break;
                        }
                    case '2':       // Pouces (1/10)
                        {
                            dDistance = dSigne * System.Convert.ToDouble(strBuffer) * dPouces * 0.1;
                            break;
                        }
                    case '3':       // Pouces . Fractions
                        {           // 10 pouces [10 chars] +enter + 1/64 [2 chars]  ( Ex : 0000000031 * 00 -> 10 pouces et 31/64 )
                            dDistance = dSigne * (System.Convert.ToDouble(strBuffer.Substring(0, strBuffer.Length - 2)) + System.Convert.ToDouble(strBuffer.Substring(strBuffer.Length - 2, 2)) / 32) * dPouces;
                            break;
                        }
                    case '5':       // Centimètres
                        {
                            dDistance = dSigne * System.Convert.ToDouble(strBuffer) * 0.01;
                            break;
                        }
                    case '6':       // Decimala Feets( Comme Feet Inches mais avec des 1/10000)
                        {
                            dDistance = dSigne * System.Convert.ToDouble(strBuffer) * 0.0001;
                            break;
                        }

                    case '7':       // Yards
						{
                            dDistance = dSigne * System.Convert.ToDouble(strBuffer) * dYards * 0.001;
                            break;
                        }

                    case '8':       // Feets / Inches ( DISTO )
                        {           // 10 décimètres [4 chars] + enter + 10/16 pouces [4 chars]  ( Ex : 0000 * 03100 -> 10dM et 31/16 pouces )
                            // The first four digits are feet, the next two inches and the last two
                            // sixteenths. For example, "00050608" gives 5 × 0.3048 + (6 + 8/16) ×
                            // 0.0254 = 1.524 + 0.1651 = 1.6891.
                            dDistance = dSigne * ((System.Convert.ToDouble(strBuffer.Substring(strBuffer.Length - 4, 2)) + System.Convert.ToDouble(strBuffer.Substring(strBuffer.Length - 2, 2)) / 16) * dPouces + System.Convert.ToDouble(strBuffer.Substring(0, strBuffer.Length - 4)) * dFeets);
                            break;
                        }

                    case '9':       // Feets / Inches Fract ( DISTO )
                        {           // 10 décimètres [4 chars] + enter + 10/16 pouces [4 chars] + enter +5/128 pouces[4 chars]  ( Ex : 0000 * 03100 * 0005 -> 10dM et 31/32 et 5/128  pouces )
                            dDistance = dSigne * ((System.Convert.ToDouble(strBuffer.Substring(strBuffer.Length - 4, 2)) + System.Convert.ToDouble(strBuffer.Substring(strBuffer.Length - 2, 2)) / 32) * dPouces + System.Convert.ToDouble(strBuffer.Substring(0, strBuffer.Length - 4)) * dFeets);
                            break;
                        }

                    default:        // Millimètres
                        {
                            dDistance = dSigne * System.Convert.ToDouble(strBuffer) * 0.001;
                            break;
                        }
                }
                return true;
            }
            return false;
        }


        /// <summary>
        /// Retourner la valeur interpreté d'une trame descriptive d'une surface
        /// </summary>
        private bool GetValeurSurface(string strTexte, ref double dSurface)
        {
            if (strTexte.Length>TAILLE_MINI_TRAME)
            {
                double dSigne = 1;
                if (strTexte[6] == '-')
                {
                    dSigne = -1;
                }
                string strBuffer = strTexte.Substring(7, MINI_TROUVE);
                double dYards = 0.9144;
                double dFeets = 0.3048;
                // The frame layout is the same as for distances. For example, unit '1' with
                // "00001000" gives 1000 × 0.3048² × 0.01 ≈ 0.929.
                switch (strTexte[5])
                {
                    case '1':       // Pieds carrés (1/100)
                        {
                            dSurface = dSigne * System.Convert.ToDouble(strBuffer) * dFeets * dFeets * 0.01;
                            break;
                        }
                    case '7':       // Yards
						{
                            dSurface = dSigne * System.Convert.ToDouble(strBuffer) * dYards * dYards * 0.001;
                            break;
                        }
                    case '5':       // Centimètres
                        {
                            dSurface = dSigne * System.Convert.ToDouble(strBuffer) * 0.01;
                            break;
                        }

                    default:       // Millimètres
                        {
                            dSurface = dSigne * System.Convert.ToDouble(strBuffer) * 0.001;
                            break;
                        }
                }
                return true;
            }
            return false;
        }


        /// <summary>
        /// Retourner la valeur interpreté d'une trame descriptive d'un angle
        /// </summary>
        private bool GetValeurAngle(string strTexte, ref double dAngle)
		{
            if (strTexte.Length>TAILLE_MINI_TRAME)
            {
                double dSigne = 1;
                if (strTexte[6] == '-')
                {
                    dSigne = -1;
                }
                string strBuffer= strTexte.Substring(7, MINI_TROUVE);
                double dDToG    = MATH_RADTODEG;
                // Example with unit '0': sign '-' and "00004500" give -(45.00) + 180 = 135. With
                // unit '1', the same digits give 360 - 45 = 315.
                switch (strTexte[5])
                {
                    case '0': // DEG
                        {
                            if (dSigne > 0)
                                dAngle = System.Convert.ToDouble(strBuffer) * 0.01;
                            else
                                dAngle = -(System.Convert.ToDouble(strBuffer) * 0.01) + 180;
                            break;
                        }
                    case '1': // GON
                        {
                            if (dSigne > 0)
                                dAngle = System.Convert.ToDouble(strBuffer) * 0.01;
                            else
                                dAngle = -(System.Convert.ToDouble(strBuffer) * 0.01) + 360;
                            break;
                        }
                    case '2': // MIL
                        {
                            // This unit ignores the sign character.
                            dAngle = System.Convert.ToDouble(strBuffer) * 0.01;
                            break;
                        }
                    case '3': // RAD
                        {
                            // The value × 0.0001 is used as a tangent and converted to degrees.
                            // For example, "00010000" gives atan(1) = 45, and with a '-' sign it
                            // gives (π - π/4) × MATH_RADTODEG = 135.
                            if (dSigne > 0)
                                dAngle = dDToG * Math.Atan(System.Convert.ToDouble(strBuffer) * 0.0001);
                            else
                                dAngle = dDToG * (Math.PI + Math.Atan(-System.Convert.ToDouble(strBuffer) * 0.0001));
                            break;
                        }
                    case '4': // 1/1000
                        {
                            if (dSigne > 0)
                                dAngle = dDToG * Math.Atan(System.Convert.ToDouble(strBuffer) * 0.0001);
                            else
                                dAngle = dDToG * (Math.PI + Math.Atan(-System.Convert.ToDouble(strBuffer) * 0.0001));
                            break;
                        }
                    case '5': // % de Pente
                        {
                            // "00001200" gives atan(12 × 0.01 / 100) = atan(0.12), about 6.84 degrees.
                            if (dSigne > 0)
                                dAngle = dDToG * Math.Atan(System.Convert.ToDouble(strBuffer) * 0.01 / 100);
                            else
                                dAngle = dDToG * (Math.PI + Math.Atan(-(System.Convert.ToDouble(strBuffer) * 0.01) / 100));
                            break;
                        }
                    default:
                        {
                            // An unknown unit code returns false, so TraiterReponse drops the
                            // angle.
                            return false;
                        }
                }
                return true;

            }
            return false;
        }
        #endregion
        #region CONSTANTES
        /// <summary>
        /// nombre de caractères de la valeur dans une trame de mesure
        /// </summary>
        const int MINI_TROUVE       = 8;
        /// <summary>
        /// une trame de mesure doit avoir plus de caractères que cette taille
        /// </summary>
        const int TAILLE_MINI_TRAME = 15;
        /// <summary>
        /// This is 180/π, which converts radians to degrees.
        /// </summary>
        const double MATH_RADTODEG  = 57.2957795131;

        #endregion
    }

    /// <summary>
    /// Mono on Linux never raises SerialPort.DataReceived. Under Mono a background thread watches
    /// the open port and calls the same handler while bytes wait to be read; each call reads one
    /// line, waiting for its end up to the read timeout (ReadLine). The thread ends with the port.
    /// Under .NET the event does this and no thread is started.
    /// </summary>
    internal static class EcoutePortSerie
    {
        public static void DemarrerSousMono(SerialPort serialPort, SerialDataReceivedEventHandler handler)
        {
            // A Mono runtime is detected by the presence of the Mono.Runtime type.
            if (Type.GetType("Mono.Runtime") == null)
            {
                return;
            }
            Thread thread = new Thread(() =>
            {
                try
                {
                    while (serialPort.IsOpen)
                    {
                        if (serialPort.BytesToRead > 0)
                        {
                            // The event arguments are null here. serialPort_DataReceived does not
                            // read them and only calls ReadLine on its own port.
                            handler(serialPort, null);
                        }
                        else
                        {
                            // The thread checks for waiting bytes every 20 ms while the port is
                            // open.
                            Thread.Sleep(20);
                        }
                    }
                }
                catch (Exception)
                {
                    // The port was closed meanwhile.
                }
            });
            // As a background thread, it does not keep the process alive on exit.
            thread.IsBackground = true;
            thread.Start();
        }
    }
}
