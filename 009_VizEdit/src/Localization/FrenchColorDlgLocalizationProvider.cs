/*
 * Another French label provider for the Telerik colour dialog. Its wording differs in places from
 * CustomColorDialogLocalizationProvider, such as "Valider" for the OK button and "Courante" for
 * the current-colour label.
 */
using Telerik.WinControls.UI;
using Telerik.WinControls.Localization;

namespace VizEdit.Localization
{
    public class FrenchColorDlgLocalizationProvider : ColorDialogLocalizationProvider
    {
        public override string GetLocalizedString(string id)
        {
            switch (id)
            {
                case ColorDialogStringId.ColorDialogProfessionalTab:
                    return "Professionel";
                case ColorDialogStringId.ColorDialogWebTab:
                    return "Web";
                case ColorDialogStringId.ColorDialogSystemTab:
                    return "Système";
                case ColorDialogStringId.ColorDialogBasicTab:
                    return "Basique";
                case ColorDialogStringId.ColorDialogAddCustomColorButton:
                    return "Couleurs personnalisées";
                case ColorDialogStringId.ColorDialogOKButton:
                    return "Valider";
                case ColorDialogStringId.ColorDialogCancelButton:
                    return "Annuler";
                case ColorDialogStringId.ColorDialogNewColorLabel:
                    return "Nouvelle";
                case ColorDialogStringId.ColorDialogCurrentColorLabel:
                    return "Courante";
                case ColorDialogStringId.ColorDialogCaption:
                    return "Choix d'une couleur";
            }
            // Ids not matched above get the base provider's string rather than an empty one.
            return base.GetLocalizedString(id);
        }
    }
}
