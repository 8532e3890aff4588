/*
 * Entry point: sets up visual styles, builds the main form and runs it only when VizEditForm.This
 * is non-null after construction.
 */
using System;
using System.Windows.Forms;
using VizEdit.Forms;

namespace VizEdit
{
    internal static class Program
    {
        /// <summary>
        /// Point d'entrée principal de l'application.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            VizEditForm mainForm = new VizEditForm();
            if (VizEditForm.This != null)
            {
                try
                {
                    // Exceptions escaping the message loop are handed to GererException. The
                    // static This is cleared afterwards either way.
                    Application.Run(mainForm);
                }
                catch (Exception ex)
                {
                    VizEditForm.GererException(ex);
                }
                VizEditForm.This = null;
            }
        }
    }
}
