using Telerik.WinControls.UI;
using VizaLien;
using System.Collections.Generic;

namespace VizEdit.Forms
{
  public class TreeViewComparer : IComparer<RadTreeNode>
  {
    public int Compare(RadTreeNode x, RadTreeNode y)
    {
      if (x?.Parent != null)
      {
        if (y?.Parent != null)
        {
          // Root nodes and nodes under different parents always compare equal, so they keep their
          // order.
          if (x.Parent == y.Parent)
          {
            // A parent whose Tag is not a DataTree leaves its children unsorted.
            DataTree dTree = x.Parent.Tag as DataTree;
            if (dTree != null)
            {
              // Only children of these parent kinds are sorted, in culture-sensitive text order.
              if (dTree.Type == VizEditPont.enumTypeObjetTreeVizEdit.GROUPE_ACQUISITION ||
                dTree.Type == VizEditPont.enumTypeObjetTreeVizEdit.GROUPE_IMMO ||
                dTree.Type == VizEditPont.enumTypeObjetTreeVizEdit.GROUPE_RESERVE ||
                dTree.Type == VizEditPont.enumTypeObjetTreeVizEdit.GROUPE_SERVITUDE_BP ||
                dTree.Type == VizEditPont.enumTypeObjetTreeVizEdit.PARENTS)
              {
                // Normal compare
                return Comparer<string>.Default.Compare(x.Text, y.Text);
              }
            }
          }
        }
      }

      // By default the items will not swap
      return 0;
    }
  }
}
