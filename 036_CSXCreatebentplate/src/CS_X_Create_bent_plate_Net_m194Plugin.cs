/*
 * Joins a chain of beams, listed by GUID in the primary beam's user properties, into one bent
 * plate. Run asks pelnovel.Security for permission and only then calls RunPermitted. RunPermitted
 * collects the beams and moves them to the origin of a work plane set on the first beam. It then
 * deletes earlier bent plates from the same source that overlap the first beam and merges the
 * beams one at a time with CreateBentPlateByParts. Each new plate is found by comparing
 * GetAllBentPlateObjects snapshots in get_bentplate, and the final plate is tagged and moved back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Tekla.Structures.Dialog;
using Tekla.Structures.Plugins;
using Tekla.Structures;

using Tekla.Structures.Model;
using T3D = Tekla.Structures.Geometry3d;
using W63 = Tekla.Structures.Geometry3d;
using TS = Tekla.Structures;
using TSM = Tekla.Structures.Model;
using TSD = Tekla.Structures.Datatype;

namespace CS_X_Create_bent_plate
{
    [Plugin("CS_X_Create_bent_plate_Net_m194")]
    [SecondaryType(ConnectionBase.SecondaryType.SECONDARYTYPE_ONE)]
    [PositionType(PositionTypeEnum.COLLISION_PLANE)]
    [AutoDirectionType(AutoDirectionTypeEnum.AUTODIR_BASIC)]
    public class CS_X_Create_bent_plate_Net_m194Plugin : ConnectionBase

    {
        #region Fields
        private BentPlateController data;
        #endregion

        #region Constructor
        public CS_X_Create_bent_plate_Net_m194Plugin(StructuresData data)
        {
            this.data = new BentPlateController(this, data);
        }
        #endregion

        #region Overrides

        /// <summary>
        /// The while loop runs at most once, so break acts as an early exit. Any exception shows a
        /// fixed prompt, and the method returns true whether or not work was done.
        /// </summary>
        public override bool Run()
        {
            try
            {
                bool firstRun = true;
                while (firstRun)
                {
                    // Permission comes from the shared Security instance, called with a fixed
                    // program name and version. If ObtainPermission refuses, RunPermitted is
                    // skipped.
                    pelnovel.Security sec = pelnovel.Security.GetInstance();
                    sec.SecretProgramNameString = "Bent_plate_with_extend_Net_Freeze";
                    sec.SecretVersionNumberString = "2021";
                    bool validity = sec.ObtainPermission();
                    if (!validity)
                        break;

                    // The work done on permission.
                    RunPermitted();
                    break;
                }
            }
            catch (Exception e)
            {
                Tekla.Structures.Model.Operations.Operation.DisplayPrompt("엔터치면 창꺼짐. 에러나면 알려주시길");
                e.ToString();
            }
            return true;
        }

        /// <summary>
        /// The work Run does once the permission check has passed: the segments named on the primary beam are
        /// joined into one bent plate. Any failure shows the prompt and still returns true.
        /// </summary>
        public bool RunPermitted()
        {
            try
            {
                bool firstRun = true;
                while (firstRun)
                {
                    // Primary and the first secondary are re-read from the model on every run, and
                    // the IsValid check below gates all later work.
                    data.PrimaryBeam = data.ActiveModel.SelectModelObject(this.Primary) as TSM.Beam;
                    data.SecondaryBeam = data.ActiveModel.SelectModelObject(this.Secondaries[0]) as TSM.Beam;

                    List<Tekla.Structures.Model.Beam> beamList = new List<Tekla.Structures.Model.Beam>();

                    if (!data.IsValid)
                        break;

                    string parentBeamGUID = "";
                    // The source GUID read here must match the source GUID stored on old plates
                    // for the delete step below to remove them.
                    data.PrimaryBeam.GetUserProperty("CS_CREATE_BEND_PLATE_SOURCE_BEAM_GUID", ref parentBeamGUID);

                    Tekla.Structures.Identifier parentBeamGUIDIdentifier = new Tekla.Structures.Identifier(parentBeamGUID);

                    #region Select Similar

                    // Child properties are numbered from 1 and read in order up to 29, stopping at
                    // the first empty one. If none is set, beamList stays empty, beamList[0]
                    // throws, and the catch shows the prompt.
                    for (int i = 1; i < 30; i++)
                    {
                        string childBeamGUID = "";
                        string childBeamGUIDString = "CS_CREATE_BEND_PLATE_CHILD_GUID_" + i.ToString();
                        data.PrimaryBeam.GetUserProperty(childBeamGUIDString, ref childBeamGUID);

                        if (childBeamGUID == "")
                            break;
                        TSM.Beam SimilarBeam = data.ActiveModel.SelectModelObject(new Tekla.Structures.Identifier(childBeamGUID)) as TSM.Beam;
                        SimilarBeam.Select();
                        beamList.Add(SimilarBeam);
                    }

                    pelnovel.ModelTools.CopyBeam(beamList[0]);

                    List<Tekla.Structures.Model.BentPlate> list = GetAllBentPlateObjects();

                    Tekla.Structures.Model.UI.ModelObjectSelector selector = new Tekla.Structures.Model.UI.ModelObjectSelector();
                    // With fewer than two beams there is nothing to merge, so the run stops here.
                    if (beamList.Count <= 1)
                        break;

                    TSM.BentPlate plate_to_move = new BentPlate();

                    pelnovel.SetPlane sp = new pelnovel.SetPlane(data.ActiveModel);
                    sp.Begin(beamList[0].GetCoordinateSystem());

                    TSM.Solid parentSolid = beamList[0].GetSolid();
                    // p is the centre of the first beam's bounding box in the work plane. For
                    // example, min (0,0,0) and max (100,20,10) give p = (50,10,5).
                    T3D.Point p = new T3D.Point((parentSolid.MaximumPoint.X + parentSolid.MinimumPoint.X) / 2,
                        (parentSolid.MaximumPoint.Y + parentSolid.MinimumPoint.Y) / 2,
                        (parentSolid.MaximumPoint.Z + parentSolid.MinimumPoint.Z) / 2);

                    sp.AddPoints(p);

                    #region Delete fold plate
                    // Only plates tagged with this source GUID are checked. A plate is removed if
                    // its bounding box overlaps the first beam's box, so a rerun replaces the
                    // previous result.
                    for (int i = 0; i < list.Count; i++)
                    {
                        string _parentBeamGUID = "";
                        list[i].GetUserProperty("CS_CREATE_BEND_PLATE_SOURCE_BEAM_GUID", ref _parentBeamGUID);
                        if (parentBeamGUID == _parentBeamGUID)
                        {
                            TSM.Model modelb = data.ActiveModel;
                            ClashCheckHandler clash_checker = modelb.GetClashCheckHandler();
                            Solid solid_parent = ((TSM.Part)(list[i])).GetSolid();
                            T3D.AABB aabb_parent = new T3D.AABB(parentSolid.MinimumPoint, parentSolid.MaximumPoint);
                            T3D.AABB aabb_refer = new T3D.AABB(solid_parent.MinimumPoint, solid_parent.MaximumPoint);
                            if (aabb_parent.Collide(aabb_refer))
                            {
                                list[i].Delete();
                            }
                        }
                    }
                    #endregion

                    sp.Begin();

                    for (int i = 0; i < beamList.Count(); i++)
                    {
                        Tekla.Structures.Model.Operations.Operation.MoveObject(beamList[i], new T3D.Vector(new Tekla.Structures.Geometry3d.Point() - p));
                        beamList[i].Select();
                    }
                    beamList[0].Select();

                    beamList[1].Select();
                    // The first plate joins beams 1 and 0. The snapshot taken after this call is
                    // what lets get_bentplate find the new plate.
                    TSM.BentPlate created_plate = TSM.Operations.Operation.CreateBentPlateByParts(beamList[1], beamList[0]) as TSM.BentPlate;
                    List<Tekla.Structures.Model.BentPlate> secondList = GetAllBentPlateObjects();

                    // Each later beam is added to the newest plate. That plate is found by
                    // comparing the previous snapshot (list) with the current one (secondList),
                    // and the current snapshot then becomes the baseline.
                    for (int i = 2; i < beamList.Count(); i++)
                    {
                        created_plate = get_bentplate(list, secondList);
                        list = secondList;

                        if (created_plate != null)
                        {
                            beamList[i].Select();
                            created_plate.Select();
                            created_plate = TSM.Operations.Operation.CreateBentPlateByParts(created_plate, beamList[i]) as TSM.BentPlate;
                            secondList = GetAllBentPlateObjects();
                        }

                    }
                    // After the loop, or directly when there are only two beams, the last snapshot
                    // comparison gives the finished plate.
                    created_plate = get_bentplate(list, secondList);

                    if (created_plate != null)
                    {
                        int new_id = created_plate.Identifier.ID;

                        // The plate's numeric ID is stored on the beam and on the plate. The
                        // source GUID stored on the plate is what the delete step matches on the
                        // next run.
                        data.PrimaryBeam.SetUserProperty("CS_CREATE_BEND_PLATE_CHILD_GUID", new_id);
                        created_plate.SetUserProperty("CS_CREATE_BEND_PLATE_CHILD_GUID", new_id);
                        created_plate.SetUserProperty("CS_CREATE_BEND_PLATE_SOURCE_BEAM_GUID", parentBeamGUID);
                        Tekla.Structures.Model.Operations.Operation.MoveObject(created_plate, new T3D.Vector(p - new Tekla.Structures.Geometry3d.Point()));
                    }
                    #endregion
                    // One End call pairs with each of the two Begin calls.
                    sp.End();
                    sp.End();
                    break;
                }
            }
            catch (Exception e)
            {
                Tekla.Structures.Model.Operations.Operation.DisplayPrompt("엔터치면 창꺼짐. 에러나면 알려주시길");
                e.ToString();
            }
            return true;
        }

        /// <summary>
        /// Returns the first plate in secondList whose ID is not in list, or null if there is none.
        /// Matched entries are removed from list. For example, list IDs {5,7} and secondList
        /// {5,7,9} remove 5 and 7 and return 9.
        /// </summary>
        private Tekla.Structures.Model.BentPlate get_bentplate(List<Tekla.Structures.Model.BentPlate> list, List<Tekla.Structures.Model.BentPlate> secondList)
        {
            Tekla.Structures.Model.BentPlate plate = null;
            for (int i = 0; i < secondList.Count; i++)
            {
                bool check = false;
                int id = secondList[i].Identifier.ID;
                for (int j = 0; j < list.Count; j++)
                {
                    int num = list[j].Identifier.ID;

                    if (num == id)
                    {
                        check = true;
                        list.RemoveAt(j);
                        break;
                    }
                }
                if (check)
                    continue;

                plate = secondList[i];
                break;
            }

            return plate;
        }

        private List<Tekla.Structures.Model.BentPlate> GetAllBentPlateObjects()
        {
            List<Tekla.Structures.Model.BentPlate> beam_list = new List<Tekla.Structures.Model.BentPlate>();

            // Enumerates every bent plate in the model and skips null entries.
            Tekla.Structures.Model.ModelObjectEnumerator me = data.ActiveModel.GetModelObjectSelector().GetAllObjectsWithType(Tekla.Structures.Model.ModelObject.ModelObjectEnum.BENT_PLATE);
            while (me.MoveNext())
            {
                Tekla.Structures.Model.ModelObject MO = me.Current;
                if (MO == null)
                    continue;
                beam_list.Add(me.Current as Tekla.Structures.Model.BentPlate);
            }

            return beam_list;
        }

        #endregion

    }
}
