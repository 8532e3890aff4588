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
              // Only children of these parent kinds are sorted, in culture-sensitive text order:
              // categories, symbols, modes, title blocks and templates. Data lists keep the order
              // of their file, which the move up/down commands change.
              if (dTree.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_ROOT_EQUIPEMENT ||
                dTree.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_CATEGORIE_EQUIPEMENT ||
                dTree.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_EQUIPEMENT ||
                dTree.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_ROOT_CARTOUCHE ||
                dTree.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_ROOT_EXCEL)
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
