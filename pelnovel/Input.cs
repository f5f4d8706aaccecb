using System;
using System.Collections.Generic;
using System.Globalization;

namespace pelnovel
{
    /// <summary>Plugin input helpers: defaults for unset values and the host's list texts ("100 2*200 300").</summary>
    public static class Input
    {
        /// <summary>Gives an unset value (Constants.DEF) its default.</summary>
        public static void Def(ref int value, int defaultValue)
        {
            if (value == (int)Constants.DEF) value = defaultValue;
        }

        public static void Def(ref double value, double defaultValue)
        {
            if (value == Constants.DEF) value = defaultValue;
        }

        /// <summary>Gives an unset text (Constants.DEF_STR, or null) its default.</summary>
        public static void Def(ref string value, string defaultValue)
        {
            if (value == null || value == Constants.DEF_STR) value = defaultValue;
        }

        /// <summary>Parses a list of numbers separated by blanks (n*v repeats v n times) into the list; returns how many were read.</summary>
        public static int ParseFloatList(string text, ref List<double> values)
        {
            if (values == null) values = new List<double>();
            int count = 0;
            foreach (string item in Items(text))
            {
                double value;
                if (!double.TryParse(item, NumberStyles.Float, CultureInfo.InvariantCulture, out value)) continue;
                values.Add(value);
                count++;
            }
            return count;
        }

        /// <summary>Parses a list of whole numbers like ParseFloatList.</summary>
        public static int ParseIntList(string text, ref List<int> values)
        {
            if (values == null) values = new List<int>();
            int count = 0;
            foreach (string item in Items(text))
            {
                int value;
                if (!int.TryParse(item, NumberStyles.Integer, CultureInfo.InvariantCulture, out value)) continue;
                values.Add(value);
                count++;
            }
            return count;
        }

        /// <summary>Parses a list of words separated by blanks (n*w repeats w n times); returns how many were read.</summary>
        public static int ParseStringList(string text, ref List<string> values)
        {
            if (values == null) values = new List<string>();
            int count = 0;
            foreach (string item in Items(text))
            {
                values.Add(item);
                count++;
            }
            return count;
        }

        private static IEnumerable<string> Items(string text)
        {
            if (string.IsNullOrEmpty(text)) yield break;
            foreach (string token in text.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int star = token.IndexOf('*');
                int times;
                if (star > 0 && int.TryParse(token.Substring(0, star), NumberStyles.Integer, CultureInfo.InvariantCulture, out times))
                {
                    for (int i = 0; i < times; i++) yield return token.Substring(star + 1);
                }
                else
                    yield return token;
            }
        }
    }
}
