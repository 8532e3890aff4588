/*
 * Starts a French-language Windows Forms converter. Main sets the UI culture and loads the INI
 * parameter file from the shared data folder, seeding a default if one is missing. It then
 * initializes the two graphics engines and the tracer, and uses the command line to choose a
 * Principale constructor. While the form runs, the Idle handler reaches it through the shared
 * FormPrincipale field, which is cleared before D2Engine shuts down and the trace is saved. Static
 * helpers build data folders, report exceptions and map drawing element types to localized labels.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using System.Threading;
using GenericEngine;
using D2Engine;
using Convertisseur.Forms;
using Commun.Various.AppSettings.Profile;

namespace Convertisseur.Main
{
    internal static class Program
    {
        /// <summary>
        /// Shared with Application_Idle, and null before the form is built and after Run returns,
        /// so every reader must check for null.
        /// </summary>
        public static Principale FormPrincipale;
        public static Ini IniParam;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            // Any exception thrown during setup lands in the outer catch, which only traces it, so
            // the form never opens.
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("fr");

                IniParam = new Ini();
                IniParam.Name = GetAllUsersPath(true) + @"\Convert_Param.ini";

                // Writes the default only when the key is absent. The invariant format keeps
                // "0.005" with a point even though the UI culture is now French.
                if (IniParam.GetValue("General", "ToleranceAngleDroit") == null)
                {
                    double flottant = 0.005;
                    IniParam.SetValue("General", "ToleranceAngleDroit", flottant.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                }

                GenericEngine.MyAssembly.Initialize(System.IO.Path.Combine(ConvertConfigPath, "ZALVANOR"));
                GenericEngine.DefaultSettings.MaximumDistance = Double.MaxValue;

                // The default of false means a missing key selects the FBO buffer technique.
                if (IniParam.GetValue("General", "SelectionOpenGL", false))
                    GenericEngine.DefaultSettings.selectionTechnique = GenericEngine.SelectionTechnique.OpenGL_Select;
                else
                    GenericEngine.DefaultSettings.selectionTechnique = GenericEngine.SelectionTechnique.FBO_Buffer;

                D2Engine.MyAssembly.Initialize();

                Commun.ResourceLoader.DefaultResourceAssembly = Assembly.GetExecutingAssembly();

                Commun.Various.Traceur.Path = GetAllUsersPath(true);

                // args[0] is a mode number, and the remaining arguments are joined with spaces to
                // rebuild a path the shell split. For example, {"3", "C:\My", "File.rel"} gives
                // chemin "C:\My File.rel" and mode 3.
                if (args != null && args.Length > 1)
                {
                    string chemin = args[1];
                    for (int i = 2; i < args.Length; i++)
                        chemin += " " + args[i];

                    // Needs more than seven characters and a ".rel" extension in any case,
                    // otherwise the default form opens.
                    if (chemin.Length > 7 && string.Compare(Path.GetExtension(chemin), ".rel", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        // "0" uses the one-argument constructor. A failed parse gives 0, and zero
                        // or negative values leave FormPrincipale null, which falls back to the
                        // parameterless form below.
                        if (args[0] == "0")
                            FormPrincipale = new Principale(chemin);
                        else
                        {
                            int intVal;
                            int.TryParse(args[0], out intVal);
                            if (intVal > 0)
                                FormPrincipale = new Principale(chemin, intVal);
                        }
                    }
                }

                // Subscribed before the form exists, which is why the handler tolerates a null
                // form.
                Application.Idle += Application_Idle;

                if (FormPrincipale == null)
                    FormPrincipale = new Principale();

                // An exception escaping the message loop is traced and shown, and the shutdown
                // steps below still run.
                try
                {
                    Application.Run(FormPrincipale);
                }
                catch (Exception e)
                {
                    GererException(e);
                }
                // Clearing the field first turns Application_Idle into a no-op before the engine
                // is terminated.
                FormPrincipale = null;
                D2Engine.MyAssembly.Terminate();

                Commun.Various.Traceur.SauveFichier(true);
            }
            catch (Exception e)
            {
                // Only the tracer records this failure, and the user sees nothing.
                Commun.Various.Traceur.Error("Error (level 0) in Main()", e);
            }
        }

        private static void Application_Idle(object bidon1, EventArgs bidon2)
        {
            if (FormPrincipale != null)
                FormPrincipale.UpdateOnIdle();
        }

        /// <summary>
        /// Returns null if the executable's directory cannot be determined, otherwise "&lt;exe
        /// dir&gt;\ConvertConfig". The folder is not created here.
        /// </summary>
        public static string ConvertConfigPath
        {
            get
            {
                string path = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
                if (path != null)
                    path = Path.Combine(path, "ConvertConfig");
                return path;
            }
        }

        /// <summary>
        /// Fixed to "fr", matching the culture set in Main and the folder suffixes.
        /// </summary>
        public static string GetTexteLangue()
        {
            return "fr";
        }

        public static string GetUserPath()
        {
            // Both separators are split on: Mono writes the application data paths with '/'.
            // UserAppDataPath ends in a version folder, so "...\Product\<version>" becomes
            // "...\Product_fr", shared across versions.
            string[] parties = System.Windows.Forms.Application.UserAppDataPath.Split(new char[] { '\\', '/' });

            // The result always uses '\' as separator, and the folder is created on first use.
            string dossier = string.Join("\\", parties, 0, parties.Length - 1) + "_" + GetTexteLangue();
            if (!Directory.Exists(dossier))
                Directory.CreateDirectory(dossier);
            return dossier;
        }

        public static string GetAllSystemsPath()
        {
            string[] parties = System.Windows.Forms.Application.CommonAppDataPath.Split(new char[] { '\\', '/' });

            // Drops the last two segments without a language suffix. For example,
            // "C:\Data\Vendor\Product\1.0" becomes "C:\Data\Vendor".
            string dossier = string.Join("\\", parties, 0, parties.Length - 2);

            if (!Directory.Exists(dossier))
                Directory.CreateDirectory(dossier);

            return dossier;
        }

        public static string GetAllUsersPath(bool bAvecLangue)
        {
            string[] parties = System.Windows.Forms.Application.CommonAppDataPath.Split(new char[] { '\\', '/' });

            // Drops only the version segment. With bAvecLangue true, "...\Product\1.0" becomes
            // "...\Product_fr", the folder Main uses for the INI file and the trace.
            string dossier = string.Join("\\", parties, 0, parties.Length - 1);
            string dossier2;
            if (bAvecLangue)
                dossier2 = dossier + "_" + GetTexteLangue();
            else
                dossier2 = dossier;

            if (!Directory.Exists(dossier2))
                Directory.CreateDirectory(dossier2);

            return dossier2;
        }

        public static void GererException(Exception excep)
        {
            // A null exception is ignored. The trace gets the full ToString with stack, while the
            // user sees only Message.
            if (excep != null)
            {
                Commun.Various.Traceur.Error(excep.ToString());
                MessageBox.Show(excep.Message, "Exception Convertisseur");
            }
        }

        #region "Element d'une étude"
        /// <summary>
        /// Returns "" when file or elt is null or the type is not listed. Circles and ellipses
        /// fetch their parameters to tell arcs from full shapes, and fall back to the full-shape
        /// label if the cast fails. Text and TrueType share one label.
        /// </summary>
        public static string GetTextElement(D2File file, ElementRef elt)
        {
            if (file != null && elt != null)
            {
                D2ElementType typeElem = file.GetElementType(elt);
                switch (typeElem)
                {
                    case D2ElementType.Point:
                        return Commun.ResourceLoader.LoadString("IDS_POINT");
                    case D2ElementType.Area:
                        return Commun.ResourceLoader.LoadString("IDS_AREA");
                    case D2ElementType.BSpline:
                        return Commun.ResourceLoader.LoadString("IDS_BSPLINE");
                    case D2ElementType.Circle:
                        D2CircleStruct circ = file.GetElementParams(elt) as D2CircleStruct;
                        if (circ != null && circ.IsPartial)
                            return Commun.ResourceLoader.LoadString("IDS_ARC_CERCLE");
                        return Commun.ResourceLoader.LoadString("IDS_CIRCLE");
                    case D2ElementType.CompCurve:
                        return Commun.ResourceLoader.LoadString("IDS_COMPCURVE");
                    case D2ElementType.Dimension:
                        return Commun.ResourceLoader.LoadString("IDS_DIMENSION");
                    case D2ElementType.Ellipse:
                        D2EllipseStruct elli = file.GetElementParams(elt) as D2EllipseStruct;
                        if (elli != null && elli.IsPartial)
                            return Commun.ResourceLoader.LoadString("IDS_ARC_ELLIPSE");
                        return Commun.ResourceLoader.LoadString("IDS_ELLIPSE");
                    case D2ElementType.Image:
                        return Commun.ResourceLoader.LoadString("IDS_IMAGE");
                    case D2ElementType.Line:
                        return Commun.ResourceLoader.LoadString("IDS_LINE");
                    case D2ElementType.Nurbs:
                        return Commun.ResourceLoader.LoadString("IDS_NURBS");
                    case D2ElementType.Polygon:
                        return Commun.ResourceLoader.LoadString("IDS_POLYGON");
                    case D2ElementType.Set:
                        return Commun.ResourceLoader.LoadString("IDS_SET");
                    case D2ElementType.Text:
                    case D2ElementType.TrueType:
                        return Commun.ResourceLoader.LoadString("IDS_TEXT");
                }
            }
            return "";
        }
        #endregion
    }
}
