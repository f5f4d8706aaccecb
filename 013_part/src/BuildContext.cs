using System;

/// <summary>
/// The run's settings as the (missing) plugin hands them to ContourPlateBuilder: three space-separated beam class
/// lists, the vertical gaps within which a beam counts, the plate spec entered by hand, the plane mode, the report
/// mode and how plates are joined to the slab.
/// </summary>
internal class BuildContext
    {
    /// <summary>Beam classes, space-separated: list 1, 2 and 3 (a beam in list 1 gets lock type 1, ...).</summary>
    public String classList1 = "";
    public String classList2 = "";
    public String classList3 = "";
    /// <summary>Largest gap from the slab's far face (maxBottomGap) and near face (maxTopGap) to a beam.</summary>
    public Double maxBottomGap;
    public Double maxTopGap;
    /// <summary>0: plane from the slab's minimum corner; 1: mirrored, from the other end (startDistance and endDistance swap).</summary>
    public Int32 planeMode;
    /// <summary>Entered spec: distance of the first plate from the start, plate length, gap between plates, distance from the end (unset: as startDistance).</summary>
    public Double startDistance = pelnovel.Constants.DEF;
    public Double plateLength = pelnovel.Constants.DEF;
    public Double plateGap = pelnovel.Constants.DEF;
    public Double endDistance = pelnovel.Constants.DEF;
    /// <summary>Report mode: 0 and 1 report plates that could not be joined (with different position texts), 2 and up do not.</summary>
    public Int32 reportMode;
    /// <summary>0: plates join the slab's cast unit; 1: as sub-assemblies; other: not joined.</summary>
    public Int32 cast_unit_mode;
    }
