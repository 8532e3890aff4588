/*
 * Decodes a measurement that a 3D device delivers as keyboard characters.
 * AnalyseValeurCommeClavier is fed each character in turn. A marker character starts a transfer,
 * the following characters are collected, and a second marker ends it, after which the collected
 * text is translated position by position into digits and separators. DistanceEtTransfertChaine
 * then splits that text on ';' into a distance and X, Y, Z values, converts them from the current
 * unit and posts an InfosLeica3D to the registered delegate. The transfer state is held in
 * m_mode3DDistoTransfertActif and m_mode3DChaine, and an error or a timeout clears both.
 */
using System;
using System.Globalization;
using System.IO;                    // pour DirectoryInfo
using System.Windows.Forms;

namespace TalteNex
{
    public class Telemetre3D
    {
        /// <summary>
        /// When this is null, DistanceEtTransfertChaine still returns the distance but posts
        /// nothing.
        /// </summary>
        private delegateAppareil3DReception m_delegateReceptionTelemetre3DInfos;

        private bool m_bEnvoyerUnBeep;
        private bool m_bAfficherErreur;

        /// <summary>
        /// This is true from the opening marker until an error, a timeout or
        /// DistanceEtTransfertChaine ends the transfer.
        /// </summary>
        private bool m_mode3DDistoTransfertActif;
        private string m_mode3DChaine;

        /// <summary>
        /// The character set chosen for the current transfer. It is never cleared, so a later
        /// transfer reuses it unless its first character matches one of the reference sets. It must
        /// hold 14 characters, so that every index it yields fits CaracteresReferencesFr.
        /// </summary>
        private string m_caracteresPossibles = "";
        private const string CaracteresReferencesFr = "0123456789;-,.";
        /// <summary>
        /// Each position stands for the character at the same position in CaracteresReferencesFr.
        /// For example, 'é' at index 2 becomes '2', and '.' at index 10 becomes ';'.
        /// </summary>
        private const string CaracteresReferencesMajFr = "à&é\"'(-è_ç.6?;";

        /// <summary>
        /// This is set only at transfer start and when an end marker arrives with nothing
        /// collected, not on each character. The 5-second limit therefore counts from the start of
        /// the transfer.
        /// </summary>
        private DateTime m_lastReception;
        #region CLASS
        /// <summary>
        /// Constructeur
        /// </summary>
        public Telemetre3D()
        {
            m_delegateReceptionTelemetre3DInfos = null;

            m_bEnvoyerUnBeep = true;
            m_mode3DDistoTransfertActif = false;
            m_mode3DChaine = "";

            MajChampIniDynamique();
        }

        /// <summary>
        /// Mise à jour des paramètres lus dans le fichier INI
        /// </summary>
        public void MajChampIniDynamique()
        {
            m_bEnvoyerUnBeep = (0 != FormPrincipale.M_iniParam.GetValue("Appareil3D", "Beep COM", 1) ? true : false);
            // Only an INI value of exactly 1 shows errors, and the default of 0 keeps them hidden.
            m_bAfficherErreur = (1 == FormPrincipale.M_iniParam.GetValue("Appareil3D", "AfficherErreur", 0));
        }
        #endregion
        #region USER INTERFACE

        /// <summary>
        /// Annuler l'attente de réception d'un télémètre
        /// </summary>
        public void AnnuleToutesReceptions()
        {
            m_delegateReceptionTelemetre3DInfos = null;
        }

        /// <summary>
        /// Attente d'une réception de type Leica_3D_Infos
        /// </summary>
        public void AttenteDeReceptionInfos(delegateAppareil3DReception delegateReceptionTelemetre3DInfos)
        {
            m_delegateReceptionTelemetre3DInfos = delegateReceptionTelemetre3DInfos;
        }

        #endregion
        #region ENCOURS DE RECEPTION

        /// <summary>
        /// Une réception est en cours ?
        /// </summary>
        public bool EnCoursDeReception3D()
        {
            return m_mode3DDistoTransfertActif;
        }

        #endregion

        #region rECEPTION DE CARACTERE
        public short AnalyseValeurCommeClavier(char charCode)
        {
            // controle si on a pas une timeout
            if (m_mode3DDistoTransfertActif)
            {
                // If more than 5 seconds have passed since m_lastReception, the transfer is
                // abandoned and the character that just arrived is also swallowed.
                if ((DateTime.UtcNow - m_lastReception).TotalSeconds > 5)
                {
                    if (m_bAfficherErreur)
                    {
                        FormPrincipale.ShowMessage("Temps d'interprétation écoulé !");
                    }
                    m_mode3DDistoTransfertActif = false;
                    m_mode3DChaine = "";
                    return 1;                       // 1 => Cacher la saisie clavier
                }
            }

            // This fixed character code both opens and closes a transfer.
            if (charCode == 8594)
            {
                if (!m_mode3DDistoTransfertActif)
                {
                    m_mode3DDistoTransfertActif = true;
                    m_lastReception = DateTime.UtcNow;
                    m_mode3DChaine = "";
                    return 1;                       // 1 => Cacher la saisie clavier
                }

                // A closing marker with collected text triggers the translation.
                if (!String.IsNullOrEmpty(m_mode3DChaine))
                {
                    // remplacement des caractères
                    string str = "";
                    foreach (var t in m_mode3DChaine)
                    {
                        // Spaces are dropped and not translated.
                        if (t != ' ')
                        {
                            var pos = m_caracteresPossibles.IndexOf(t);
                            if (pos < 0)
                            {
                                if (m_bAfficherErreur)
                                {
                                    FormPrincipale.ShowMessage("Caractères " + t.ToString() + " inconnu dans l'analyse de la chaine !");
                                }
                                m_mode3DDistoTransfertActif = false;
                                m_mode3DChaine = "";
                                return 1;             // 1 => Cacher la saisie clavier

                            }
                            else
                                str += CaracteresReferencesFr[pos];
                        }
                    }
                    m_mode3DChaine = str;

                    // The transfer stays active with the translated text until
                    // DistanceEtTransfertChaine reads and clears it.
                    return 2;                       // 2 => Vérifier la chaine
                }


                // A closing marker with nothing collected restarts the clock and keeps waiting.
                m_lastReception = DateTime.UtcNow;
                return 1;                           // 1 => Cacher la saisie clavier
            }

            if (m_mode3DDistoTransfertActif)
            {
                if ( string.IsNullOrEmpty( m_mode3DChaine ) )
                {
                    // The set is chosen only on the first data character. With Caps Lock off, that
                    // character must be a digit. With Caps Lock on, it must be among the first ten
                    // characters of CaracteresReferencesMajFr.
                    if (!Control.IsKeyLocked(Keys.Capital) )
                    {
                        if (CaracteresReferencesFr.Substring(0, 10).Contains(charCode.ToString()))
                        {
                            m_caracteresPossibles = CaracteresReferencesFr;
                        }
                    }
                    else if (CaracteresReferencesMajFr.Substring(0, 10).Contains(charCode.ToString()))
                    {
                        m_caracteresPossibles = CaracteresReferencesMajFr;
                    }

                    if ( string.IsNullOrEmpty(m_caracteresPossibles) )
                    {
                        // The INI fallback is accepted only with exactly 14 characters, the same
                        // length as the reference sets.
                        var reference = FormPrincipale.M_iniParam.GetValue("Appareil3D", "ReferenceDST360", "");
                        if (reference != null && reference.Length == 14)
                            m_caracteresPossibles = reference;
                        else
                        {
                            if (m_bAfficherErreur)
                            {
                                FormPrincipale.ShowMessage( "Paramètre ReferenceDST360 manquant ou incorrect dans le fichier INI  !");
                            }
                            m_mode3DDistoTransfertActif = false;
                            m_mode3DChaine = "";
                            return 1;                       // 1 => Cacher la saisie clavier

                        }
                    }
                }


                // Accepted characters are stored as typed, and translation waits for the closing
                // marker.
                if (m_caracteresPossibles.Contains(charCode.ToString()))
                {
                    m_mode3DChaine += charCode.ToString();
                    return 1;                       // 1 => Cacher la saisie clavier
                }
                else
                {
                    if (m_bAfficherErreur)
                    {
                        FormPrincipale.ShowMessage("Réception du caractère " + charCode.ToString() + " non attendu !");
                    }
                    m_mode3DDistoTransfertActif = false;
                    m_mode3DChaine = "";
                    return 1;                       // 1 => Cacher la saisie clavier
                }
            }

            // Characters arriving outside a transfer pass through to normal input.
            return 0;                               // 0 => Ne pas cacher la saisie clavier
        }

        public double DistanceEtTransfertChaine(bool bEnvoi)
        {
            if (!String.IsNullOrEmpty(m_mode3DChaine))
            {
                // 32.478073;-32.40433;0.0000
                var strsplit = m_mode3DChaine.Split(new char[] { ';' });
                // The transfer is ended as soon as text is present, even if parsing below fails.
                m_mode3DDistoTransfertActif = false;
                m_mode3DChaine = "";
                double x;
                // At least four fields are needed, and commas are read as decimal points. For
                // example, "12,5;1;2;3" gives a distance of 12.5 in the current unit.
                if (strsplit.Length > 3 && Double.TryParse(strsplit[0].Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out x))
                {
                    var distance = Unites.UniteCouranteVersDefaut(x, VizaLien.VizaPont.enumTypeUnite.LONGUEUR);
                    if (bEnvoi && m_delegateReceptionTelemetre3DInfos != null)
                    {
                        double dX;
                        double dY;
                        double dZ;
                        // The coordinates are posted only when all three parse. The distance is
                        // still returned when they do not.
                        if (Double.TryParse(strsplit[1].Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out dX) &&
                            Double.TryParse(strsplit[2].Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out dY) &&
                            Double.TryParse(strsplit[3].Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out dZ))
                        {

                            var pointInfos = new InfosLeica3D(InfosLeica3D.EnumMethodeReleve.Dst360Bt);
                            pointInfos.DistanceDirecte = distance;
                            pointInfos.XCible = Unites.UniteCouranteVersDefaut(dX, VizaLien.VizaPont.enumTypeUnite.LONGUEUR);
                            pointInfos.YCible = Unites.UniteCouranteVersDefaut(dY, VizaLien.VizaPont.enumTypeUnite.LONGUEUR );
                            pointInfos.XyCibleValide = true;
                            pointInfos.ZCible = Unites.UniteCouranteVersDefaut(dZ, VizaLien.VizaPont.enumTypeUnite.LONGUEUR);
                            pointInfos.ZCibleValide = true;


                            if (m_bEnvoyerUnBeep)
                                Console.Beep();
                            FormPrincipale.THIS.BeginInvoke(m_delegateReceptionTelemetre3DInfos, new object[] { pointInfos });
                        }
                    }

                    return distance;
                }
            }

            // -1 is returned when no text was collected or the distance field is missing or
            // unparseable.
            return -1;
        }
        #endregion
    }
}
