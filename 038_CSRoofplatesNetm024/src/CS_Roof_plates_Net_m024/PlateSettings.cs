using System.Collections.Generic;
using Tekla.Structures.Model;
using Tekla.Structures.Plugins;
using Point = Tekla.Structures.Geometry3d.Point;

namespace CS_Roof_plates_Net_m024
{
    /// <summary>
    /// The plugin's data and its four picked corners (the apex points). Unset numbers read as 0, unset texts as "".
    /// Edge n runs from apex point n-1 to apex point n (edge 4 back to point 0).
    /// </summary>
    public class PlateSettings
    {
        private readonly PluginBase plugin;
        private readonly StructuresData data;

        public Model Model;
        public List<Point> _apexPoints = new List<Point>();
        public bool isApproveZ_Plane;
        public Point Userpoint;

        public double[] EdgeAngles;
        public double[] EdgeOffsets;
        public double[] HangOvers;

        public string PlProfile;
        public string PlMaterial;
        public string PlClass;
        public string PlName;
        public string PlPrefix1;
        public int PlStartNumber1;
        public string PlPrefix2;
        public int PlStartNumber2;
        public int PlDepth;
        public double PlDepthValue;

        public string[] UdaNames;
        public int[] UdaTypes;
        public string[] UdaValues;

        public PlateSettings(PluginBase plugin, StructuresData data)
        {
            this.plugin = plugin;
            this.data = data;
            this.Model = new Model();
        }

        /// <summary>
        /// Reads the data and takes the picked points as the apex points; the plane is approved only with four.
        /// </summary>
        public void LoadPropertiesFromAttributes(List<PluginBase.InputDefinition> inputs)
        {
            _apexPoints = new List<Point>();
            if (inputs != null)
            {
                foreach (PluginBase.InputDefinition input in inputs)
                {
                    Point point = input.GetInput() as Point;
                    if (point != null)
                    {
                        _apexPoints.Add(new Point(point));
                    }
                }
            }
            isApproveZ_Plane = _apexPoints.Count == 4;

            EdgeAngles = new double[] { Num(data.AngleEdge11), Num(data.AngleEdge12), Num(data.AngleEdge13), Num(data.AngleEdge14) };
            EdgeOffsets = new double[] { Num(data.OffsetE1), Num(data.OffsetE2), Num(data.OffsetE3), Num(data.OffsetE4) };
            HangOvers = new double[] { Num(data.HangOverA), Num(data.HangOverB), Num(data.HangOverC), Num(data.HangOverD) };

            PlProfile = Text(data.PlProfile);
            PlMaterial = Text(data.PlMaterial);
            PlClass = Text(data.PlClass);
            PlName = Text(data.PlName);
            PlPrefix1 = Text(data.PlPrefix1);
            PlStartNumber1 = Int(data.PlStartNumber1);
            PlPrefix2 = Text(data.PlPrefix2);
            PlStartNumber2 = Int(data.PlStartNumber2);
            PlDepth = Int(data.PlDepth);
            PlDepthValue = Num(data.PlDepthValue);

            UdaNames = new string[] { Text(data.UDAName1), Text(data.UDAName2), Text(data.UDAName3), Text(data.UDAName4), Text(data.UDAName5) };
            UdaTypes = new int[] { Int(data.UDAType1), Int(data.UDAType2), Int(data.UDAType3), Int(data.UDAType4), Int(data.UDAType5) };
            UdaValues = new string[] { Text(data.UDAValue1), Text(data.UDAValue2), Text(data.UDAValue3), Text(data.UDAValue4), Text(data.UDAValue5) };
        }

        private double Num(double value) { return plugin.IsDefaultValue(value) ? 0 : value; }
        private int Int(int value) { return plugin.IsDefaultValue(value) ? 0 : value; }
        private string Text(string value) { return plugin.IsDefaultValue(value) ? "" : value; }
    }
}
