using System;
using System.IO;
using System.Drawing;
using System.Reflection;
using System.Collections;
using System.Windows.Forms;

using Commun.Various;

namespace Commun
{
    /// <summary>
    /// Classe contenant des fonctions statiques permettant de récupérer des images, des icones et d'autre type de ressources
    /// </summary>
    public class ImageProvider
    {
        /// <summary>
        /// Dernier Assembly ayant été demandé
        /// On le stock en id pour ne pas appeler 2 fois de suite GetManifestResourceNames
        /// </summary>
        private static Assembly m_Assembly = null;

        /// <summary>
        /// Liste des assemblies dont on a demandé les ressources (pour ne pas appeler 2 fois de suite GetManifestResourceNames)
        /// </summary>
        private static ArrayList m_ListeAssembly = new ArrayList();
        /// <summary>
        /// Liste des noms de ressources dont on a demandé les assemblies (pour ne pas appeler 2 fois de suite GetManifestResourceNames)
        /// </summary>
        private static ArrayList m_listeRessourceNames = new ArrayList();

        /// <summary>
        /// Retourne la liste des noms de ressource de l'assemblée passée en parametre
        /// </summary>
        /// <param name="searchAssembly">L'assemblée qui contient les ressources</param>
        /// <returns>La liste des noms de ressources</returns>
        private static string[] GetResourceNames(Assembly searchAssembly)
        {
            // A null assembly means the default one from ThisAssembly. The same fallback is used
            // when opening the streams, so the names and the streams come from the same assembly.
            Assembly thisAssembly = searchAssembly;
            if (thisAssembly == null)
            {
                thisAssembly = ThisAssembly;
            }

            // Si l'assemblée a déjà été demandé, on retourne la liste de ressources deja en memoire
            for (int i = 0; i < m_ListeAssembly.Count; i++)
            {
                // m_ListeAssembly and m_listeRessourceNames are parallel lists: the names at index
                // i belong to the assembly at index i. Assemblies are matched by FullName, not by
                // reference.
                if (m_ListeAssembly[i] is Assembly)
                {
                    if (((Assembly)m_ListeAssembly[i]).FullName == thisAssembly.FullName)
                    {
                        // On la retourne
                        return m_listeRessourceNames[i] as string[];
                    }
                }
            }

            // This is reached only on the first request for an assembly. The names are read once
            // and reused for every later lookup.
            string[] ressourceNames = thisAssembly.GetManifestResourceNames();

            // On ajoute l'assembly dont on a la liste des ressources pour une eventuel future demande
            m_ListeAssembly.Add(thisAssembly);
            // This is added right after the assembly, so both lists keep the same count and their
            // indexes stay aligned.
            m_listeRessourceNames.Add(ressourceNames);

            return ressourceNames;
        }

        /// <summary>
        /// Retourne l'assembly a utiliser.
        /// </summary>
        private static Assembly ThisAssembly
        {
            get
            {
                // The assembly is fixed by the first access, to whichever one
                // Assembly.GetCallingAssembly reports then. Later accesses never change it.
                if (m_Assembly == null)
                {
                    m_Assembly = Assembly.GetCallingAssembly();
                }

                return m_Assembly;
            }
        }



        #region Public -> GetBitmap
        /// <summary>
        /// Retourne la ressource Bitmap portant le nom passé en parametre
        /// </summary> 
        /// <param name="strName">Le nom de la ressource. Peut etre en majuscule ou minuscule, elle peut etre situé dans un sous namespace (exemple : "Pictures.Add.bmp" correspond au fichier "Add.bmp" situé dans le sous-dossier "Pictures"</param>
        /// <returns>La ressource Bitmap trouvée ou null</returns>
        public static Bitmap GetBitmap(string strName)
        {
            // Color.Empty means no transparency, and a null assembly means the default one.
            return GetBitmap(strName, Color.Empty, null);
        }

        /// <summary>
        /// Retourne la ressource Bitmap portant le nom passé en parametre
        /// </summary> 
        /// <param name="strName">Le nom de la ressource</param>
        /// <param name="assembly">L'assemblée à utiliser pour chercher la ressource</param>
        /// <returns>La ressource Bitmap trouvée ou null</returns>
        public static Bitmap GetBitmap(string strName, Assembly assembly)
        {
            return GetBitmap(strName, Color.Empty, assembly);
        }

        /// <summary>
        /// Retourne la ressource Bitmap portant le nom passé en parametre
        /// Des couleurs du bitmap trouvé seront transparentes
        /// </summary> 
        /// <param name="strName">Le nom de la ressource</param>
        /// <param name="transparentColor">La couleur a transparenter</param>
        /// <returns>La ressource Bitmap trouvée ou null</returns>
        public static Bitmap GetBitmap(string strName, Color transparentColor)
        {
            return GetBitmap(strName, transparentColor, null);
        }

        /// <summary>
        /// Retourne la ressource Bitmap portant le nom passé en parametre
        /// Des couleurs du bitmap trouvé seront transparentes
        /// </summary> 
        /// <param name="strName">Le nom de la ressource</param>
        /// <param name="transparentColor">La couleur a transparenter</param>
        /// <param name="assembly">L'assemblée à utiliser pour chercher la ressource</param>
        /// <returns>La ressource Bitmap trouvée ou null</returns>
        public static Bitmap GetBitmap(string strName, Color transparentColor, Assembly assembly)
        {
            // With a height of 0, the nearest-height search keeps the smallest matching bitmap,
            // because the distance to 0 is the height itself.
            return FindBitmap(strName, 0, transparentColor, assembly);
        }

        /// <summary>
        /// Retourne la ressource Bitmap portant le nom passé en parametre
        /// Des couleurs du bitmap trouvé seront transparentes
        /// </summary> 
        /// <param name="strName">Le nom de la ressource</param>
        /// <param name="transparentPixel">Le pixel qui contiendra la couleur a transparenter</param> 
        /// <param name="assembly">L'assemblée à utiliser pour chercher la ressource</param>
        /// <returns>La ressource Bitmap trouvée ou null</returns>
        public static Bitmap GetBitmap(string strName, Point transparentPixel, Assembly assembly)
        {
            // With a height of 0, the smallest matching bitmap is kept, as in the Color overload.
            return FindBitmap(strName, 0, transparentPixel, assembly);
        }

        /// <summary>
        /// Retourne la ressource Bitmap portant le nom passé en parametre
        /// Des couleurs du bitmap trouvé seront transparentes
        /// </summary> 
        /// <param name="strName">Le nom de la ressource</param>
        /// <param name="transparentPixel">Le pixel pointeur sur la couleur a transparenter</param> 
        /// <returns>La ressource Bitmap trouvée ou null</returns>
        public static Bitmap GetBitmap(string strName, Point transparentPixel)
        {
            return GetBitmap(strName, transparentPixel, null);
        }

        /// <summary>
        /// Retourne la ressource Bitmap portant le nom passé en parametre.
        /// Des couleurs du bitmap trouvé seront transparentes
        /// Ce bitmap sera recalculé à la taille choisi sans déformation
        /// </summary> 
        /// <param name="strName">Le nom de la ressource</param>
        /// <param name="iHeight">La taille que l'on désire</param> 
        /// <param name="transparentColor">La couleur a transparenter</param>
        /// <param name="assembly">L'assemblée à utiliser pour chercher la ressource</param>
        /// <returns>La ressource Bitmap trouvée ou null</returns>
        public static Bitmap GetBitmap(string strName, int iHeight, Color transparentColor, Assembly assembly)
        {
            Bitmap bmp = FindBitmap(strName, iHeight, transparentColor, assembly);
            // A found bitmap whose height differs is stretched to a square iHeight by iHeight. One
            // whose height already matches keeps its own width. Example: asking for 24 when the
            // nearest match is 32x32 returns a new 24x24 bitmap.
            if (bmp != null && bmp.Height != iHeight)
            {
                // On redimentionne
                bmp = new Bitmap(bmp, new Size(iHeight, iHeight));
            }
            return bmp;
        }

        /// <summary>
        /// Retourne la ressource Bitmap portant le nom passé en parametre.
        /// Des couleurs du bitmap trouvé seront transparentes
        /// Ce bitmap sera recalculé à la taille choisi sans déformation
        /// </summary> 
        /// <param name="strName">Le nom de la ressource</param>
        /// <param name="iHeight">La taille que l'on désire</param> 
        /// <param name="transparentColor">La couleur a transparenter</param>
        /// <returns>La ressource Bitmap trouvée ou null</returns>
        public static Bitmap GetBitmap(string strName, int iHeight, Color transparentColor)
        {
            return GetBitmap(strName, iHeight, transparentColor, null);
        }

        /// <summary>
        /// Retourne la ressource Bitmap portant le nom passé en parametre.
        /// Des couleurs du bitmap trouvé seront transparentes
        /// Ce bitmap sera recalculé à la taille choisi sans déformation
        /// </summary> 
        /// <param name="strName">Le nom de la ressource</param>
        /// <param name="iHeight">La taille que l'on désire</param> 
        /// <param name="transparentPixel">Le pixel qui contiendra la couleur a transparenter</param> 
        /// <returns>La ressource Bitmap trouvée ou null</returns>
        public static Bitmap GetBitmap(string strName, int iHeight, Point transparentPixel)
        {
            return GetBitmap(strName, iHeight, transparentPixel, null);
        }

        /// <summary>
        /// Retourne la ressource Bitmap portant le nom passé en parametre
        /// Des couleurs du bitmap trouvé seront transparentes
        /// </summary> 
        /// <param name="strName">Le nom de la ressource</param>
        /// <param name="iHeight">La taille que l'on désire</param> 
        /// <param name="transparentPixel">Le pixel qui contiendra la couleur a transparenter</param> 
        /// <param name="assembly">L'assemblée à utiliser pour chercher la ressource</param>
        /// <returns>La ressource Bitmap trouvée ou null</returns>
        public static Bitmap GetBitmap(string strName, int iHeight, Point transparentPixel, Assembly assembly)
        {
            // The transparent pixel is sampled before resizing, so its coordinates refer to the
            // bitmap as stored, not to the iHeight size.
            Bitmap bmp = FindBitmap(strName, iHeight, transparentPixel, assembly);
            if (bmp != null && bmp.Height != iHeight)
            {
                // On redimentionne
                bmp = ResizeImage(bmp, new Size(iHeight, iHeight)) as Bitmap;
            }
            return bmp;
        }

        #endregion



        #region Public -> GetIconFromBitmap

        /// <summary>
        /// Convertit un bitmap en icone
        /// </summary>
        /// <param name="bmp">Le bitmap</param>
        /// <returns>Une Icone</returns>
        public static Icon GetIconFromBitmap(Bitmap bmp)
        {
            // Null in gives null out, so this can be chained directly after GetBitmap.
            if (bmp == null) return null;
            return Icon.FromHandle(bmp.GetHicon());
        }

        /// <summary>
        /// Convertit un bitmap en Cursor
        /// </summary>
        /// <param name="bmp">Le bitmap</param>
        /// <returns>Un Curseur</returns>
        public static Cursor GetCursorFromBitmap(Bitmap bmp)
        {
            if (bmp == null) return null;
            return new Cursor(bmp.GetHicon());
        }

        /// <summary>
        /// Convertit un bitmap en icone
        /// </summary>
        /// <param name="bmp">Le bitmap</param>
        /// <param name="iHeight">La taille que l'on désire</param> 
        /// <returns>Une icone</returns>
        public static Icon GetIconFromBitmap(Bitmap bmp, int iHeight)
        {
            if (bmp == null) return null;
            // The bitmap is resized to a square before the handle is taken, so the icon has the
            // requested size.
            if (bmp.Height != iHeight)
            {
                // On redimentionne
                bmp = ResizeImage(bmp, new Size(iHeight, iHeight)) as Bitmap;
            }
            return Icon.FromHandle(bmp.GetHicon());
        }

        #endregion



        #region Public -> GetIcon

        /// <summary>
        /// Retourne l'icone correspondant au nom passé en parametre
        /// </summary>
        /// <param name="strName">Le nom de l'icone</param>
        /// <param name="assembly">L'assemblée à utiliser pour chercher la ressource</param>
        /// <returns></returns>
        public static Icon GetIcon(string strName, Assembly assembly)
        {
            return FindIcon(strName, 0, assembly);
        }

        /// <summary>
        /// Retourne l'icone correspondant au nom passé en parametre
        /// Cett icone sera recalculée à la taille choisi sans déformation
        /// </summary>
        /// <param name="strName">Le nom de l'icone</param>
        /// <param name="iHeight">La taille que l'on désire</param> 
        /// <param name="assembly">L'assemblée à utiliser pour chercher la ressource</param>
        /// <returns></returns>
        public static Icon GetIcon(string strName, int iHeight, Assembly assembly)
        {
            Icon icon = FindIcon(strName, iHeight, assembly);
            // new Icon(icon, size) builds an icon of the requested square size from the one found.
            // An icon already at iHeight is returned as found.
            if (icon != null && icon.Height != iHeight)
            {
                // On redimentionne
                return new Icon(icon, new Size(iHeight, iHeight));
            }
            return icon;
        }

        #endregion

        #region Public -> GetCursor

        /// <summary>
        /// Retourne le curseur correspondant au nom passé en parametre
        /// </summary>
        /// <param name="strName">Le nom du curseur</param>
        /// <returns></returns>
        public static Cursor GetCursor(string strName)
        {
            return FindCursor(strName, null);
        }

        /// <summary>
        /// Retourne le curseur correspondant au nom passé en parametre
        /// </summary>
        /// <param name="strName">Le nom du curseur</param>
        /// <param name="assembly">L'assemblée à utiliser pour chercher la ressource</param>
        /// <returns></returns>
        public static Cursor GetCursor(string strName, Assembly assembly)
        {
            return FindCursor(strName, assembly);
        }

        #endregion

        #region Private

        /// <summary>
        /// Retourne les chemins des ressources correspondant à un nom
        /// </summary>
        /// <param name="strName">Le nom de ressource demandé</param>
        /// <param name="assembly">L'assembly ou chercher les ressources</param>
        /// <returns>La liste des chemins correspondant à la ressource</returns>
        private static string[] GetCorrespondingPaths(string strName, Assembly assembly)
        {
            // On prend le nom de toutes les resources
            string[] lst = GetResourceNames(assembly);

            // On recherche maintenant tout paths correspondant à <name>
            ArrayList a = new ArrayList();
            foreach (string resName in lst)
            {
                // On prend la fin du nom
                string resSearch = "";
                // Names shorter than strName cannot end with it, so they keep an empty resSearch.
                // An empty strName gives an empty suffix for every name and therefore matches
                // every resource.
                if (resName.Length >= strName.Length)
                {
                    resSearch = resName.Substring(resName.Length - strName.Length, strName.Length);
                }

                // On recherche 
                if (String.Compare(strName, resSearch, true) == 0)
                {
                    // Matching is a case-insensitive suffix test on the full manifest name.
                    // Example: "add.bmp" matches "App.Pictures.Add.bmp" and also
                    // "App.Pictures.QuickAdd.bmp". Several candidates can come back, and they are
                    // then ranked by height.
                    a.Add(resName);
                }
            }

            // Si on n'a rien trouvé, on retourne null
            if (a.Count == 0)
            {
                // This returns null rather than an empty array, and the Find methods test for
                // null.
                return null;
            }


            // Sinon, on remplie le tableau et on le retourne
            string[] res = new string[a.Count];
            // The manifest order is kept here, and that order decides ties in the nearest-height
            // search.
            for (int i = 0; i < a.Count; i++)
            {
                res[i] = (string)a[i];
            }

            return res;
        }

        /// <summary>
        /// Retourne le bitmap le plus proche de la height que l'on recherche
        /// </summary>
        /// <param name="strListePaths">La liste des paths de Bitmaps a chercher</param>
        /// <param name="iRefHeight">La hauteur que l'on recherche</param>
        /// <param name="assembly">L'objet Assembly où trouver les ressources</param>
        /// <returns>Le bitmap le plus près trouvé</returns>
        private static Bitmap GetNearestBitmap(string[] strListePaths, int iRefHeight, Assembly assembly)
        {
            if (strListePaths == null || strListePaths.Length == 0)
            {
                return null;
            }

            // On recherche le bitmap le plus proche de la hauteur voulue
            Bitmap bmpNear = null;
            foreach (string path in strListePaths)
            {
                // On ouvre un Stream sur le path trouvé
                Stream stm = null;
                // This is the same fallback as in GetResourceNames, so a null assembly reads its
                // streams from ThisAssembly.
                if (assembly != null)
                {
                    stm = assembly.GetManifestResourceStream(path);
                }
                else
                {
                    stm = ThisAssembly.GetManifestResourceStream(path);
                }

                // Si le path existe bien
                if (stm != null)
                {
                    // A resource that fails to decode is logged and skipped, so one bad candidate
                    // does not stop the others from being tried.
                    Bitmap bmp = null;
                    try
                    {
                        // On crée notre bitmap
                        bmp = new Bitmap(stm);
                    }
                    catch (Exception ex)
                    {
                        Traceur.Warning(String.Format("Echec chargement bitmap {0}", path), ex);
                        continue;
                    }

                    // The strict comparison keeps the earlier candidate on a tie. Example: asking
                    // for 20 with heights 16 then 24, both are 4 away, and the 16 one is kept.
                    if (bmp != null)
                    {
                        // Si le bitmappt n'existe pas, ou si il existe deja et est plus loin  
                        // On garde le bitmap courant
                        if (bmpNear == null ||
                            Math.Abs(bmp.Height - iRefHeight) < Math.Abs(bmpNear.Height - iRefHeight))
                        {
                            bmpNear = bmp;
                        }
                    }
                }
            }

            // This is null when no candidate stream could be opened or decoded.
            return bmpNear;

        }

        /// <summary>
        /// Retourne l'icone la plus proche de la height que l'on recherche
        /// </summary>
        /// <param name="strListePaths">La liste des paths de Bitmaps a chercher</param>
        /// <param name="iRefHeight">La hauteur que l'on recherche</param>
        /// <param name="assembly">L'objet Assembly où trouver les ressources</param>
        /// <returns>L'icone la plus près trouvé</returns>
        private static Icon GetNearestIcon(string[] strListePaths, int iRefHeight, Assembly assembly)
        {
            if (strListePaths == null || strListePaths.Length == 0)
            {
                return null;
            }

            // On recherche le bitmap le plus proche de la hauteur voulue
            Icon iconNear = null;
            foreach (string path in strListePaths)
            {
                // On ouvre un Stream sur le path trouvé
                Stream stm = null;
                if (assembly != null)
                {
                    stm = assembly.GetManifestResourceStream(path);
                }
                else
                {
                    stm = ThisAssembly.GetManifestResourceStream(path);
                }

                // Si le path existe bien
                if (stm != null)
                {
                    Icon icn = null;
                    try
                    {
                        // On crée notre bitmap
                        icn = new Icon(stm);
                    }
                    catch (Exception ex)
                    {
                        Traceur.Warning(String.Format("Echec chargement icone {0}", path), ex);
                        continue;
                    }

                    // The ranking is the same as for bitmaps. Because the comparison is strict,
                    // the earlier icon wins on equal distance.
                    if (icn != null)
                    {
                        // Si le bitmappt n'existe pas, ou si il existe deja et est plus loin  
                        // On garde le bitmap courant
                        if (iconNear == null ||
                            Math.Abs(icn.Height - iRefHeight) < Math.Abs(iconNear.Height - iRefHeight))
                        {
                            iconNear = icn;
                        }
                    }
                }
            }

            return iconNear;

        }

        /// <summary>
        /// Retourne le premier curseur chargeable parmi les chemins
        /// </summary>
        /// <param name="strListePaths">La liste des paths de Bitmaps a chercher</param>
        /// <param name="assembly">L'objet Assembly où trouver les ressources</param>
        /// <returns>Le curseur trouvé</returns>
        private static Cursor GetNearestCursor(string[] strListePaths, Assembly assembly)
        {
            if (strListePaths == null || strListePaths.Length == 0)
            {
                return null;
            }

            // Cursors are not ranked by size. The first candidate that loads, in manifest order,
            // is returned.
            foreach (string path in strListePaths)
            {
                // On ouvre un Stream sur le path trouvé
                Stream stm = null;
                if (assembly != null)
                {
                    stm = assembly.GetManifestResourceStream(path);
                }
                else
                {
                    stm = ThisAssembly.GetManifestResourceStream(path);
                }

                // Si le path existe bien
                if (stm != null)
                {
                    Cursor crs = null;
                    try
                    {
                        // On crée notre curseur
                        crs = new Cursor(stm);
                    }
                    catch (Exception ex)
                    {
                        Traceur.Warning(String.Format("Echec chargement curseur {0}", path), ex);
                        continue;
                    }

                    if (crs != null)
                    {
                        return crs;
                    }
                }
            }

            // This is null when every candidate failed to open or load.
            return null;

        }
        #endregion

        #region Private -> Get/Find
        /// <summary>
        /// Permet égalemnet de rajouter un Bitmap qui sera rendu transparent.
        /// </summary>
        /// <param name="strName">Le nom du Bitmap</param>
        /// <param name="iHeight">La taille a chercher</param>
        /// <param name="transparentColor">La couleur de transparence a faire</param>
        /// <param name="assembly">L'assemblée a utiliser pour chercher les ressources</param>
        /// <returns>Le Bitmap trouvé ou null</returns>
        private static Bitmap FindBitmap(string strName, int iHeight, Color transparentColor, Assembly assembly)
        {
            Bitmap bmp = FindBitmap(strName, iHeight, assembly);
            if (bmp != null)
            {
                // Si on a une couleur de transparence, on l'applique
                if (transparentColor != Color.Empty)
                {
                    // MakeTransparent changes the loaded bitmap itself, and no copy is made here.
                    bmp.MakeTransparent(transparentColor);
                }
            }

            return bmp;
        }

        /// <summary>
        /// Permet égalemnet de rajouter un Bitmap qui sera rendu transparent.
        /// </summary>
        /// <param name="strName">Le nom du Bitmap</param>
        /// <param name="iHeight">La taille a chercher</param>
        /// <param name="transparentPixel">Le pixel de référence pour la couleur de transparence</param>
        /// <param name="assembly">L'assemblée a utiliser pour chercher les ressources</param>
        /// <returns>Le Bitmap trouvé ou null</returns>
        private static Bitmap FindBitmap(string strName, int iHeight, Point transparentPixel, Assembly assembly)
        {
            Bitmap bmp = FindBitmap(strName, iHeight, assembly);
            if (bmp != null)
            {
                // On applique la couleur du pixel de référence
                // GetPixel throws when the point lies outside the chosen bitmap,
                // and which bitmap is chosen depends on iHeight.
                bmp.MakeTransparent(bmp.GetPixel(transparentPixel.X, transparentPixel.Y));
            }

            return bmp;
        }

        /// <summary>
        /// Recherche la liste de tous les path pour lesquels on correspond le nom de ressource recherché,
        /// puis on retourne le Bitmap le plus proche de la taille passé en parametre
        /// </summary>
        /// <param name="strName">Le nom recherché</param>
        /// <param name="assembly">L'assemblée ou chercher les ressources</param>
        /// <param name="iHeight">la hauteur du Bitmap a chercher</param>
        private static Bitmap FindBitmap(string strName, int iHeight, Assembly assembly)
        {
            // On recherche le nom passé en parametre dans tous les chemins pour retrouver le filename
            string[] lst = GetCorrespondingPaths(strName, assembly);
            // This is null when no resource name ends with strName, and GetNearestBitmap is then
            // never called.
            if (lst == null)
            {
                return null;
            }

            // On a forcément des choses dans le tableau
            // sinon on ne serait pas là
            return GetNearestBitmap(lst, iHeight, assembly);
        }

        /// <summary>
        /// Recherche la liste de tous les path pour lesquels on correspond le nom de ressource recherché,
        /// puis on retourne l'icone la plus proche de la taille passé en parametre
        /// </summary>
        /// <param name="strName">Le nom recherché</param>
        /// <param name="iHeight">la hauteur de l'icone a chercher</param>
        /// <param name="assembly">L'assemblée ou chercher les ressources</param>
        private static Icon FindIcon(string strName, int iHeight, Assembly assembly)
        {
            // On recherche le nom passé en parametre dans tous les chemins pour retrouver le filename
            string[] lst = GetCorrespondingPaths(strName, assembly);
            // This is null when no resource name ends with strName, and icon loading is then
            // skipped.
            if (lst == null)
            {
                return null;
            }

            // On a forcément des choses dans le tableau
            // sinon on ne serait pas là
            return GetNearestIcon(lst, iHeight, assembly);
        }

        /// <summary>
        /// Recherche la liste de tous les path pour lesquels on correspond le nom de ressource recherché,
        /// puis on retourne le premier curseur trouvé
        /// </summary>
        /// <param name="strName">Le nom recherché</param>
        /// <param name="assembly">L'assemblée ou chercher les ressources</param>
        private static Cursor FindCursor(string strName, Assembly assembly)
        {
            // On recherche le nom passé en parametre dans tous les chemins pour retrouver le filename
            string[] lst = GetCorrespondingPaths(strName, assembly);
            if (lst == null)
            {
                return null;
            }

            // On a forcément des choses dans le tableau
            // sinon on ne serait pas là
            return GetNearestCursor(lst, assembly);
        }

        #endregion

        #region Divers

        /// <summary>
        /// Redimensionne une image àla taille donnée
        /// </summary>
        /// <param name="image">L'image a redimensionner</param>
        /// <param name="newSize">La nouvelle taille désirée</param> 
        public static Image ResizeImage(Image image, Size newSize)
        {
            if (image == null)
            {
                return null;
            }
            // Si on est déjà à la bonne taille, inutile de recalculer
            if (image.Size == newSize)
            {
                // The same instance is returned when the size already matches, so a caller may get
                // its own image back rather than a copy.
                return image;
            }
            // On redimensionne
            return new Bitmap(image, newSize);
        }

        #endregion
    }
}
