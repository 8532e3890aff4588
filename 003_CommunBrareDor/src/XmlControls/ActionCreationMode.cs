namespace Commun.BrareDor.XmlControls;

/// <summary>
/// Indicates whether to throw an exception when an Action is created without a 
/// specified description (in XmlSecurity using Action parameter name in XML schema file is the description)
/// </summary>
public enum ActionCreationMode
{
  /// <summary>
  /// The default mode - will throw an ArgumentException when trying to create an
  /// Action without a description. 
  /// </summary>
  Default,
  /// <summary>
  /// Will allow the creation of a new Action without specifying a description
  /// </summary>
  AllowUnspecifiedDescription
}
