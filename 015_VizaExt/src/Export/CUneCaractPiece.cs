/*
 * Holds an ID, a data handle and a name, all set by the constructor; before that, the handle
 * defaults to IntPtr.Zero and the name to empty.
 */
using System;

namespace VizaExt.Export
{
    internal class CUneCaractPiece
    {
        public int iID_BBS;
        //==================
        public IntPtr dataPiece = IntPtr.Zero;
        public string strNom = "";

        //===============================================
        public CUneCaractPiece(int iID, IntPtr data, string strName)
        {
            this.iID_BBS = iID;
            this.dataPiece = data;
            this.strNom = strName;
        }
    }
}
