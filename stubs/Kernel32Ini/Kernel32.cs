// Stand-in for the INI functions of the Windows kernel32 library, which Mono does not have. Same signatures as the
// [DllImport("kernel32")] declarations the parts make; the INI file is read and written as text.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Kernel32Ini
{
    public static class Kernel32
    {
        /// <summary>The value of key in section (sections and keys without regard to case, the value trimmed and
        /// unquoted), else def; at most size - 1 characters. Returns the number of characters copied.</summary>
        public static int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath)
        {
            string value = def ?? string.Empty;
            var lines = Read(filePath);
            int start = FindSection(lines, section);
            if (start >= 0)
            {
                int at = FindKey(lines, start, key);
                if (at >= 0)
                {
                    value = ValueOf(lines[at]);
                }
            }
            if (size <= 0)
            {
                return 0;
            }
            if (value.Length > size - 1)
            {
                value = value.Substring(0, size - 1);
            }
            retVal.Clear();
            retVal.Append(value);
            return value.Length;
        }

        /// <summary>Sets key=value in section, adding the section or key where missing and creating the file (not its
        /// folder). A null value removes the key, a null key the whole section. Returns 1, or 0 when it cannot write.</summary>
        public static long WritePrivateProfileString(string section, string key, string value, string filePath)
        {
            if (section == null)
            {
                return 0;
            }
            try
            {
                var lines = Read(filePath);
                int start = FindSection(lines, section);
                if (key == null)
                {
                    if (start >= 0)
                    {
                        int end = SectionEnd(lines, start);
                        lines.RemoveRange(start, end - start);
                    }
                }
                else if (value == null)
                {
                    if (start >= 0)
                    {
                        int at = FindKey(lines, start, key);
                        if (at >= 0)
                        {
                            lines.RemoveAt(at);
                        }
                    }
                }
                else
                {
                    if (start < 0)
                    {
                        lines.Add("[" + section + "]");
                        start = lines.Count - 1;
                    }
                    int at = FindKey(lines, start, key);
                    if (at >= 0)
                    {
                        lines[at] = key + "=" + value;
                    }
                    else
                    {
                        // After the section's last entry, before the blank lines that end it.
                        int end = SectionEnd(lines, start);
                        while (end > start + 1 && lines[end - 1].Trim().Length == 0)
                        {
                            end--;
                        }
                        lines.Insert(end, key + "=" + value);
                    }
                }
                File.WriteAllLines(filePath, lines);
                return 1;
            }
            catch (IOException)
            {
                return 0;
            }
            catch (UnauthorizedAccessException)
            {
                return 0;
            }
        }

        /// <summary>The section's "key=value" lines, each ending in a zero byte, the list ending in a second one (ANSI
        /// text). A list longer than the buffer is cut, and nSize - 2 is returned; else the bytes written without the
        /// last zero.</summary>
        public static int GetPrivateProfileSection(string lpAppName, byte[] lpszReturnBuffer, int nSize, string lpFileName)
        {
            var lines = Read(lpFileName);
            int start = FindSection(lines, lpAppName);
            var entries = new List<string>();
            if (start >= 0)
            {
                int end = SectionEnd(lines, start);
                for (int i = start + 1; i < end; i++)
                {
                    string line = lines[i].Trim();
                    if (line.Length > 0 && !line.StartsWith(";"))
                    {
                        entries.Add(line);
                    }
                }
            }
            int size = Math.Min(nSize, lpszReturnBuffer.Length);
            if (size < 2)
            {
                return 0;
            }
            int pos = 0;
            foreach (string entry in entries)
            {
                byte[] bytes = Encoding.Default.GetBytes(entry);
                if (pos + bytes.Length + 2 > size)
                {
                    int room = size - 2 - pos;
                    if (room > 0)
                    {
                        Array.Copy(bytes, 0, lpszReturnBuffer, pos, room);
                        pos += room;
                    }
                    lpszReturnBuffer[pos] = 0;
                    lpszReturnBuffer[pos + 1] = 0;
                    return size - 2;
                }
                Array.Copy(bytes, 0, lpszReturnBuffer, pos, bytes.Length);
                pos += bytes.Length;
                lpszReturnBuffer[pos++] = 0;
            }
            lpszReturnBuffer[pos] = 0;
            if (pos == 0)
            {
                lpszReturnBuffer[1] = 0;
            }
            return pos;
        }

        static List<string> Read(string filePath)
        {
            if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
            {
                return new List<string>();
            }
            return File.ReadAllLines(filePath).ToList();
        }

        static int FindSection(List<string> lines, string section)
        {
            if (section == null)
            {
                return -1;
            }
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]")
                    && string.Equals(line.Substring(1, line.Length - 2).Trim(), section.Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }

        static int SectionEnd(List<string> lines, int start)
        {
            int end = start + 1;
            while (end < lines.Count && !lines[end].Trim().StartsWith("["))
            {
                end++;
            }
            return end;
        }

        static int FindKey(List<string> lines, int start, string key)
        {
            int end = SectionEnd(lines, start);
            for (int i = start + 1; i < end; i++)
            {
                string line = lines[i];
                int eq = line.IndexOf('=');
                if (eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key.Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }

        static string ValueOf(string line)
        {
            string value = line.Substring(line.IndexOf('=') + 1).Trim();
            if (value.Length >= 2 && ((value[0] == '"' && value[value.Length - 1] == '"') || (value[0] == '\'' && value[value.Length - 1] == '\'')))
            {
                value = value.Substring(1, value.Length - 2);
            }
            return value;
        }
    }
}
