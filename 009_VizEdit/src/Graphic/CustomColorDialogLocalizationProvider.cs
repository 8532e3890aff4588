/*
 * Supplies French labels for the Telerik colour dialog. It is installed as the current provider by
 * Couleur.IntitializeRadColorDialog.
 */
using Telerik.WinControls.UI;
using Telerik.WinControls.Localization;


namespace VizEdit.Graphic
{

    /// <summary>
    /// Surcharge les text de RadColorDialog des en français 
    /// </summary>
    public class CustomColorDialogLocalizationProvider : ColorDialogLocalizationProvider
    {
        /// <summary>
        /// Known ids get a fixed French string. Every other id falls back to the base provider, so
        /// unlisted texts keep their default wording.
        /// </summary>
        public override string GetLocalizedString(string id)
        {
            switch (id)
            {
                case ColorDialogStringId.ColorDialogProfessionalTab:
                    return "Professionnel";
                case ColorDialogStringId.ColorDialogWebTab:
                    return "Web";
                case ColorDialogStringId.ColorDialogSystemTab:
                    return "Système";
                case ColorDialogStringId.ColorDialogBasicTab:
                    return "Basique";
                case ColorDialogStringId.ColorDialogAddCustomColorButton:
                    return "Couleur personnalisée";
                case ColorDialogStringId.ColorDialogOKButton:
                    return "Appliquer";
                case ColorDialogStringId.ColorDialogCancelButton:
                    return "Annuler";
                case ColorDialogStringId.ColorDialogNewColorLabel:
                    return "Nouvelle";
                case ColorDialogStringId.ColorDialogCurrentColorLabel:
                    // The current-colour label is intentionally left blank.
                    return "";
                case ColorDialogStringId.ColorDialogCaption:
                    return "Choix d'une couleur";
            }
            return base.GetLocalizedString(id);

        }
    }
}
