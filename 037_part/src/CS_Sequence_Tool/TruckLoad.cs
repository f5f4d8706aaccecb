using System;

namespace CS_Sequence_Tool
{
    /// <summary>
    /// One truck of the truck-load plan: its number and delivery data, its limits, and the totals of the parts loaded
    /// on it with a flag per limit (true while the limit holds). A part is on the truck when its row's Category is the
    /// truck's Number; AddLoad sets it. Weights are the rows' (kg), volumes m3, lengths and widths metres (the rows'
    /// millimetres / 1000). Trucks sort by whichever column PartSequencer.CurrentTruckSortColumn names at the time of
    /// the comparison.
    /// </summary>
    internal class TruckLoad : IComparable<TruckLoad>
    {
        /// <summary>The number of a plan's first truck.</summary>
        public static int FirstNumber = 1;

        /// <summary>The limits a new truck starts with (the tool's truck settings); none unless set.</summary>
        public static double DefaultMaxWeight = PartSequencer.Infinite;
        public static double DefaultMaxVolume = PartSequencer.Infinite;
        public static double DefaultMaxLoadLength = PartSequencer.Infinite;
        public static double DefaultMaxLoadWidth = PartSequencer.Infinite;
        public static int DefaultMaxNumberOfLoads = int.MaxValue;

        public TruckLoad()
            : this(0)
        {
        }

        public TruckLoad(int number)
        {
            Number = number;
            LatestDepartTime = new DateTime(1970, 1, 1);
            TimeTruckArrives = string.Empty;
            SafeZone = string.Empty;
            MaxWeight = DefaultMaxWeight;
            MaxVolume = DefaultMaxVolume;
            MaxLoadLength = DefaultMaxLoadLength;
            MaxLoadWidth = DefaultMaxLoadWidth;
            MaxNumberOfLoads = DefaultMaxNumberOfLoads;
            ResetTruckProperty();
        }

        /// <summary>A copy to try a load on; the original is left as it is.</summary>
        public TruckLoad(TruckLoad other)
        {
            Number = other.Number;
            Quantity = other.Quantity;
            LatestDepartTime = other.LatestDepartTime;
            TimeTruckArrives = other.TimeTruckArrives;
            SafeZone = other.SafeZone;
            MaxWeight = other.MaxWeight;
            MaxVolume = other.MaxVolume;
            MaxLoadLength = other.MaxLoadLength;
            MaxLoadWidth = other.MaxLoadWidth;
            MaxNumberOfLoads = other.MaxNumberOfLoads;
            CarriedWeight = other.CarriedWeight;
            CarriedVolume = other.CarriedVolume;
            NumberOfLoadsPerTruck = other.NumberOfLoadsPerTruck;
            WeightFlag = other.WeightFlag;
            VolumeFlag = other.VolumeFlag;
            AxleWeightFlag = other.AxleWeightFlag;
            MaxLoadLengthFlag = other.MaxLoadLengthFlag;
            MaxLoadWidthFlag = other.MaxLoadWidthFlag;
            NumberOfLoadsFlag = other.NumberOfLoadsFlag;
        }

        public int Number { get; set; }
        public int Quantity { get; set; }
        public DateTime LatestDepartTime { get; set; }
        public string TimeTruckArrives { get; set; }
        public string SafeZone { get; set; }

        public double MaxWeight { get; set; }
        public double MaxVolume { get; set; }
        public double MaxLoadLength { get; set; }
        public double MaxLoadWidth { get; set; }
        public int MaxNumberOfLoads { get; set; }

        public double CarriedWeight { get; set; }
        public double CarriedVolume { get; set; }
        public int NumberOfLoadsPerTruck { get; set; }

        public bool WeightFlag { get; set; }
        public bool VolumeFlag { get; set; }
        /// <summary>No axle load is known of a row; the flag is only reset and copied.</summary>
        public bool AxleWeightFlag { get; set; }
        public bool MaxLoadLengthFlag { get; set; }
        public bool MaxLoadWidthFlag { get; set; }
        public bool NumberOfLoadsFlag { get; set; }

        public bool AllLimitsOk
        {
            get { return WeightFlag && VolumeFlag && AxleWeightFlag && MaxLoadLengthFlag && MaxLoadWidthFlag && NumberOfLoadsFlag; }
        }

        /// <summary>A truck numbered number carrying the part, whatever its limits say.</summary>
        public static TruckLoad CreateFor(PartReportRow part, int number)
        {
            TruckLoad truck = new TruckLoad(number);
            truck.AddLoad(part);
            return truck;
        }

        /// <summary>
        /// Puts the part on this truck (its Category becomes Number), adds it to the totals and checks the limits: the
        /// totals against weight, volume (as MainDialog.VolumeType counts it) and count, the part's length and height
        /// against the load length and width.
        /// </summary>
        public void AddLoad(PartReportRow part)
        {
            part.Category = Number;
            CarriedWeight += part.Weight.GetValueOrDefault();
            if (MainDialog.VolumeType == MainDialog.SAC_VolumeLimit.VOLUME)
                CarriedVolume += part.Volume.GetValueOrDefault();
            else
                CarriedVolume += part.ComputedVolume.GetValueOrDefault();
            NumberOfLoadsPerTruck++;

            WeightFlag &= CarriedWeight <= MaxWeight;
            VolumeFlag &= CarriedVolume <= MaxVolume;
            NumberOfLoadsFlag &= NumberOfLoadsPerTruck <= MaxNumberOfLoads;
            MaxLoadLengthFlag &= part.Length.GetValueOrDefault() / 1000.0 <= MaxLoadLength;
            MaxLoadWidthFlag &= part.Height.GetValueOrDefault() / 1000.0 <= MaxLoadWidth;
        }

        /// <summary>
        /// TruckColumn0 upward take the properties in the order declared above (Number first); a column past them
        /// compares by Number. Only the sign of the result carries meaning.
        /// </summary>
        public int CompareTo(TruckLoad other)
        {
            int num;
            switch (PartSequencer.CurrentTruckSortColumn)
            {
                case PartSequencer.TruckSortColumn.TruckColumn1:
                    num = Quantity.CompareTo(other.Quantity);
                    break;
                case PartSequencer.TruckSortColumn.TruckColumn2:
                    num = LatestDepartTime.CompareTo(other.LatestDepartTime);
                    break;
                case PartSequencer.TruckSortColumn.TruckColumn3:
                    num = string.Compare(TimeTruckArrives, other.TimeTruckArrives);
                    break;
                case PartSequencer.TruckSortColumn.TruckColumn4:
                    num = string.Compare(SafeZone, other.SafeZone);
                    break;
                case PartSequencer.TruckSortColumn.TruckColumn5:
                    num = MaxWeight.CompareTo(other.MaxWeight);
                    break;
                case PartSequencer.TruckSortColumn.TruckColumn6:
                    num = MaxVolume.CompareTo(other.MaxVolume);
                    break;
                case PartSequencer.TruckSortColumn.TruckColumn7:
                    num = MaxLoadLength.CompareTo(other.MaxLoadLength);
                    break;
                case PartSequencer.TruckSortColumn.TruckColumn8:
                    num = MaxLoadWidth.CompareTo(other.MaxLoadWidth);
                    break;
                case PartSequencer.TruckSortColumn.TruckColumn9:
                    num = MaxNumberOfLoads.CompareTo(other.MaxNumberOfLoads);
                    break;
                case PartSequencer.TruckSortColumn.TruckColumn10:
                    num = CarriedWeight.CompareTo(other.CarriedWeight);
                    break;
                case PartSequencer.TruckSortColumn.TruckColumn11:
                    num = CarriedVolume.CompareTo(other.CarriedVolume);
                    break;
                case PartSequencer.TruckSortColumn.TruckColumn12:
                    num = NumberOfLoadsPerTruck.CompareTo(other.NumberOfLoadsPerTruck);
                    break;
                case PartSequencer.TruckSortColumn.TruckColumn13:
                    num = WeightFlag.CompareTo(other.WeightFlag);
                    break;
                case PartSequencer.TruckSortColumn.TruckColumn14:
                    num = VolumeFlag.CompareTo(other.VolumeFlag);
                    break;
                case PartSequencer.TruckSortColumn.TruckColumn15:
                    num = AxleWeightFlag.CompareTo(other.AxleWeightFlag);
                    break;
                case PartSequencer.TruckSortColumn.TruckColumn16:
                    num = MaxLoadLengthFlag.CompareTo(other.MaxLoadLengthFlag);
                    break;
                case PartSequencer.TruckSortColumn.TruckColumn17:
                    num = MaxLoadWidthFlag.CompareTo(other.MaxLoadWidthFlag);
                    break;
                case PartSequencer.TruckSortColumn.TruckColumn18:
                    num = NumberOfLoadsFlag.CompareTo(other.NumberOfLoadsFlag);
                    break;
                case PartSequencer.TruckSortColumn.TruckColumn19:
                    num = AllLimitsOk.CompareTo(other.AllLimitsOk);
                    break;
                default:
                    num = Number.CompareTo(other.Number);
                    break;
            }
            return num;
        }

        /// <summary>Empty again: totals 0, every flag true. The number, delivery data and limits stay.</summary>
        public void ResetTruckProperty()
        {
            CarriedWeight = 0.0;
            CarriedVolume = 0.0;
            NumberOfLoadsPerTruck = 0;
            WeightFlag = true;
            VolumeFlag = true;
            AxleWeightFlag = true;
            MaxLoadLengthFlag = true;
            MaxLoadWidthFlag = true;
            NumberOfLoadsFlag = true;
        }
    }
}
