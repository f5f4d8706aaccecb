namespace CS_Brick_wall_splitting_Net_m033
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using Tekla.Structures.Model;

    /// <summary>One user property to write, and which of the made parts get it.</summary>
    public class UDAdata
    {
        /// <summary>The parts that get the property: through-beam copies (0), wall pieces, both, embed copies, all.</summary>
        public enum ConnectedWith { Beams = 0, Walls = 1, WallsAndBeams = 2, Embeds = 3, All = 4 }

        public string Name;

        /// <summary>The value as given in the settings ("" when none is given).</summary>
        public string GivenValue;

        /// <summary>The value written (text; an integer or a number is written as such).</summary>
        public string Value;

        public ConnectedWith connectWith;

        /// <summary>
        /// The entries of the setting, separated by blanks: NAME=value, optionally followed by :N, the parts that get it
        /// (ConnectedWith; all when left out).
        /// </summary>
        public static List<UDAdata> ParseList(string text)
        {
            var list = new List<UDAdata>();
            foreach (var entry in text.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var uda = new UDAdata { connectWith = ConnectedWith.All };
                var body = entry;
                int colon = body.LastIndexOf(':');
                int target;
                if (colon > 0 && int.TryParse(body.Substring(colon + 1), NumberStyles.Integer, CultureInfo.InvariantCulture, out target))
                {
                    uda.connectWith = (ConnectedWith)target;
                    body = body.Substring(0, colon);
                }
                int eq = body.IndexOf('=');
                uda.Name = eq < 0 ? body : body.Substring(0, eq);
                uda.GivenValue = eq < 0 ? string.Empty : body.Substring(eq + 1);
                uda.Value = uda.GivenValue;
                if (uda.Name.Length > 0)
                    list.Add(uda);
            }
            return list;
        }

        /// <summary>Writes the value on the part (integer, number or text); nothing when there is no value.</summary>
        public void WriteAttribute(Part part)
        {
            if (part == null || string.IsNullOrEmpty(Value))
                return;
            int integer;
            double number;
            if (int.TryParse(Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out integer))
                part.SetUserProperty(Name, integer);
            else if (double.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                part.SetUserProperty(Name, number);
            else
                part.SetUserProperty(Name, Value);
        }

        /// <summary>The part's own value of the property as text ("" when it has none).</summary>
        public string ReadAttribute(Part part)
        {
            string text = string.Empty;
            if (part == null)
                return text;
            if (part.GetUserProperty(Name, ref text) && text.Length > 0)
                return text;
            int integer = 0;
            if (part.GetUserProperty(Name, ref integer))
                return integer.ToString(CultureInfo.InvariantCulture);
            double number = 0;
            if (part.GetUserProperty(Name, ref number))
                return number.ToString("R", CultureInfo.InvariantCulture);
            return string.Empty;
        }
    }
}
