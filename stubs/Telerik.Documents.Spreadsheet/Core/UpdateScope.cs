// Stand-in for Telerik.Windows.Documents.Core.UpdateScope (Telerik Document Processing): runs a begin
// action when created and the matching end action when disposed.
using System;

namespace Telerik.Windows.Documents.Spreadsheet.Core
{
    /// <summary>
    /// Calls beginUpdate at once and endUpdate on Dispose, so a using block brackets a batch of changes.
    /// </summary>
    public sealed class UpdateScope : IDisposable
    {
        private Action m_actionFin;

        public UpdateScope(Action beginUpdate, Action endUpdate)
        {
            m_actionFin = endUpdate;
            beginUpdate?.Invoke();
        }

        public void Dispose()
        {
            // The end action runs once even if Dispose is called again.
            Action actionFin = m_actionFin;
            m_actionFin = null;
            actionFin?.Invoke();
        }
    }
}
