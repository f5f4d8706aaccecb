using System.Collections.Generic;
using Tekla.Structures.Model;

namespace CS_GARVEFEN_Export_GALSANEX
{
    /// <summary>Written for this build: what one XML file holds (header, part descriptions, contour sets).</summary>
    class ExportModel
    {
        public string creationDate = "";
        public string creatorName = "";
        public DescriptionSet descriptions = new DescriptionSet();
        /// <summary>The root part of the welded assembly.</summary>
        public Part mainParentity;
        public List<ContourSet> outlines = new List<ContourSet>();

        /// <summary>The root's description, those of the parts welded to it, and those of parts with errors or warnings.</summary>
        public class DescriptionSet
        {
            public PartExportItem description;
            public List<PartExportItem> childDescriptions = new List<PartExportItem>();
            public List<PartExportItem> errorsWarnings = new List<PartExportItem>();
        }
    }

    /// <summary>Written for this build: a named set of contours (area, parent ID).</summary>
    class ContourSet
    {
        public string name = "";
        public string id = "";
        public double area;
        public string parentID = "";
        public List<ContourGroup> contours = new List<ContourGroup>();
    }

    /// <summary>Written for this build: one contour's points, or its point lists by positive part.</summary>
    class ContourGroup
    {
        public List<Constants.ContourPoint> points = new List<Constants.ContourPoint>();
        public List<List<Constants.ContourPoint>> positivePartIDs = new List<List<Constants.ContourPoint>>();
    }
}
