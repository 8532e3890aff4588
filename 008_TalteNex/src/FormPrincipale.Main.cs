using System;
using System.Reflection;
using System.Windows.Forms;
using Commun.Various.AppSettings.Profile;

namespace TalteNex
{
    public partial class FormPrincipale
    {
        /// <summary>
        /// Settings of the program, shared with VizEdit and Convertisseur: TalteNex_Param.ini in
        /// the all-users folder of the language.
        /// </summary>
        protected const string M_ParamName = "TalteNex_Param.ini";
        public static Ini M_iniParam;

        /// <summary>
        /// Point d'entrée principal de l'application. args[0] : projet à ouvrir.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The string table is read from this assembly, also when another one started the process.
            Commun.ResourceLoader.DefaultResourceAssembly = Assembly.GetExecutingAssembly();

            // The settings must exist before the constructor, which hands their file to the engine.
            M_iniParam = new Ini();
            M_iniParam.Name = GetAllUsersPath(true) + "\\" + M_ParamName;

            Application.Idle += new EventHandler(Application_Idle);

            FormPrincipale mainForm = new FormPrincipale(args.Length > 0 ? args[0] : null);
            // The constructor leaves THIS null when the start-up files can't be set up.
            if (THIS != null)
            {
                try
                {
                    Application.Run(mainForm);
                }
                catch (Exception ex)
                {
                    GererException(ex);
                }
                THIS = null;
            }
        }
    }
}
