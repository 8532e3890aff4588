/*
 * Keeps one shared instance per type argument, built by the static constructor through the type's
 * public parameterless constructor, and hands it out through Instance.
 */
using System;

namespace GenericEngine
{
    internal class Specifics<_Specifics> where _Specifics : IEngineSpecifics
    {
        // type _Specifics must be non abstract

        // singleton
        private static readonly IEngineSpecifics M_Instance;

        /// <summary>
        /// If _Specifics is abstract or has no public parameterless constructor, CreateInstance
        /// throws, and the first use of this class raises a TypeInitializationException.
        /// </summary>
        static Specifics()
        {
            // creation
            Specifics<_Specifics>.M_Instance = (_Specifics)Activator.CreateInstance( typeof(_Specifics) ) ;
        }
        
        // singleton access
        public static IEngineSpecifics Instance
        {
            get
            {
                return M_Instance ;
            }
        }
    }
    // Specifics
}
