using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace ZendaTix
{
    /// <summary>
    /// The translations of an .ail file: key, then language code (enu, nld, ...) to text. The file holds blocks
    /// <c>string albl_Key { entry = ("enu", "Text"); ... };</c>; a \" in a text is a quote. (Written for this build:
    /// the class was missing.)
    /// </summary>
    public class Ail : Dictionary<string, Dictionary<string, string>>
    {
        private static readonly Regex _string = new Regex(@"^\s*string\s+(\S+)");
        private static readonly Regex _entry = new Regex(@"^\s*entry\s*=\s*\(\s*""([^""]*)""\s*,\s*""((?:[^""\\]|\\.)*)""\s*\)\s*;");

        public Ail(FileInfo file)
        {
            Dictionary<string, string> current = null;
            foreach (string line in File.ReadAllLines(file.FullName, Encoding.UTF8))
            {
                Match m = _string.Match(line);
                if (m.Success)
                {
                    current = new Dictionary<string, string>();
                    this[m.Groups[1].Value] = current;
                    continue;
                }
                m = _entry.Match(line);
                if (m.Success && current != null)
                {
                    current[m.Groups[1].Value] = m.Groups[2].Value.Replace("\\\"", "\"").Replace("\\\\", "\\");
                }
            }
        }
    }
}
