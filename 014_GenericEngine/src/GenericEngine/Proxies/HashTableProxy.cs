using System;
using System.Xml.Serialization;

namespace GenericEngine.Proxies
{
    /// HashTable proxy class. Do not inherit.
    [XmlRoot("HashTable")]
    public class HashTableProxy
    {
        /// <summary>
        /// Without a wrapping element, each entry is written as a sibling &lt;Item label="..."&gt;
        /// directly under &lt;HashTable&gt;.
        /// </summary>
        [XmlElement("Item")]
        public HashTableItemProxy [] Items;
    }

    /// HashTableItem proxy class. Do not inherit.
    public class HashTableItemProxy
    {
        [XmlAttribute("label")]
        public int Label;

        /// <summary>
        /// Typed Object, so XmlSerializer can handle only concrete types it was given in advance,
        /// for example extra types passed to its constructor.
        /// </summary>
        [XmlElement("Data")]
        public Object Data;
    }
}
