/*
 * Pairs one line segment to be dimensioned with a vertical placing choice, Auto by default, and
 * the list of view sides it coincides with. IsValid accepts it only when the segment and both its
 * end points exist, while EdgeSegmentAsList returns the end points as a new two-item list.
 */
namespace CS_Saw_Report_SOLROVEL {
      #region  Namespaces.

        #region  Using directives.

            using System;
            using System.Collections.Generic;

        #endregion

        #region  Using directive sequenced by namespaces.

            using Tekla.Structures.Model;
            using Tekla.Structures.Model.UI;
            using Tekla.Structures.Geometry3d;
            using Tekla.Structures.ModelInternal;
            using Tekla.Structures;

        #endregion

        #region Namespace directive.

        #endregion

    #endregion

    public class DimensionedSegment{
        #region Fields.
            public LineSegment EdgeSegment;
            public DimlinePlacingType Placing;
            
            /// <summary>
            /// Created once in the constructor and never replaced; the accessor hands out this same
            /// list, so items added through it bypass the duplicate check.
            /// </summary>
            private List<ViewScanType> concidentalPartViewSides;
        #endregion

        #region  Constructors and destructors.
            public DimensionedSegment(){
                this.Placing = DimlinePlacingType.Auto;

                this.concidentalPartViewSides = new List<ViewScanType>();
            }
        #endregion

        #region  Methods.

            public void AddCoincidentalPartViewSide(ViewScanType side){
                // Contains scans the list first, so adding a side already present leaves a single
                // entry.
                if (!this.concidentalPartViewSides.Contains(side))
                    this.concidentalPartViewSides.Add(side);
            }

            public bool IsValid() {
                bool valid = false;

                if(this.EdgeSegment != null){
                    if (this.EdgeSegment.Point1 != null && this.EdgeSegment.Point2 != null) {
                        valid = true;
                    }
                }

                return valid;
            }
        #endregion

        #region  Accessors.
            public List<ViewScanType> ConcidentalPartViewSides {
                get {
                    return this.concidentalPartViewSides;
                }
            }

            /// <summary>
            /// Builds a new list on every read, so changing it leaves EdgeSegment untouched;
            /// without a segment it is empty, and null end points are still added as null entries.
            /// </summary>
            public List<Point> EdgeSegmentAsList {
                get {
                    List<Point> listOfPoints = new List<Point>();

                    if ( this.EdgeSegment != null) {
                        listOfPoints.Add(this.EdgeSegment.Point1);
                        listOfPoints.Add(this.EdgeSegment.Point2);
                    }

                    return listOfPoints;
                }
            }
        #endregion
    }
}
