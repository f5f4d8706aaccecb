using System;
using System.Collections.Generic;
using System.Data;
using Tekla.Structures.Geometry3d;
using Polygon = Tekla.Structures.Model.Polygon;

/// <summary>A work plane the builder remembers (its fields are declared in ContourPlateBuilder and not read there).</summary>
internal class PlaneInfo
    {
    }

/// <summary>The attributes every bearing plate of a run gets (set by CreateBearingPlates from the slab).</summary>
internal class PlateSettings
    {
    public String startNumPartPrefix = "";
    public Int32 startNumPart = 1;
    public String startNumAssPrefix = "";
    public Int32 startNumAss = 1;
    public String material = "";
    public String name = "";
    public String plateClass = "";
    public String finishPlate = "";
    public Tekla.Structures.Model.Part.CastUnitTypeEnum cast_unit;
    public String text = "";
    }

/// <summary>One bearing line: plates go along edge, from its Point1, across to the line of opposite.</summary>
internal class CutSegment
    {
    public LineSegment edge;
    public LineSegment opposite;
    /// <summary>Square to edge, towards the middle of the strip (half its width long).</summary>
    public Vector offset;
    public Double width;
    public Boolean alongY;
    public Boolean secondSide;
    public CutCandidate2 candidate;
    public Vector normal;
    }

/// <summary>One beam edge inside the slab: the clipped line and the beam polygon's edge it came from.</summary>
internal class CutCandidate
    {
    public Line l1;
    public LineSegment ls_original;
    }

/// <summary>One beam under the slab.</summary>
internal class CutCandidate2
    {
    /// <summary>Plate thickness: the class setting, else the gap to the slab (100 when it touches).</summary>
    public Double thickness;
    /// <summary>Beam direction in the slab's plane.</summary>
    public Vector direction;
    /// <summary>Beam outline in the slab's plane.</summary>
    public Polygon outline;
    public List<Polygon> outlines;
    /// <summary>Beam runs mainly along Y.</summary>
    public Boolean alongY;
    /// <summary>Lock type: the number of the class list the beam is in.</summary>
    public Int32 lockType;
    public Double secondValue;
    public Double thirdValue;
    }

/// <summary>A plate spec: for a slab thickness, the distance of the first plate from the start (a), the plate length
/// (b), the distance from the end (c, unset: as a) and the gap between plates (d).</summary>
internal class CutPlaneSpec
    {
    public Double thickness;
    public Double a;
    public Double b;
    public Double c;
    public Double d;

    public CutPlaneSpec(Double thickness, Double a, Double b, Double c, Double d)
        {
        this.thickness = thickness;
        this.a = a;
        this.b = b;
        this.c = c;
        this.d = d;
        }
    }

/// <summary>Looks plate specs up by slab material and thickness in a spec table (columns material, thickness, a, b, c, d).</summary>
internal class ReportContext
    {
    private DataTable table;

    public ReportContext(DataTable specTable)
        {
        table = specTable;
        }

    /// <summary>The spec of the first row with this material and thickness; null when there is none.</summary>
    public CutPlaneSpec FindSpec(String material, Double thickness)
        {
        if (table == null) return null;
        foreach (DataRow row in table.Rows)
            {
            if (String.Equals(Convert.ToString(row["material"]), material, StringComparison.OrdinalIgnoreCase)
                && pelnovel.Compare.EQ(Convert.ToDouble(row["thickness"]), thickness))
                {
                return new CutPlaneSpec(thickness, Convert.ToDouble(row["a"]), Convert.ToDouble(row["b"]),
                    Convert.ToDouble(row["c"]), Convert.ToDouble(row["d"]));
                }
            }
        return null;
        }
    }
