/*
 * Finds the distinct parts that own boolean cut objects in a selection and zooms the 3D view to
 * one axis-aligned box around them. HighlightAndZoomObjects filters the selection and hands the
 * part list to determineBoundingBoxForZoom. That method merges each part's solid extents into a
 * single box, which goes to ViewHandler.ZoomToBoundingBox. No state is shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using pelnovel;

namespace CS_Matrix_Kozijn_Export_Import_ML033
{
    public static class ExportTools
    {
        #region Highlight objects in 3D view

        public static void HightlightAndZoomToObjects(DataGridViewSelectedRowCollection selectedRows)
        {

        }

        /// <summary>
        /// Highlight objects and zoom to them
        /// </summary>
        /// <param name="selectedModelObjects">ModelObject to check, highlight and zoom to</param>
        private static void HighlightAndZoomObjects(ArrayList selectedModelObjects)
        {
            List<Tekla.Structures.Model.Part> selectedParts = new List<Tekla.Structures.Model.Part>();


            // Only Boolean objects whose Father is a Part count; any other object is skipped, so a
            // selection with none of them yields an empty part list.
            foreach (Tekla.Structures.Model.ModelObject mo in selectedModelObjects)
            {
                if(mo is Tekla.Structures.Model.Boolean)
                {
                    if( (mo as Tekla.Structures.Model.Boolean).Father is Tekla.Structures.Model.Part )
                    {
                        Tekla.Structures.Model.Part p = (mo as Tekla.Structures.Model.Boolean).Father as Tekla.Structures.Model.Part; 
                        // Two cuts on the same part add that part once, so its solid is fetched
                        // only once below.
                        if (!selectedParts.Contains(p))
                        {
                            selectedParts.Add(p);
                        }
                    }

                }
            }

            Tekla.Structures.Model.UI.ViewHandler.ZoomToBoundingBox(determineBoundingBoxForZoom(selectedParts));
        }

        /// <summary>
        /// Determines BoundingBox of ModelObject
        /// </summary>
        /// <param name="parts">Part to calculate BoundingBox</param>
        /// <returns>The calculated BoundingBox</returns>
        private static Tekla.Structures.Geometry3d.AABB determineBoundingBoxForZoom(List<Tekla.Structures.Model.Part> parts)
        {
            Tekla.Structures.Geometry3d.AABB boundingBox = new Tekla.Structures.Geometry3d.AABB();
            // Mins start at the largest double and maxes at the smallest, so the first part's
            // extents always replace them; with an empty list they stay unchanged and MinPoint
            // ends above MaxPoint.
            double minX = Double.MaxValue;
            double minY = Double.MaxValue;
            double minZ = Double.MaxValue;
            double maxX = Double.MinValue;
            double maxY = Double.MinValue;
            double maxZ = Double.MinValue;

            foreach (Tekla.Structures.Model.Part part in parts)
            {
                Tekla.Structures.Model.Solid solid = part.GetSolid();
                // The names are swapped: minimumPoint holds the solid's maximum corner and
                // maximumPoint its minimum. As a result the minima below come from the solid's
                // MinimumPoint and the maxima from its MaximumPoint.
                Tekla.Structures.Geometry3d.Point minimumPoint = solid.MaximumPoint;
                Tekla.Structures.Geometry3d.Point maximumPoint = solid.MinimumPoint;

                // Example: solids spanning X 0..1000 and 500..1200 give minX 0 and maxX 1200, the
                // union of both extents.
                if (Compare.LT(maximumPoint.X, minX))
                {
                    minX = maximumPoint.X;
                }
                if (Compare.LT(maximumPoint.Y, minY))
                {
                    minY = maximumPoint.Y;
                }
                if (Compare.LT(maximumPoint.Z, minZ))
                {
                    minZ = maximumPoint.Z;
                }
                if (Compare.GT(minimumPoint.X, maxX))
                {
                    maxX = minimumPoint.X;
                }
                if (Compare.GT(minimumPoint.Y, maxY))
                {
                    maxY = minimumPoint.Y;
                }
                if (Compare.GT(minimumPoint.Z, maxZ))
                {
                    maxZ = minimumPoint.Z;
                }
            }
            boundingBox.MinPoint = new Tekla.Structures.Geometry3d.Point(minX, minY, minZ);
            boundingBox.MaxPoint = new Tekla.Structures.Geometry3d.Point(maxX, maxY, maxZ);
            return boundingBox;
        }
    }
    #endregion
}
