/*
 * Describes a stanchion as a type plus a main beam and an optional second beam, with BeamData
 * holding each beam's part number, length and X coordinate. Lengths and coordinates are rounded to
 * one decimal place when a BeamData is built, so every equality check compares rounded values.
 */
namespace TorroZo {

    using pelnovel;
    using System;
    using Tekla.Structures.Model;

    /// <summary>
    /// One Stanchion Data Represents data of one stanchion
    /// </summary>
    public class StanchionData {
        private Constants.StanchionType type_main;

        private BeamData data_main;
        private BeamData data_sub;

        public StanchionData(Constants.StanchionType new_type, BeamData data1) {
            type_main = new_type;
            data_main = data1;
            data_sub = null;
        }

        /// <summary>
        /// Two stanchions are equal when their types and main beams match and their second beams
        /// are both absent, or both present and equal; if only one has a second beam, they are
        /// unequal.
        /// </summary>
        public bool IsEqual(StanchionData data) {
            bool bRet = false;
            if (type_main == data.type_main) {
                if (data_main.IsEqual(data.data_main)) {
                    if (data_sub == null && data.data_sub == null) {
                        bRet = true;
                    } else if (data_sub != null && data.data_sub != null && data_sub.IsEqual(data.data_sub)) {
                        bRet = true;
                    }
                }
            }
            return bRet;
        }

        public Constants.StanchionType GetStanType() {
            return type_main;
        }

        public string GetStringStanType() {
            // This initial value also covers any enum value the switch doesn't list.
            string stanchion_type = "LH-NC3S";

            switch (type_main) {
                case Constants.StanchionType.A:
                    stanchion_type = "LH-NC3S";
                    break;
                case Constants.StanchionType.B:
                    stanchion_type = "RH-NC3S";
                    break;
                case Constants.StanchionType.C:
                    stanchion_type = "AAA";
                    break;
                case Constants.StanchionType.D:
                    stanchion_type = "BBB";
                    break;
                case Constants.StanchionType.Undefined:
                    stanchion_type = "UNDEFINED";
                    break;
            }

            return stanchion_type;
        }

        public BeamData GetBeam1Data() {
            return data_main;
        }

        public BeamData GetBeam2Data() {
            return data_sub;
        }

        /// <summary>
        /// The second beam can be set after construction, and passing null removes it.
        /// </summary>
        public void SetBeamData2(BeamData data) {
            data_sub = data;
        }

        public void SetNewType(Constants.StanchionType new_type) {
            type_main = new_type;
        }
    }


    public class BeamData {
        Beam beam;
        public string partNumber;
        public double length;
        public double coordX;

        public BeamData(Beam b, string partNum, double len, double coord) {
            beam = b;
            partNumber = partNum;
            // Rounding turns both 2400.04 and 2399.96 into 2400.0, so such beams compare equal.
            length = Constants.RoundValue(len);
            coordX = Constants.RoundValue(coord);
        }

        public bool IsEqual(BeamData data) {
            bool bRet = false;
            // Part numbers must match exactly by ordinal string comparison, while length and X are
            // compared with Compare.EQ.
            if (String.Equals(partNumber, data.partNumber))
                if (Compare.EQ(length, data.length))
                    if (Compare.EQ(coordX, data.coordX))
                        bRet = true;
            return bRet;
        }
    }

}
