/*
 * Writes the rounded length of each polygon edge as text in a drawing view, for the outline and
 * for openings. DrawDimensions selects the view, backs up or creates the model's text attribute
 * file, walks the polygons edge by edge through DrawSegmentDimension, and then puts the file back.
 * CreateTextAttributeFile and RestoreTextAttributeFile share the attributeFileCreated flag, so
 * they must run in that order on one instance. Each edge text is sized by inserting and deleting a
 * trial text, then placed beside the edge on whichever side passes the inside or outside test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using TSM = Tekla.Structures.Model;
using TSD = Tekla.Structures.Drawing;
using TG3d = Tekla.Structures.Geometry3d;

using pelnovel;
using FenroTia;
using Constants = FenroTia.Constants;

internal class OpeningDimensioner
{
    private OpeningDimensioner2 plugin;
    public TSM.Model model;
    public TSD.View view;
    private bool attributeFileCreated;

    public OpeningDimensioner(OpeningDimensioner2 pPlugin, ref TSM.Model pModel)
    {
        plugin = pPlugin;
        model = pModel;
    }

    /// <summary>
    /// When pOutline is null nothing is drawn, but the attribute file is still restored. Edges in
    /// pSegments are drawn only when opening text is on and outline text is off. They are tested
    /// against the outline polygon, with their text kept inside it.
    /// </summary>
    public void DrawDimensions(TSD.View pView, TSM.Polygon pOutline, TSM.Polygon pSecondPolygon, TSM.Polygon pThirdPolygon, List<TSM.Polygon> pOpenings, List<List<TG3d.LineSegment>> pSegments)
    {
        view = pView;
        view.Select();

        // If the file cannot be written, the method returns before drawing anything.
        if (!CreateTextAttributeFile())
        {
            return;
        }

        if (pOutline != null)
        {
            TSD.Text.TextAttributes textAttributes = GetTextAttributes(plugin.OutsideSimpleTextProperties);
            // PreferredPlacing is set after loading because GetTextAttributes can leave point
            // placing, while the texts are created with AlongLinePlacing.
            textAttributes.PreferredPlacing = TSD.PreferredPlacingTypes.AlongLinePlacingType();

            if (plugin.OutsideSimpleEnabled)
            {
                DrawPolygonDimensions(pOutline, plugin.OutsideMinSimple, plugin.OutsideSimpleTextLocation, textAttributes, false);
            }

            if (plugin.OpeningSimpleEnabled)
            {
                textAttributes = GetTextAttributes(plugin.OpeningSimpleTextProperties);
                textAttributes.PreferredPlacing = TSD.PreferredPlacingTypes.AlongLinePlacingType();

                for (int i = 0; i < pOpenings.Count; i++)
                {
                    DrawPolygonDimensions(pOpenings[i], plugin.OpeningMinSimple, plugin.OpeningSimpleTextLocation, textAttributes, true);
                }

                if (!plugin.OutsideSimpleEnabled)
                {
                    for (int i = 0; i < pSegments.Count; i++)
                    {
                        for (int j = 0; j < pSegments[i].Count; j++)
                        {
                            DrawSegmentDimension(pSegments[i][j], pOutline, plugin.OpeningMinSimple, plugin.OpeningSimpleTextLocation, textAttributes, false);
                        }
                    }
                }
            }
        }

        RestoreTextAttributeFile();
    }

    /// <summary>
    /// Treats the points as a closed ring: the last point joins back to index 0, so n points give n
    /// edges.
    /// </summary>
    private void DrawPolygonDimensions(TSM.Polygon pPolygon, double pMinLength, Constants.borderTextLocation pLocation, TSD.Text.TextAttributes pAttributes, bool pInsidePolygon)
    {
        for (int i = 0; i < pPolygon.Points.Count; i++)
        {
            int next = i + 1;
            if (next >= pPolygon.Points.Count)
            {
                next = 0;
            }

            TG3d.LineSegment segment = new TG3d.LineSegment(pPolygon.Points[i] as TG3d.Point, pPolygon.Points[next] as TG3d.Point);
            DrawSegmentDimension(segment, pPolygon, pMinLength, pLocation, pAttributes, pInsidePolygon);
        }
    }

    private void DrawSegmentDimension(TG3d.LineSegment pSegment, TSM.Polygon pPolygon, double pMinLength, Constants.borderTextLocation pLocation, TSD.Text.TextAttributes pAttributes, bool pInsidePolygon)
    {
        // The rounded length is both the printed text and the value tested against pMinLength.
        // With a minimum of 3, an edge of 3.4 rounds to 3, is not greater, and is skipped.
        double length = Math.Round(pSegment.Length());

        if (!Compare.GT(length, pMinLength))
        {
            return;
        }

        TG3d.Vector direction = pSegment.GetDirectionVector();
        direction.Normalize();

        // Reverses edges that have a negative X or Y component and swaps their ends, so Point1
        // stays at the start of the new direction; for example, (-1, 0) becomes (1, 0).
        if (Compare.LT(direction.X, 0.0) || Compare.LT(direction.Y, 0.0))
        {
            direction *= -1.0;
            TG3d.Point swapPoint = new TG3d.Point(pSegment.Point1);
            pSegment.Point1 = new TG3d.Point(pSegment.Point2);
            pSegment.Point2 = swapPoint;
        }

        pelnovel.Drawings.Size textSize = GetTextSize(length.ToString(), view, pAttributes);
        TG3d.Point center = Geo.GetCenterPoint3D(pSegment.Point1, pSegment.Point2);

        // Quarter positions apply only when the text is more than 10 units shorter than the edge.
        // Take an edge of length 1000: a width of 300 puts the center at the quarter point, 250
        // from Point1. A width of 600 exceeds 490, so the text instead starts at Point1 and its
        // center lies 300 in.
        if (pLocation != Constants.borderTextLocation.MIDDLE && Compare.LT(textSize.Width, length - 10.0))
        {
            if (pLocation == Constants.borderTextLocation.FIRST_QUARTER)
            {
                center = Geo.GetCenterPoint3D(pSegment.Point1, center);
                if (Compare.GT(textSize.Width, length / 2.0 - 10.0))
                {
                    center = new TG3d.Point(pSegment.Point1 + direction * (textSize.Width / 2.0));
                }
            }
            else
            {
                center = Geo.GetCenterPoint3D(center, pSegment.Point2);
                if (Compare.GT(textSize.Width, length / 2.0 - 10.0))
                {
                    center = new TG3d.Point(pSegment.Point2 - direction * (textSize.Width / 2.0));
                }
            }
        }

        TG3d.Point textStart = new TG3d.Point(center - direction * (textSize.Width / 2.0));
        TG3d.Point textEnd = new TG3d.Point(center + direction * (textSize.Width / 2.0));

        // This normal is turned 90 degrees left of the direction in the XY plane. It is scaled to
        // SimpleTextDistance times the view scale plus half the text height, so the text edge sits
        // that far from the line.
        TG3d.Vector offset = new TG3d.Vector(-direction.Y, direction.X, 0.0);
        offset *= plugin.SimpleTextDistance * view.Attributes.Scale + textSize.Height / 2.0;

        TG3d.Point movedStart = new TG3d.Point(textStart + offset);
        TG3d.Point movedEnd = new TG3d.Point(textEnd + offset);

        bool placed = false;
        // A side counts as inside when the shifted center and at least one shifted end lie in the
        // polygon.
        bool inside = (Geo.IsPointInsidePolygon2D(pPolygon, movedStart, true) || Geo.IsPointInsidePolygon2D(pPolygon, movedEnd, true))
            && Geo.IsPointInsidePolygon2D(pPolygon, new TG3d.Point(center + offset), true);

        // With pInsidePolygon false, the text must land inside the polygon; with true, the shifted
        // center must lie outside it. If this side fails, the opposite side is tried.
        if ((inside && !pInsidePolygon) || (!inside && pInsidePolygon && !Geo.IsPointInsidePolygon2D(pPolygon, new TG3d.Point(center + offset), true)))
        {
            textStart = movedStart;
            textEnd = movedEnd;
            center += offset;
            placed = true;
        }
        else
        {
            offset *= -1.0;
            movedStart = new TG3d.Point(textStart + offset);
            movedEnd = new TG3d.Point(textEnd + offset);

            inside = (Geo.IsPointInsidePolygon2D(pPolygon, movedStart, true) || Geo.IsPointInsidePolygon2D(pPolygon, movedEnd, true))
                && Geo.IsPointInsidePolygon2D(pPolygon, new TG3d.Point(center + offset), true);

            if ((inside && !pInsidePolygon) || (!inside && pInsidePolygon && !Geo.IsPointInsidePolygon2D(pPolygon, new TG3d.Point(center + offset), true)))
            {
                textStart = movedStart;
                textEnd = movedEnd;
                center += offset;
                placed = true;
            }
        }

        // If neither side passes, the edge gets no text.
        if (placed)
        {
            TSD.AlongLinePlacing placing = new TSD.AlongLinePlacing(textStart, textEnd);
            TSD.Text text = new TSD.Text(view, center, length.ToString(), placing, pAttributes);
            text.Insert();
        }
    }

    /// <summary>
    /// Measures the text by inserting a trial Text into the view, reading its aligned bounding box
    /// width and deleting it, so the view must accept inserts. Height is font height times view
    /// scale. A frame adds one such height on each side: font 2.0 at scale 20 gives a height of 40,
    /// and a frame adds 80 to both width and height. Null or empty text returns the Size as newly
    /// constructed.
    /// </summary>
    private pelnovel.Drawings.Size GetTextSize(string pText, TSD.View pView, TSD.Text.TextAttributes pAttributes)
    {
        pelnovel.Drawings.Size size = new pelnovel.Drawings.Size();

        if (pText != null && pText.Length > 0)
        {
            TSD.AlongLinePlacing placing = new TSD.AlongLinePlacing(new TG3d.Point(0.0, 0.0, 0.0), new TG3d.Point(1000.0, 0.0, 0.0));
            TSD.Text text = new TSD.Text(pView, new TG3d.Point(0.0, 0.0, 0.0), pText, placing, pAttributes);
            text.Insert();

            size.Width = text.GetObjectAlignedBoundingBox().Width;
            size.Height = pAttributes.Font.Height * pView.Attributes.Scale;
            text.Delete();

            if (pAttributes.Frame.Type != TSD.FrameTypes.None)
            {
                double frameWidthMargin = pAttributes.Font.Height * pView.Attributes.Scale;
                double frameHeightMargin = frameWidthMargin;
                size.Width += 2.0 * frameWidthMargin;
                size.Height += 2.0 * frameHeightMargin;
            }
        }

        return size;
    }

    /// <summary>
    /// An empty name gives built-in defaults instead of loading a file. Fixed placing, the top-left
    /// quarter and no word wrapping are set in both cases.
    /// </summary>
    private TSD.Text.TextAttributes GetTextAttributes(string pAttributeFile)
    {
        TSD.Text.TextAttributes attributes = new TSD.Text.TextAttributes();

        if (pAttributeFile != string.Empty)
        {
            attributes.LoadAttributes(pAttributeFile);
        }
        else
        {
            attributes.PreferredPlacing = TSD.PreferredTextPlacingTypes.PointPlacingType();
            attributes.PlacingAttributes.PlacingDistance.MinimalDistance = 5.0;
            attributes.PlacingAttributes.PlacingDistance.SearchMargin = 1.0;
            attributes.Font.Color = (TSD.DrawingColors)160;
            attributes.Font.Name = StringResources.GetResourceString(29298);
            attributes.Font.Height = 2.0;
            attributes.Frame.Type = TSD.FrameTypes.None;
        }

        attributes.PlacingAttributes.IsFixed = true;
        attributes.PlacingAttributes.PlacingQuarter.TopLeft = true;
        attributes.UseWordWrapping = false;

        return attributes;
    }

    /// <summary>
    /// Builds the file path from the model path plus names taken from string resources. An existing
    /// file is first copied to a backup name and then overwritten with three fixed lines; a missing
    /// file is created with the same lines. The flag records which case happened, for
    /// RestoreTextAttributeFile. Any exception makes the result false, and the writer is flushed
    /// and closed either way.
    /// </summary>
    private bool CreateTextAttributeFile()
    {
        bool result = true;
        StreamWriter writer = null;
        string attributePath = GetAttributePath();

        try
        {
            FileInfo attributeFile = new FileInfo(attributePath + StringResources.GetResourceString(29304));

            if (attributeFile.Exists)
            {
                attributeFile.CopyTo(attributePath + StringResources.GetResourceString(29263), true);
                writer = attributeFile.CreateText();
                writer.WriteLine(StringResources.GetResourceString(29600));
                writer.WriteLine(StringResources.GetResourceString(29569));
                writer.WriteLine(StringResources.GetResourceString(29665));
                attributeFileCreated = false;
            }
            else
            {
                writer = attributeFile.CreateText();
                writer.WriteLine(StringResources.GetResourceString(29600));
                writer.WriteLine(StringResources.GetResourceString(29569));
                writer.WriteLine(StringResources.GetResourceString(29665));
                attributeFileCreated = true;
            }
        }
        catch
        {
            result = false;
        }
        finally
        {
            if (writer != null)
            {
                writer.Flush();
                writer.Close();
            }
        }

        return result;
    }

    /// <summary>
    /// Undoes CreateTextAttributeFile: a file it created is deleted, otherwise the backup is copied
    /// back over the file and then removed. All exceptions are swallowed, so a failed restore is
    /// silent.
    /// </summary>
    private void RestoreTextAttributeFile()
    {
        string attributePath = GetAttributePath();

        try
        {
            if (attributeFileCreated)
            {
                File.Delete(attributePath + StringResources.GetResourceString(29304));
            }
            else
            {
                FileInfo backupFile = new FileInfo(attributePath + StringResources.GetResourceString(29263));
                if (backupFile.Exists)
                {
                    backupFile.CopyTo(attributePath + StringResources.GetResourceString(29304), true);
                    backupFile.Delete();
                }
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Falls back to an empty prefix when the model info cannot be read, so the file names from
    /// resources are then used on their own.
    /// </summary>
    private string GetAttributePath()
    {
        string attributePath = "";

        try
        {
            TSM.ModelInfo modelInfo = model.GetInfo();
            attributePath = modelInfo.ModelPath + StringResources.GetResourceString(29644);
        }
        catch (Exception)
        {
            attributePath = "";
        }

        return attributePath;
    }
}
