/*
 * Lays out the dialog's interactive preview. It shows and positions field, row and corner-type
 * controls, and writes preview coordinates into attribute text boxes through SetAttributeValue.
 * FillLists must run first: it collects the designer controls into lists that the other public
 * methods index, with the highest-numbered control at index 0, and then hides them through
 * ResetFieldControls. SetFields and SetCoords store points as text, joining numbers with resource
 * string 15229, where an x of 999 marks the end of a side or line. SetFields uses AvoidOverlap to
 * push overlapping field labels apart and returns the corner points of each side.
 * SetCornerTypePositions then uses those points to place the pickers that SelectPreviewImage
 * chooses.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Tekla.Structures.Dialog;
using T3D = Tekla.Structures.Geometry3d;
using Tekla.Structures.Dialog.UIControls;

namespace PelviNor
{
    public partial class PelviNorForm : PluginFormBase
    {
        /// <summary>
        /// Rebuilds every control list from scratch on each call, then hides the preview controls;
        /// nullCoords also blanks the stored coordinate attributes.
        /// </summary>
        public void FillLists(bool nullCoords)
        {
            // Listed in reverse, so index 0 is fieldBox40. SetFields uses indexes 0–19 for the
            // first side and adds 20 for second-layer fields, so index 20 and above belong to the
            // second layer.
            fieldsTextBoxes = new List<TextBox>()
            {
                fieldBox40,
                fieldBox39,
                fieldBox38,
                fieldBox37,
                fieldBox36,
                fieldBox35,
                fieldBox34,
                fieldBox33,
                fieldBox32,
                fieldBox31,
                fieldBox30,
                fieldBox29,
                fieldBox28,
                fieldBox27,
                fieldBox26,
                fieldBox25,
                fieldBox24,
                fieldBox23,
                fieldBox22,
                fieldBox21,
                fieldBox20,
                fieldBox19,
                fieldBox18,
                fieldBox17,
                fieldBox16,
                fieldBox15,
                fieldBox14,
                fieldBox13,
                fieldBox12,
                fieldBox11,
                fieldBox10,
                fieldBox09,
                fieldBox08,
                fieldBox07,
                fieldBox06,
                fieldBox05,
                fieldBox04,
                fieldBox03,
                fieldBox02,
                fieldBox01
            };

            // All nine row lists are indexed together: index i in each names the same row, and
            // index 0 is the row-7 controls. Their orders must stay aligned.
            rowValueBoxes = new List<TextBox>()
            {
                rowValueBox7,
                rowValueBox6,
                rowValueBox5,
                rowValueBox4,
                rowValueBox3,
                rowValueBox2,
                rowValueBox1
            };

            rowLabels = new List<Label>()
            {
                rowLabel7,
                rowLabel6,
                rowLabel5,
                rowLabel4,
                rowLabel3,
                rowLabel2,
                rowLabel1
            };

            rowTypeBoxes = new List<ComboBox>()
            {
                rowTypeBox7,
                rowTypeBox6,
                rowTypeBox5,
                rowTypeBox4,
                rowTypeBox3,
                rowTypeBox2,
                rowTypeBox1
            };

            rowVisibleChecks = new List<CheckBox>()
            {
                rowVisibleCheck7,
                rowVisibleCheck6,
                rowVisibleCheck5,
                rowVisibleCheck4,
                rowVisibleCheck3,
                rowVisibleCheck2,
                rowVisibleCheck1
            };

            rowShapeBoxes = new List<ComboBox>()
            {
                rowShapeBox7,
                rowShapeBox6,
                rowShapeBox5,
                rowShapeBox4,
                rowShapeBox3,
                rowShapeBox2,
                rowShapeBox1
            };

            rowFlagChecks = new List<CheckBox>()
            {
                rowFlagCheck7,
                rowFlagCheck6,
                rowFlagCheck5,
                rowFlagCheck4,
                rowFlagCheck3,
                rowFlagCheck2,
                rowFlagCheck1
            };

            rowTextBoxes = new List<TextBox>()
            {
                rowTextBox7,
                rowTextBox6,
                rowTextBox5,
                rowTextBox4,
                rowTextBox3,
                rowTextBox2,
                rowTextBox1
            };

            rowEnableChecks = new List<CheckBox>()
            {
                rowEnableCheck7,
                rowEnableCheck6,
                rowEnableCheck5,
                rowEnableCheck4,
                rowEnableCheck3,
                rowEnableCheck2,
                rowEnableCheck1
            };

            // Must keep the same order as fieldsTextBoxes, because SetFields and
            // ResetFieldControls use one index for both lists.
            fieldTypeBoxes = new List<ComboBox>()
            {
                fieldTypeBox40,
                fieldTypeBox39,
                fieldTypeBox38,
                fieldTypeBox37,
                fieldTypeBox36,
                fieldTypeBox35,
                fieldTypeBox34,
                fieldTypeBox33,
                fieldTypeBox32,
                fieldTypeBox31,
                fieldTypeBox30,
                fieldTypeBox29,
                fieldTypeBox28,
                fieldTypeBox27,
                fieldTypeBox26,
                fieldTypeBox25,
                fieldTypeBox24,
                fieldTypeBox23,
                fieldTypeBox22,
                fieldTypeBox21,
                fieldTypeBox20,
                fieldTypeBox19,
                fieldTypeBox18,
                fieldTypeBox17,
                fieldTypeBox16,
                fieldTypeBox15,
                fieldTypeBox14,
                fieldTypeBox13,
                fieldTypeBox12,
                fieldTypeBox11,
                fieldTypeBox10,
                fieldTypeBox09,
                fieldTypeBox08,
                fieldTypeBox07,
                fieldTypeBox06,
                fieldTypeBox05,
                fieldTypeBox04,
                fieldTypeBox03,
                fieldTypeBox02,
                fieldTypeBox01
            };

            // Sixty boxes: valueBox20..01, then paramBox20..01, then paramBox40..21. SetCoords
            // fills them from index 0 upward, one text chunk per box.
            pointPosTextboxes = new List<TextBox>()
            {
                valueBox20,
                valueBox19,
                valueBox18,
                valueBox17,
                valueBox16,
                valueBox15,
                valueBox14,
                valueBox13,
                valueBox12,
                valueBox11,
                valueBox10,
                valueBox09,
                valueBox08,
                valueBox07,
                valueBox06,
                valueBox05,
                valueBox04,
                valueBox03,
                valueBox02,
                valueBox01,
                paramBox20,
                paramBox19,
                paramBox18,
                paramBox17,
                paramBox16,
                paramBox15,
                paramBox14,
                paramBox13,
                paramBox12,
                paramBox11,
                paramBox10,
                paramBox09,
                paramBox08,
                paramBox07,
                paramBox06,
                paramBox05,
                paramBox04,
                paramBox03,
                paramBox02,
                paramBox01,
                paramBox40,
                paramBox39,
                paramBox38,
                paramBox37,
                paramBox36,
                paramBox35,
                paramBox34,
                paramBox33,
                paramBox32,
                paramBox31,
                paramBox30,
                paramBox29,
                paramBox28,
                paramBox27,
                paramBox26,
                paramBox25,
                paramBox24,
                paramBox23,
                paramBox22,
                paramBox21
            };

            rowCheckBoxes = new List<CheckBox>()
            {
                rowCheckBox7,
                rowCheckBox6,
                rowCheckBox5,
                rowCheckBox4,
                rowCheckBox3,
                rowCheckBox2,
                rowCheckBox1
            };

            rowNameBoxes = new List<TextBox>()
            {
                rowNameBox7,
                rowNameBox6,
                rowNameBox5,
                rowNameBox4,
                rowNameBox3,
                rowNameBox2,
                rowNameBox1
            };

            // One box per row, paired by index with rowNameBoxes; PlacePeakMark writes into it and
            // ClearSides blanks it.
            peakPosTextboxes = new List<TextBox>()
            {
                valueBox68,
                valueBox67,
                valueBox66,
                valueBox65,
                valueBox64,
                valueBox63,
                valueBox62
            };

            // Forty-one boxes, one for each entry of SetFields' coordinate lists, 999 markers
            // included.
            fieldPosTextboxes = new List<TextBox>()
            {
                valueBox61,
                valueBox60,
                valueBox59,
                valueBox58,
                valueBox57,
                valueBox56,
                valueBox55,
                valueBox54,
                valueBox53,
                valueBox52,
                valueBox51,
                valueBox50,
                valueBox49,
                valueBox48,
                valueBox47,
                valueBox46,
                valueBox45,
                valueBox44,
                valueBox43,
                valueBox42,
                valueBox41,
                valueBox40,
                valueBox39,
                valueBox38,
                valueBox37,
                valueBox36,
                valueBox35,
                valueBox34,
                valueBox33,
                valueBox32,
                valueBox31,
                valueBox30,
                valueBox29,
                valueBox28,
                valueBox27,
                valueBox26,
                valueBox25,
                valueBox24,
                valueBox23,
                valueBox22,
                valueBox21
            };

            // Filled in order of convex corners, not vertex index. ResetFieldControls indexes it
            // alongside contourEditBoxes, so it needs at least as many entries as that list.
            cornerImages = new List<ImageListComboBox>()
            {
                cornerImage20,
                cornerImage19,
                cornerImage18,
                cornerImage17,
                cornerImage16,
                cornerImage15,
                cornerImage14,
                cornerImage13,
                cornerImage12,
                cornerImage11,
                cornerImage10,
                cornerImage09,
                cornerImage08,
                cornerImage07,
                cornerImage06,
                cornerImage05,
                cornerImage04,
                cornerImage03,
                cornerImage02,
                cornerImage01
            };

            // Only 20 entries, so second-layer fields (index 20 and above) never get a contour
            // edit box.
            contourEditBoxes = new List<TextBox>()
            {
                contourEditBox20,
                contourEditBox19,
                contourEditBox18,
                contourEditBox17,
                contourEditBox16,
                contourEditBox15,
                contourEditBox14,
                contourEditBox13,
                contourEditBox12,
                contourEditBox11,
                contourEditBox10,
                contourEditBox09,
                contourEditBox08,
                contourEditBox07,
                contourEditBox06,
                contourEditBox05,
                contourEditBox04,
                contourEditBox03,
                contourEditBox02,
                contourEditBox01
            };

            ResetFieldControls(nullCoords);
        }

        /// <summary>
        /// Walks the seven rows and blanks each row's name text, its name attribute and its peak
        /// position attribute. It assumes peakPosTextboxes is at least as long as rowNameBoxes.
        /// </summary>
        public void ClearSides()
        {
            for (int i = 0; i < rowNameBoxes.Count; i++)
            {
                rowNameBoxes[i].Text = string.Empty;
                SetAttributeValue(rowNameBoxes[i], string.Empty);
                SetAttributeValue(peakPosTextboxes[i], string.Empty);
            }
        }

        /// <summary>
        /// index must fall within the seven rows. The row's controls are shown only when
        /// roofTypeBox has its first entry selected or the row is index 0. The name and peak
        /// position attributes are written in every case.
        /// </summary>
        public void PlacePeakMark(int x, int y, int index, string sides)
        {            
            if (roofTypeBox.SelectedIndex == 0 || index == 0)
            {
                rowLabels[index].Visible = true;
                rowValueBoxes[index].Visible = true;
                rowCheckBoxes[index].Visible = true;
                rowTextBoxes[index].Visible = true;
                rowEnableChecks[index].Visible = true;
                rowShapeBoxes[index].Visible = true;
                rowFlagChecks[index].Visible = true;
                rowTypeBoxes[index].Visible = true;
                rowVisibleChecks[index].Visible = true;
            }

            SetAttributeValue(rowNameBoxes[index], sides);
            // Stored as x, the separator, then y, with no trailing separator.
            SetAttributeValue(peakPosTextboxes[index], x + StringResources.GetString(15229) + y);
        }

        /// <summary>
        /// Positions field controls from parallel coordinate lists, which it edits in place to undo
        /// overlaps. It returns the corner points for each side. Only the first x of 999 starts a
        /// new side, so the result holds one or two lists. For example, x = [10, 50, 999, 30] gives
        /// [[p0, p1], [p3]].
        /// </summary>
        public List<List<Point>> SetFields(List<int> xFieldCoords, List<int> yFieldCoords, bool remember, string secondLayerIndexes)
        {
            int layerIndex = 0;
            int sideCounter = 0;

            List<List<Point>> result = new List<List<Point>>();
            List<Point> curSideCorners = new List<Point>();

            string[] layerIndexes =
                secondLayerIndexes.Split(';');

            // xFieldCoords and yFieldCoords must be the same length. With remember set, the length
            // may not exceed the 41 entries of fieldPosTextboxes.
            for (int i = 0; i < xFieldCoords.Count; i++)
            {
                // Checks point i against every earlier point of the current side. Once the first
                // marker is seen, sideCounter starts just past it, so points on the second side
                // are not pushed away from points on the first.
                for (int j = sideCounter; j < i; j++)
                {
                    int tempxValue = xFieldCoords[i];
                    int tempyValue = yFieldCoords[i];

                    AvoidOverlap(ref tempxValue, ref tempyValue, xFieldCoords[j], yFieldCoords[j]);

                    xFieldCoords[i] = tempxValue;
                    yFieldCoords[i] = tempyValue;
                }

                #region set places and sizes

                // Marker entry: it places no controls. A second or later 999 does not split again,
                // because sideCounter is already nonzero.
                if (xFieldCoords[i] == 999)
                {
                    if (sideCounter == 0)
                    {
                        sideCounter = i + 1;
                        result.Add(curSideCorners);
                        curSideCorners = new List<Point>();
                    }
                }
                else
                {
                    //Named index
                    int ni = i;

                    // Second-side points take their control index from the semicolon-separated
                    // secondLayerIndexes, consuming one entry per point. Once those entries run
                    // out, or when the string is empty, the point keeps its list position i.
                    if (sideCounter > 0)
                    {
                        if (secondLayerIndexes != string.Empty)
                        {
                            if (layerIndex < layerIndexes.Length)
                            {
                                // The entry is offset by 20 into the second-layer range. An entry
                                // that fails to parse leaves 0, which gives 20. An empty or
                                // negative entry is forced to 21. For example, "3;;x" gives 23, 21
                                // and 20.
                                int.TryParse(layerIndexes[layerIndex], out ni);
                                ni += 20;

                                if(ni < 0 || layerIndexes[layerIndex] == string.Empty)
                                    ni = 21;

                                layerIndex++;
                            }
                        }
                    }

                    // A point whose index reaches 40 or more gets no controls and adds no corner
                    // to the side.
                    if (ni < fieldsTextBoxes.Count)
                    {
                        // The returned corner sits 5 pixels below the stored point. The text box
                        // is placed 15 to the right, the contour box 13 lower and the type box 25
                        // lower.
                        curSideCorners.Add(new Point(xFieldCoords[i], yFieldCoords[i] + 5));

                        fieldsTextBoxes[ni].Location = new Point(xFieldCoords[i] + 15, yFieldCoords[i]);
                        fieldsTextBoxes[ni].Visible = true;

                        fieldTypeBoxes[ni].Location = new Point(xFieldCoords[i] + 15, yFieldCoords[i] + 25);
                        fieldTypeBoxes[ni].Visible = true;

                        if(ni < contourEditBoxes.Count)
                        {
                            contourEditBoxes[ni].Location = new Point(xFieldCoords[i] + 15, yFieldCoords[i] + 13);
                            contourEditBoxes[ni].Visible = true;
                        }
                    }
                }
                #endregion

                #region save instance
                // Every entry is saved by list position, markers included, with the coordinates as
                // adjusted above. The status box receives the same secondLayerIndexes string on
                // each pass.
                if (remember)
                {
                    SetAttributeValue(fieldPosTextboxes[i], xFieldCoords[i] + StringResources.GetString(15229) + yFieldCoords[i]);
                    SetAttributeValue(statusTextBox, secondLayerIndexes);
                }
                #endregion
            }

            // Adds the last side. With no marker, this is the only list returned.
            result.Add(curSideCorners);

            return result;
        }

        /// <summary>
        /// Packs line points into the pointPosTextboxes attributes as text chunks. Each point
        /// appends x, the separator, y and the separator. A chunk is written once it reaches 50
        /// characters or when a 999 marker closes it. Only x is tested for 999.
        /// </summary>
        public void SetCoords(List<int> xLineCoords, List<int> yLineCoords)
        {
            string tempStr = string.Empty;
            int index = 0;
            for (int j = 0; j < xLineCoords.Count; j++)
            {
                int tempCoord = xLineCoords[j];
                int tempValue = 999;

                if (tempCoord != tempValue)
                {
                    tempStr += xLineCoords[j] + StringResources.GetString(15229) + yLineCoords[j] + StringResources.GetString(15229);
                    // When a chunk fills just before a marker, it takes the 999 itself and j++
                    // skips the marker. This way the marker does not produce a chunk holding only
                    // "999".
                    if (tempStr.Length >= 50)
                    {
                        if (j < xLineCoords.Count - 1 && xLineCoords[j + 1] == 999)
                        {
                            tempStr += 999;
                            j++;
                        }

                        SetAttributeValue(pointPosTextboxes[index], tempStr);
                        tempStr = string.Empty;
                        index++;
                    }
                }
                else
                {
                    // A marker ends the chunk with 999 and moves to the next box. For example, p0,
                    // p1, 999, p3, 999 gives the chunks "p0 p1 999" and "p3 999" if neither
                    // reaches 50 characters first.
                    tempStr += 999;
                    SetAttributeValue(pointPosTextboxes[index], tempStr);
                    tempStr = string.Empty;
                    index++;
                }
            }
        }

        /// <summary>
        /// Places one corner-type picker on each convex corner of the preview outline. The pickers
        /// are used in order, so picker k belongs to the k-th convex corner.
        /// </summary>
        public void SetCornerTypePositions(Point[] polygon)
        {
            int cornerNumber = 0;

            for (int j = 0; j < polygon.Length; j++)
            {
                // Neighbours wrap around, so the first vertex's previous is the last vertex and
                // the last vertex's next is the first.
                int next = (j + 1) % polygon.Length;

                int previous =
                    (j - 1 < 0) ? polygon.Length - 1 : j - 1;                    

                // Only the first 20 vertices are examined, matching the number of pickers.
                // cornerNumber never exceeds j, so it stays in range.
                if (j < cornerImages.Count)
                {
                    int dx = 0, dy = 0;
                    ImageList curSize = SelectPreviewImage(polygon[j], polygon[next], polygon[previous], ref dx, ref dy);

                    if (curSize != null)
                    {
                        // The selection is read before the ImageList is replaced and then
                        // restored. A picker with no selection (-1) defaults to item 1.
                        var tempIndex = cornerImages[cornerNumber].SelectedIndex;

                        cornerImages[cornerNumber].ImageList = curSize;
                        cornerImages[cornerNumber].Location = new Point(polygon[j].X - dx, polygon[j].Y - dy);
                        cornerImages[cornerNumber].Visible = true;

                        if(tempIndex >= 0)
                            cornerImages[cornerNumber].SelectedIndex = tempIndex;
                        else
                            cornerImages[cornerNumber].SelectedIndex = 1;

                        cornerNumber++;
                    }
                }
            }
        }

        /// <summary>
        /// Picks the corner-type pictures for a preview corner (written for this build from its caller) and the
        /// offsets from the corner to the picker's top-left. Only a corner that turns the way the outline runs on
        /// screen (convex; the plugin orders the outline so that the preview runs clockwise, y down) gets pictures,
        /// the others null, as ChangeRoofDirection gives a corner type only to corners whose triangle lies inside.
        /// The list follows the way the corner points out: A up-left, B up-right, C down-right, D down-left; the
        /// picker is put outside the corner on that side.
        /// </summary>
        private ImageList SelectPreviewImage(Point corner, Point next, Point previous, ref int dx, ref int dy)
        {
            // Cross product of the incoming and outgoing edges, widened to long so the products
            // cannot overflow int. For example, previous (0,0), corner (10,0) and next (10,10)
            // give 10*10 − 0*0 = 100 > 0, a kept corner. Collinear points give 0 and are rejected.
            long cross = (long)(corner.X - previous.X) * (next.Y - corner.Y) - (long)(corner.Y - previous.Y) * (next.X - corner.X);
            if (cross <= 0)
                return null;

            // Sum of the two unit vectors from the neighbours to the corner: points away from the inside.
            T3D.Vector fromPrevious = new T3D.Vector(corner.X - previous.X, corner.Y - previous.Y, 0);
            T3D.Vector fromNext = new T3D.Vector(corner.X - next.X, corner.Y - next.Y, 0);
            fromPrevious.Normalize();
            fromNext.Normalize();
            double outX = fromPrevious.X + fromNext.X;
            double outY = fromPrevious.Y + fromNext.Y;

            // The first picker's size is used for all pickers, so they are assumed to share one
            // size.
            int width = cornerImages[0].Width;
            int height = cornerImages[0].Height;
            // Continuing the example: fromPrevious (1,0) plus fromNext (0,−1) gives (1,−1). dy
            // becomes the height and dx becomes 0, so cornerImageB is returned and the picker sits
            // above the corner with its left edge on it.
            if (outY < 0)
            {
                dy = height;
                dx = outX < 0 ? width : 0;
                return outX < 0 ? cornerImageA : cornerImageB;
            }

            dy = 0;
            dx = outX < 0 ? width : 0;
            return outX < 0 ? cornerImageD : cornerImageC;
        }

        /// <summary>
        /// Treats both points as top-left corners of 90×60 boxes. If the boxes intersect, it moves
        /// the first box along the line from the second box's centre towards its own centre. The
        /// distance is the half-diagonal (√(45²+30²) ≈ 54.08) plus 20, measured from the second
        /// box's top-left corner.
        /// </summary>
        private void AvoidOverlap(ref int x1, ref int y1, int x2, int y2)
        {
            T3D.Point minSide = new T3D.Point(x2, y2, 0);
            T3D.Point maxSide = new T3D.Point(x2 + 90, y2 + 60, 0);
            T3D.Point minSideNext = new T3D.Point(x1, y1, 0);
            T3D.Point maxSideNext = new T3D.Point(x1 + 90, y1 + 60, 0);

            #region shift
            T3D.Point bothSideSum = minSide + maxSide;
            #region average value
            bothSideSum.X /= 2;
            bothSideSum.Y /= 2;

            T3D.Point nextSideSum = minSideNext + maxSideNext;
            nextSideSum.X /= 2;
            nextSideSum.Y /= 2;

            // For example, existing (100,100) and moving (130,100) have centres (145,130) and
            // (175,130). The vector (30,0) is scaled to ≈74.08.
            T3D.Vector expandVector = new T3D.Vector(nextSideSum - bothSideSum);
            expandVector.Normalize(T3D.Distance.PointToPoint(maxSide, bothSideSum) + 20);
            #endregion

            T3D.AABB cur = new T3D.AABB(minSideNext, maxSideNext);

            T3D.AABB alreadyExist = new T3D.AABB(minSide, maxSide);
            #endregion

            if (cur.Collide(alreadyExist))
            {
                // The offset is added to the existing box's top-left, not its centre. The example
                // moves the point to (174.08,100), which the int cast truncates to (174,100).
                T3D.Point newPlace = minSide + (T3D.Point)expandVector;
                
                x1 = (int)newPlace.X;
                y1 = (int)newPlace.Y;
            }            
        }

        /// <summary>
        /// Hides all field controls, and with clearCoords blanks every stored point and field
        /// position attribute. Any exception ends the remaining steps silently.
        /// </summary>
        private void ResetFieldControls(bool clearCoords)
        {
            try
            {
                for (int k = 0; k < fieldsTextBoxes.Count; k++)
                {
                    fieldsTextBoxes[k].Visible = false;
                    fieldTypeBoxes[k].Visible = false;

                    // Contour boxes and pickers exist only for the first 20 indexes. cornerImages
                    // is indexed here with the contourEditBoxes bound.
                    if (k < contourEditBoxes.Count)
                    {
                        contourEditBoxes[k].Visible = false;
                        cornerImages[k].Visible = false;
                    }
                }

                if (clearCoords)
                {
                    for (int i = 0; i < pointPosTextboxes.Count; i++)
                    {
                        SetAttributeValue(pointPosTextboxes[i], string.Empty);
                        if (i < fieldPosTextboxes.Count)
                            SetAttributeValue(fieldPosTextboxes[i], string.Empty);
                    }
                }

                // Starts at 1, so the row at index 0 is never hidden here. This matches
                // PlacePeakMark always showing that row.
                for (int j = 1; j < rowCheckBoxes.Count; j++)
                {
                    rowValueBoxes[j].Visible = false;
                    rowLabels[j].Visible = false;
                    rowCheckBoxes[j].Visible = false;
                    rowTextBoxes[j].Visible = false;
                    rowEnableChecks[j].Visible = false;
                    rowShapeBoxes[j].Visible = false;
                    rowFlagChecks[j].Visible = false;
                    rowTypeBoxes[j].Visible = false;
                    rowVisibleChecks[j].Visible = false;
                }
            }
            catch
            { }
        }
    }
}
