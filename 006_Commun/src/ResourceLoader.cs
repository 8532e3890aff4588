/*
 * Looks up localized strings, bitmaps and icons for an assembly through a ResourceManager whose
 * base name is "<base namespace>.Resource_Files.<resource filename>". The nested list class keeps
 * one wrapper per assembly, keyed by the assembly's ToString(), and creates a wrapper the first
 * time an assembly is asked for. It also holds a default wrapper, seeded from the entry assembly,
 * which any null assembly argument resolves to. Each wrapper builds its ResourceManager lazily on
 * first use, and after that its assembly, namespace and filename setters do nothing, so
 * SetBaseNamespace and SetResourceFilename must run before the first load for that assembly.
 * Bitmaps and icons are read from the ResourceManager first, then from an embedded manifest
 * resource under the same path.
 */
using System;
using System.IO;
using System.Drawing;
using System.Resources;
using System.Reflection;
using System.Collections;
using System.Diagnostics;

using Commun.Various;

namespace Commun
{
    public class ResourceLoader
    {
        /// <summary>
        /// Holds the naming settings for one assembly and the ResourceManager built from them.
        /// </summary>
        private class ResourceManagerWrapper
        {
            private Assembly m_Assembly;
            private string m_strBaseNamespace;
            private string m_strResourceFilename;
            /// <summary>
            /// Stays null until the ResourceManager property first runs; once set, every setter
            /// below is ignored.
            /// </summary>
            private ResourceManager m_Instance;

            public ResourceManagerWrapper(Assembly assembly)
            {
                this.m_Assembly = assembly;
                this.m_strBaseNamespace = this.m_Assembly.GetName().Name;
                // The base namespace defaults to the assembly's short name, so with no Set* call
                // an assembly named "App" resolves to "App.Resource_Files.Localizable".
                this.m_strResourceFilename = "Localizable"; // Most common value
            }

            public ResourceManager ResourceManager
            {
                get
                {
                    // The lock is on the wrapper type itself, so it is shared by every wrapper,
                    // and two threads cannot build two managers for the same wrapper.
                    lock (typeof(ResourceManagerWrapper))
                    {
                        if (m_Instance == null)
                        {
                            // Built from the current namespace and filename at creation time;
                            // later changes to either cannot reach the manager, which is why the
                            // setters are frozen.
                            string strName = ResourcesPath + "." + ResourceFilename;

                            // On crée le ResourceManager
                            m_Instance = new ResourceManager(strName, m_Assembly);

                            // Juste pour vérifier si la ressource existe bien
                            m_Instance.GetString("JustToTestIfResourceFileExist");
                        }
                    }
                    return m_Instance;
                }
            }

            public Assembly Assembly
            {
                get { return this.m_Assembly; }
                set
                {
                    // Ignored after the manager exists, because the manager was already bound to
                    // the old assembly.
                    if (m_Instance == null)
                    {
                        this.m_Assembly = value;
                    }
                }

            }

            public string BaseNamespace
            {
                get { return this.m_strBaseNamespace; }
                set
                {
                    if (m_Instance == null)
                    {
                        this.m_strBaseNamespace = value;
                    }
                }
            }

            public string ResourceFilename
            {
                get { return this.m_strResourceFilename; }
                set
                {
                    if (m_Instance == null)
                    {
                        this.m_strResourceFilename = value;
                    }
                }
            }

            public string ResourcesPath
            {
                // Shared by the ResourceManager base name and by GetResourceStream, so a
                // BaseNamespace change moves both lookups together.
                get { return this.m_strBaseNamespace + ".Resource_Files"; }
            }

            public string LoadString(string resource_id, params object[] objects)
            {
                string strResult = resource_id;

                ResourceManager res_man = this.ResourceManager;
                if (res_man != null)
                {
                    // On recherche la ressource
                    strResult = res_man.GetString(resource_id);
                    // GetString gives null for an unknown key, which overwrites the initial
                    // resource_id; the public LoadString then turns that null into an empty
                    // string.
                    if (strResult != null)
                    {
                        // Si on a des paramètres passé en parametre, 
                        // on met les parametres à la place des {x}.
                        if (objects != null && objects.Length > 0)
                        {
                            // On formatte
                            strResult = String.Format(strResult, objects);
                        }

                        // On remplace les \n \r et \t
                        strResult = RemplaceEscapeSequence(strResult, "\\n", "\n");
                        // Escape sequences are replaced after formatting, so a literal backslash-n
                        // inside a format argument is converted too, e.g. "A {0}" with "x\\ny"
                        // yields a real newline between x and y.
                        strResult = RemplaceEscapeSequence(strResult, "\\r", "\r");
                        strResult = RemplaceEscapeSequence(strResult, "\\t", "\t");
                    }
                }

                return strResult;
            }

            public static string RemplaceEscapeSequence(string strTraduc, string strEscSeqTextuel, string strEscSeq)
            {
                if (strTraduc != null)
                {
                    // Each pass searches again from the start of the updated string, replacing one
                    // occurrence at a time until none is left.
                    int iIndex = strTraduc.IndexOf(strEscSeqTextuel);
                    while (iIndex > -1)
                    {
                        // The fixed 2 is the length of each textual sequence passed in ("\\n",
                        // "\\r", "\\t"); e.g. "a\\nb" has the match at 1, giving "a" + newline +
                        // "b".
                        strTraduc = strTraduc.Substring(0, iIndex) + strEscSeq + strTraduc.Substring(iIndex + 2);
                        iIndex = strTraduc.IndexOf(strEscSeqTextuel);
                    }
                }

                return strTraduc;
            }

            public object GetObject(string resource_id)
            {
                object obj = null;

                ResourceManager res_man = this.ResourceManager;
                if (res_man != null)
                    obj = res_man.GetObject(resource_id);

                return obj;
            }

            // Retourne une ressource recherchée dans :ResourcesPath"."+resource_id
            public Stream GetResourceStream(string resource_id)
            {
                // A manifest resource name, e.g. "App.Resource_Files.logo.png" for id "logo.png";
                // this path bypasses the ResourceManager and reads the embedded file directly.
                string strPath = ResourcesPath + "." + resource_id;

                Stream streamRes = this.Assembly.GetManifestResourceStream(strPath);

                return streamRes;
            }
        }

        private class ResourceManagerList
        {
            private static Hashtable m_StringToResManWrapperTable;
            private static ResourceManagerWrapper m_DefaultResMan;

            /// <summary>
            /// Registers the entry assembly and makes it the default. When GetEntryAssembly returns
            /// null there is no default, null-assembly lookups yield null, and the public loaders
            /// return an empty string or null.
            /// </summary>
            static ResourceManagerList()
            {
                m_StringToResManWrapperTable = new Hashtable();

                // On choisi par default l'entry assembly
                Assembly entryAssembly = Assembly.GetEntryAssembly();
                if (entryAssembly != null)
                {
                    AddResManWrapper(entryAssembly);
                    m_DefaultResMan = GetResManWrapper(entryAssembly);
                }
            }

            public static ResourceManagerWrapper GetResManWrapper(Assembly assembly)
            {
                ResourceManagerWrapper _ResManWrapper;

                // Si l'assembly est null, on retourne le default ResMan
                if (assembly == null)
                {
                    // A null assembly never creates an entry; it only ever means the current
                    // default, which may itself be null.
                    _ResManWrapper = DefaultResManWrapper;
                }
                else
                {
                    // On retrouve notre ResManWrapper
                    _ResManWrapper = (ResourceManagerWrapper)m_StringToResManWrapperTable[assembly.ToString()];
                    
                    // Si on a pas le ResManWrapper de l'assemblé passé en parametre
                    // On l'ajoute
                    if (_ResManWrapper == null)
                    {
                        // A miss registers a new wrapper at once, so a non-null assembly always
                        // gets a wrapper back.
                        _ResManWrapper = new ResourceManagerWrapper(assembly);
                        AddNewResManWrapper(_ResManWrapper);
                    }
                }
                return _ResManWrapper;                    

            }

            public static void AddResManWrapper(Assembly assembly)
            {
                // The lookup itself registers a missing non-null assembly, so this call alone is
                // enough to add it.
                if (GetResManWrapper(assembly) == null)
                {
                    AddNewResManWrapper(new ResourceManagerWrapper(assembly));
                }
            }

            public static ResourceManagerWrapper DefaultResManWrapper
            {
                get { return m_DefaultResMan; }
            }

            public static Assembly DefaultResourceAssembly
            {
                get { return m_DefaultResMan.Assembly; }
                // Registers the assembly if it is new and makes its wrapper the default; passing
                // null looks up the current default, so the default stays the same.
                set { m_DefaultResMan = GetResManWrapper(value); }
            }

            private static void AddNewResManWrapper(ResourceManagerWrapper res_man_wrapper)
            {
                // Hashtable.Add throws on a duplicate key; callers only reach here after a lookup
                // for the same key came back empty.
                m_StringToResManWrapperTable.Add(
                        res_man_wrapper.Assembly.ToString(),
                        res_man_wrapper);
            }
        }

        public static Assembly DefaultResourceAssembly
        {
            get { return ResourceManagerList.DefaultResourceAssembly; }
            set { ResourceManagerList.DefaultResourceAssembly = value; }
        }

        public static void AddAssembly(Assembly assembly)
        {
            ResourceManagerList.AddResManWrapper(assembly);
        }

        public static void SetBaseNamespace(Assembly assembly, string base_namespace)
        {
            // Creates the wrapper if needed, so the new namespace can be set before anything is
            // loaded from that assembly.
            ResourceManagerWrapper res_man_wrapper =
                ResourceManagerList.GetResManWrapper(assembly);

            if (res_man_wrapper != null)
            {
                res_man_wrapper.BaseNamespace = base_namespace;
            }
        }

        public static void SetResourceFilename(Assembly assembly, string resource_filename)
        {
            ResourceManagerWrapper res_man_wrapper =
                ResourceManagerList.GetResManWrapper(assembly);

            if (res_man_wrapper != null)
            {
                // Takes effect only if nothing has been loaded yet for this assembly, because the
                // wrapper ignores the change once its ResourceManager exists.
                res_man_wrapper.ResourceFilename =
                    resource_filename;
            }
        }

        public static string LoadString(string resource_id)
        {
            return LoadString(null, resource_id, null);
        }

        public static string LoadString(Assembly assembly, string resource_id)
        {
            return LoadString(assembly, resource_id, null);
        }

        public static string LoadStringNoAssert(string resource_id)
        {
            return LoadStringNoAssert(null, resource_id, null);
        }

        public static string LoadStringNoAssert(Assembly assembly, string resource_id)
        {
            return LoadStringNoAssert(assembly, resource_id, null);
        }

        public static string LoadString(string resource_id, params object[] objects)
        {
            return LoadString(null, resource_id, objects);
        }

        public static string LoadString(Assembly assembly, string resource_id, params object[] objects)
        {
            return LoadString(assembly, resource_id, true, objects);
        }

        public static string LoadStringNoAssert(string resource_id, params object[] objects)
        {
            return LoadStringNoAssert(null, resource_id, objects);
        }

        public static string LoadStringNoAssert(Assembly assembly, string resource_id, params object[] objects)
        {
            return LoadString(assembly, resource_id, false, objects);
        }

        public static Bitmap LoadBitmap(string resource_id)
        {
            return LoadBitmap(null, resource_id);
        }

        public static Bitmap LoadBitmap(Assembly assembly, string resource_id)
        {
            ResourceManagerWrapper res_man_wrapper = ResourceManagerList.GetResManWrapper(assembly);
            Bitmap bmp = null;

            if (res_man_wrapper != null)
            {
                object obj = res_man_wrapper.GetObject(resource_id);

                // The ResourceManager may hold something other than a Bitmap under this id; in
                // that case the embedded-file fallback below is tried.
                if (obj is Bitmap)
                    bmp = (Bitmap)obj;

                if (bmp == null)
                {
                    Stream stream = res_man_wrapper.GetResourceStream(resource_id);
                    if (stream != null)
                    {
                        // A Bitmap built straight from a stream needs that stream to stay open for
                        // its lifetime, so a copy is made from it, which lets the stream be closed
                        // on the next line.
                        using (Bitmap bmpStream = new Bitmap(stream))
                            bmp = new Bitmap(bmpStream);
                        stream.Close();
                    }
                }
            }

            return bmp;
        }

        public static System.Drawing.Icon LoadIcon(string resource_id)
        {
            return LoadIcon(null, resource_id);
        }

        public static System.Drawing.Icon LoadIcon(Assembly assembly, string resource_id)
        {
            System.Drawing.Icon icon = null;
            ResourceManagerWrapper res_man_wrapper = ResourceManagerList.GetResManWrapper(assembly);

            if (res_man_wrapper != null)
            {
                object obj = res_man_wrapper.GetObject(resource_id);

                if (obj is System.Drawing.Icon)
                    icon = (System.Drawing.Icon)obj;

                if (icon == null)
                {
                    Stream stream = res_man_wrapper.GetResourceStream(resource_id);
                    if (stream != null)
                    {
                        // Same fallback order as LoadBitmap: a ResourceManager Icon first, then
                        // the embedded manifest file under ResourcesPath.
                        icon = new System.Drawing.Icon(stream);
                        stream.Close();
                    }
                }

            }

            return icon;
        }

        public static string LoadString(Assembly assembly, string resource_id, bool assert_if_missing, params object[] objects)
        {
            string str = null;

            // A null assembly goes to the default wrapper, which is null when no entry assembly
            // was found at startup.
            ResourceManagerWrapper res_man_wrapper = ResourceManagerList.GetResManWrapper(assembly);

            if (res_man_wrapper != null)
            {
                str = res_man_wrapper.LoadString(resource_id, objects);
            }

            // Whether the key is missing or there is no wrapper, callers get an empty string
            // rather than null.
            if (str == null)
            {
                str = String.Empty;
            }


            return str;
        }

        /// <summary>
        /// Conditional("DEBUG") removes every call to this method from builds where DEBUG is not
        /// defined.
        /// </summary>
        [Conditional("DEBUG")]
        private static void AssertLoad(object obj, ResourceManagerWrapper res_man_wrapper, string resource_id)
        {
            if (obj == null)
            {
                // On récupère le fichier de ressource pour la trace
                string srcResFile = "";
                // The trace message names the wrapper's resource filename when a wrapper is
                // present, and an empty name otherwise.
                if (res_man_wrapper != null)
                    srcResFile = res_man_wrapper.ResourceFilename;

                Traceur.WarningAndFail("La resource \"" + resource_id + "\" n'est pas dans " + srcResFile + ".");
            }
        }
    }
}
