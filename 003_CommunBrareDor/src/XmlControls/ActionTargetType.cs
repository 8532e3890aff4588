namespace Commun.BrareDor.XmlControls;

/// <summary>
/// Kind of control an action is bound to. Unspecified comes first, so it is the default value.
/// </summary>
public enum ActionTargetType
{
  /// <summary>
  /// Indicates that the ActionTargetType given is not supported by this ActionLink instance
  /// </summary>
  Unspecified,
  /// <summary>
  /// Indicates a MenuCommand instance
  /// </summary>
  Menu,
  /// <summary>
  /// Indicates a ToolBarButton instance
  /// </summary>
  ToolBar,
  /// <summary>
  /// Indicates a ButtonWithStyle instance
  /// </summary>
  ButtonWithStyle,
  /// <summary>
  /// Indicates a CheckBox
  /// </summary>
  CheckBox,
  /// <summary>
  /// Indicates a block that applies whatever the target type
  /// </summary>
  All
}
