/*
 * Records a tree node's kind, fixed when the node's data is created.
 */
using VizaLien;

namespace VizEdit.Forms
{

  public class DataTree
  {
    /// <summary>
    /// TreeViewComparer reads this from a parent's Tag to decide sorting.
    /// </summary>
    public VizEditPont.enumTypeObjetTreeVizEdit Type;

    public DataTree(VizEditPont.enumTypeObjetTreeVizEdit leType)
    {
      Type = leType;
    }
  }
}
