/*
 * Wraps a Tekla beam and classifies its profile on construction. The constructor first takes the
 * leading non-digit part of the profile string as a prefix. It then looks the full string up as a
 * catalog library profile, and only if that fails looks the prefix up as a parametric profile.
 * ProfileType stays PROFILE_UNKNOWN when neither lookup matches.
 */
using System;
using System.Linq;

using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;

using Tekla.Structures.Catalogs;
using Tekla.Structures.Model.UI ;

namespace LorbeVik
{
    public class BeamItem
    {
        private Beam beam;

        public Beam Beam
        {
            get
            {
                return beam;
            }
            protected set
            {
                beam = value;
            }
        }

        private ProfileItem.ProfileItemTypeEnum profileType;

        public ProfileItem.ProfileItemTypeEnum ProfileType
        {
            get
            {
                return profileType;
            }
            protected set
            {
                profileType = value;
            }
        }

        private string profilePrefix;

        public string ProfilePrefix
        {
            get
            {
                return profilePrefix;
            }
            protected set
            {
                profilePrefix = value;
            }
        }

        private bool isParametric;

        public bool IsParametric
        {
            get
            {
                return isParametric;
            }
            set
            {
                isParametric = value;
            }
        }

        public BeamItem(Beam inputBeam)
        {
            Beam = inputBeam;
            ProfilePrefix = string.Empty;
            IsParametric = false;

            // Copies characters until the first digit, so "HEA300" gives the prefix "HEA". A
            // string with no digits becomes the whole prefix, and one starting with a digit leaves
            // the prefix empty.
            foreach (char profileCharacter in Beam.Profile.ProfileString)
            {
                if (Char.IsDigit(profileCharacter))
                    break;
                else
                    ProfilePrefix += profileCharacter;
            }

            LibraryProfileItem lpi = new LibraryProfileItem();
            ProfileType = ProfileItem.ProfileItemTypeEnum.PROFILE_UNKNOWN;

            bool IsLibraryProfile = lpi.Select(Beam.Profile.ProfileString);
            if (!IsLibraryProfile)
            {
                ParametricProfileItem ppi = new ParametricProfileItem();
                // The parametric lookup is keyed on the prefix alone, so the prefix must be built
                // before this point.
                ppi.ProfilePrefix = this.ProfilePrefix;

                bool IsParametricProfile = ppi.Select();
                if (IsParametricProfile)
                {
                    // This is the only place IsParametric becomes true; a library match leaves it
                    // false.
                    IsParametric = IsParametricProfile;
                    ProfileType = ppi.ProfileItemType;
                }
            }
            else
            {
                ProfileType = lpi.ProfileItemType;
            }
        }
    }
}
