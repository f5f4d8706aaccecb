using System;

/// <summary>
/// The run's settings as the (missing) plugin hands them to ContourPlateBuilder: three space-separated beam class
/// lists, the vertical gaps within which a beam counts, the plate spec entered by hand, the plane mode, the report
/// mode and how plates are joined to the slab.
/// </summary>
internal class BuildContext
    {
    /// <summary>Beam classes, space-separated: list 1, 2 and 3 (a beam in list 1 gets lock type 1, ...).</summary>
    public String ph = "";
    public String pi = "";
    public String pj = "";
    /// <summary>Largest gap from the slab's far face (pk) and near face (pl) to a beam.</summary>
    public Double pk;
    public Double pl;
    /// <summary>0: plane from the slab's minimum corner; 1: mirrored, from the other end (pp and ps swap).</summary>
    public Int32 po;
    /// <summary>Entered spec: pp distance of the first plate from the start, pq plate length, ps distance from the end (unset: as pp), pr gap between plates.</summary>
    public Double pp = pelnovel.Constants.DEF;
    public Double pq = pelnovel.Constants.DEF;
    public Double pr = pelnovel.Constants.DEF;
    public Double ps = pelnovel.Constants.DEF;
    /// <summary>Report mode: 0 and 1 report plates that could not be joined (with different position texts), 2 and up do not.</summary>
    public Int32 pu;
    /// <summary>0: plates join the slab's cast unit; 1: as sub-assemblies; other: not joined.</summary>
    public Int32 cast_unit_mode;
    }
