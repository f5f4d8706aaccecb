using System.Collections.Generic;
using DrawTools.Core;
using Tekla.Structures.Drawing;
using Tekla.Structures.Geometry3d;

namespace DrawTools
{
    /// <summary>
    /// A "definer": the work a DrawTools runner does on one drawing (DoIt). The objects it drew carry the user property
    /// udaProgramName with the value udaProgramNameValue, so the next run can remove them first.
    /// </summary>
    public abstract class DrawingDefinerBase
    {
        /// <summary>The user property that tags the drawing objects a definer drew.</summary>
        protected string udaProgramName = "UDA_PROGRAM_NAME";
        /// <summary>The tag's value: the definer's program name.</summary>
        protected string udaProgramNameValue = "";
        /// <summary>The kinds of objects RemoveExistingDrawingObjects removes (filled by FillDrawingObjectsRemoveList).</summary>
        protected List<Constants.DrawingObjectTypes> drawingObjectsModuleRemoveList = new List<Constants.DrawingObjectTypes>();

        private readonly InformationLog informationLog = new InformationLog();

        protected DrawingDefinerBase()
        {
            FillDrawingObjectsRemoveList();
        }

        public InformationLog InformationLog
        {
            get { return informationLog; }
        }

        /// <summary>Does the definer's work on the drawing; saves it when saveWorkInTool is set.</summary>
        public abstract void DoIt(Drawing drw, bool saveWorkInTool);

        /// <summary>Puts the kinds of objects to remove before drawing on drawingObjectsModuleRemoveList.</summary>
        protected abstract void FillDrawingObjectsRemoveList();

        /// <summary>True for the view of the given name.</summary>
        protected bool HandleThisView(View view, string name)
        {
            return view != null && view.Name == name;
        }

        /// <summary>
        /// Deletes the objects of the listed kinds whose udaProgramName user property is the value; true when it
        /// removed any.
        /// </summary>
        protected bool RemoveExistingDrawingObjects(DrawingObjectEnumerator drawingObjects, string value)
        {
            bool removed = false;
            while (drawingObjects.MoveNext())
            {
                DrawingObject drawingObject = drawingObjects.Current;
                if (drawingObject == null || !IsListed(drawingObject))
                {
                    continue;
                }
                string tag = null;
                if (drawingObject.GetUserProperty(udaProgramName, ref tag) && tag == value && drawingObject.Delete())
                {
                    removed = true;
                }
            }
            return removed;
        }

        private bool IsListed(DrawingObject drawingObject)
        {
            foreach (Constants.DrawingObjectTypes type in drawingObjectsModuleRemoveList)
            {
                if (type == Constants.DrawingObjectTypes.SYMBOL && drawingObject is Symbol)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>The edges of the closed polygon through the points: each point to the next, the last back to the first.</summary>
        protected List<LineSegment> GetLinesFromContourPoints(List<Point> points)
        {
            var lines = new List<LineSegment>();
            if (points == null || points.Count < 2)
            {
                return lines;
            }
            for (int i = 0; i < points.Count; i++)
            {
                lines.Add(new LineSegment(points[i], points[(i + 1) % points.Count]));
            }
            return lines;
        }

        /// <summary>
        /// Rounds the point's coordinates to 0.01 in place (null stays null). The framework's own rounding is not
        /// known; this is the judgement made for this build, so that tiny noise does not tilt a placing direction.
        /// </summary>
        protected void Trim(ref Point point)
        {
            if (point == null)
            {
                return;
            }
            point.X = System.Math.Round(point.X, 2);
            point.Y = System.Math.Round(point.Y, 2);
            point.Z = System.Math.Round(point.Z, 2);
        }
    }
}
