/*
 * Holds the attribute values of one model object as a table row: order number, ID, assembly texts,
 * name, selection, class, bottom and top levels, centre of gravity coordinates, material and
 * weight, plus the model object itself and a BlindAtributes instance. Numeric fields are nullable,
 * so a missing value stays distinct from zero, and text fields start as empty strings. CompareTo
 * orders two rows by whichever column the static ModelPartsController.sortColumn names at the
 * moment of each comparison, so that field must be set before a list of rows is sorted. GetRowData
 * flattens the values into a 14-element array in a fixed column order.
 */
using System;

using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model.UI;

using CS_BlindAtributes;

namespace CS_Model_Communication_Tool
{
    /// <summary>
    /// Implements IComparable so List.Sort can order rows. The ordering is not fixed per instance
    /// but read from the shared ModelPartsController.sortColumn at each comparison.
    /// </summary>
    public class DataPart : IComparable<DataPart>
    {
        /// <summary>
        /// The model object this row describes. ModelPartsController relinks it to the model object
        /// at the same list index before sorting, then matches rows back to objects by its
        /// Identifier.ID.
        /// </summary>
        private ModelObject _part;
        private int? _orderNumber;
        private int? _ID;
        private string _assembly;
        private string _partAssembly;
        private string _name;
        private string _selection;
        private int? _class;
        private double? _bottomLevel;
        private double? _topLevel;
        private double? _COGX;
        private double? _COGY;
        private double? _COGZ;
        private string _material;
        /// <summary>
        /// Holds either a whole number or null, because the weight setter rounds on assignment.
        /// </summary>
        private double? _weigth;
        private BlindAtributes _blindAtributes;

        public ModelObject part
        {
            get { return (this._part); }
            set { this._part = value; }
        }

        public int? orderNumber
        {
            get { return (this._orderNumber); }
            set { this._orderNumber = value; }
        }

        public int? ID
        {
            get { return (this._ID); }
            set { this._ID = value; }
        }

        public string assembly
        {
            get { return (this._assembly); }
            set { this._assembly = value; }
        }

        public string partAssembly
        {
            get { return (this._partAssembly); }
            set { this._partAssembly = value; }
        }

        public string name
        {
            get { return (this._name); }
            set { this._name = value; }
        }

        public string selection
        {
            get { return (this._selection); }
            set { this._selection = value; }
        }

        public int? classPart
        {
            get { return (this._class); }
            set { this._class = value; }
        }

        public double? bottomLevel
        {
            get { return (this._bottomLevel); }
            set { this._bottomLevel = value; }
        }

        public double? topLevel
        {
            get { return (this._topLevel); }
            set { this._topLevel = value; }
        }

        public double? COGX
        {
            get { return (this._COGX); }
            set { this._COGX = value; }
        }

        public double? COGY
        {
            get { return (this._COGY); }
            set { this._COGY = value; }
        }

        public double? COGZ
        {
            get { return (this._COGZ); }
            set { this._COGZ = value; }
        }

        public string material
        {
            get { return (this._material); }
            set { this._material = value; }
        }

        public double? weight
        {
            get { return (this._weigth); }
            set
            {
                // Rounds to the nearest integer using Math.Round's default to-even rule: 1234.6
                // becomes 1235, 12.5 becomes 12 and 13.5 becomes 14. Null is stored unchanged.
                if (value != null)
                    this._weigth = Math.Round((double)value, 0); 
                else
                    this._weigth = value;
            }
        }

        public BlindAtributes blindAtributes
        {
            get { return (this._blindAtributes); }
            set { this._blindAtributes = value; }
        }

        /// <summary>
        /// Starts every nullable field at null and every string at "", so a freshly built row gives
        /// CompareTo and the row array empty strings rather than null ones. Each row gets its own
        /// new BlindAtributes.
        /// </summary>
        public DataPart()
        {
            this.part = null;
            this.orderNumber = null;
            this.ID = null;
            this.assembly = "";
            this.partAssembly = "";
            this.name = "";
            this.selection = "";
            this.classPart = null;
            this.bottomLevel = null;
            this.topLevel = null;
            this.COGX = null;
            this.COGY = null;
            this.COGZ = null;
            this.material = "";
            this.weight = null;
            this.blindAtributes = new BlindAtributes();
        }

        /// <summary>
        /// Runs the default constructor first, then links the model object.
        /// </summary>
        public DataPart(ModelObject modelObject)
            : this()
        {
            this.part = modelObject;
        }

        /// <summary>
        /// Returns a negative, zero or positive value as this row sorts before, with or after other
        /// under the current sortColumn. If either side's value is null the pair compares equal,
        /// and Reserved or any column without a case leaves res at 0.
        /// </summary>
        public int CompareTo(DataPart other)
        {
            int res = 0;
            switch (ModelPartsController.sortColumn)
            {
                case ModelPartsController.SortColumn.OrderNumber:
                    // Integer columns compare by subtraction: order numbers 7 and 3 give 4, so 7
                    // sorts after 3.
                    res = (this.orderNumber == null || other.orderNumber == null)
                               ? 0
                               : (int)this.orderNumber - (int)other.orderNumber;
                    break;
                case ModelPartsController.SortColumn.Id:
                    res = (this.ID == null || other.ID == null) ? 0 : (int)this.ID - (int)other.ID;
                    break;
                case ModelPartsController.SortColumn.Assembly:
                    // string.Compare(string, string) compares using the current culture, and an
                    // empty string sorts before any non-empty one.
                    res = string.Compare(this.assembly, other.assembly);
                    break;
                case ModelPartsController.SortColumn.PartAssembly:
                    res = string.Compare(this.partAssembly, other.partAssembly);
                    break;
                case ModelPartsController.SortColumn.Name:
                    res = string.Compare(this.name, other.name);
                    break;
                case ModelPartsController.SortColumn.Selection:
                    res = string.Compare(this.selection, other.selection);
                    break;
                case ModelPartsController.SortColumn.ClassPart:
                    res = (this.classPart == null || other.classPart == null)
                              ? 0
                              : (int)this.classPart - (int)other.classPart;
                    break;
                case ModelPartsController.SortColumn.BottomLevel:
                    // The double difference is rounded to an int by Convert.ToInt32. Levels 1000.3
                    // and 1000.1 differ by 0.2, which rounds to 0, so they compare equal; only
                    // differences above 0.5 order the rows.
                    res = (this.bottomLevel == null || other.bottomLevel == null)
                              ? 0
                              : Convert.ToInt32((double)this.bottomLevel - (double)other.bottomLevel);
                    break;
                case ModelPartsController.SortColumn.TopLevel:
                    res = (this.topLevel == null || other.topLevel == null)
                              ? 0
                              : Convert.ToInt32((double)this.topLevel - (double)other.topLevel);
                    break;
                case ModelPartsController.SortColumn.CogX:
                    res = (this.COGX == null || other.COGX == null)
                              ? 0
                              : Convert.ToInt32((double)this.COGX - (double)other.COGX);
                    break;
                case ModelPartsController.SortColumn.CogY:
                    res = (this.COGY == null || other.COGY == null)
                              ? 0
                              : Convert.ToInt32((double)this.COGY - (double)other.COGY);
                    break;
                case ModelPartsController.SortColumn.CogZ:
                    res = (this.COGZ == null || other.COGZ == null)
                              ? 0
                              : Convert.ToInt32((double)this.COGZ - (double)other.COGZ);
                    break;
                case ModelPartsController.SortColumn.Material:
                    res = string.Compare(this.material, other.material);
                    break;
                case ModelPartsController.SortColumn.Weight:
                    // Weight uses explicit sign tests instead of rounding the difference, so any
                    // two unequal weights are ordered. Because weights are whole numbers, unequal
                    // ones differ by at least 1.
                    if (this.weight == null || other.weight == null)
                        res = 0;
                    else
                        if ((double)this.weight - (double)other.weight < 0)
                            res = -1;
                        else
                            if ((double)this.weight - (double)other.weight > 0)
                                res = 1;
                            else
                                res = 0;
                    break;
            }//endSwitch
            return (res);
        }//endCompareTo

        /// <summary>
        /// Returns 14 values in this order: order number, ID, assembly, part assembly, name,
        /// selection, class, bottom level, top level, COG X, Y and Z, material, weight. Nullable
        /// values that are null stay null in the array.
        /// </summary>
        public object[] GetRowData()
        {
            switch (this.ID)
            {
                // A row whose ID is -1 is shown as 14 empty strings instead of its stored values.
                case -1:
                    return (new object[] { "", "", "", "", "", "", "", "", "", "", "", "", "", "" });
                default:
                    return (new object[] { this.orderNumber, this.ID, this.assembly, this.partAssembly, this.name, 
                        this.selection, this.classPart, this.bottomLevel, this.topLevel, this.COGX, this.COGY, 
                        this.COGZ, this.material, this.weight });
            }//endSwitch
        }//endGetRowData
    }//end_Class_DataPart
}//end_CS_Model_Communication_Tool
