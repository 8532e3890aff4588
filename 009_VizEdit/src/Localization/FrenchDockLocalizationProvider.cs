/*
 * French labels for the Telerik docking UI: the tabbed-window context menu entries and the tool
 * and document tab strip buttons. Each id is mapped to a fixed string.
 */
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Localization;

namespace VizEdit.Localization
{
    class FrenchDockLocalizationProvider : Telerik.WinControls.UI.Localization.RadDockLocalizationProvider
    {
        /// <summary>
        /// Unlike the colour dialog providers, this one does not defer to the base class. Any id
        /// missing from the switch yields an empty string.
        /// </summary>
        public override string GetLocalizedString(string id)
        {
            switch (id)
            {
                case TabbedWindowStringId.ContextMenuFloating:
                    return "Rendre flottant";
                // "Ancrer" is also reused for the tool strip pin button below, so both actions
                // read the same.
                case TabbedWindowStringId.ContextMenuDockable:
                    return "Ancrer";
                case TabbedWindowStringId.ContextMenuTabbedDocument:
                    return "Ancrer en onglet";
                // The same text is used for the tool strip unpin button.
                case TabbedWindowStringId.ContextMenuAutoHide:
                    return "Masquer automatiquement";
                case TabbedWindowStringId.ContextMenuHide:
                    return "Masquer";
                case TabbedWindowStringId.ContextMenuClose:
                    return "Fermer";
                case TabbedWindowStringId.ContextMenuCloseAll:
                    return "Fermer tout";
                case TabbedWindowStringId.ContextMenuCloseAllButThis:
                    return "Fermer tout sauf celui-ci";
                case TabbedWindowStringId.ContextMenuMoveToPreviousTabGroup:
                    return "Déplacer vers le groupe précédent";
                case TabbedWindowStringId.ContextMenuMoveToNextTabGroup:
                    return "Déplacer vers le groupe suivant";
                case TabbedWindowStringId.ContextMenuNewHorizontalTabGroup:
                    return "Nouveau groupe horizontal";
                case TabbedWindowStringId.ContextMenuNewVerticalTabGroup:
                    return "Nouveau groupe vertical";
                // The following ids label the buttons on tool and document tab strips rather than
                // menu entries.
                case TabbedWindowStringId.ToolTabStripCloseButton:
                    return "Fermer la fenêtre";
                case TabbedWindowStringId.ToolTabStripDockStateButton:
                    return "État de la fenêtre";
                case TabbedWindowStringId.ToolTabStripUnpinButton:
                    return "Masquer automatiquement";
                case TabbedWindowStringId.ToolTabStripPinButton:
                    return "Ancrer";
                case TabbedWindowStringId.DocumentTabStripCloseButton:
                    return "Fermer le document";
                case TabbedWindowStringId.DocumentTabStripListButton:
                    return "Documents actifs";
                case TabbedWindowStringId.ContextMenuCloseAllButPinned:
                    return "Fermer tout et épinglé celui-ci";
            }
            // Unlisted dock strings therefore appear blank instead of in the default language.
            return string.Empty;
        }
    }
}
