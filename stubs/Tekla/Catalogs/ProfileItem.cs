// Stand-in for the host CAD program's API: a profile of the catalog with its parameters.
namespace Tekla.Structures.Catalogs
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using Tekla.Structures.Host;

    public abstract class ProfileItem
    {
        public enum ProfileItemTypeEnum
        {
            PROFILE_UNKNOWN = 0, PROFILE_I = 1, PROFILE_L = 2, PROFILE_Z = 3, PROFILE_U = 4, PROFILE_PL = 5, PROFILE_D = 6, PROFILE_PD = 7,
            PROFILE_P = 8, PROFILE_C = 9, PROFILE_T = 10, PROFILE_HK = 11, PROFILE_HQ = 13, PROFILE_ZZ = 15, PROFILE_CC = 16,
            PROFILE_CW = 17, PROFILE_CU = 18, PROFILE_EB = 19, PROFILE_BF = 20, PROFILE_SPD = 21, PROFILE_EC = 22, PROFILE_ET = 23,
            PROFILE_EZ = 24, PROFILE_EW = 25, PROFILE_EL = 26, PROFILE_ED = 27, PROFILE_POLYGON_PLATE = 102, PROFILE_USER_DEFINED = 103,
            PROFILE_USER_PARAMETRIC = 104, PROFILE_FIXED = 105, PROFILE_RECTANGULAR = 106
        }

        public ProfileItemTypeEnum ProfileItemType { get; set; }
        public ArrayList aProfileItemParameters { get; set; } = new ArrayList();

        /// <summary>A catalog type word (I, U, L, C, T, P... or the enum name) as the enum.</summary>
        internal static ProfileItemTypeEnum TypeOf(string word)
        {
            if (string.IsNullOrEmpty(word)) return ProfileItemTypeEnum.PROFILE_UNKNOWN;
            ProfileItemTypeEnum t;
            if (System.Enum.TryParse(word.ToUpperInvariant(), out t)) return t;
            if (System.Enum.TryParse("PROFILE_" + word.ToUpperInvariant(), out t)) return t;
            return ProfileItemTypeEnum.PROFILE_UNKNOWN;
        }

        internal static ArrayList Parameters(IEnumerable<KeyValuePair<string, string>> values)
        {
            var list = new ArrayList();
            foreach (var kv in values)
            {
                double v;
                if (double.TryParse(kv.Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out v))
                    list.Add(new ProfileItemParameter { Property = kv.Key, Symbol = kv.Key, Value = v });
            }
            return list;
        }
    }

    /// <summary>A library profile: a `Profile name=... type=...` line (`section=x,y,z;...` the outline of its cross section).</summary>
    public class LibraryProfileItem : ProfileItem
    {
        public string ProfileName { get; set; } = "";

        /// <summary>The outline points of the cross section (the line's `section` point list; empty when it has none).</summary>
        public List<Tekla.Structures.Geometry3d.Point> CrossSection { get; set; } = new List<Tekla.Structures.Geometry3d.Point>();

        internal static LibraryProfileItem From(HostRecord r)
        {
            var p = new LibraryProfileItem();
            p.Fill(r);
            return p;
        }

        void Fill(HostRecord r)
        {
            ProfileName = r.Get("name", "");
            ProfileItemType = TypeOf(r["type"]);
            aProfileItemParameters = Parameters(r.Values.Where(kv => kv.Key != "name" && kv.Key != "type" && kv.Key != "section"));
            CrossSection = r.GetPoints("section");
        }

        /// <summary>Writes the item as a new `Profile` line of the catalog; false when a profile of that name exists.</summary>
        public bool Insert()
        {
            if (string.IsNullOrEmpty(ProfileName) || new LibraryProfileItem().Select(ProfileName)) return false;
            lock (ModelFile.Current.Records) ModelFile.Current.Records.Add(ToRecord());
            return true;
        }

        /// <summary>Writes the item over the catalog's `Profile` line of its name; false when there is none.</summary>
        public bool Modify()
        {
            var records = ModelFile.Current.Records;
            lock (records)
            {
                int i = records.FindIndex(x => x.Type == "Profile" && x["name"] == ProfileName);
                if (i < 0) return false;
                records[i] = ToRecord();
            }
            return true;
        }

        HostRecord ToRecord()
        {
            var r = new HostRecord("Profile");
            r["name"] = ProfileName;
            r["type"] = ProfileItemType.ToString();
            foreach (ProfileItemParameter p in aProfileItemParameters) r.Set(p.Symbol, p.Value);
            if (CrossSection.Count > 0) r.Set("section", CrossSection);
            return r;
        }

        public bool Select(string profileName) { return Catalog.Select("Profile", x => x["name"] == profileName, Fill); }

        public bool Select() { return Select(ProfileName); }
    }

    /// <summary>A parametric profile: a `ParametricProfile prefix=PL type=B symbols=h,b` line; Select takes a profile string
    /// (PL20*200) whose numbers become the parameters named by the symbols.</summary>
    public class ParametricProfileItem : ProfileItem
    {
        public string ProfilePrefix { get; set; } = "";

        internal static ParametricProfileItem From(HostRecord r)
        {
            return new ParametricProfileItem { ProfilePrefix = r.Get("prefix", ""), ProfileItemType = TypeOf(r["type"]) };
        }

        public bool Select(string profile)
        {
            if (string.IsNullOrEmpty(profile)) return false;
            var r = Catalog.Lines("ParametricProfile").Where(x => profile.StartsWith(x.Get("prefix", "\u0001")))
                .OrderByDescending(x => x.Get("prefix", "").Length).FirstOrDefault();
            if (r == null) return false;
            ProfilePrefix = r.Get("prefix", "");
            ProfileItemType = TypeOf(r["type"]);
            var symbols = r.Get("symbols", "").Split(',').Where(s => s.Length > 0).ToList();
            var numbers = Tekla.Structures.Model.PartGeometry.Numbers(profile.Substring(ProfilePrefix.Length));
            aProfileItemParameters = new ArrayList();
            for (int i = 0; i < numbers.Count && i < symbols.Count; i++)
                aProfileItemParameters.Add(new ProfileItemParameter { Property = symbols[i], Symbol = symbols[i], Value = numbers[i] });
            return true;
        }

        public bool Select() { return Select(ProfilePrefix); }
    }

    public class ProfileItemParameter
    {
        public string Property { get; set; } = "";
        public string Symbol { get; set; } = "";
        public double Value { get; set; }
    }
}
