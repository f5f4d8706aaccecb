/*
 * Wraps one Tekla beam with what an export of it carries: length, position number, quantity, an
 * operation list and an orientation code whose sign is kept in KoeficientHI. Orientation is first
 * read from a user property named by the caller. When that gives nothing, it is derived from
 * geometry: a frame is built from the assembly's bounding box and main part, this beam's local up
 * direction is passed through SetPlane, and the resulting angles pick a code. CrimpOperations
 * brackets the operation list with crimp entries and SortOperations orders it by position.
 * Messages reach Log only when the caller's addEvent flag allows it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Catalogs;
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using pelnovel;

namespace MelmeNo
{
    public class ElrenoBeam
    {
        /// <summary>
        /// Passed in through the constructor and stored in Type; nothing in this class branches on
        /// it.
        /// </summary>
        public enum BeamType
        {
            BEAM,   // nosnik
            STACHION    // stach
        }

        /// <summary>
        /// Model handed to each SetPlane created by the orientation methods.
        /// </summary>
        private Model _Model;
        /// <summary>
        /// Log receives every message sent through AddEventToLog. Localization turns message keys
        /// into text for the orientation methods, while CrimpOperations uses the localizer passed
        /// to it.
        /// </summary>
        private Log Log;
        private PrivoRix Localization;

        /// <summary>
        /// Starts with no operations, Quantity 1, an empty Orientation and KoeficientHI of 1.
        /// Orientation stays empty until one of the orientation methods assigns it.
        /// </summary>
        public ElrenoBeam(Beam beam, double length, string positionNumber, Model model, Log log, PrivoRix localization, BeamType type)
        {
            Operations = new List<ElrenoOperation>();

            Beam = beam;
            Length = length;
            PositionNumber = positionNumber;
            Quantity = 1;
            Orientation = String.Empty;

            _Model = model;
            Log = log;
            Localization = localization;

            Type = type;

            this.KoeficientHI = 1;
        }

        /// <summary>
        /// Tekla Beam 
        /// </summary>
        public Beam Beam { get; private set; }

        /// <summary>
        /// List of holes and other operations on beam
        /// </summary>
        public List<ElrenoOperation> Operations { get; private set; }

        /// <summary>
        /// Total length of Beam
        /// </summary>
        public double Length { get; private set; }

        /// <summary>
        /// Quantity of exact beam
        /// </summary>
        public int Quantity { get; private set; }

        /// <summary>
        /// Position Number of Beam
        /// </summary>
        public string PositionNumber { get; private set; }

        /// <summary>
        /// Orientation of Beam
        /// </summary>
        public string Orientation { get; private set; }

        /// <summary>
        /// Type of beam
        /// </summary>
        public BeamType Type { get; private set; }

        /// <summary>
        /// Sign paired with Orientation, either 1 or -1, and set only by the Assembly overload of
        /// SetBeamOrientationFromFrame. The user property path and SetBeamOrientationFromFrameOld
        /// leave it at its earlier value.
        /// </summary>
        public int KoeficientHI { get; private set; }


        /// <summary>
        /// Pridani operace Prolis na beam
        /// </summary>
        /// <param name="crimpOutputName"></param>
        public void CrimpOperations(String crimpOutputName, PrivoRix localizationCS)
        {
            // Any CRIMP entry, wherever it sits, counts as the bracket already being present, so a
            // second call changes nothing.
            if (!Operations.Exists(a => a.OperationType == ElrenoConstants.ElrenoOperationType.CRIMP)) // pridat pouze pokud neni crimp
            {
                List<ElrenoOperation> toModifiedList;

                toModifiedList = new List<ElrenoOperation>();

                toModifiedList.Add(new ElrenoOperation(ElrenoConstants.ElrenoOperationType.CRIMP, 0.0d, crimpOutputName)); // zacatek

                Log.AddEvent(Log.EventType.INFO, Beam.Identifier.GUID.ToString(), ":" + localizationCS.GetText("Pridani operace Crimp - zacatek na beam"), 
                    String.Empty,
                    Beam.Identifier.GUID.ToString(), Beam.Name, Beam.Profile.ProfileString);

                // Existing operations are copied in their current order, giving start crimp, old
                // list, end crimp; nothing is re-sorted here.
                foreach(ElrenoOperation po in Operations)
                {
                    toModifiedList.Add(po);
                }

                // The closing crimp is placed 5 past the beam length, e.g. a beam of length 3000
                // gets crimps at 0 and 3005.
                toModifiedList.Add(new ElrenoOperation(ElrenoConstants.ElrenoOperationType.CRIMP, Length + 5.0d, crimpOutputName)); // konec


                Log.AddEvent(Log.EventType.INFO, Beam.Identifier.GUID.ToString(), ":" + localizationCS.GetText("Pridani operace Crimp - konec na beam"), String.Empty, Beam.Identifier.GUID.ToString(),
                    Beam.Name, Beam.Profile.ProfileString);

                // Replaces the list object itself, so a reference taken to the old Operations list
                // still holds the version without crimps.
                Operations = toModifiedList;
            }
        }

        /// <summary>
        /// Zjisteni orientace beamu podle predem daneho uzivatelskeho parametru
        /// </summary>
        /// <param name="orientationName"></param>
        /// <param name="addEvent"></param>
        public void SetBeamOrientationFromFrame(String orientationName, bool addEvent = true)
        {
            // Stays false for a blank property name, a property that cannot be read or a blank
            // value, and any of these sends control to the geometric fallback.
            bool flag = false;

            if (!String.IsNullOrWhiteSpace(orientationName))
            {
                String value = String.Empty;

                if(Beam.GetUserProperty(orientationName,ref value))
                {
                    if (!String.IsNullOrWhiteSpace(value))
                    {
                        // The "O:" prefix marks an orientation copied from the property, e.g.
                        // value "L" gives "O:L". KoeficientHI is not touched on this path.
                        Orientation = "O:" + value;
                        flag = true;

                        this.AddEventToLog(addEvent, Log.EventType.INFO, Beam.Identifier.GUID.ToString(), 
                            Localization.GetText("Orientace nastavena pres UDA") + ":" + value);
                    }
                }
            }

            if (!flag)
            {
                // v pripade ze se nenajde UDA pro orientaci, orientace se dopocita z assembly
                Assembly parentFrame = Beam.GetAssembly();

                // Resolves to the Assembly overload, not back to this method, because parentFrame
                // is typed Assembly. A null assembly there ends in the geometry warning.
                this.SetBeamOrientationFromFrame(parentFrame, addEvent);
            }
        }

        /// <summary>
        /// Zjisteni O hodnoty pro DSTV export
        /// </summary>
        /// <param name="assembly"></param>
        /// <param name="addEvent"></param>
        public void SetBeamOrientationFromFrameOld(Assembly assembly, bool addEvent = true)
        {
            List<Beam> beams = GetBeamsFromAssembly(assembly);

            SetPlane sp = new SetPlane(_Model);

            sp.Begin();

            // Read before any coordinate system is set. It decides whether CheckBeamOrientation
            // matches the cut polygon on Y or on X.
            bool isBeamInXYPlane = IsBeamInXYPlane(this.Beam);

            if (HasMainPartBeamZ0plane(assembly))
            {
                Beam main = assembly.GetMainPart() as Beam;
                AABB aabbAssembly = GetAABB(beams);

                // Frame origin is the assembly box's minimum corner and its X axis follows the
                // main part.
                CoordinateSystem cs = AssemblyAlignmentCoordinateSystem(main, aabbAssembly);

                sp.Begin(cs);
                sp.Begin(this.Beam.GetCoordinateSystem());

                this.Beam.Select();

                // Cuts the beam solid with the plane through (0,0,0), (1000,0,0) and (0,0,1000),
                // which is the plane Y = 0 spanned by the X and Z axes. Each entry of the result
                // is an ArrayList of points.
                ArrayList polyList = Intersect.IntersectAllFaces(
                    this.Beam.GetSolid(Solid.SolidCreationTypeEnum.NORMAL),
                    new Point(0, 0, 0),
                    new Point(1000, 0, 0),
                    new Point(0, 0, 1000));

                List<Point> polygon;

                if (polyList.Count > 0) // nalezen prunik souradnice X plochy beamu
                {
                    Tekla.Structures.Model.Polygon result = new Tekla.Structures.Model.Polygon();

                    // Only the first cut polygon is used; any further polygons are ignored.
                    result.Points.AddRange((ArrayList)polyList[0]);

                    polygon = Geo.ConvertListPointsFromPolygon(result);

                    sp.AddList(polygon);
                    sp.End();
                    this.Beam.Select();

                    if (isBeamInXYPlane)
                    {
                        CheckBeamOrientation(polygon, true, addEvent);

                    }
                    else
                    {
                        CheckBeamOrientation(polygon, false, addEvent);
                    }
                }
                else    // nenalezen prunik souradnice X plochy beamu
                {
                    sp.End();
                    AddEventToLog(addEvent, Log.EventType.WARNING, Beam.Identifier.GUID.ToString(), Localization.GetText("Chyba v geometrii nosniku"));
                }

                sp.End();
            }
            else
            {
                AddEventToLog(addEvent, Log.EventType.WARNING, Beam.Identifier.GUID.ToString(),
                    Localization.GetText("Chyba v geometrii nosniku"));
            }

            sp.End();

            this.Beam.Select();
        }

        /// <summary>
        /// Zjisteni smeru beamu vuci frame orientaci
        /// </summary>
        /// <param name="assembly"></param>
        /// <param name="addEvent"></param>
        public void SetBeamOrientationFromFrame(Assembly assembly, bool addEvent = true)
        {
            List<Beam> beams = GetBeamsFromAssembly(assembly);

            SetPlane sp = new SetPlane(_Model);

            // Without a main Beam whose ends share the same Z there is no reference frame. A
            // warning is logged and Orientation and KoeficientHI keep their earlier values.
            if (HasMainPartBeamZ0plane(assembly))
            {
                Beam main = assembly.GetMainPart() as Beam;
                AABB aabbAssembly = GetAABB(beams);

                CoordinateSystem cs = AssemblyAlignmentCoordinateSystem(main, aabbAssembly);

                // The assembly frame is begun first and this beam's own coordinate system on top
                // of it, and both are active while the two points are added.
                sp.Begin(cs);
                sp.Begin(this.Beam.GetCoordinateSystem());

                this.Beam.Select();

                // 2 body nahoru
                Point bod1 = new Point(0, 0, 1);
                // The two points differ by one unit along Z, so their difference is a direction,
                // not a position.
                Point bod2 = new Point(0, 0, 0);

                sp.AddPoints(bod1, bod2);


                sp.End();

                // d is taken after sp.End(), so it reflects whatever SetPlane did with bod1 and
                // bod2; had they come back untouched, d would be (0,0,1).
                Vector d = new Vector(bod1 - bod2);

                Vector v1 = new Vector(0, 1, 0);
                Vector v2 = new Vector(1, 0, 0);


                // uhelZ is measured from the Y axis (0,1,0) and uhelX from the X axis (1,0,0),
                // both on the 0 to 360 scale of GetAngle360. Example: d = (0,0,1) gives 90 and 90.
                // Neither 0 nor 180 matches, and 90 is not greater than 90, so Orientation becomes
                // "P" and KoeficientHI becomes 1.
                double uhelZ = GetAngle360(v1, d);
                double uhelX = GetAngle360(v2, d);


                if (Compare.EQ(uhelZ, 0))
                {
                    Orientation = "S"; // svisly profil -> kolmo na svrsek profilu -> "z" 0
                    this.KoeficientHI = 1;
                }
                else if (Compare.EQ(uhelZ, 180))
                {
                    Orientation = "X"; // svisly profil -> na druhe strane oproti profilu -> "-z" 180
                    this.KoeficientHI = -1;
                }
                else
                {
                    // More than 90 from X gives "H", with sign 1 while uhelZ is below 90 and -1
                    // otherwise. Example: d = (0,0,-1) gives uhelX 270, so "H", and uhelZ 90 is
                    // not below 90, so -1.
                    if (Compare.GT(uhelX, 90))
                    {
                        Orientation = "H"; // vodorovny profil -> smer nahradu je kolmo na Y osu

                        if (Compare.LT(uhelZ, 90))
                        {
                            this.KoeficientHI = 1;
                        }
                        else
                        {
                            this.KoeficientHI = -1;
                        }
                    }
                    else
                    {
                        Orientation = "P"; // vodorovny profil -> dalo by se zjistit zda je profil kolmo na svrsek nebo pod rotaci

                        // In the "P" branch only exactly 90 from Y keeps sign 1; every other angle
                        // gives -1.
                        if (Compare.EQ(uhelZ,90))
                        {
                            this.KoeficientHI = 1;
                        }
                        else
                        {
                            this.KoeficientHI = -1;
                        }
                    }
                }
            }
            else
            {
                AddEventToLog(addEvent, Log.EventType.WARNING, Beam.Identifier.GUID.ToString(), Localization.GetText("Chyba v geometrii nosniku"));

                return;
            }


            sp.End();

            this.Beam.Select();
        }

        // help method for retrieving angle based 360 degrees
        private static double GetAngle360(Vector a, Vector b)
        {
            // GetAngleBetween yields radians from 0 to pi, so after conversion the angle lies from
            // 0 to 180 degrees.
            var angle = a.GetAngleBetween(b) * pelnovel.Constants.RAD_TO_DEG;

            // When the normalized cross product points toward +Y, the angle is mirrored to 360
            // minus it, so the two turn directions get distinct values. Example: a = (1,0,0) and b
            // = (0,0,-1) give 90 with cross (0,1,0), so 270.
            if (Compare.GT(a.GetNormal().Cross(b.GetNormal()).GetNormal().Y, 0))
            {
                angle = 360 - angle;
            }

            return angle;
        }


        /// <summary>
        /// Serazeni operaci podle pozice
        /// </summary>
        public void SortOperations()
        {
            // OrderBy is a stable sort, so operations with equal Position keep their relative
            // order. For instance, the start crimp stays ahead of another operation at 0.
            Operations = Operations.OrderBy(a => a.Position).ToList();
        }

        /// <summary>
        /// Zvetseni mnozstvi beamu
        /// </summary>
        public void IncreamentQuantity()
        {
            // Quantity starts at 1 from the constructor, so after n calls it is n + 1.
            this.Quantity++;
        }

        /// <summary>
        /// Vyvolavac eventu do logu programu
        /// </summary>
        /// <param name="addEvent"></param>
        /// <param name="type"></param>
        /// <param name="GUIDbeam"></param>
        /// <param name="message"></param>
        private void AddEventToLog(bool addEvent, Log.EventType type, String GUIDbeam, String message)
        {
            // When addEvent is false the message is dropped, which lets the orientation methods
            // run without logging.
            if (addEvent)
            {
                Log.AddEvent(type, GUIDbeam, message, String.Empty);
            }
        }

        /// <summary>
        /// Kontrola orientace pro beam - podle toho kde jsou pozice Z = 0 nebo Z = max z beamu
        /// </summary>
        /// <param name="polygon"></param>
        /// <param name="isMain"></param>
        /// <param name="addEvent"></param>
        private void CheckBeamOrientation(List<Point> polygon, bool isMain, bool addEvent)
        {
            // Both extremes come from this beam's NORMAL solid, and polygon points are matched
            // against them with Compare.EQ.
            Point minimalPoint = this.Beam.GetSolid(Solid.SolidCreationTypeEnum.NORMAL).MinimumPoint;
            Point maximalPoint = this.Beam.GetSolid(Solid.SolidCreationTypeEnum.NORMAL).MaximumPoint;

            #region Old comparison
            // isMain is true here when this beam's start and end share the same Z. Such beams are
            // tested on Y, all others on X.
            if(isMain)
            {
                // The minimum side is tested first, so a polygon touching both the minimum and the
                // maximum Y yields "S".
                if (polygon.Exists(a => Compare.EQ(a.Y, minimalPoint.Y)))
                {
                    this.Orientation = "S";
                    this.AddEventToLog(addEvent, Log.EventType.INFO, Beam.Identifier.GUID.ToString(), Localization.GetText("Chyba v geometrii nosniku"));

                    return;
                }
                else if (polygon.Exists(a => Compare.EQ(a.Y, maximalPoint.Y)))
                {
                    this.Orientation = "X";
                    this.AddEventToLog(addEvent, Log.EventType.INFO, Beam.Identifier.GUID.ToString(), Localization.GetText("Chyba v geometrii nosniku"));

                    return;
                }
                else
                {
                    // With no match, Orientation is left as it was; this method never changes
                    // KoeficientHI.
                    this.AddEventToLog(addEvent, Log.EventType.WARNING, Beam.Identifier.GUID.ToString(), Localization.GetText("Chyba v geometrii nosniku"));

                    return;
                }
            }
            else
            {
                // Same rule on X: a point at the minimum X gives "P", otherwise a point at the
                // maximum X gives "H".
                if (polygon.Exists(a => Compare.EQ(a.X, minimalPoint.X)))
                {
                    this.Orientation = "P";
                    this.AddEventToLog(addEvent, Log.EventType.INFO, Beam.Identifier.GUID.ToString(), Localization.GetText("Chyba v geometrii nosniku"));

                    return;
                }
                else if (polygon.Exists(a => Compare.EQ(a.X, maximalPoint.X)))
                {
                    this.Orientation = "H";
                    this.AddEventToLog(addEvent, Log.EventType.INFO, Beam.Identifier.GUID.ToString(), Localization.GetText("Chyba v geometrii nosniku"));

                    return;
                }
                else
                {
                    this.AddEventToLog(addEvent, Log.EventType.WARNING, Beam.Identifier.GUID.ToString(), Localization.GetText("Chyba v geometrii nosniku"));

                    return;
                }
            }
            #endregion

        }

        /// <summary>
        /// Zjisteni coordinate system pro zpatecni oriantaci beamu jako zakladny/main
        /// </summary>
        /// <param name="main"></param>
        /// <param name="aabb"></param>
        /// <returns></returns>
        private CoordinateSystem AssemblyAlignmentCoordinateSystem(Beam main, AABB aabb)
        {
            CoordinateSystem cs = new CoordinateSystem();

            // Select reads the main part from the model before its coordinate system is used.
            main.Select();

            // vse relativni ve vztahu k main part

            Vector axisX = main.GetCoordinateSystem().AxisX;

            Vector axisZ = new Vector(0, 0, 1);


            // Tekla's CoordinateSystem takes origin, X axis and Y axis, so global up (0,0,1)
            // becomes this frame's Y axis. The guard in the callers makes the main part
            // horizontal, which puts its X axis at right angles to that up vector.
            return new CoordinateSystem(aabb.MinPoint, axisX, axisZ);
        }

        /// <summary>
        /// Kontrola zda assembly ma Main Part a zda je umisten v rovine Z = 0
        /// </summary>
        /// <param name="assembly"></param>
        /// <returns></returns>
        private bool HasMainPartBeamZ0plane(Assembly assembly)
        {
            // False for a null assembly, for a main part that is not a Beam, or for a Beam whose
            // ends differ in Z.
            if (assembly != null)
            {
                Beam main = assembly.GetMainPart() as Beam;

                if (main != null)
                {
                    if (IsBeamInXYPlane(main))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Kontrola zda je beam umisten v rovine Z = 0
        /// </summary>
        /// <param name="beam"></param>
        /// <returns></returns>
        private bool IsBeamInXYPlane(Beam beam)
        {
            beam.Select();

            // Only start and end Z are compared, so a horizontal beam at any height passes, e.g.
            // from (0,0,2500) to (4000,0,2500).
            if (Compare.EQ(beam.StartPoint.Z, beam.EndPoint.Z)) // beam je v rovine Z = 0
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Zjisteni beamu v assembly
        /// </summary>
        /// <param name="assembly"></param>
        /// <returns></returns>
        private List<Beam> GetBeamsFromAssembly(Assembly assembly)
        {
            // Main part first, then secondaries, keeping only BEAM and COLUMN types. A null
            // assembly yields an empty list.
            List<Beam> beams = new List<Beam>();
            MaterialItem material;

            if (assembly != null)
            {
                Beam main = assembly.GetMainPart() as Beam;

                if (main != null)
                {
                    material = new MaterialItem();

                    if (main.Type == Beam.BeamTypeEnum.BEAM || main.Type == Beam.BeamTypeEnum.COLUMN)
                    {
                        beams.Add(main);
                    }
                }

                ArrayList secondaries = assembly.GetSecondaries();

                foreach (ModelObject obj in assembly.GetSecondaries())
                {
                    if (obj is Beam)
                    {
                        Beam beam = obj as Beam;
                        material = new MaterialItem();

                        if (beam.Type == Beam.BeamTypeEnum.BEAM || beam.Type == Beam.BeamTypeEnum.COLUMN)
                        {
                            // Prevents a part from being listed twice when it appears more than
                            // once.
                            if (!beams.Contains(beam))
                            {
                                beams.Add(beam);
                            }
                        }
                    }
                }
            }

            return beams;
        }


        private AABB GetAABB(List<Beam> beams)
        {
            AABB BoundingBox = new AABB();

            // Min starts at Double.MaxValue and max at Double.MinValue so the first solid replaces
            // every coordinate. With no beams the box keeps these inverted extremes.
            BoundingBox.MinPoint = new Point(Double.MaxValue, Double.MaxValue, Double.MaxValue);
            BoundingBox.MaxPoint = new Point(Double.MinValue, Double.MinValue, Double.MinValue);

            Point minPointMaximum = new Point(Double.MaxValue, Double.MaxValue, Double.MaxValue);
            Point maxPointMaximum = new Point(Double.MinValue, Double.MinValue, Double.MinValue);

            foreach (Beam beam in beams)
            {
                // Each axis is widened independently, so the box covers all solids in the list.
                Solid solid = beam.GetSolid();

                if (Compare.GT(solid.MaximumPoint.X, BoundingBox.MaxPoint.X))
                    BoundingBox.MaxPoint.X = solid.MaximumPoint.X;
                if (Compare.GT(solid.MaximumPoint.Y, BoundingBox.MaxPoint.Y))
                    BoundingBox.MaxPoint.Y = solid.MaximumPoint.Y;
                if (Compare.GT(solid.MaximumPoint.Z, BoundingBox.MaxPoint.Z))
                    BoundingBox.MaxPoint.Z = solid.MaximumPoint.Z;

                if (Compare.LT(solid.MinimumPoint.X, BoundingBox.MinPoint.X))
                    BoundingBox.MinPoint.X = solid.MinimumPoint.X;
                if (Compare.LT(solid.MinimumPoint.Y, BoundingBox.MinPoint.Y))
                    BoundingBox.MinPoint.Y = solid.MinimumPoint.Y;
                if (Compare.LT(solid.MinimumPoint.Z, BoundingBox.MinPoint.Z))
                    BoundingBox.MinPoint.Z = solid.MinimumPoint.Z;
            }

            if (Compare.GT(maxPointMaximum.X, BoundingBox.MaxPoint.X))
                BoundingBox.MaxPoint.X = maxPointMaximum.X;
            if (Compare.GT(maxPointMaximum.Y, BoundingBox.MaxPoint.Y))
                BoundingBox.MaxPoint.Y = maxPointMaximum.Y;
            if (Compare.GT(maxPointMaximum.Z, BoundingBox.MaxPoint.Z))
                BoundingBox.MaxPoint.Z = maxPointMaximum.Z;

            if (Compare.LT(minPointMaximum.X, BoundingBox.MinPoint.X))
                BoundingBox.MinPoint.X = minPointMaximum.X;
            if (Compare.LT(minPointMaximum.Y, BoundingBox.MinPoint.Y))
                BoundingBox.MinPoint.Y = minPointMaximum.Y;
            if (Compare.LT(minPointMaximum.Z, BoundingBox.MinPoint.Z))
                BoundingBox.MinPoint.Z = minPointMaximum.Z;

            return BoundingBox;
        }
    }
}
