/*
 * Draws a two-segment leader in a Tekla drawing view and labels it with two part marks built by
 * pelnovel.Drawings.DrawingPartMark, one on each side of the second segment. PartMarkingInit sets
 * the model and resets state, the caller fills the public settings fields, and DrawPartMarking
 * does the work, keeping the parts, view, elbow point, both lines and both marks in fields that
 * GetPartMarks and DrawMark read. While drawing, the model work plane is switched to the view's
 * coordinate system and standard.sbl in the model's attributes folder is replaced by a temporary
 * file; once drawing has started, a finally block restores both.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Tekla.Structures;
using Tekla.Structures.Dialog;
using Tekla.Structures.Model;
using Tekla.Structures.Plugins;
using Tekla.Structures.Drawing;
using Tekla.Structures.Drawing.UI;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.ModelInternal;
using Tekla.Structures.Model.UI;
using Line = Tekla.Structures.Drawing.Line;

namespace CS_Parts_marking_Net_m049
{
    public class PartMarking
    {
        public struct textProperties
        {
            public string text;
            public double position;
            public Vector vector;
        }

        public struct symbolProperties
        {
            public double position;
            public double length;
        }

        /// <summary>
        /// Pairs a drawing part with its model part; only modelPart is handed to the marks.
        /// </summary>
        public struct partTypes
        {
            public Tekla.Structures.Drawing.Part drawingPart;
            public Tekla.Structures.Model.Part modelPart;
        } 

        public Model model;
        public Tekla.Structures.Model.Part part;

        public partTypes partUp;
        public partTypes partDown;

        public TextObject partUpObject;
        public TextObject partDownObject;


        /// <summary>
        /// Rebuilt by GetPartMarks on each draw; the wider one sets the length of lineB.
        /// </summary>
        public pelnovel.Drawings.DrawingPartMark partUpMark, partDownMark;
        public Tekla.Structures.Drawing.View view;
        private const string StandardSectionFileName = "standard.sbl";
        /// <summary>
        /// The backup sits beside the standard file in the same attributes folder.
        /// </summary>
        private const string BackupSectionFileName = "standard.sbl" + "_csm049backup";

        public string partLength;
        private Line lineA;
        private Line lineB;
        private Point intersection;

        public string[] separator;
        public string mark1TextAttributes;
        public string mark1TextPosAttributes;
        public int mark1Create;
        public int mark1PartPos;
        public string mark1Elements;

        public string mark2TextAttributes;
        public string mark2TextPosAttributes;
        public int mark2Create;
        public int mark2PartPos;
        public string mark2Elements;
        /// <summary>
        /// Selects the leader shape: 1 keeps the elbow at point2 and extends lineB straight along
        /// lineA; above 1 moves the elbow onto a ray at A2prop degrees (forced to 45 when the value
        /// is 2); any value other than 1 turns lineB to A1prop degrees.
        /// </summary>
        public int indexCB1;
        public double A1prop;
        public double A2prop;
        public string nameLineAttributes;

        public int lineType;
        public int lineColor;
        public int lineArrow;

        /// <summary>
        /// True when EditSectionFile had to create standard.sbl, false when it backed up an
        /// existing one; RevertSectionFile chooses between deleting and restoring by it.
        /// </summary>
        private bool standardSectionFileAlreadyExisted;


        public PartMarking() { }
        /// <summary>
        /// Sets the model that DrawPartMarking needs for the work plane and the attributes path,
        /// and nulls both parts, so a later draw given one part sees a null lower model part.
        /// </summary>
        public void PartMarkingInit(Model currentModel)
        {
            model = currentModel;

            partUpObject = null;
            partDownObject = null;
            partUp.drawingPart = null;
            partDown.drawingPart = null;
            partLength = "";
            view = null;
            partLength = "";            
            Tekla.Structures.Dialog.Dialogs.SetSettings(string.Empty);
            
            partUp.modelPart = null;
            partDown.modelPart = null;



            separator = new string[1];
            separator[0] = "#";

        }
        public void DrawPartMarking(Tekla.Structures.Drawing.View viewB, Point point1, Point point2, List<partTypes> partL)
        {

            // A null or empty list draws nothing; with one entry, partDown keeps whatever it held
            // before.
            if (partL == null)
            {
                return;
            }
            if (partL.Count < 1)
            {
                return;
            }
            partUp = partL[0];

            if (partL.Count > 1)
            {
                partDown = partL[1];
            }


            view = viewB;

            CoordinateSystem viewCoordSystem = view.ViewCoordinateSystem;
            WorkPlaneHandler workPlanehandler = model.GetWorkPlaneHandler();


            // The current plane is saved for the finally block, then replaced by one built from
            // the view's coordinate system.
            Tekla.Structures.Model.TransformationPlane curTransPln = workPlanehandler.GetCurrentTransformationPlane();
            model.GetWorkPlaneHandler().SetCurrentTransformationPlane(new Tekla.Structures.Model.TransformationPlane());

            var tt = new Tekla.Structures.Model.TransformationPlane(viewCoordSystem);
            workPlanehandler.SetCurrentTransformationPlane(tt);


            // If the temporary standard.sbl cannot be written, the method returns before any line
            // or mark is made.
            if (!EditSectionFile()) return;



            Vector vector = null;

            if (!Tekla.Structures.Geometry3d.Point.AreEqual(point1, point2))
            {


                // Example for indexCB1 2: (1000, 0, 0) turned 45 degrees is about (0.707, 0.707);
                // with point1 (0, 0) and point2 (100, 0) the projection length is 70.7, so the
                // elbow lands at (50, 50).
                if (indexCB1 > 1)
                {
                    if (indexCB1 == 2)
                    {
                        A2prop = 45;
                    }
                    vector = new Vector(1000, 0, 0);
                    intersection = GetIntersectionPointByRay(vector, A2prop, point1, point2);
                }
                else
                {
                    intersection = point2;
                }

                // Unit direction of lineA, reused to extend lineB when indexCB1 is 1 or when
                // neither mark has width.
                vector = new Vector(intersection - point1);
                vector.Normalize();

                lineA = new Line(view, point1, intersection);

            }

            else
            {
                // Coincident points give a zero-length lineA, which the check before Insert skips;
                // (1, 1, 0) is not normalised, so the 5-unit stub below comes out about 7.07 long.
                vector = new Vector(1, 1, 0);
                intersection = point2;
                lineA = new Line(view, point1, intersection);
            }

            try
            {
            GetPartMarks();

            double maxMarkWidth = partUpMark.GetSize().Width;

            if (pelnovel.Compare.GT(partDownMark.GetSize().Width, maxMarkWidth))
            {
                maxMarkWidth = partDownMark.GetSize().Width;
            }

            if (pelnovel.Compare.GT(maxMarkWidth, 0))
            {
                if (indexCB1 == 1)
                {
                    lineB = new Line(view, intersection, new Point(intersection + vector * maxMarkWidth));
                }
                else
                {
                    // Example: A1prop 90 turns (1000, 0, 0) into about (0, 1000, 0), so lineB
                    // rises straight up from the elbow whatever the direction of lineA.
                    Vector vector1 = new Vector(1000, 0, 0);
                    RotateVector(ref vector1, A1prop);
                    vector1.Normalize();

                    lineB = new Line(view, intersection, new Point(intersection + vector1 * maxMarkWidth));

                }
                

            }
            else
            {
                // With no mark width, lineB is a 5-unit stub along lineA's direction.
                lineB = new Line(view, intersection, new Point(intersection + vector * 5));
            }



            Line.LineAttributes teklaLineAttributes = new Line.LineAttributes("MassPartMarkingLineAttributes");

            // lineArrow 0 leaves lineA plain; 1, 2 and 3 put a filled, filled-circle or line arrow
            // at its start, point1. Sizes follow the font height of the text settings saved under
            // the same name: height 2.5 gives an arrow 1.25 high and 2.5 wide, or 3.125 wide for
            // the line arrow.
            if (lineArrow > 0)
            {
                teklaLineAttributes.Arrowhead.ArrowPosition = ArrowheadPositions.Start;
                lineA.Bulge = 0;



                Tekla.Structures.Drawing.Text.TextAttributes la = new Tekla.Structures.Drawing.Text.TextAttributes();
                la.LoadAttributes("MassPartMarkingLineAttributes");
                teklaLineAttributes.Arrowhead.Height = la.Font.Height * 0.5;
                teklaLineAttributes.Arrowhead.Width = la.Font.Height * 1;

                switch (lineArrow)
                {
                    case 1:
                        teklaLineAttributes.Arrowhead.Head = ArrowheadTypes.FilledArrow;
                        break;

                    case 2:
                        teklaLineAttributes.Arrowhead.Head = ArrowheadTypes.FilledCircleArrow;
                        break;
                    case 3:
                        teklaLineAttributes.Arrowhead.Head = ArrowheadTypes.LineArrow;
                        teklaLineAttributes.Arrowhead.Width = la.Font.Height * 1.25;
                        break;


                }



            }

            // lineType indexes Constants.m_lineTypes; lineB gets the same colour and type, but the
            // arrowhead settings above reach only lineA.
            teklaLineAttributes.Line.Color = GetTeklaColourByComboboxIndex(lineColor);
            teklaLineAttributes.Line.Type = Constants.m_lineTypes[lineType];

            lineA.Attributes = teklaLineAttributes;


            lineB.Attributes.Line.Color = GetTeklaColourByComboboxIndex(lineColor);
            lineB.Attributes.Line.Type = Constants.m_lineTypes[lineType];

            // A line is inserted only when it has length and its type is not the entry at index 7
            // of Constants.m_lineTypes; the marks are drawn either way.
            if ((!Tekla.Structures.Geometry3d.Point.AreEqual(lineA.StartPoint, lineA.EndPoint)) && (lineA.Attributes.Line.Type != Constants.m_lineTypes[7]))
            {
                lineA.Insert();
            }

            if ((!Tekla.Structures.Geometry3d.Point.AreEqual(lineB.StartPoint, lineB.EndPoint)) && (lineB.Attributes.Line.Type != Constants.m_lineTypes[7]))
            {
                lineB.Insert();
            }



            DrawMark(view, lineB, lineB.StartPoint);
            }
            finally
            {
            // Runs even when mark creation or an insert throws, restoring the saved work plane and
            // the original standard.sbl.
            workPlanehandler.SetCurrentTransformationPlane(curTransPln);
            RevertSectionFile();
            }
            
        }
        private void GetPartMarks()
        {
            partUpMark = new pelnovel.Drawings.DrawingPartMark(
                partUp.modelPart,
                view,
                mark1Elements,
                mark1TextAttributes,
                mark1TextPosAttributes,
                mark1PartPos,
                "",
                view.Attributes.Scale         );


            partDownMark = new pelnovel.Drawings.DrawingPartMark(
                partDown.modelPart,
                view,
                mark2Elements,
                mark2TextAttributes,
                mark2TextPosAttributes,
                mark2PartPos,
                "",
                view.Attributes.Scale);

        }
        /// <summary>
        /// Finds a unit normal vo and a sign swap so the first mark sits above the line and the
        /// second below. Example: (0, 0) to (10, 0) gives vo (0, 1) and swap -1, so the first mark
        /// goes symbolsLength above the start and the second scale below; the reversed line gives
        /// vo (0, -1), swap 1 and the anchor at its end, landing the marks on the same sides.
        /// </summary>
        private void DrawMark(Tekla.Structures.Drawing.View teklaView, Line line, Point point)
        {
            int swap = -1;
            Vector ve = new Vector(line.StartPoint - line.EndPoint);

            Vector vo = new Vector(ve.Y, -ve.X, 0);
            vo.Normalize();
            // Lines running leftward, or straight down, count as reversed: the anchor becomes the
            // end point and the mark line is flipped to run from there to the start.
            if (
                (pelnovel.Compare.GE(line.StartPoint.X, line.EndPoint.X) && pelnovel.Compare.GE(line.StartPoint.Y, line.EndPoint.Y))
                ||
                (pelnovel.Compare.GT(line.StartPoint.X, line.EndPoint.X) && pelnovel.Compare.LT(line.StartPoint.Y, line.EndPoint.Y))
                )
            {
                ve = new Vector(line.StartPoint - line.EndPoint);
                point = line.EndPoint;
                swap = 1;
            }
            else
            {
                ve = new Vector(line.EndPoint - line.StartPoint);
            }
            ve.Z = 0;
            ve.Normalize();

            double symbolsLength;
            double textsLength;
            double scale;

            scale = teklaView.Attributes.Scale;

            partUpMark.SetSymbolAngle(line);


            // Example: scale 20 and a first mark 5 high put that mark 25 from the line, while the
            // second sits only 20 away.
            symbolsLength = partUpMark.TotalSize.Height + scale;

            partDownMark.SetSymbolAngle(line);

            textsLength = scale;


            Line mark = new Line(teklaView, line.StartPoint, line.EndPoint);

            if (swap == 1)
            {
                mark.StartPoint = point;
                mark.EndPoint = line.StartPoint;
            }


            // A mark is drawn only when its create setting is 0 and it has some width.
            if (mark1Create == 0)
                if (partUpMark.TotalSize.Width > 0)
                {
                    partUpMark.Draw(mark, new Point(point + vo * -swap * symbolsLength));
                }

            if (mark2Create == 0)
                if (partDownMark.TotalSize.Width > 0)
                {
                    partDownMark.Draw(mark, new Point(point + vo * swap * textsLength));
                }
        }

        /// <summary>
        /// Turns vectorY by angle degrees (skipped at 0), normalises it, and projects
        /// endPointSource onto the ray from startPointSource, returning the foot of that
        /// perpendicular.
        /// </summary>
        private Point GetIntersectionPointByRay(Vector vectorY, double angle, Point startPointSource, Point endPointSource)
        {
            double angle1 = angle;
            double angle2 = 0;


            if (angle1 != angle2)
            {
                RotateVector(ref vectorY, angle1);
            }

            vectorY.Normalize();

            double sc_scalar = vectorY.Dot(new Vector(endPointSource - startPointSource));
            return new Point(startPointSource + vectorY * sc_scalar);
        }

        /// <summary>
        /// Turns the vector counter-clockwise in the XY plane by angle degrees, in place, leaving
        /// Z; (1000, 0) by 90 gives about (0, 1000).
        /// </summary>
        private void RotateVector(ref Vector vector1, double angle)
        {
            double v1x = vector1.X;
            double v1y = vector1.Y;

            double angleRadiants = angle * (Math.PI / 180);

            vector1.X = (v1x * Math.Cos(angleRadiants)) - (v1y * Math.Sin(angleRadiants));
            vector1.Y = (v1x * Math.Sin(angleRadiants)) + (v1y * Math.Cos(angleRadiants));
        }
        /// <summary>
        /// The index picks a name from Constants.m_SymbolColorComboboxColorNames, and the position
        /// of the equal enum name selects from Enum.GetValues, which lists values in the same order
        /// as Enum.GetNames.
        /// </summary>
        public Tekla.Structures.Drawing.DrawingColors GetTeklaColourByComboboxIndex(int colourComboboxSelectedIndex)
        {
            Tekla.Structures.Drawing.DrawingColors thisColour;

            int indexOfMatchingTeklaDrawingColor;

            indexOfMatchingTeklaDrawingColor = Array.FindIndex(Enum.GetNames(typeof(Tekla.Structures.Drawing.DrawingColors)), a => a.Equals(Constants.m_SymbolColorComboboxColorNames[colourComboboxSelectedIndex]));

            // If no name matches, FindIndex returns -1 and the colour falls back to Black.
            if (indexOfMatchingTeklaDrawingColor >= 0 && Enum.IsDefined(typeof(Tekla.Structures.Drawing.DrawingColors), Enum.GetValues(typeof(Tekla.Structures.Drawing.DrawingColors)).GetValue(indexOfMatchingTeklaDrawingColor)))
            {
                thisColour = (Tekla.Structures.Drawing.DrawingColors)Enum.GetValues(typeof(Tekla.Structures.Drawing.DrawingColors)).GetValue(indexOfMatchingTeklaDrawingColor);
            }
            else
            {
                thisColour = Tekla.Structures.Drawing.DrawingColors.Black;
            }
            
            return thisColour;
        }


        /// <summary>
        /// An existing standard.sbl is first copied to the backup name, overwriting any older
        /// backup; both branches then write the same three lines. Any exception, such as a missing
        /// attributes folder, returns false, and the writer is flushed and closed either way.
        /// </summary>
        private bool EditSectionFile()
        {
            bool commandIsSuccesfull = true;
            StreamWriter attributeFile = null;

            try
            {
                string pathToDirectoryAttributes;
                FileInfo standardTemplateFile;


                pathToDirectoryAttributes = GetPathToModelAttributesDirectory();
                standardTemplateFile = new FileInfo(pathToDirectoryAttributes + StandardSectionFileName);


                if (standardTemplateFile.Exists)
                {
                    standardTemplateFile.CopyTo(pathToDirectoryAttributes + BackupSectionFileName, true);
                    attributeFile = standardTemplateFile.CreateText();

                    attributeFile.WriteLine("STANDARD");
                    attributeFile.WriteLine("temporary cs 049 tekla plugin attribute file");
                    attributeFile.WriteLine("cs_sectionmarks.cs");


                    standardSectionFileAlreadyExisted = false;

                }
                else
                {
                    attributeFile = standardTemplateFile.CreateText();

                    attributeFile.WriteLine("STANDARD");
                    attributeFile.WriteLine("temporary cs 049 tekla plugin attribute file");
                    attributeFile.WriteLine("cs_sectionmarks.cs");

                    standardSectionFileAlreadyExisted = true;

                }
            }
            catch
            {
                commandIsSuccesfull = false;
            }
            finally
            {

                if (attributeFile != null)
                {

                    attributeFile.Flush();
                    attributeFile.Close();

                }
            }

            return commandIsSuccesfull;
        }
        /// <summary>
        /// A file EditSectionFile created is deleted; otherwise the backup is copied back and
        /// removed, and nothing changes if no backup exists. Errors are swallowed, so the caller's
        /// finally block gets no exception from here.
        /// </summary>
        private void RevertSectionFile()
        {
            string pathToDirectoryAttributes;



            pathToDirectoryAttributes = GetPathToModelAttributesDirectory();


            try
            {
                if (standardSectionFileAlreadyExisted == true)
                {
                    File.Delete(pathToDirectoryAttributes + StandardSectionFileName);
                }
                else if (standardSectionFileAlreadyExisted == false)
                {
                    FileInfo standardTemplateOriginalFile = new FileInfo(pathToDirectoryAttributes + BackupSectionFileName);

                    if (standardTemplateOriginalFile.Exists)
                    {
                        standardTemplateOriginalFile.CopyTo(pathToDirectoryAttributes + StandardSectionFileName, true);
                        standardTemplateOriginalFile.Delete();
                    }
                }
            }
            catch (Exception)
            {
            }
        }



        /// <summary>
        /// The trailing separator lets file names be appended directly; if GetInfo throws, the
        /// empty result leaves later file names relative.
        /// </summary>
        public string GetPathToModelAttributesDirectory()
        {
            string pathToDirectoryAttributes = "";

            try
            {
                ModelInfo modelInfo = model.GetInfo();
                pathToDirectoryAttributes = modelInfo.ModelPath + "\\attributes\\";
            }
            catch (Exception) { pathToDirectoryAttributes = ""; }





            return pathToDirectoryAttributes;
        }
    }
}
