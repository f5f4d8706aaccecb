/*
 * Defines a Tekla Structures detail plugin that, after a permission check, copies the dialog's
 * steel-frame settings into a SteelFrameConnections object and has it process a dimple connection
 * at the one picked position on the primary part. Run first inserts and deletes a throwaway beam,
 * then asks Security for permission; only if permission is granted does RunPermitted configure and
 * run the connection object. Settings left at their plugin default are skipped, so the
 * SteelFrameConnections object keeps its own values for them.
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
    /// <summary>
    /// Registers the class as a plugin of this name with the named dialog; the detail goes at the
    /// part end, on the middle plane, with no secondary parts and automatic direction along global
    /// Z.
    /// </summary>
    [Plugin("CS_Steel_frame_detail_Net_m092")]
    [PluginUserInterface("SeldaTra.SteelFrameDetailDialog")]
    [AutoDirectionType(AutoDirectionTypeEnum.AUTODIR_GLOBAL_Z)]
    [PositionType(PositionTypeEnum.MIDDLE_PLANE)]
    [SecondaryType(ConnectionBase.SecondaryType.SECONDARYTYPE_ZERO)]
    [DetailType(DetailTypeEnum.END)]
    public class AlbenorDetail : ConnectionBase
    {
        /// <summary>
        /// Dialog values handed in through the constructor; RunPermitted reads them.
        /// </summary>
        private SteelFrameDetailData mInputPropertiesData;
        private Model mModel;

        public AlbenorDetail(SteelFrameDetailData data)
        {
            mInputPropertiesData = data;

            mModel = new Model();
        }

        public override bool Run()
        {
            bool bSuccess = false;

            // Runs before the try block, so an exception from the temporary beam is not caught by
            // the handler below and propagates out of Run.
            BlankCallForM092Initialisation();

            try
            {
                Security obSecurity = Security.GetInstance();
                obSecurity.SecretProgramNameString = StringResources.GetString(12508);
                obSecurity.SecretVersionNumberString = StringResources.GetString(12341);

                // The connection work happens only when permission is granted; otherwise bSuccess
                // stays false.
                if (obSecurity.ObtainPermission())
                {
                    bSuccess = RunPermitted();
                }
            }
            catch (Exception e)
            {
                // The exception text is discarded, so any failure in the permission check or in
                // RunPermitted makes Run return false.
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

            // Only a single picked position is handled; with none or several, nothing is created
            // and false is returned.
            if (this.Positions.Count == 1)
            {
                SteelFrameConnections obSteelFrameConnectionObject = new SteelFrameConnections();

                // Each size is copied only when the dialog field was set, so unset fields leave
                // the SteelFrameConnections defaults in place.
                if (!(IsDefaultValue(mInputPropertiesData.LipcutSize)))
                {
                    obSteelFrameConnectionObject.MinLipCutSize = mInputPropertiesData.LipcutSize;
                }

                if (!(IsDefaultValue(mInputPropertiesData.NotchSize)))
                {
                    obSteelFrameConnectionObject.MinNotchSize = mInputPropertiesData.NotchSize;
                }

                if (!(IsDefaultValue(mInputPropertiesData.SwageSize)))
                {
                    obSteelFrameConnectionObject.MinSwageSize = mInputPropertiesData.SwageSize;
                }

                if (!(IsDefaultValue(mInputPropertiesData.DimpleSize)))
                {
                    obSteelFrameConnectionObject.DimpleSize = mInputPropertiesData.DimpleSize;
                }

                if (!(IsDefaultValue(mInputPropertiesData.UseTrussTool)))
                {
                    // Inverted mapping: a stored 0 turns the truss tool on, any other set value
                    // turns it off.
                    obSteelFrameConnectionObject.TrussTool = mInputPropertiesData.UseTrussTool == 0;
                }

                if (!(IsDefaultValue(mInputPropertiesData.TrussCutSize)))
                {
                    obSteelFrameConnectionObject.TrussCutLength = mInputPropertiesData.TrussCutSize;
                }

                if (!(IsDefaultValue(mInputPropertiesData.DimpleOuterOversize)))
                {
                    obSteelFrameConnectionObject.SetDimpleOuterOversize = mInputPropertiesData.DimpleOuterOversize;
                }

                // Not guarded by IsDefaultValue: a stored 1 switches the feature off and every
                // other value, unset included, switches it on.
                obSteelFrameConnectionObject.PlaceDimples = !(mInputPropertiesData.PlaceDimples == 1);
                obSteelFrameConnectionObject.PlaceSwage = !(mInputPropertiesData.PlaceSwage == 1);
                obSteelFrameConnectionObject.PlaceNotch = !(mInputPropertiesData.PlaceNotch == 1);
                obSteelFrameConnectionObject.PlaceLipcut = !(mInputPropertiesData.PlaceLipcut == 1);

                if (!(IsDefaultValue(mInputPropertiesData.DimpleBackmark)))
                {
                    obSteelFrameConnectionObject.DimpleBackmark = mInputPropertiesData.DimpleBackmark;
                }

                // Positions[0] exists because of the count check above; this call's result is the
                // run's result.
                bSuccess = obSteelFrameConnectionObject.ProcessDimpleConnection(Primary, Positions[0]);
            }

            return bSuccess;
        }

        private void BlankCallForM092Initialisation()
        {
            // Inserts a 100-unit beam from the origin along Y with a fixed profile string and
            // class 2, then deletes it at once, so no part remains.
            Beam b = new Beam(new Tekla.Structures.Geometry3d.Point(0, 0, 0), new Tekla.Structures.Geometry3d.Point(0, 100, 0));
            TSM.Profile pro = b.Profile;

            pro.ProfileString = "031014x0043";
            b.Class = "2";
            b.Insert();
            b.Delete();
        }
    }
}
