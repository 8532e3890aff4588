using System;
using System.Globalization;

namespace Commun.Various.AppSettings.Profile
{
    /// <summary>
    /// Settings kept as entries grouped in sections, in the file named by Name. The programs read
    /// each entry with the default to use when it is absent. Numbers are written and read with
    /// the invariant culture, so a file written under the French culture reads back the same.
    /// </summary>
    public abstract class Profile
    {
        private string m_strName;

        /// <summary>
        /// The path of the file that holds the settings.
        /// </summary>
        public string Name
        {
            get { return m_strName; }
            set { m_strName = value; }
        }

        /// <summary>
        /// Returns the text of the entry, or null when the file, the section or the entry is absent.
        /// </summary>
        protected abstract string ReadEntry(string section, string entry);

        /// <summary>
        /// Writes the text of the entry, creating the file and the section where needed.
        /// </summary>
        protected abstract void WriteEntry(string section, string entry, string value);

        public bool HasEntry(string section, string entry)
        {
            return ReadEntry(section, entry) != null;
        }

        public object GetValue(string section, string entry)
        {
            return ReadEntry(section, entry);
        }

        public string GetValue(string section, string entry, string defaultValue)
        {
            string strValue = ReadEntry(section, entry);
            return strValue ?? defaultValue;
        }

        public int GetValue(string section, string entry, int defaultValue)
        {
            int iValue;
            string strValue = ReadEntry(section, entry);
            if (strValue != null && int.TryParse(strValue.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out iValue))
                return iValue;
            return defaultValue;
        }

        public double GetValue(string section, string entry, double defaultValue)
        {
            double dValue;
            string strValue = ReadEntry(section, entry);
            if (strValue != null && double.TryParse(strValue.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out dValue))
                return dValue;
            return defaultValue;
        }

        /// <summary>
        /// A boolean is written as True or False; a number reads as true when it is not zero.
        /// </summary>
        public bool GetValue(string section, string entry, bool defaultValue)
        {
            bool bValue;
            int iValue;
            string strValue = ReadEntry(section, entry);
            if (strValue == null)
                return defaultValue;
            if (bool.TryParse(strValue.Trim(), out bValue))
                return bValue;
            if (int.TryParse(strValue.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out iValue))
                return iValue != 0;
            return defaultValue;
        }

        public T GetValue<T>(string section, string entry, T defaultValue)
        {
            string strValue = ReadEntry(section, entry);
            if (strValue == null)
                return defaultValue;
            try
            {
                return (T)Convert.ChangeType(strValue.Trim(), typeof(T), CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        public void SetValue(string section, string entry, object value)
        {
            WriteEntry(section, entry, Convert.ToString(value, CultureInfo.InvariantCulture) ?? "");
        }
    }
}
