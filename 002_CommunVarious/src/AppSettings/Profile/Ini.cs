/*
 * Reads and writes INI settings by rereading the whole file on each call. ReadLines loads the
 * lines, and IsSection and IsEntry classify each one. ReadEntry returns the first matching entry
 * under a matching header. WriteEntry replaces or inserts one line in that list, and WriteLines
 * saves every line back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Commun.Various.AppSettings.Profile
{
    /// <summary>
    /// Settings in a Windows INI file: "[section]" lines, each followed by its "entry=value" lines.
    /// Section and entry names are compared without case, as Windows does. Lines that are neither
    /// (comments, blank lines) are kept as they are when the file is written back.
    /// </summary>
    public class Ini : Profile
    {
        private static readonly Encoding FileEncoding = Encoding.UTF8;

        private List<string> ReadLines()
        {
            // A null Name or a missing file reads as empty, so ReadEntry returns null and
            // WriteEntry starts a new file.
            if (Name == null || !File.Exists(Name))
                return new List<string>();
            return new List<string>(File.ReadAllLines(Name, FileEncoding));
        }

        private static bool IsSection(string line, out string section)
        {
            string strLine = line.Trim();
            section = null;
            if (strLine.StartsWith("[") && strLine.EndsWith("]"))
            {
                // The brackets are cut and the inner spaces trimmed: "[ Display ]" gives
                // "Display".
                section = strLine.Substring(1, strLine.Length - 2).Trim();
                return true;
            }
            return false;
        }

        private static bool IsEntry(string line, string entry, out string value)
        {
            value = null;
            int iEqual = line.IndexOf('=');
            // No '=' (-1) or an '=' in first place (0) leaves no entry name. A line starting with
            // ';' is a comment even if it holds '='.
            if (iEqual <= 0 || line.TrimStart().StartsWith(";"))
                return false;
            if (!string.Equals(line.Substring(0, iEqual).Trim(), entry, StringComparison.OrdinalIgnoreCase))
                return false;
            value = line.Substring(iEqual + 1).Trim();
            return true;
        }

        protected override string ReadEntry(string section, string entry)
        {
            bool bInSection = false;
            foreach (string line in ReadLines())
            {
                string strSection, strValue;
                // Each header decides whether the lines after it count, so an entry under a later
                // header with the same name is found as well.
                if (IsSection(line, out strSection))
                    bInSection = string.Equals(strSection, section, StringComparison.OrdinalIgnoreCase);
                else if (bInSection && IsEntry(line, entry, out strValue))
                    return strValue;
            }
            return null;
        }

        protected override void WriteEntry(string section, string entry, string value)
        {
            List<string> lines = ReadLines();
            string strNewLine = entry + "=" + value;
            // Index just after the last non-blank line of the section, so a new entry goes before
            // the blank lines that end the section. For "[a]","x=1","","[b]" and entry y, it is 1
            // at the header and 2 after "x=1", so "y=2" is inserted at 2.
            int iSectionEnd = -1;
            bool bInSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string strSection, strValue;
                if (IsSection(lines[i], out strSection))
                {
                    // Stops at the first header after the matched section, so later sections with
                    // the same name are not searched.
                    if (bInSection)
                        break;
                    bInSection = string.Equals(strSection, section, StringComparison.OrdinalIgnoreCase);
                    if (bInSection)
                        iSectionEnd = i + 1;
                }
                else if (bInSection)
                {
                    if (IsEntry(lines[i], entry, out strValue))
                    {
                        lines[i] = strNewLine;
                        WriteLines(lines);
                        return;
                    }
                    if (lines[i].Trim().Length > 0)
                        iSectionEnd = i + 1;
                }
            }
            // No section was found, so the header and the entry are appended at the end of the
            // file.
            if (iSectionEnd < 0)
            {
                lines.Add("[" + section + "]");
                lines.Add(strNewLine);
            }
            else
                lines.Insert(iSectionEnd, strNewLine);
            WriteLines(lines);
        }

        private void WriteLines(List<string> lines)
        {
            string strDir = System.IO.Path.GetDirectoryName(Name);
            if (!string.IsNullOrEmpty(strDir))
                Directory.CreateDirectory(strDir);
            File.WriteAllLines(Name, lines.ToArray(), FileEncoding);
        }
    }
}
