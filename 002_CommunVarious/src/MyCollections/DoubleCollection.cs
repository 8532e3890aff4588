/*
 * Stores double values in a CollectionBase with typed add, search, copy, insert and sort members.
 * The indexer setter writes through List and so runs OnValidate. The other mutators write to
 * InnerList directly and skip the hooks. Clone copies the values into a new, independent
 * collection.
 */
using System;
using System.Collections;


namespace Commun.Various.MyCollections
{
    public class DoubleCollection :
         CollectionBase,
         ICloneable
    {
        public double this[int index]
        {
            get
            {
                // Unboxes the stored double; an index outside 0..Count-1 throws
                // ArgumentOutOfRangeException.
                return ((double)List[index]);
            }
            set
            {
                List[index] = value;
            }
        }
        public int Add(double value)
        {
            return (InnerList.Add(value));
        }
        public void AddRange(double[] array)
        {
            InnerList.AddRange(array);
        }
        public void AddRange(DoubleCollection collection)
        {
            InnerList.AddRange(collection);
        }

        public bool Contains(double value)
        {
            // Matching uses exact equality, so a stored 0.3 is not found when searching for
            // 0.1+0.2.
            return (InnerList.Contains(value));
        }
        public virtual void CopyTo(double[] array)
        {
            InnerList.CopyTo(array);
        }
        public virtual void CopyTo(double[] array, int arrayIndex)
        {
            InnerList.CopyTo(array, arrayIndex);
        }
        public virtual void CopyTo(int index, double[] array, int arrayIndex, int count)
        {
            InnerList.CopyTo(index, array, arrayIndex, count);
        }
        /// <summary>
        /// The argument is the value searched for; the result is its first position, or -1 if it is
        /// absent.
        /// </summary>
        public int IndexOf(double index)
        {
            return (InnerList.IndexOf(index));
        }
        public void Insert(int index, double value)
        {
            InnerList.Insert(index, value);
        }

        public void Remove(double value)
        {
            InnerList.Remove(value);
        }
        /// <summary>
        /// Sorts ascending in place with the default double comparison, which puts NaN before every
        /// other value.
        /// </summary>
        public void Sort()
        {
            InnerList.Sort();
        }
        /// <summary>
        /// The hooks are empty, so writes made through List do nothing beyond the base behaviour.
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
            // Only an exact Double passes; a boxed float or int throws ArgumentException, while
            // the typed setter always passes a double.
            if (value.GetType() != typeof(double))
            {
                throw new ArgumentException( "value must be of type Double.", "value" );
            }
        }
        public object Clone()
        {
            DoubleCollection doubleColl = new DoubleCollection();
            // Doubles are value types, so the copy is independent of the source.
            doubleColl.AddRange(this);

            return doubleColl;
        }
    }
}
