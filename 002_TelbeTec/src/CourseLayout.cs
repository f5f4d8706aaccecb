/*
 * Builds a snapshot of one wall course's brick settings from a StructuresData record. The
 * constructor compares the course name with a looked-up resource string. A match copies the
 * upper-wall fields: six upper lengths, the advanced bond type, the top left and right end lengths
 * and widths, and whether the top mortar adjustment is zero. Any other name copies the bottom-wall
 * fields instead. The nested CodeParts splits the chosen class string into up to six named parts,
 * and every property has a private setter, so values are fixed once construction ends.
 */
using System;
using TelbeTec;

class CourseLayout
{
    string layerName;
    CodeParts codes;
    /// <summary>
    /// These six lengths are only filled for the upper course; the lower course sets them to 0.0,
    /// so readers get zeros rather than values left over from the other wall.
    /// </summary>
    double upperLengthA;
    double upperLengthB;
    double upperLengthC;
    double upperLengthD;
    double upperLengthE;
    double upperLengthF;
    double leftFirstPartLength;
    double leftTotalLength;
    double leftSecondBrickLength;
    double leftWidth;
    double rightFirstPartLength;
    double rightTotalLength;
    double rightSecondBrickLength;
    double rightWidth;
    Layout.BrickBond brickType;
    /// <summary>
    /// True only for the upper course when AdjustMortarTop equals 0; the lower branch always stores
    /// false.
    /// </summary>
    bool topMortarIsZero;


    // CTor
    internal CourseLayout(string name, StructuresData data)
    {
        layerName = name;

        // Equals is called on the name itself, so a null name throws NullReferenceException before
        // either branch runs. Any other name, including one that differs only in letter case,
        // takes the lower-wall branch.
        if (layerName.Equals(ResourceStringLoader.LookUpString(27597)))
        {
            codes = new CodeParts(data.UpperClass);
            upperLengthA = data.BrickUpperLengthA;
            upperLengthB = data.BrickUpperLengthB;
            upperLengthC = data.BrickUpperLengthC;
            upperLengthD = data.BrickUpperLengthD;
            upperLengthE = data.BrickUpperLengthE;
            upperLengthF = data.BrickUpperLengthF;
            // The upper course reads BrickType1Advanced while the lower reads BrickType2. Both are
            // cast straight to BrickBond with no check that the value names a defined member.
            brickType = (Layout.BrickBond)data.BrickType1Advanced;
            leftFirstPartLength = data.CoTopLFirBrPaLen;
            leftTotalLength = data.CoTopLTotLen;
            leftSecondBrickLength = data.CoTopLSeBrickLen;
            leftWidth = data.CoTopLWidth;
            rightFirstPartLength = data.CoTopRFiBrPartLen;
            rightTotalLength = data.CoTopRTotalLen;
            rightSecondBrickLength = data.CoTopRSecBriLen;
            rightWidth = data.CoTopRWidth;
            // An exact comparison with 0, so any nonzero adjustment leaves this false.
            topMortarIsZero = data.AdjustMortarTop == 0;
        }
        else
        {
            // this is the lower wall
            codes = new CodeParts(data.BottomClass);
            upperLengthA = 0.0;
            upperLengthB = 0.0;
            upperLengthC = 0.0;
            upperLengthD = 0.0;
            upperLengthE = 0.0;
            upperLengthF = 0.0;
            brickType = (Layout.BrickBond)data.BrickType2;
            leftFirstPartLength = data.CoBotLFirBrPaLen;
            leftTotalLength = data.CoBotLTotLen;
            leftSecondBrickLength = data.CoBotLSeBrickLen;
            leftWidth = data.CoBotLWidth;
            rightFirstPartLength = data.CoBotRFiBrPartLen;
            rightTotalLength = data.CoBotRTotalLen;
            rightSecondBrickLength = data.CoBotRSecBriLen;
            rightWidth = data.CoBotRWidth;
            topMortarIsZero = false;
        }
    }

    internal string LayerName
    {
        get
        {
            return layerName;
        }
        private set
        {
            layerName = value;
        }
    }

    internal CodeParts Codes
    {
        get
        {
            return codes;
        }
        private set
        {
            codes = value;
        }
    }

    internal double UpperLengthA
    {
        get
        {
            return upperLengthA;
        }
        private set
        {
            upperLengthA = value;
        }
    }

    internal double UpperLengthB
    {
        get
        {
            return upperLengthB;
        }
        private set
        {
            upperLengthB = value;
        }
    }

    internal double UpperLengthC
    {
        get
        {
            return upperLengthC;
        }
        private set
        {
            upperLengthC = value;
        }
    }

    internal double UpperLengthD
    {
        get
        {
            return upperLengthD;
        }
        private set
        {
            upperLengthD = value;
        }
    }

    internal double UpperLengthE
    {
        get
        {
            return upperLengthE;
        }
        private set
        {
            upperLengthE = value;
        }
    }

    internal double UpperLengthF
    {
        get
        {
            return upperLengthF;
        }
        private set
        {
            upperLengthF = value;
        }
    }

    internal double LeftFirstPartLength
    {
        get
        {
            return leftFirstPartLength;
        }
        private set
        {
            leftFirstPartLength = value;
        }
    }

    internal double LeftTotalLength
    {
        get
        {
            return leftTotalLength;
        }
        private set
        {
            leftTotalLength = value;
        }
    }

    internal double LeftSecondBrickLength
    {
        get
        {
            return leftSecondBrickLength;
        }
        private set
        {
            leftSecondBrickLength = value;
        }
    }

    internal double LeftWidth
    {
        get
        {
            return leftWidth;
        }
        private set
        {
            leftWidth = value;
        }
    }

    internal double RightFirstPartLength
    {
        get
        {
            return rightFirstPartLength;
        }
        private set
        {
            rightFirstPartLength = value;
        }
    }

    internal double RightTotalLength
    {
        get
        {
            return rightTotalLength;
        }
        private set
        {
            rightTotalLength = value;
        }
    }

    internal double RightSecondBrickLength
    {
        get
        {
            return rightSecondBrickLength;
        }
        private set
        {
            rightSecondBrickLength = value;
        }
    }

    internal double RightWidth
    {
        get
        {
            return rightWidth;
        }
        private set
        {
            rightWidth = value;
        }
    }

    internal Layout.BrickBond BrickType
    {
        get
        {
            return brickType;
        }
        private set
        {
            brickType = value;
        }
    }

    internal bool TopMortarIsZero
    {
        get
        {
            return topMortarIsZero;
        }
        private set
        {
            topMortarIsZero = value;
        }
    }

    /// <summary>
    /// Holds six text parts cut from a class string. Parts that the string does not supply repeat
    /// its first part instead of staying null.
    /// </summary>
    internal class CodeParts
    {
        string kind;
        string variant;
        string size;
        string finish;
        string material;
        string options;

        // CTor
        internal CodeParts(string classStr)
        {
            // StringSplitOptions.None keeps empty entries, so two adjacent separators leave an
            // empty part in that position. An empty input yields one empty part, which then fills
            // all six fields.
            string[] vs = classStr.Split(new string[] { ResourceStringLoader.LookUpString(27591) }, StringSplitOptions.None);

            // Split always returns at least one element, so this body runs exactly once and leaves
            // through the break at its end; str itself is never read.
            foreach (string str in vs)
            {
                // Every field starts as the first part. For example, three parts X, Y and Z give
                // kind X, variant Y and size Z, while finish, material and options stay X.
                kind = size = variant = finish = material = options = vs[0];

                int i = 0;

                while (i < vs.Length)
                {
                    if (i == 0)
                        kind = vs[i];

                    else if (i == 1)
                        variant = vs[i];

                    else if (i == 2)
                        size = vs[i];

                    else if (i == 3)
                        finish = vs[i];

                    else if (i == 4)
                        material = vs[i];

                    else if (i == 5)
                        options = vs[i];

                    i++;

                    // Stops after six parts, so a string that splits into eight parts fills all
                    // six fields and ignores the seventh and eighth.
                    if (i > 5)
                        break;
                }

                break;
            }
        }

        internal string Kind
        {
            get
            {
                return kind;
            }
            private set
            {
                kind = value;
            }
        }

        internal string Variant
        {
            get
            {
                return variant;
            }
            private set
            {
                variant = value;
            }
        }

        internal string Size
        {
            get
            {
                return size;
            }
            private set
            {
                size = value;
            }
        }

        internal string Finish
        {
            get
            {
                return finish;
            }
            private set
            {
                finish = value;
            }
        }

        internal string Material
        {
            get
            {
                return material;
            }
            private set
            {
                material = value;
            }
        }

        internal string Options
        {
            get
            {
                return options;
            }
            private set
            {
                options = value;
            }
        }
    }
}
