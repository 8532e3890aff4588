/*
 * Holds two static strings: _safe_true, taken from the nested struct's readonly field, and
 * _safe_false, which is null.
 */
using System.Runtime.ExceptionServices;


namespace msclr
{
    internal struct _detail_class
    {
        static public string _safe_true = dummy_struct.dummy_string;
        static public string _safe_false = null;

        public struct dummy_struct
        {
            static readonly public string dummy_string = "";
        }

    }
}
