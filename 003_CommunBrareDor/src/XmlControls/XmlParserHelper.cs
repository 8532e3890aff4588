namespace Commun.BrareDor.XmlControls
{
  using System.Xml;
  using Commun.Various;

  /// <summary>
  /// Cette clase aide le programmeur à extraire des informations contenues dans des fichiers XML.
  /// </summary>
  internal class XmlParserHelper
  {
    /// <summary>
    /// Retourne la valeur de l'attribut ou <c>null</c> si l'attribut est manquant.
    /// </summary>
    /// <returns>Retourne <c>null</c> si l'attribut est manquant</returns>
    public static string FindAttributeValue(XmlNode node, string attribute_name)
    {
      // Gives null when the attribute is absent, as opposed to an empty string when it is present
      // but empty.
      XmlAttribute attribute = (XmlAttribute)node.Attributes.GetNamedItem(attribute_name);
      string value = null;
      if (attribute != null)
      {
        value = attribute.Value;
      }
      return value;
    }

    /// <summary>
    /// Retourne la liste des attributs.
    /// </summary>
    public static ValueNamePairCollection GetAttributeList(XmlNode node)
    {
      ValueNamePairCollection result = new ValueNamePairCollection();
      foreach (XmlAttribute attribut in node.Attributes)
      {
        // Attributes with an empty value are kept, in document order.
        if (attribut.Name != null && attribut.Name.Length > 0 && attribut.Value != null)
        {
          result.Add(attribut.Name, attribut.Value);
        }
      }
      return result;
    }

    /// <summary>
    /// Fonction déconseillée car risque de non recherche de dépendance
    /// si les warnings sont inactifs.
    /// </summary>
    public static void TraceWarningUnexpectedNode(XmlNode node)
    {
      // Comments are allowed anywhere and are never reported.
      if (node.NodeType != XmlNodeType.Comment)
      {
        string msg1 = "Dans '" + node.BaseURI + "' : ";
        string msg2 = "Noeud XML '" + node.Name + "' non reconnu.";
        Traceur.Warning(msg1 + msg2);
      }
    }

    public static void TraceWarningUnexpectedChildNode(string node_id, XmlNode node)
    {
      if (node.NodeType != XmlNodeType.Comment)
      {
        string msg1 = "Dans '" + node.BaseURI + "' : ";
        string msg2 = "Noeud XML '" + node.Name + "' non reconnu dans le noeud d'id = '" + node_id + "'.";
        Traceur.Warning(msg1 + msg2);
      }
    }

    public static void TraceWarningUnexpectedAttribute(XmlNode node, string node_id, string attribute_name)
    {
      string msg1 = "Dans '" + node.BaseURI + "' : ";
      string msg2 = "Attribut XML '" + attribute_name + "' non reconnu dans le noeud d'id = '" + node_id + "'.";
      Traceur.Warning(msg1 + msg2);
    }

    public static void TraceWarningInvalidNode(XmlNode node)
    {
      string msg1 = "Dans '" + node.BaseURI + "' : ";
      // The message includes the whole element, children included.
      string msg2 = "Noeud XML '" + node.OuterXml + "' invalide.";
      Traceur.Warning(msg1 + msg2);
    }
  }
}
