/*
 * Sets up the per-machine configuration folders at startup. InitialiserLaConfig makes sure the
 * all-users Config folder exists. It then asks once whether to bring over files from an older
 * version's Config folder, and a marker file records that the question was asked. After that it
 * copies a language-specific configuration set into the folder through CopierLaConfig: the
 * subfolder named after the company found in the registry, or Defaut when there is none.
 * InitialiserMinder separately seeds a V4 folder with two files from the application's Menu folder
 * when they are absent. Every failure is swallowed, so callers never see an exception from either
 * method.
 */
using System;
using System.IO;
using Microsoft.Win32;
using Commun.Various.AppSettings.Profile;
using Commun;

namespace TalteNex
{
	/// <summary>
	/// Classe static d'initialisation des repertoires de config du TalteNex 
	/// </summary>
	public class InitConfig
	{

        /// <summary>
        /// Initialisation des repertoires de config general du Viz'All
        /// </summary>
        public static void InitialiserLaConfig()
        {
            // Viz4 par défaut  le talteNex va chercher la cle pour voir si elle à une compagnie
            try
            {
                // The trailing backslash matters, because later paths are built by appending a
                // file name straight onto this string.
                string strAllUsersPathApplication = FormPrincipale.GetAllUsersPath(true) + "\\Config\\";
                // The result is captured before the folder is created. A false value here is what
                // marks a first run in the block below.
                bool bConfigExiste = System.IO.Directory.Exists(strAllUsersPathApplication);
                if (!bConfigExiste)
                {
                    System.IO.Directory.CreateDirectory( strAllUsersPathApplication );
                }

                string strSource   = FormPrincipale.GetPathLanguage("LesConfig", "");
                // This flag is later handed to CopierLaConfig as its overwrite argument. It only
                // becomes true when the folder already existed without the marker file and the
                // user did not answer Yes.
                bool bPasDeRecopie = false;
                try
                {
                    // The marker file's presence means the old-version question has already been
                    // handled, so neither branch below asks it again.
                    string strConfigExistant = strAllUsersPathApplication + "7_1.txt";
                    if (!bConfigExiste)
                    {
                        bool bAncienConfigExiste = false;
                        // The older location is looked up first with
                        // GetOldVersionAllUsersPath(true), then with false. The first Config
                        // folder that exists is the one used.
                        string strAllUsersPathAnciensApplication = FormPrincipale.GetOldVersionAllUsersPath(true) + "\\Config\\";

                        if( System.IO.Directory.Exists( strAllUsersPathAnciensApplication ) )
                        {
                            bAncienConfigExiste = true;
                        }
                        else
                        {
                            strAllUsersPathAnciensApplication = FormPrincipale.GetOldVersionAllUsersPath(false) + "\\Config\\";
                            if (System.IO.Directory.Exists(strAllUsersPathAnciensApplication))
                            {
                                bAncienConfigExiste = true;
                            }
                        }
                        if( bAncienConfigExiste )
                        {
                            if ( FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_ANCIENNE_VERSION"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes )
                            {
                                // Because bAllFiles is false, only .xml, .xls, .xlsb, .xlsm, .txt
                                // and .car files are copied. Because the last argument is true,
                                // they replace any file of the same name.
                                CopierLaConfig(strAllUsersPathAnciensApplication, strAllUsersPathApplication, false, true);
                            }
                        }
                        // creation du fichier pour signaler que le premier controle a eté fait
                        System.IO.File.CreateText(strConfigExistant);
                    }
                    else if (false == System.IO.File.Exists(strConfigExistant))
                    {
                        // This branch covers a Config folder that exists but has no marker. Any
                        // answer other than Yes makes the later copy overwrite existing files.
                        if ( FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_ANCIENNE_VERSION"),
                            System.Windows.Forms.MessageBoxButtons.YesNo,
                            System.Windows.Forms.MessageBoxIcon.Question,
                            System.Windows.Forms.MessageBoxDefaultButton.Button1) != System.Windows.Forms.DialogResult.Yes)
                        {
                            bPasDeRecopie = true;
                        }
                        // creation du fichier pour signaler que le premier controle a eté fait
                        System.IO.File.CreateText(strConfigExistant);
                    }
                }
                catch (Exception){}

                // ici on est en premier lancement
                try
                {
                    // If the language folder does not exist, DirectoryInfo.GetDirectories throws.
                    // The outer catch then skips both the company copy and the default copy.
                    DirectoryInfo di = new DirectoryInfo(strSource);
                    DirectoryInfo[] diFirst = di.GetDirectories();

                    try
                    {
                        // on essaiye de recuperer une cle de compagnie
                        string nomCompagnie = null;
                        // When the key is missing or the value is empty, the loop is skipped and
                        // the Defaut subfolder is copied instead.
                        using (var subKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\All Systems Viz'All"))
                        {
                            nomCompagnie = subKey!=null ? subKey.GetValue("InstallCompagny") as string : null;
                            if ( !string.IsNullOrEmpty(nomCompagnie) )
                            {
                                foreach (DirectoryInfo diCompagnie in diFirst)
                                {
                                    // The company name is matched case-insensitively against the
                                    // subfolder names. The first match is copied, and the return
                                    // skips the Defaut copy.
                                    if (FormPrincipale.CompareNoCase(nomCompagnie, diCompagnie.Name))
                                        {
                                            // On a first run bPasDeRecopie is false, so files
                                            // already brought over from the old version are kept.
                                            // Only files that are still missing are added.
                                            CopierLaConfig(diCompagnie.FullName, strAllUsersPathApplication, true, bPasDeRecopie);
                                            return;
                                        }
                                }
                            }
                        }
                    }
                    catch (Exception){}

                    // on copie la configuration par défaut
                    CopierLaConfig(strSource + "\\Defaut", strAllUsersPathApplication, true, bPasDeRecopie);
                }
                catch (Exception){ }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Copie les dat d'une compagnie ou par défaut vers le repertoire de config 
        /// </summary>
        protected static void CopierLaConfig(string strSource, string strDestination, bool bAllFiles, bool bToujoursEcraser)
        {
            // GetFiles sits outside the per-file try. A missing source folder therefore throws to
            // the caller, and only top-level files are considered, not subfolders.
            DirectoryInfo di = new DirectoryInfo(strSource);

            foreach (FileInfo fi in di.GetFiles())
            {
                // Each file has its own try, so a locked or unreadable file is skipped and the
                // loop carries on with the next one.
                try
                {
                    // The destination is a plain concatenation, so strDestination must already end
                    // with a path separator.
                    string nomdefichier = strDestination + fi.Name;
                    bool bCopie = bAllFiles;
                    if (false == bCopie)
                    {
                        // The extension is taken from the destination name, which carries the same
                        // file name as the source.
                        string ext = Path.GetExtension(nomdefichier);
                        bCopie = FormPrincipale.CompareNoCase(ext, ".xml") ||
                                FormPrincipale.CompareNoCase(ext, ".xls") ||
                                FormPrincipale.CompareNoCase(ext, ".xlsb") ||
                                FormPrincipale.CompareNoCase(ext, ".xlsm") ||
                                FormPrincipale.CompareNoCase(ext, ".txt") ||
                                FormPrincipale.CompareNoCase(ext, ".car");
                    }
                    if (bCopie)
                    {
                        // When true, existing files are overwritten. When false, a file is copied
                        // only if the destination does not have it yet.
                        if ( bToujoursEcraser )
						{
                            File.Copy(fi.FullName, nomdefichier, true);
                        }
                        else if (!File.Exists(nomdefichier))
                        {
                            File.Copy(fi.FullName, nomdefichier);
                        }
                    }
                }
                catch{}
            }
        }


        /// <summary>
        /// Initialisation du minder
        /// </summary>
        public static bool InitialiserMinder()
		{
            try
            {
                try
                {
                    // This uses GetAllUsersPath(false), while the Config folder above is built
                    // from GetAllUsersPath(true).
                    string strAllUsersPathApplication = FormPrincipale.GetAllUsersPath(false) + "\\V4\\";
                    if (!System.IO.Directory.Exists(strAllUsersPathApplication))
                    {
                        System.IO.Directory.CreateDirectory(strAllUsersPathApplication);
                    }

                    // dans le dossier commun
                    string strSource = System.Windows.Forms.Application.StartupPath + "\\Menu\\VizaNoyau.dll.cm";
                    string strDestination = strAllUsersPathApplication + "VizaNoyau.dll.cm";
                    // Existing copies are never replaced. If the first copy throws, the second
                    // file is not attempted either, because both share one try.
                    if (!System.IO.File.Exists(strDestination))
                    {
                        System.IO.File.Copy(strSource, strDestination);
                    }
                    // dans le dossier commun
                    strSource = System.Windows.Forms.Application.StartupPath + "\\Menu\\VizaNoyau.dll.cm.ini";
                    strDestination = strAllUsersPathApplication + "VizaNoyau.dll.cm.ini";
                    if (!System.IO.File.Exists(strDestination))
                    {
                        System.IO.File.Copy(strSource, strDestination);
                    }
                }
                catch (Exception){}
            }
            catch (Exception) { }

            // The method returns true whatever happened above.
            return true;
		}
	}
}
