/*
 * Describes a group of walls that share level, total thickness, contact value and type under one
 * ID, and works out their layer thicknesses and names. A group starts with one handle and a single
 * layer equal to the total thickness. EstIdentique decides whether another wall matches, and
 * Ajouter appends its handle. RenseignerCouches later replaces the single layer with the layers
 * read from the first handle, naming each layer from an INI file.
 */
using System;
using System.Collections;

namespace VizaExt.Export
{
    internal class CUneCaractParoi
    {
        public IntPtr dataNiveau;
        public ArrayList lstObjTalteNex;
        public string strNom;
        public string strType = "";
        public int iID_BBS;
        public double dEpaisseurTotale;
        public int iContact;
        public int iNbCouches;
        public double[] dEpaisseurCouche;
        public string[] strNomCouche;
        //==============================
        public CUneCaractParoi(IntPtr dataNiv, int iID, IntPtr objTalteNex, double dEp, int iCont, string strTyp)
        {
            this.dataNiveau = dataNiv;
            this.lstObjTalteNex = new ArrayList();
            this.lstObjTalteNex.Add(objTalteNex);
            this.iID_BBS = iID;
            this.dEpaisseurTotale = dEp;
            this.iContact = iCont;
            this.strType = strTyp;
            // Every instance starts with one layer spanning the full thickness, so the layer
            // arrays are never null before RenseignerCouches runs.
            this.SetUneCouche();
        }
        //========================
        private void SetUneCouche()
        {
            this.iNbCouches = 1;
            this.dEpaisseurCouche = new double[1];
            this.dEpaisseurCouche[0] = this.dEpaisseurTotale;
            this.strNomCouche = new string[1];
            this.strNomCouche[0] = "";
        }
        //==========================================
        public void RenseignerCouches(string strFichierBible)
        {
            if (this.lstObjTalteNex.Count > 0)
            {
                // Only the first handle is queried; the other walls in the group matched it
                // through EstIdentique.
                IntPtr ptrMur = (IntPtr)this.lstObjTalteNex[0];
                // The returned count indexes these five-slot buffers in the loop below, so a count
                // above five would throw IndexOutOfRangeException.
                double[] dEps = new double[5];
                short[] ordreComposants = new short[5];
                
                this.iNbCouches = Main.PontTalteNex.GetCouchesMur(ptrMur, dEps, ordreComposants);

                if (this.iNbCouches > 0)
                {
                    this.dEpaisseurCouche = new double[iNbCouches];
                    this.strNomCouche = new string[iNbCouches];
                    //
                    for (int i = 0; i < this.iNbCouches; i++)
                    {
                        this.dEpaisseurCouche[i] = dEps[i];
                        this.strNomCouche[i] = "";

                        // An order of zero or less, or a null or empty INI path, leaves the layer
                        // name empty; for example, order 3 looks up key Composant3 in section
                        // COMPOSANTS.
                        if (ordreComposants[i] > 0 && strFichierBible != null && strFichierBible != "")
                        {
                            Commun.Various.AppSettings.Profile.Ini iniComposants = new Commun.Various.AppSettings.Profile.Ini();
                            iniComposants.Name = strFichierBible;
                            string strCritere = "Composant" + ordreComposants[i].ToString();
                            string strNomComp = (string)iniComposants.GetValue("COMPOSANTS", strCritere, "");
                            if (strNomComp != "")
                            {
                                this.strNomCouche[i] = strNomComp;
                            }
                        }//If (ordreComposants(i) > 0)...
                    }//For
                }//If (iNbCouches > 0)...
                else
                {
                    // A count of zero or less falls back to one layer with the total thickness.
                    this.SetUneCouche();
                }
            }
            else
            {
                this.SetUneCouche();
            }
        }
        //=============================
        public void Ajouter(IntPtr objTalteNex)
        {
            if (this.lstObjTalteNex == null)
            {
                this.lstObjTalteNex = new ArrayList();
            }
            this.lstObjTalteNex.Add(objTalteNex);
        }
        //===============================
        public bool EstIdentique(IntPtr dataNiv, double dEp, int iCont, string strTyp)
        {
            // Thicknesses within 0.001 count as equal, and the type is compared ignoring case; for
            // example, 0.2000 and 0.2005 match, but 0.200 and 0.202 do not.
            if (this.dataNiveau == dataNiv && this.iContact == iCont
                && string.Compare(this.strType, strTyp, true) == 0 && Math.Abs(this.dEpaisseurTotale - dEp) < 0.0010)
            {
                return true;
            }
            return false;
        }
        //===============================
        public bool EstIdentique(double dEp, int iCont, string strTyp)
        {
            // This is the same test without the level handle, so walls on different levels can
            // match.
            if (this.iContact == iCont
                && string.Compare(this.strType, strTyp, true) == 0 && Math.Abs(this.dEpaisseurTotale - dEp) < 0.0010)
            {
                return true;
            }
            return false;
        }
    }
}
