/*
 * Stores bool values in a CollectionBase with typed add, search, copy and insert members. The
 * indexer setter writes through List, so CollectionBase calls the OnValidate and OnSet hooks. Add,
 * AddRange, Insert and Remove write to InnerList directly and skip those hooks, relying on their
 * bool parameters for the type check. Clone copies the values into a new, independent collection.
 */
using System;
using System.Collections;

namespace Commun.Various.MyCollections
{
    public class BooleanCollection :
         CollectionBase,
         ICloneable
    {
        public bool this[int index]
        {
            get
            {
                // Unboxes the stored value; an index outside 0..Count-1 throws
                // ArgumentOutOfRangeException.
                return ((bool)List[index]);
            }
            set
            {
                // Writing through List makes CollectionBase run OnValidate before the value is
                // stored.
                List[index] = value;
            }
        }
        public int Add(bool value)
        {
            return (InnerList.Add(value));
        }
        public void AddRange(bool[] array)
        {
            InnerList.AddRange(array);
        }
        public void AddRange(BooleanCollection collection)
        {
            InnerList.AddRange(collection);
        }

        public bool Contains(bool value)
        {
            return (InnerList.Contains(value));
        }
        public virtual void CopyTo(bool[] array)
        {
            InnerList.CopyTo(array);
        }
        public virtual void CopyTo(bool[] array, int arrayIndex)
        {
            InnerList.CopyTo(array, arrayIndex);
        }
        public virtual void CopyTo(int index, bool[] array, int arrayIndex, int count)
        {
            InnerList.CopyTo(index, array, arrayIndex, count);
        }
        /// <summary>
        /// The argument is the value searched for; the result is its first position, or -1 if it is
        /// absent.
        /// </summary>
        public int IndexOf(bool index)
        {
            return (InnerList.IndexOf(index));
        }
        public void Insert(int index, bool value)
        {
            InnerList.Insert(index, value);
        }
        public void Remove(bool value)
        {
            InnerList.Remove(value);
        }
        /// <summary>
        /// The three hooks are empty, so inserts, removals and sets made through List do nothing
        /// beyond the base behaviour.
        /// </summary>
        protected override void OnInsert(int index, object value)
        {
        }
        protected override void OnRemove(int index, object value)
        {
        }
        protected override void OnSet(int index, object oldValue, object newValue)
        {
        }
        protected override void OnValidate(object value)
        {
            // Rejects any value that is not exactly Boolean, such as a boxed int 1, for writes
            // made through List.
            if (value.GetType() != typeof(System.Boolean))
            {
                throw new ArgumentException( "value must be of type Boolean.", "value" );
            }
        }
        /// <summary>
        /// Bools are value types, so later changes to either collection do not affect the other.
        /// </summary>
        public object Clone()
        {
            BooleanCollection boolColl = new BooleanCollection();
            boolColl.AddRange(this);

            return boolColl;
        }
    }
}
