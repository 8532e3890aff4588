/*
 * Keeps the ribbon in step with whether a project is open and routes readings from the rangefinder
 * and the Leica 3D device to the command panel that is open, if any. Both reception paths depend
 * on the same shared state: m_enumCommande must be non-zero and m_contentCommande must hold a
 * Com_Generic control. Otherwise the value is dropped. Helpers bring docked contents or the main
 * window to the front, keep a form inside the screen's working area, and reset the properties
 * object.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;


using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Forms;

using Telerik.WinControls;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Localization;

using VizaLien;
using Commun.Various;
using Commun.XD2Components;
using VizaExt;
using TalteNex.Forms;


namespace TalteNex
{
    public partial class FormPrincipale : RadRibbonForm
    {
        public void VientOuvrirOuFermerProjet(bool bProjetOuvert, RibbonTab tabSelect)
        {
            ribbonTabMesure.Visibility = bProjetOuvert ? ElementVisibility.Visible : ElementVisibility.Hidden;
            ribbonTabObjets.Visibility = bProjetOuvert ? ElementVisibility.Visible : ElementVisibility.Hidden;
            ribbonTabBatiment.Visibility = bProjetOuvert ? ElementVisibility.Visible : ElementVisibility.Hidden;
            ribbonTabInformation.Visibility = bProjetOuvert ? ElementVisibility.Visible : ElementVisibility.Hidden;
            ribbonTabExport.Visibility = bProjetOuvert ? ElementVisibility.Visible : ElementVisibility.Hidden;
            // Unless the display tab is the one being selected, selection falls back to the home
            // tab. This also covers a tab that has just been hidden.
            if (tabSelect != ribbonTabAffichage)
                radRibbonBar.RibbonBarElement.TabStripElement.SelectedItem = ribbonTabAccueil;
            MajTitreAppli();
        }

        public bool TelemetreEstActive()
        {
            return (AncienTelemetre != null && AncienTelemetre.EstConnecte);
        }

        /// <summary>
        /// Réception d'une valeur de mesure laser
        /// </summary>
        protected void ReceptionValeurTelemetre(double dValeur, int iDistance)
        {
            // A reading is passed on only while the old rangefinder is connected and a command
            // panel is open. Readings that arrive at any other time are discarded.
            if (TelemetreEstActive() && m_enumCommande != 0 && m_contentCommande != null)
            {
                Com_Generic laCommande = m_contentCommande.Control as Com_Generic;
                if (laCommande != null)
                {
                    // The code tells the value's kind: 0 is a distance, 1 an angle and 2 a
                    // surface. Any other code is ignored.
                    switch (iDistance)
                    {
                        case 0: laCommande.ReceptionMesure(dValeur); break;
                        case 1: laCommande.ReceptionAngle(dValeur); break;
                        case 2: laCommande.ReceptionSurface(dValeur); break;
                    }
                }
            }
        }

        /// <summary>
        /// Réception d'une valeur de mesure laser Leica 3D
        /// </summary>
        protected void ReceptionValeurLeica3D(InfosLeica3D infosLeica3D)
        {
            if (UnAppareil3DEstActifEtConnecte(0))
            {
                // A null reading while a laser request is pending is taken as a request to toggle
                // the laser. One of two commands is sent, depending on LaserAllume, and the
                // pending request then reverts to a normal measurement.
                if (infosLeica3D == null && InfosLeica3D.MesureDemandee == InfosLeica3D.EnumDemandeMesure.Laser)
                {
                    if (LeDisto3D != null)
                    {
                        if (InfosLeica3D.LaserAllume)
                            LeDisto3D.ExecuterCommande("SET/36/0", false);
                        else
                            LeDisto3D.ExecuterCommande("SET/36/1", false);
                    }
                    InfosLeica3D.MesureDemandee = InfosLeica3D.EnumDemandeMesure.Mesure;
                }
                else
                if (m_enumCommande != 0 && m_contentCommande != null)
                {
                    Com_Generic laCommande = m_contentCommande.Control as Com_Generic;
                    if (laCommande != null)
                    {
                        laCommande.ReceptionLeica3D(infosLeica3D);
                    }
                }
            }

            // This runs whether or not a 3D device is active, so long as the "Integrer LEICA"
            // setting is true. Errors from reordering the window are swallowed.
            if (LeDisto3D != null && (bool)M_iniParam.GetValue("Disto3D", "Integrer LEICA", false))
            {
                try
                {
                    SendToBack();
                    BringToFront();
                }
                catch (System.Exception /*ex*/ ) { }
            }
        }

        public Com_Generic BoiteDeCommande()
        {
            return THIS.Commande == 0 || m_contentCommande == null ? null : m_contentCommande.Control as Com_Generic;
        }

        public void PasserEnPremierPlan(Content content, bool bforcer)
        {
            if (content != null && (bforcer || content.Visible))
            {
                content.BringToFront();
                // Widening the parent window by one pixel and then restoring it leaves the size
                // unchanged. It still raises two size changes on that window.
                content.ParentWindowContent.Size = new Size(content.ParentWindowContent.Size.Width + 1, content.ParentWindowContent.Size.Height);
                content.ParentWindowContent.Size = new Size(content.ParentWindowContent.Size.Width - 1, content.ParentWindowContent.Size.Height);
            }
        }

        public Point PositionerOrigineClientView(Form laForm)
        {
            Point p = mdiClientController.MdiClient.PointToScreen(new Point(0, 0));
            // The primary screen's full bounds are the fallback if the working area of the screen
            // holding this form cannot be read.
            int xa = 0, ya = 0, wa = Screen.PrimaryScreen.Bounds.Width, ha = Screen.PrimaryScreen.Bounds.Height;
            try
            {
                System.Drawing.Rectangle r = Screen.GetWorkingArea(this);
                xa = r.X;
                ya = r.Y;
                wa = r.Width;
                ha = r.Height;
            }
            catch (System.Exception /*ex*/ ) { }
            if (laForm != null)
            {
                // Example with a working area of 0,0,1920,1040, a 400x300 form and a client origin
                // of (1700,900). X becomes 1920-400=1520 and Y becomes 1040-300-15=725. The left
                // and top clamps are applied last, so they win when the form is larger than the
                // area.
                if (p.X + laForm.Width > xa + wa)
                    p.X = xa + wa - laForm.Width;
                if (p.X < xa)
                    p.X = xa;
                if (p.Y + laForm.Height + 15 > ya + ha)
                    p.Y = ya + ha - laForm.Height - 15;
                if (p.Y < ya)
                    p.Y = ya;
                laForm.Location = new Point(p.X, p.Y);
            }
            // When laForm is null, the unclamped screen origin of the MDI client is returned.
            return p;
        }

        /// <summary>
        /// Réinitialiser les propriétés proprement
        /// </summary>
        public void ResetProprietes()
        {
            Proprietes props = GetProprietes(true);
            // If no properties object is returned, nothing is reset and the change callback is not
            // raised.
            if (props != null)
            {
                props.Initialiser();
                cbModifProprietesObjet();
            }
        }
    }
}
