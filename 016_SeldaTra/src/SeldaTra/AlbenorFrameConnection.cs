/*
 * Provides a Tekla Structures connection plugin for a primary part and one or more secondaries,
 * together with the data class that carries its dialog attributes. Run asks Security for
 * permission and, if it is granted, RunPermitted inserts and deletes a throwaway beam, then copies
 * the set dialog values into a SteelFrameConnections object and calls CreateStdConnection with the
 * primary and all secondaries. The cutback type integer is turned into a text keyword first, and
 * the cutback distance is passed only when that keyword is FIXED.
 */
using System;
using System.Text;

using Tekla.Structures;
using Tekla.Structures.Plugins;
using Tekla.Structures.Model;
using TSM = Tekla.Structures.Model;

using pelnovel;

namespace SeldaTra
{
    // Structures data
    public class SteelFrameConnectionData
    {
        /// <summary>
        /// Each field is filled from the dialog attribute named in StructuresField; several names
        /// differ from the field names, such as Dimples for PlaceDimples.
        /// </summary>
        [StructuresField("CutbackType")]
        public int CutbackType;

        [StructuresField("CutBackDist")]
        public double CutBackDist;

        [StructuresField("NotchSize")]
        public double NotchSize;

        [StructuresField("LipcutSize")]
        public double LipcutSize;

        [StructuresField("SwageSize")]
        public double SwageSize;

        [StructuresField("DimpleSize")]
        public double DimpleSize;

        /// <summary>
        /// This and the next three switches are inverted in RunPermitted: a stored 1 turns the
        /// feature off.
        /// </summary>
        [StructuresField("Dimples")]
        public int PlaceDimples;

        [StructuresField("Lipcut")]
        public int PlaceLipcut;

        [StructuresField("Notch")]
        public int PlaceNotch;

        [StructuresField("Swage")]
        public int PlaceSwage;

        /// <summary>
        /// Read as 0 for truss tool on; any other set value turns it off.
        /// </summary>
        [StructuresField("UseTrussTool")]
        public int UseTrussTool;

        [StructuresField("DimpleBackmark")]
        public double DimpleBackmark;

        [StructuresField("TrussCutSize")]
        public double TrussCutSize;

        [StructuresField("DimpleOuterOversize")]
        public double DimpleOuterOversize;

        /// <summary>
        /// Passed on only by SteelFrameConnection; CutbackType values are mapped in
        /// CutbackTypeEnumToString.
        /// </summary>
        [StructuresField("CutbackOrigin")]
        public int CutbackOrigin;
    }


    // Plugin class
    [Plugin("SeldaTra")]
    [PluginUserInterface("SeldaTra.SteelFrameConnectionDialog")]
    [AutoDirectionType(AutoDirectionTypeEnum.AUTODIR_BASIC)]
    [PositionType(PositionTypeEnum.COLLISION_PLANE)]
    [SecondaryType(ConnectionBase.SecondaryType.SECONDARYTYPE_MULTIPLE)]
    public class SteelFrameConnection : ConnectionBase
    {
        /// <summary>
        /// Dialog values given through the constructor and read by RunPermitted.
        /// </summary>
        private SteelFrameConnectionData mInputPropertiesData;
        private Model mModel = new Model(); 

        public SteelFrameConnection(SteelFrameConnectionData data)
        {
            mInputPropertiesData = data;

            mModel = new Model();
        }

        public override bool Run()
        {
            bool bSuccess = false;

            try
            {
                // Obtain permission to run
                Security obSecurity = Security.GetInstance();
                // The program name resource differs from the detail plugin's, while the version
                // resource is the same.
                obSecurity.SecretProgramNameString = StringResources.GetString(12291);
                obSecurity.SecretVersionNumberString = StringResources.GetString(12341);

                if (obSecurity.ObtainPermission())
                {
                    bSuccess = RunPermitted();
                }
            }
            catch (Exception e)
            {
                // The exception text is discarded; any failure, including in the temporary beam
                // insert, makes Run return false.
                e.ToString();
            }

            return bSuccess;
        }

        /// <summary>
        /// The work Run does once permission is granted.
        /// </summary>
        public bool RunPermitted()
        {
            bool bSuccess = false;

            mModel = new Model();

            // Unlike in the detail plugin, this runs inside Run's try block.
            BlankCallForM092Initialisation();

            // With no secondary parts nothing is built and false is returned.
            if (Secondaries.Count > 0)
            {
                SteelFrameConnections obStudWallConnObject = new SteelFrameConnections();

                obStudWallConnObject.CutBackType = CutbackTypeEnumToString();

                // Case-insensitive match; the distance is used only for FIXED, so with NONE or
                // AUTOMATIC the dialog distance is ignored.
                if (String.Compare(obStudWallConnObject.CutBackType, "FIXED", true) == 0)
                {
                    obStudWallConnObject.CutBackDistance = mInputPropertiesData.CutBackDist;
                }

                // Sizes and options are copied only when the dialog field was set; otherwise
                // SteelFrameConnections keeps its own value.
                if (!(IsDefaultValue(mInputPropertiesData.LipcutSize)))
                {
                    obStudWallConnObject.MinLipCutSize = mInputPropertiesData.LipcutSize;
                }

                if (!(IsDefaultValue(mInputPropertiesData.NotchSize)))
                {
                    obStudWallConnObject.MinNotchSize = mInputPropertiesData.NotchSize;
                }

                if (!(IsDefaultValue(mInputPropertiesData.SwageSize)))
                {
                    obStudWallConnObject.MinSwageSize = mInputPropertiesData.SwageSize;
                }

                if (!(IsDefaultValue(mInputPropertiesData.DimpleSize)))
                {
                    obStudWallConnObject.DimpleSize = mInputPropertiesData.DimpleSize;
                }

                if (!(IsDefaultValue(mInputPropertiesData.UseTrussTool)))
                {
                    obStudWallConnObject.TrussTool = mInputPropertiesData.UseTrussTool == 0;
                }

                if (!(IsDefaultValue(mInputPropertiesData.TrussCutSize)))
                {
                    obStudWallConnObject.TrussCutLength = mInputPropertiesData.TrussCutSize;
                }

                if (!(IsDefaultValue(mInputPropertiesData.DimpleOuterOversize)))
                {
                    obStudWallConnObject.SetDimpleOuterOversize = mInputPropertiesData.DimpleOuterOversize;
                }

                if (!(IsDefaultValue(mInputPropertiesData.CutbackOrigin)))
                {
                    obStudWallConnObject.SetCutbackOrigin = mInputPropertiesData.CutbackOrigin;
                }

                // Applied even when unset: only a stored 1 disables a feature, so an unset switch
                // leaves it enabled.
                obStudWallConnObject.PlaceDimples = !(mInputPropertiesData.PlaceDimples == 1);
                obStudWallConnObject.PlaceLipcut = !(mInputPropertiesData.PlaceLipcut == 1);
                obStudWallConnObject.PlaceSwage = !(mInputPropertiesData.PlaceSwage == 1);
                obStudWallConnObject.PlaceNotch = !(mInputPropertiesData.PlaceNotch == 1);

                if (!(IsDefaultValue(mInputPropertiesData.DimpleBackmark)))
                {
                    obStudWallConnObject.DimpleBackmark = mInputPropertiesData.DimpleBackmark;
                }

                // Hands over the primary and the whole Secondaries list; the return value becomes
                // Run's result.
                bSuccess = obStudWallConnObject.CreateStdConnection(Primary, Secondaries);
            }

            return bSuccess;
        }

        private void BlankCallForM092Initialisation()
        {
            // Inserts and immediately deletes a 100-unit beam along Y from the origin with a fixed
            // profile string and class 2; no part remains afterwards.
            Beam b = new Beam(new Tekla.Structures.Geometry3d.Point(0, 0, 0), new Tekla.Structures.Geometry3d.Point(0, 100, 0));
            TSM.Profile pro = b.Profile;

            pro.ProfileString = "031014x0043";
            b.Class = "2";
            b.Insert();
            b.Delete();
        }

        /// <summary>
        /// Maps the dialog integer to the CutBackType keyword: 1 gives NONE, 2 gives FIXED, and 0
        /// or any other value, unset included, falls to AUTOMATIC.
        /// </summary>
        private string CutbackTypeEnumToString()
        {
            string type = "AUTOMATIC";

            switch (mInputPropertiesData.CutbackType)
            {
                case 1:
                    type = "NONE";
                    break;
                case 2:
                    type = "FIXED";
                    break;
                default:
                    break;
            }

            return type;
        }
    }
}
