/*
 * Cuts off the bottoms of contour plates at one horizontal level. ProcessPlates sorts the plates
 * by the tops of their solids and takes the level from the lowest plate's first contour point,
 * lowered by stairsBottomOffset. It calls CutOutCP for each plate with a point below that level.
 * CutOutCP inserts a temporary rectangular cutter, attaches it to the plate as a BooleanPart and
 * then deletes the cutter. Nothing is cut when stairsBottomOffset is zero or negative.
 */
using System;
using Tekla.Structures;
using Tekla.Structures.Model;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model.UI;
using System.Linq;
using Tekla.Structures.Catalogs;
using DalmeLia;

class ContourPlateCutter
{
    private Model Model;
    private PluginData data;

    internal ContourPlateCutter(PluginData dataIn, Model modelMc02)
    {
        Model = modelMc02;
        data = dataIn;
    }

    internal void ProcessPlates(List<ContourPlate> contrLst)
    {
        // Sorts in ascending order by the maximum Z of each solid, so index 0 is the plate with
        // the lowest top. Reassigning the parameter reorders only this local list, not the
        // caller's.
        List<ContourPlate> templst = contrLst.OrderBy(a => a.GetSolid().MaximumPoint.Z).ToList<ContourPlate>();
        contrLst = templst;

        #region forTop

        double HStart = 0;

        if (data.stairsBottomOffset > 0)
        {
            #region forBottom

            double cutlevel = HStart,
                   cutlevel2;

            for (int x = 0; x < contrLst.Count; x++)
            {
                bool hit = false;
                ContourPlate currPlate = contrLst[x];
                double firstContrPtZ = ((Point)currPlate.Contour.ContourPoints[0]).Z;

                // The level is set once from the first sorted plate and reused for all later
                // plates. For example, a first point at Z 1000 with an offset of 150 gives a level
                // of 850.
                if (x == 0)
                {
                    cutlevel2 = firstContrPtZ;
                    cutlevel = cutlevel2 - data.stairsBottomOffset;
                }

                #region for

                foreach (ContourPoint currPt in currPlate.Contour.ContourPoints)
                {
                    // A point's Z is lowered by the size of its chamfer DZ2 before the comparison.
                    // With the 850 level, Z 900 and DZ2 -100 give 800, so the plate is cut.
                    if (pelnovel.Compare.LT((currPt.Z - Math.Abs(currPt.Chamfer.DZ2)), cutlevel))
                    {
                        hit = true;
                    }
                }
                #endregion

                if (hit)
                {
                    CutOutCP(currPlate, cutlevel);

                }
            }
        }
        #endregion
        #endregion
    }

    private void CutOutCP(ContourPlate CurrCP, double Cutlevel)
    {
        Point maxPt = CurrCP.GetSolid(Solid.SolidCreationTypeEnum.HIGH_ACCURACY).MaximumPoint;

        Point MaxP = maxPt,
              MinP = CurrCP.GetSolid(Solid.SolidCreationTypeEnum.HIGH_ACCURACY).MinimumPoint;
        Tekla.Structures.Model.Chamfer myChm = new Tekla.Structures.Model.Chamfer();
        myChm.Type = Chamfer.ChamferTypeEnum.CHAMFER_NONE;
        myChm.X = 0;
        myChm.Y = 0;
        myChm.DZ1 = 0;
        // DZ2 is set to the negated full bounding-box height of the plate. The rectangle below
        // extends 1 past the box in X and Y, so the cutter covers the whole footprint of the
        // plate.
        myChm.DZ2 = -Math.Abs(MaxP.Z - MinP.Z);
        Contour cntCutt = new Contour();
        cntCutt.AddContourPoint(new ContourPoint(new Point(MinP.X - 1, MinP.Y - 1, Cutlevel), myChm));
        cntCutt.AddContourPoint(new ContourPoint(new Point(MaxP.X + 1, MinP.Y - 1, Cutlevel), myChm));
        cntCutt.AddContourPoint(new ContourPoint(new Point(MaxP.X + 1, MaxP.Y + 1, Cutlevel), myChm));
        cntCutt.AddContourPoint(new ContourPoint(new Point(MinP.X - 1, MaxP.Y + 1, Cutlevel), myChm));

        ContourPlate CutterCP = new ContourPlate();
        CutterCP.Class = StringTableLoader.GetString(39171);
        CutterCP.Contour = cntCutt;
        CutterCP.Profile = CurrCP.Profile;
        // The cutter must be in the model before the BooleanPart can refer to it as OperativePart.
        // It is deleted only after the BooleanPart is inserted.
        CutterCP.Insert();
        BooleanPart newBLP = new BooleanPart();
        newBLP.Father = CurrCP;
        newBLP.OperativePart = CutterCP;
        newBLP.Insert();
        CutterCP.Delete();
    }
}
