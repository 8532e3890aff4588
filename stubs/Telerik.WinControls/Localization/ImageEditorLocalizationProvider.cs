// Stand-in for Telerik UI for WinForms (Telerik.WinControls.UI.Localization): the default texts
// of the image editor (RadImageEditor), by the string ids its commands and buttons read.
using Telerik.WinControls.Localization;

namespace Telerik.WinControls.UI.Localization
{
	/// <summary>The image editor's texts, in English.</summary>
	public class ImageEditorLocalizationProvider : LocalizationProvider<ImageEditorLocalizationProvider>
	{
		public override string GetLocalizedString(string id)
		{
			switch (id)
			{
				case "OpenCommandTooltip":
					return "Open Image";
				case "SaveCommandTooltip":
					return "Save Image";
				case "UndoCommandTooltip":
					return "Undo";
				case "RedoCommandTooltip":
					return "Redo";
				case "ZoomFactorAuto":
					return "Auto";
				case "CommandsTransform":
					return "Transform";
				case "CommandsRotate90":
					return "Rotate 90";
				case "CommandsRotate180":
					return "Rotate 180";
				case "CommandsRotate270":
					return "Rotate 270";
				case "CommandsFlipHorizontal":
					return "Flip Horizontal";
				case "CommandsFlipVertical":
					return "Flip Vertical";
				case "CommandsEffects":
					return "Effects";
				case "CommandsInvertColors":
					return "Invert Colors";
			}
			return string.Empty;
		}
	}
}
