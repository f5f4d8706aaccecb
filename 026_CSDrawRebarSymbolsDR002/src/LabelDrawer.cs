/*
 * A drawer built on DrawerBase from the main form and a drawing source. It carries two independent
 * PlacementOptions sets, primary and secondary. The constructor creates both with disabled, zeroed
 * defaults. Callers can read each set, change it, or replace it whole through its property.
 */
using CS_Draw_Rebar_Symbols_DR002;

class LabelDrawer : DrawerBase
{
    #region Variable Declaration

    private PlacementOptions m_csPrimaryOptions;
    private PlacementOptions m_csSecondaryOptions;

    #endregion

    #region Constructor
    public LabelDrawer(MainForm mainForm, DrawingSource aSource)
        : base(mainForm, aSource)
    {
        // Both sets are created here, so neither property is null right after construction unless
        // a caller later assigns null.
        PrimaryOptions = new PlacementOptions();
        SecondaryOptions = new PlacementOptions();
    }
    #endregion

    #region Properties

    public PlacementOptions PrimaryOptions
    {
        get
        {
            return m_csPrimaryOptions;
        }
        set
        {
            m_csPrimaryOptions = value;
        }
    }

    public PlacementOptions SecondaryOptions
    {
        get
        {
            return m_csSecondaryOptions;
        }
        set
        {
            m_csSecondaryOptions = value;
        }
    }

    #endregion

    #region Fields

    /// <summary>
    /// Bag of label settings: enable flag, two offsets, distance, precision, text style, alignment,
    /// label, prefix, mode and count. It holds values only and does no checking, so any range rules
    /// must be enforced by whoever reads it.
    /// </summary>
    public class PlacementOptions
    {
        private double[] m_adOffsets;
        private double m_dDistance;
        private bool m_bIsEnabled;
        private int m_nPrecision;
        private string m_strTextStyle;
        private int m_nAlignment;
        private string m_strLabel;
        private string m_strPrefix;
        private int m_nMode;
        private int m_nCount;

        public PlacementOptions()
        {
            IsEnabled = false;
            // Two slots, both 0.0 until set.
            Offsets = new double[2];
            Distance = 0;
            Alignment = 0;
            Mode = 0;
            Count = 0;
            // Label, Prefix and TextStyle all start as the empty string.
            Label = string.Empty;
            Prefix = "";
            Precision = 0;
            TextStyle = "";
        }

        /// <summary>
        /// The setter keeps the array reference it is given. Later edits to that array by the
        /// caller show through this property.
        /// </summary>
        public double[] Offsets
        {
            get
            {
                return m_adOffsets;
            }
            set
            {
                m_adOffsets = value;
            }
        }

        public double Distance
        {
            get
            {
                return m_dDistance;
            }
            set
            {
                m_dDistance = value;
            }
        }

        public bool IsEnabled
        {
            get
            {
                return m_bIsEnabled;
            }
            set
            {
                m_bIsEnabled = value;
            }
        }

        public int Precision
        {
            get
            {
                return m_nPrecision;
            }
            set
            {
                m_nPrecision = value;
            }
        }

        public string TextStyle
        {
            get
            {
                return m_strTextStyle;
            }
            set
            {
                m_strTextStyle = value;
            }
        }

        public int Alignment
        {
            get
            {
                return m_nAlignment;
            }
            set
            {
                m_nAlignment = value;
            }
        }

        public string Label
        {
            get
            {
                return m_strLabel;
            }
            set
            {
                m_strLabel = value;
            }
        }

        public string Prefix
        {
            get
            {
                return m_strPrefix;
            }
            set
            {
                m_strPrefix = value;
            }
        }

        public int Mode
        {
            get
            {
                return m_nMode;
            }
            set
            {
                m_nMode = value;
            }
        }

        public int Count
        {
            get
            {
                return m_nCount;
            }
            set
            {
                m_nCount = value;
            }
        }
    }

    #endregion
}
