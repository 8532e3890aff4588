/*
 * Groups opening handles that share one ID and the same door/window and exterior flags. The
 * constructor starts the list with one handle, EstIdentique tells whether another opening has the
 * same pair of flags, and Ajouter appends such a handle to the group.
 */
using System;
using System.Collections;

namespace VizaExt.Export
{
    internal class CUneCaractOuverture
    {
        public ArrayList lstOuvTalteNex;
        public int iID_BBS;
        public bool bSurExterieur;
        public bool bPorte = true;  // true si c'est une porte et false si c'est une fenêtre
        //=================================
        public CUneCaractOuverture(int iID, IntPtr ouvTalteNex, bool bUnePorte, bool bExt)
        {
            this.lstOuvTalteNex = new ArrayList();
            this.lstOuvTalteNex.Add(ouvTalteNex);
            this.iID_BBS = iID;
            this.bPorte = bUnePorte;
            this.bSurExterieur = bExt;
        }
        //=====================================
        public void Ajouter(IntPtr ouvTalteNex)
        {
            // The list is a public field and can be set to null from outside, so it is recreated
            // before appending.
            if (this.lstOuvTalteNex == null)
            {
                this.lstOuvTalteNex = new ArrayList();
            }
            this.lstOuvTalteNex.Add(ouvTalteNex);
        }
        //==================================
        public bool EstIdentique(bool bUnePorte, bool bExt)
        {
            // Only the two flags are compared; the ID and the stored handles play no part in the
            // match.
            if (this.bPorte == bUnePorte
                && this.bSurExterieur == bExt)
            {
                return true;
            }
            return false;
        }
    }
}
