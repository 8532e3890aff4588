/*
 * Declares the unit categories and the units themselves.
 */
namespace Convertisseur.Main
{
    public enum EnumTypeUnite { Longueur, Surface, Volume, Angle}  

    /// <summary>
    /// Degre = 0 restarts the numbering, so Degre, Radian and Grade share the values 0, 1 and 2
    /// with Metre, Centimetre and Millimetre.
    /// </summary>
    public enum EnumUnite { Metre, Centimetre, Millimetre, Pied, Pouce, Degre = 0, Radian, Grade }      
}
