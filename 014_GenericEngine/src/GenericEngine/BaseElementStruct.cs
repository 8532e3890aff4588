/*
 * Abstract base for element parameter structures that convert themselves into a memory-backed
 * element wrapper for a given attribute format and load themselves back from a wrapper. The static
 * helpers push a pen or fill colour onto any instance, acting only when its concrete type
 * implements the matching colour interface.
 */
using System;
using System.Drawing;

namespace GenericEngine
{
    public abstract class BaseElementStruct
    {
        public abstract BaseElementWrapperMem ToElement(DocAttributesFormat format);

        public abstract void FromElement(BaseElementWrapper element);

        // Applique la couleur de trait si l'élément la supporte
        public static void SetPenColor(BaseElementStruct elementParams, Color color)
        {
            if (elementParams == null)
            {
                // A null argument throws, while an instance without the colour interface is
                // silently left unchanged.
                throw new ArgumentNullException();
            }

            var setPenColor = elementParams as ISetPenColor;

            if (setPenColor != null)
            {
                setPenColor.SetPenColor(color);
            }
        }

        // Applique la couleur de remplissage si l'élément la supporte
        public static void SetFillColor(BaseElementStruct elementParams, Color color)
        {
            if (elementParams == null)
            {
                throw new ArgumentNullException();
            }

            var setFillColor = elementParams as ISetFillColor;

            if (setFillColor != null)
            {
                setFillColor.SetFillColor(color);
            }
        }
    }
}
