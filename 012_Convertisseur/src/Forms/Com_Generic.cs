/*
 * Base form for command panels. It keeps registered child controls in step with the form's width,
 * and it offers overridable hooks with default answers that callers can query during selection and
 * drawing. AddCtrlDynamicWidth and AddCtrlDynamicPos each store an anchoring record in one of two
 * lists. Every SizeChanged event replays both lists in order, resizing or moving each control from
 * the form's current Width. Margins are captured at registration, so a control should be
 * registered after the layout it depends on is in place.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using GenericEngine;
using Convertisseur.Composants;
using Commun.MyMath;
using D2Engine;

namespace Convertisseur.Forms
{
    public class Com_Generic : Form
    {
        /// <summary>
        /// Records of controls whose width follows the form's width. Each record keeps the left and
        /// right margins measured when the control was registered.
        /// </summary>
        ArrayList m_arrayAncrageDynWidth;
        /// <summary>
        /// Records of controls whose left edge follows the form's width. Their margin fields hold
        /// -1 and the resize handler does not read them.
        /// </summary>
        ArrayList m_arrayAncrageDynPos;

        public Com_Generic()
        {
            _ = DesignMode;

            Construct();
        }
        /// <summary>
        /// This constructor is the only place View gets a value. The parameterless constructor
        /// leaves View null.
        /// </summary>
        public Com_Generic(PanelView laView)
        {
            View = laView;

            Construct();
        }

        /// <summary>
        /// Anchoring record. Being a struct, it is copied into the list, and the resize loops only
        /// read it.
        /// </summary>
        struct structAncrageDyn
        {
            public Control m_ctrl;
            public double m_dVariableA;   // l = a*l + b
            public double m_dVariableB;   // l = a*largeur + b
            public int m_iDimLeft;        // avec a = variableA, b = variableB
            public int m_iDimRight;
            public Control m_ctrlForTop;
        }

        /// <summary>
        /// Shared by both constructors. The lists are created before the handler is attached
        /// because the handler enumerates them.
        /// </summary>
        private void Construct()
        {
            m_arrayAncrageDynWidth = new ArrayList();
            m_arrayAncrageDynPos = new ArrayList();

            SizeChanged += Com_Generic_SizeChanged;
        }

        public void AddCtrlDynamicWidth(Control ctrl, double dVariableA, double dVariableB)
        {
            AddCtrlDynamicWidth(ctrl, dVariableA, dVariableB, null);
        }
        /// <summary>
        /// Registration is silently ignored when ctrl is null or dVariableA is zero or negative.
        /// </summary>
        public void AddCtrlDynamicWidth(Control ctrl, double dVariableA, double dVariableB, Control ctrlForTop)
        {
            if ((ctrl != null) && (dVariableA > 0.0))
            {
                structAncrageDyn oAncrageDyn = new structAncrageDyn();

                oAncrageDyn.m_ctrl = ctrl;
                oAncrageDyn.m_dVariableA = dVariableA;
                oAncrageDyn.m_dVariableB = dVariableB;
                oAncrageDyn.m_iDimLeft = ctrl.Left;
                // Right margin measured from the form's outer Width at this moment. It is reused
                // to pin a right-anchored control's right edge.
                oAncrageDyn.m_iDimRight = Width - ctrl.Right;
                oAncrageDyn.m_ctrlForTop = ctrlForTop;

                m_arrayAncrageDynWidth.Add(oAncrageDyn);
            }
        }
        public void AddCtrlDynamicPos(Control ctrl, double dVariableA, double dVariableB)
        {
            AddCtrlDynamicPos(ctrl, dVariableA, dVariableB, null);
        }
        /// <summary>
        /// Uses the same filter as AddCtrlDynamicWidth. Later resizes change only the control's
        /// Left; its width is left alone.
        /// </summary>
        public void AddCtrlDynamicPos(Control ctrl, double dVariableA, double dVariableB, Control ctrlForTop)
        {
            if ((ctrl != null) && (dVariableA > 0.0))
            {
                structAncrageDyn oAncrageDyn = new structAncrageDyn();

                oAncrageDyn.m_ctrl = ctrl;
                oAncrageDyn.m_dVariableA = dVariableA;
                oAncrageDyn.m_dVariableB = dVariableB;
                oAncrageDyn.m_iDimLeft = -1;
                oAncrageDyn.m_iDimRight = -1;
                oAncrageDyn.m_ctrlForTop = ctrlForTop;

                m_arrayAncrageDynPos.Add(oAncrageDyn);
            }
        }


        /// <summary>
        /// Width-driven controls are handled first, then position-driven ones, so a control
        /// registered in both lists ends up with the Left from the second loop.
        /// </summary>
        void Com_Generic_SizeChanged(object sender, EventArgs e)
        {
            int iWidth = Width;

            foreach (structAncrageDyn oAncr in m_arrayAncrageDynWidth)
            {
                // Example: a = 0.5 and b = -20 on a form 400 wide give a width of 180. If the
                // control is anchored right with a right margin of 10, Left becomes 400 - 10 - 180
                // = 210; otherwise it returns to its saved left margin. The cast truncates any
                // fraction.
                oAncr.m_ctrl.Width = (int)(oAncr.m_dVariableA * iWidth + oAncr.m_dVariableB);
                if ((oAncr.m_ctrl.Anchor & AnchorStyles.Right) == AnchorStyles.Right)
                    oAncr.m_ctrl.Left = iWidth - oAncr.m_iDimRight - oAncr.m_ctrl.Width;
                else
                    oAncr.m_ctrl.Left = oAncr.m_iDimLeft;

                // Copies the reference control's Top as it stands at this moment, so that control
                // should already be placed.
                if (oAncr.m_ctrlForTop != null)
                    oAncr.m_ctrl.Top = oAncr.m_ctrlForTop.Top;
            }

            foreach (structAncrageDyn oAncr in m_arrayAncrageDynPos)
            {
                // Example: a = 0.25 and b = 10 on a form 400 wide put Left at 110.
                oAncr.m_ctrl.Left = (int)(oAncr.m_dVariableA * iWidth + oAncr.m_dVariableB);

                if (oAncr.m_ctrlForTop != null)
                    oAncr.m_ctrl.Top = oAncr.m_ctrlForTop.Top;
            }

        }

        public PanelView View { get; }


        // retourne true si la commande de selecon peut terminer
        public virtual bool FinDialog(bool bValider)
        {
            // By default the command may end, whether it is validating or cancelling.
            return true;
        }

        // PANNEAU
        public virtual void Dessiner(PanelView currentView)
        {
        }

        // CAD
        public virtual bool AutoriserSelection(PanelView currentView, ElementRef elt, Vect2D click, bool bDejaSelectionne)
        {
            // By default an element is accepted only if it is not already selected.
            return !bDejaSelectionne;
        }

        // renvoi true si click en mode select ponctuel
        // CAD
        public virtual bool ChangementSelection(PanelView currentView, ElementRef elt, bool bAdd, Vect2D? ptClick)
        {
            // The base class does not claim any single-point click.
            return false;
        }
        // renvoi true si lon veut obtenir le ChangementSelection, meme si la selection est arrêté
        // CAD
        public virtual bool ToujoursObtenirLeClick(PanelView currentView)
        {
            return false;
        }

        // CAD
        // renvoi true si on gere de click en mode selection ponctuel
        public virtual bool SelectionPoint(PanelView currentView, Vect2D click)
        {
            return false;
        }

        // CAD
        // renvoi true si l'element est géré par la commande, et s'il est surbrillant
        public virtual bool EstSelectionne(PanelView currentView, ElementRef elt)
        {
            return false;
        }

        public virtual bool ModeMultiSelection(PanelView currentView)
        {
            // Multiple selection is allowed unless an override says otherwise.
            return true;
        }

        public virtual bool DecompositionPolygones(PanelView currentView)
        {
            return true;
        }

        /// <summary>
        /// Does nothing by default. The list is passed by ref, so an override may replace it as
        /// well as change its contents.
        /// </summary>
        public virtual void ElementsAjoutes(PanelView currentView, ref List<D2ElementStruct> collecEltStruct)
        {
        }

    }

}
