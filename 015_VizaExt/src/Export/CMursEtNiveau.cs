/*
 * Pairs a level data handle with a wall handle; both default to IntPtr.Zero until the constructor
 * stores the given values.
 */
namespace VizaExt.Export
{
    internal class CMursEtNiveau
    {
        public System.IntPtr objMur = System.IntPtr.Zero;
        public System.IntPtr dataNiveau = System.IntPtr.Zero;

        //===============================================
        public CMursEtNiveau(System.IntPtr dataNiv, System.IntPtr mur)
        {
            this.dataNiveau = dataNiv;
            this.objMur = mur;
        }
    }
}
