/*
 * A NameValueCollection whose keys are compared with a culture-aware, case-sensitive comparer, so
 * "Key" and "key" are stored as separate entries.
 */
using System;
using System.Collections.Specialized;
using System.Collections;

namespace Commun.Various.MyCollections
{
    public class CaseSensitiveNameValueCollection : NameValueCollection
    {        public CaseSensitiveNameValueCollection() :
           base( new CaseSensitiveStringComparer() )
        {
        }
        private class CaseSensitiveStringComparer :
           IEqualityComparer
        {
            public StringComparer myComparer =
               StringComparer.CurrentCulture;

            public bool Equals( object x, object y )
            {
                // Two keys match only when the CurrentCulture comparison returns 0.
                return (myComparer.Compare( x, y ) == 0);
            }

            public int GetHashCode( object obj )
            {
                // A null key is rejected before a hash is computed.
                if (obj == null)
                {
                    throw new System.ArgumentNullException();
                }
                return (obj.GetHashCode());
            }
        }
    }
}
