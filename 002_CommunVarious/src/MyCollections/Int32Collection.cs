/*
 * Holds ints boxed in CollectionBase's list. The indexer unboxes them, and Add returns the new
 * item's index.
 */
using System;
using System.Collections;


namespace Commun.Various.MyCollections
{
    public class Int32Collection :
         CollectionBase
    {
        public int this[int index]
        {
            get
            {
                return ((int)List[index]);
            }
            set
            {
                // Setting through List runs CollectionBase's validation hooks, while Add and
                // Contains use InnerList directly.
                List[index] = value;
            }
        }
        public int Add(int value)
        {
            return (InnerList.Add(value));
        }
        public bool Contains(int value)
        {
            return (InnerList.Contains(value));
        }
    }
}
