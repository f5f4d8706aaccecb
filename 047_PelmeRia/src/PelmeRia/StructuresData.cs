using System.Reflection;
using Tekla.Structures.Plugins;

namespace PelmeRia
{
    /// <summary>
    /// The plugin's attributes, each bound under its own name: the strand rows 11..30 (row input),
    /// the matrix rows Pras01..20 with their spacings and the strand groups G01..G10 (matrix input),
    /// the debonding tube groups 01..10 and the general settings the builder reads.
    /// </summary>
    public class StructuresData
    {
        // General settings.
        [StructuresField("rebarDataSource")]
        public int rebarDataSource;
        [StructuresField("columnLocation")]
        public int columnLocation;
        [StructuresField("fileName")]
        public string fileName;
        [StructuresField("gridSpacingX")]
        public string gridSpacingX;
        [StructuresField("gridSpacingY")]
        public string gridSpacingY;
        [StructuresField("spacingX")]
        public int spacingX;
        [StructuresField("strandsEqual")]
        public int strandsEqual;
        [StructuresField("whichStrandsCreate")]
        public int whichStrandsCreate;
        [StructuresField("minimalBorderDistance")]
        public double minimalBorderDistance;
        [StructuresField("sameAsFrontStart")]
        public int sameAsFrontStart;
        [StructuresField("strandExtIndex1")]
        public int strandExtIndex1;
        [StructuresField("strandExtIndex2")]
        public int strandExtIndex2;
        [StructuresField("strandExt1")]
        public double strandExt1;
        [StructuresField("strandExt2")]
        public double strandExt2;
        [StructuresField("createLinesOnStrandlocations")]
        public int createLinesOnStrandlocations;
        [StructuresField("showTemporaryPoints")]
        public int showTemporaryPoints;
        [StructuresField("strandName")]
        public string strandName;
        [StructuresField("strandClass")]
        public int strandClass;
        [StructuresField("strandPrefix")]
        public string strandPrefix;
        [StructuresField("startNumber")]
        public int startNumber;
        [StructuresField("strandComment")]
        public string strandComment;
        [StructuresField("strandConfNum")]
        public string strandConfNum;
        [StructuresField("valueUDA")]
        public string valueUDA;
        [StructuresField("typeUDA")]
        public int typeUDA;
        [StructuresField("strandNum")]
        public string strandNum;
        [StructuresField("typeUDA2")]
        public int typeUDA2;
        [StructuresField("groupNum")]
        public string groupNum;
        [StructuresField("coordinX")]
        public string coordinX;
        [StructuresField("coordinY")]
        public string coordinY;
        [StructuresField("debondLenStart")]
        public string debondLenStart;
        [StructuresField("debondLenEnd")]
        public string debondLenEnd;
        [StructuresField("debondLenStartP")]
        public string debondLenStartP;
        [StructuresField("debondLenEndP")]
        public string debondLenEndP;
        [StructuresField("centerX")]
        public string centerX;
        [StructuresField("centerY")]
        public string centerY;
        [StructuresField("totalForcesValue")]
        public string totalForcesValue;
        [StructuresField("tubeAroundDebonding")]
        public int tubeAroundDebonding;
        [StructuresField("tubeAddAs")]
        public int tubeAddAs;
        // Row input: rows 11..30.
        [StructuresField("rowDirrection_11")]
        public int rowDirrection_11;
        [StructuresField("rowNumberList_11")]
        public string rowNumberList_11;
        [StructuresField("column_11")]
        public string column_11;
        [StructuresField("columnD_11")]
        public string columnD_11;
        [StructuresField("size_11")]
        public string size_11;
        [StructuresField("grade_11")]
        public string grade_11;
        [StructuresField("pull_11")]
        public double pull_11;
        [StructuresField("start_11")]
        public double start_11;
        [StructuresField("end_11")]
        public double end_11;
        [StructuresField("deb_group_nr_11")]
        public int deb_group_nr_11;
        [StructuresField("deb_group_nr_11E")]
        public int deb_group_nr_11E;
        [StructuresField("comment_11")]
        public string comment_11;
        [StructuresField("rowDirrection_12")]
        public int rowDirrection_12;
        [StructuresField("rowNumberList_12")]
        public string rowNumberList_12;
        [StructuresField("column_12")]
        public string column_12;
        [StructuresField("columnD_12")]
        public string columnD_12;
        [StructuresField("size_12")]
        public string size_12;
        [StructuresField("grade_12")]
        public string grade_12;
        [StructuresField("pull_12")]
        public double pull_12;
        [StructuresField("start_12")]
        public double start_12;
        [StructuresField("end_12")]
        public double end_12;
        [StructuresField("deb_group_nr_12")]
        public int deb_group_nr_12;
        [StructuresField("deb_group_nr_12E")]
        public int deb_group_nr_12E;
        [StructuresField("comment_12")]
        public string comment_12;
        [StructuresField("rowDirrection_13")]
        public int rowDirrection_13;
        [StructuresField("rowNumberList_13")]
        public string rowNumberList_13;
        [StructuresField("column_13")]
        public string column_13;
        [StructuresField("columnD_13")]
        public string columnD_13;
        [StructuresField("size_13")]
        public string size_13;
        [StructuresField("grade_13")]
        public string grade_13;
        [StructuresField("pull_13")]
        public double pull_13;
        [StructuresField("start_13")]
        public double start_13;
        [StructuresField("end_13")]
        public double end_13;
        [StructuresField("deb_group_nr_13")]
        public int deb_group_nr_13;
        [StructuresField("deb_group_nr_13E")]
        public int deb_group_nr_13E;
        [StructuresField("comment_13")]
        public string comment_13;
        [StructuresField("rowDirrection_14")]
        public int rowDirrection_14;
        [StructuresField("rowNumberList_14")]
        public string rowNumberList_14;
        [StructuresField("column_14")]
        public string column_14;
        [StructuresField("columnD_14")]
        public string columnD_14;
        [StructuresField("size_14")]
        public string size_14;
        [StructuresField("grade_14")]
        public string grade_14;
        [StructuresField("pull_14")]
        public double pull_14;
        [StructuresField("start_14")]
        public double start_14;
        [StructuresField("end_14")]
        public double end_14;
        [StructuresField("deb_group_nr_14")]
        public int deb_group_nr_14;
        [StructuresField("deb_group_nr_14E")]
        public int deb_group_nr_14E;
        [StructuresField("comment_14")]
        public string comment_14;
        [StructuresField("rowDirrection_15")]
        public int rowDirrection_15;
        [StructuresField("rowNumberList_15")]
        public string rowNumberList_15;
        [StructuresField("column_15")]
        public string column_15;
        [StructuresField("columnD_15")]
        public string columnD_15;
        [StructuresField("size_15")]
        public string size_15;
        [StructuresField("grade_15")]
        public string grade_15;
        [StructuresField("pull_15")]
        public double pull_15;
        [StructuresField("start_15")]
        public double start_15;
        [StructuresField("end_15")]
        public double end_15;
        [StructuresField("deb_group_nr_15")]
        public int deb_group_nr_15;
        [StructuresField("deb_group_nr_15E")]
        public int deb_group_nr_15E;
        [StructuresField("comment_15")]
        public string comment_15;
        [StructuresField("rowDirrection_16")]
        public int rowDirrection_16;
        [StructuresField("rowNumberList_16")]
        public string rowNumberList_16;
        [StructuresField("column_16")]
        public string column_16;
        [StructuresField("columnD_16")]
        public string columnD_16;
        [StructuresField("size_16")]
        public string size_16;
        [StructuresField("grade_16")]
        public string grade_16;
        [StructuresField("pull_16")]
        public double pull_16;
        [StructuresField("start_16")]
        public double start_16;
        [StructuresField("end_16")]
        public double end_16;
        [StructuresField("deb_group_nr_16")]
        public int deb_group_nr_16;
        [StructuresField("deb_group_nr_16E")]
        public int deb_group_nr_16E;
        [StructuresField("comment_16")]
        public string comment_16;
        [StructuresField("rowDirrection_17")]
        public int rowDirrection_17;
        [StructuresField("rowNumberList_17")]
        public string rowNumberList_17;
        [StructuresField("column_17")]
        public string column_17;
        [StructuresField("columnD_17")]
        public string columnD_17;
        [StructuresField("size_17")]
        public string size_17;
        [StructuresField("grade_17")]
        public string grade_17;
        [StructuresField("pull_17")]
        public double pull_17;
        [StructuresField("start_17")]
        public double start_17;
        [StructuresField("end_17")]
        public double end_17;
        [StructuresField("deb_group_nr_17")]
        public int deb_group_nr_17;
        [StructuresField("deb_group_nr_17E")]
        public int deb_group_nr_17E;
        [StructuresField("comment_17")]
        public string comment_17;
        [StructuresField("rowDirrection_18")]
        public int rowDirrection_18;
        [StructuresField("rowNumberList_18")]
        public string rowNumberList_18;
        [StructuresField("column_18")]
        public string column_18;
        [StructuresField("columnD_18")]
        public string columnD_18;
        [StructuresField("size_18")]
        public string size_18;
        [StructuresField("grade_18")]
        public string grade_18;
        [StructuresField("pull_18")]
        public double pull_18;
        [StructuresField("start_18")]
        public double start_18;
        [StructuresField("end_18")]
        public double end_18;
        [StructuresField("deb_group_nr_18")]
        public int deb_group_nr_18;
        [StructuresField("deb_group_nr_18E")]
        public int deb_group_nr_18E;
        [StructuresField("comment_18")]
        public string comment_18;
        [StructuresField("rowDirrection_19")]
        public int rowDirrection_19;
        [StructuresField("rowNumberList_19")]
        public string rowNumberList_19;
        [StructuresField("column_19")]
        public string column_19;
        [StructuresField("columnD_19")]
        public string columnD_19;
        [StructuresField("size_19")]
        public string size_19;
        [StructuresField("grade_19")]
        public string grade_19;
        [StructuresField("pull_19")]
        public double pull_19;
        [StructuresField("start_19")]
        public double start_19;
        [StructuresField("end_19")]
        public double end_19;
        [StructuresField("deb_group_nr_19")]
        public int deb_group_nr_19;
        [StructuresField("deb_group_nr_19E")]
        public int deb_group_nr_19E;
        [StructuresField("comment_19")]
        public string comment_19;
        [StructuresField("rowDirrection_20")]
        public int rowDirrection_20;
        [StructuresField("rowNumberList_20")]
        public string rowNumberList_20;
        [StructuresField("column_20")]
        public string column_20;
        [StructuresField("columnD_20")]
        public string columnD_20;
        [StructuresField("size_20")]
        public string size_20;
        [StructuresField("grade_20")]
        public string grade_20;
        [StructuresField("pull_20")]
        public double pull_20;
        [StructuresField("start_20")]
        public double start_20;
        [StructuresField("end_20")]
        public double end_20;
        [StructuresField("deb_group_nr_20")]
        public int deb_group_nr_20;
        [StructuresField("deb_group_nr_20E")]
        public int deb_group_nr_20E;
        [StructuresField("comment_20")]
        public string comment_20;
        [StructuresField("rowDirrection_21")]
        public int rowDirrection_21;
        [StructuresField("rowNumberList_21")]
        public string rowNumberList_21;
        [StructuresField("column_21")]
        public string column_21;
        [StructuresField("columnD_21")]
        public string columnD_21;
        [StructuresField("size_21")]
        public string size_21;
        [StructuresField("grade_21")]
        public string grade_21;
        [StructuresField("pull_21")]
        public double pull_21;
        [StructuresField("start_21")]
        public double start_21;
        [StructuresField("end_21")]
        public double end_21;
        [StructuresField("deb_group_nr_21")]
        public int deb_group_nr_21;
        [StructuresField("deb_group_nr_21E")]
        public int deb_group_nr_21E;
        [StructuresField("comment_21")]
        public string comment_21;
        [StructuresField("rowDirrection_22")]
        public int rowDirrection_22;
        [StructuresField("rowNumberList_22")]
        public string rowNumberList_22;
        [StructuresField("column_22")]
        public string column_22;
        [StructuresField("columnD_22")]
        public string columnD_22;
        [StructuresField("size_22")]
        public string size_22;
        [StructuresField("grade_22")]
        public string grade_22;
        [StructuresField("pull_22")]
        public double pull_22;
        [StructuresField("start_22")]
        public double start_22;
        [StructuresField("end_22")]
        public double end_22;
        [StructuresField("deb_group_nr_22")]
        public int deb_group_nr_22;
        [StructuresField("deb_group_nr_22E")]
        public int deb_group_nr_22E;
        [StructuresField("comment_22")]
        public string comment_22;
        [StructuresField("rowDirrection_23")]
        public int rowDirrection_23;
        [StructuresField("rowNumberList_23")]
        public string rowNumberList_23;
        [StructuresField("column_23")]
        public string column_23;
        [StructuresField("columnD_23")]
        public string columnD_23;
        [StructuresField("size_23")]
        public string size_23;
        [StructuresField("grade_23")]
        public string grade_23;
        [StructuresField("pull_23")]
        public double pull_23;
        [StructuresField("start_23")]
        public double start_23;
        [StructuresField("end_23")]
        public double end_23;
        [StructuresField("deb_group_nr_23")]
        public int deb_group_nr_23;
        [StructuresField("deb_group_nr_23E")]
        public int deb_group_nr_23E;
        [StructuresField("comment_23")]
        public string comment_23;
        [StructuresField("rowDirrection_24")]
        public int rowDirrection_24;
        [StructuresField("rowNumberList_24")]
        public string rowNumberList_24;
        [StructuresField("column_24")]
        public string column_24;
        [StructuresField("columnD_24")]
        public string columnD_24;
        [StructuresField("size_24")]
        public string size_24;
        [StructuresField("grade_24")]
        public string grade_24;
        [StructuresField("pull_24")]
        public double pull_24;
        [StructuresField("start_24")]
        public double start_24;
        [StructuresField("end_24")]
        public double end_24;
        [StructuresField("deb_group_nr_24")]
        public int deb_group_nr_24;
        [StructuresField("deb_group_nr_24E")]
        public int deb_group_nr_24E;
        [StructuresField("comment_24")]
        public string comment_24;
        [StructuresField("rowDirrection_25")]
        public int rowDirrection_25;
        [StructuresField("rowNumberList_25")]
        public string rowNumberList_25;
        [StructuresField("column_25")]
        public string column_25;
        [StructuresField("columnD_25")]
        public string columnD_25;
        [StructuresField("size_25")]
        public string size_25;
        [StructuresField("grade_25")]
        public string grade_25;
        [StructuresField("pull_25")]
        public double pull_25;
        [StructuresField("start_25")]
        public double start_25;
        [StructuresField("end_25")]
        public double end_25;
        [StructuresField("deb_group_nr_25")]
        public int deb_group_nr_25;
        [StructuresField("deb_group_nr_25E")]
        public int deb_group_nr_25E;
        [StructuresField("comment_25")]
        public string comment_25;
        [StructuresField("rowDirrection_26")]
        public int rowDirrection_26;
        [StructuresField("rowNumberList_26")]
        public string rowNumberList_26;
        [StructuresField("column_26")]
        public string column_26;
        [StructuresField("columnD_26")]
        public string columnD_26;
        [StructuresField("size_26")]
        public string size_26;
        [StructuresField("grade_26")]
        public string grade_26;
        [StructuresField("pull_26")]
        public double pull_26;
        [StructuresField("start_26")]
        public double start_26;
        [StructuresField("end_26")]
        public double end_26;
        [StructuresField("deb_group_nr_26")]
        public int deb_group_nr_26;
        [StructuresField("deb_group_nr_26E")]
        public int deb_group_nr_26E;
        [StructuresField("comment_26")]
        public string comment_26;
        [StructuresField("rowDirrection_27")]
        public int rowDirrection_27;
        [StructuresField("rowNumberList_27")]
        public string rowNumberList_27;
        [StructuresField("column_27")]
        public string column_27;
        [StructuresField("columnD_27")]
        public string columnD_27;
        [StructuresField("size_27")]
        public string size_27;
        [StructuresField("grade_27")]
        public string grade_27;
        [StructuresField("pull_27")]
        public double pull_27;
        [StructuresField("start_27")]
        public double start_27;
        [StructuresField("end_27")]
        public double end_27;
        [StructuresField("deb_group_nr_27")]
        public int deb_group_nr_27;
        [StructuresField("deb_group_nr_27E")]
        public int deb_group_nr_27E;
        [StructuresField("comment_27")]
        public string comment_27;
        [StructuresField("rowDirrection_28")]
        public int rowDirrection_28;
        [StructuresField("rowNumberList_28")]
        public string rowNumberList_28;
        [StructuresField("column_28")]
        public string column_28;
        [StructuresField("columnD_28")]
        public string columnD_28;
        [StructuresField("size_28")]
        public string size_28;
        [StructuresField("grade_28")]
        public string grade_28;
        [StructuresField("pull_28")]
        public double pull_28;
        [StructuresField("start_28")]
        public double start_28;
        [StructuresField("end_28")]
        public double end_28;
        [StructuresField("deb_group_nr_28")]
        public int deb_group_nr_28;
        [StructuresField("deb_group_nr_28E")]
        public int deb_group_nr_28E;
        [StructuresField("comment_28")]
        public string comment_28;
        [StructuresField("rowDirrection_29")]
        public int rowDirrection_29;
        [StructuresField("rowNumberList_29")]
        public string rowNumberList_29;
        [StructuresField("column_29")]
        public string column_29;
        [StructuresField("columnD_29")]
        public string columnD_29;
        [StructuresField("size_29")]
        public string size_29;
        [StructuresField("grade_29")]
        public string grade_29;
        [StructuresField("pull_29")]
        public double pull_29;
        [StructuresField("start_29")]
        public double start_29;
        [StructuresField("end_29")]
        public double end_29;
        [StructuresField("deb_group_nr_29")]
        public int deb_group_nr_29;
        [StructuresField("deb_group_nr_29E")]
        public int deb_group_nr_29E;
        [StructuresField("comment_29")]
        public string comment_29;
        [StructuresField("rowDirrection_30")]
        public int rowDirrection_30;
        [StructuresField("rowNumberList_30")]
        public string rowNumberList_30;
        [StructuresField("column_30")]
        public string column_30;
        [StructuresField("columnD_30")]
        public string columnD_30;
        [StructuresField("size_30")]
        public string size_30;
        [StructuresField("grade_30")]
        public string grade_30;
        [StructuresField("pull_30")]
        public double pull_30;
        [StructuresField("start_30")]
        public double start_30;
        [StructuresField("end_30")]
        public double end_30;
        [StructuresField("deb_group_nr_30")]
        public int deb_group_nr_30;
        [StructuresField("deb_group_nr_30E")]
        public int deb_group_nr_30E;
        [StructuresField("comment_30")]
        public string comment_30;
        // Matrix input: rows 01..20, 21 cells each joined by the dialog.
        [StructuresField("Pras01")]
        public string Pras01;
        [StructuresField("gridSpacingXPras01")]
        public string gridSpacingXPras01;
        [StructuresField("coordYPras01")]
        public string coordYPras01;
        [StructuresField("matrixDirrection_01")]
        public int matrixDirrection_01;
        [StructuresField("matrixNumber_01")]
        public int matrixNumber_01;
        [StructuresField("Pras02")]
        public string Pras02;
        [StructuresField("gridSpacingXPras02")]
        public string gridSpacingXPras02;
        [StructuresField("coordYPras02")]
        public string coordYPras02;
        [StructuresField("matrixDirrection_02")]
        public int matrixDirrection_02;
        [StructuresField("matrixNumber_02")]
        public int matrixNumber_02;
        [StructuresField("Pras03")]
        public string Pras03;
        [StructuresField("gridSpacingXPras03")]
        public string gridSpacingXPras03;
        [StructuresField("coordYPras03")]
        public string coordYPras03;
        [StructuresField("matrixDirrection_03")]
        public int matrixDirrection_03;
        [StructuresField("matrixNumber_03")]
        public int matrixNumber_03;
        [StructuresField("Pras04")]
        public string Pras04;
        [StructuresField("gridSpacingXPras04")]
        public string gridSpacingXPras04;
        [StructuresField("coordYPras04")]
        public string coordYPras04;
        [StructuresField("matrixDirrection_04")]
        public int matrixDirrection_04;
        [StructuresField("matrixNumber_04")]
        public int matrixNumber_04;
        [StructuresField("Pras05")]
        public string Pras05;
        [StructuresField("gridSpacingXPras05")]
        public string gridSpacingXPras05;
        [StructuresField("coordYPras05")]
        public string coordYPras05;
        [StructuresField("matrixDirrection_05")]
        public int matrixDirrection_05;
        [StructuresField("matrixNumber_05")]
        public int matrixNumber_05;
        [StructuresField("Pras06")]
        public string Pras06;
        [StructuresField("gridSpacingXPras06")]
        public string gridSpacingXPras06;
        [StructuresField("coordYPras06")]
        public string coordYPras06;
        [StructuresField("matrixDirrection_06")]
        public int matrixDirrection_06;
        [StructuresField("matrixNumber_06")]
        public int matrixNumber_06;
        [StructuresField("Pras07")]
        public string Pras07;
        [StructuresField("gridSpacingXPras07")]
        public string gridSpacingXPras07;
        [StructuresField("coordYPras07")]
        public string coordYPras07;
        [StructuresField("matrixDirrection_07")]
        public int matrixDirrection_07;
        [StructuresField("matrixNumber_07")]
        public int matrixNumber_07;
        [StructuresField("Pras08")]
        public string Pras08;
        [StructuresField("gridSpacingXPras08")]
        public string gridSpacingXPras08;
        [StructuresField("coordYPras08")]
        public string coordYPras08;
        [StructuresField("matrixDirrection_08")]
        public int matrixDirrection_08;
        [StructuresField("matrixNumber_08")]
        public int matrixNumber_08;
        [StructuresField("Pras09")]
        public string Pras09;
        [StructuresField("gridSpacingXPras09")]
        public string gridSpacingXPras09;
        [StructuresField("coordYPras09")]
        public string coordYPras09;
        [StructuresField("matrixDirrection_09")]
        public int matrixDirrection_09;
        [StructuresField("matrixNumber_09")]
        public int matrixNumber_09;
        [StructuresField("Pras10")]
        public string Pras10;
        [StructuresField("gridSpacingXPras10")]
        public string gridSpacingXPras10;
        [StructuresField("coordYPras10")]
        public string coordYPras10;
        [StructuresField("matrixDirrection_10")]
        public int matrixDirrection_10;
        [StructuresField("matrixNumber_10")]
        public int matrixNumber_10;
        [StructuresField("Pras11")]
        public string Pras11;
        [StructuresField("gridSpacingXPras11")]
        public string gridSpacingXPras11;
        [StructuresField("coordYPras11")]
        public string coordYPras11;
        [StructuresField("matrixDirrection_11")]
        public int matrixDirrection_11;
        [StructuresField("matrixNumber_11")]
        public int matrixNumber_11;
        [StructuresField("Pras12")]
        public string Pras12;
        [StructuresField("gridSpacingXPras12")]
        public string gridSpacingXPras12;
        [StructuresField("coordYPras12")]
        public string coordYPras12;
        [StructuresField("matrixDirrection_12")]
        public int matrixDirrection_12;
        [StructuresField("matrixNumber_12")]
        public int matrixNumber_12;
        [StructuresField("Pras13")]
        public string Pras13;
        [StructuresField("gridSpacingXPras13")]
        public string gridSpacingXPras13;
        [StructuresField("coordYPras13")]
        public string coordYPras13;
        [StructuresField("matrixDirrection_13")]
        public int matrixDirrection_13;
        [StructuresField("matrixNumber_13")]
        public int matrixNumber_13;
        [StructuresField("Pras14")]
        public string Pras14;
        [StructuresField("gridSpacingXPras14")]
        public string gridSpacingXPras14;
        [StructuresField("coordYPras14")]
        public string coordYPras14;
        [StructuresField("matrixDirrection_14")]
        public int matrixDirrection_14;
        [StructuresField("matrixNumber_14")]
        public int matrixNumber_14;
        [StructuresField("Pras15")]
        public string Pras15;
        [StructuresField("gridSpacingXPras15")]
        public string gridSpacingXPras15;
        [StructuresField("coordYPras15")]
        public string coordYPras15;
        [StructuresField("matrixDirrection_15")]
        public int matrixDirrection_15;
        [StructuresField("matrixNumber_15")]
        public int matrixNumber_15;
        [StructuresField("Pras16")]
        public string Pras16;
        [StructuresField("gridSpacingXPras16")]
        public string gridSpacingXPras16;
        [StructuresField("coordYPras16")]
        public string coordYPras16;
        [StructuresField("matrixDirrection_16")]
        public int matrixDirrection_16;
        [StructuresField("matrixNumber_16")]
        public int matrixNumber_16;
        [StructuresField("Pras17")]
        public string Pras17;
        [StructuresField("gridSpacingXPras17")]
        public string gridSpacingXPras17;
        [StructuresField("coordYPras17")]
        public string coordYPras17;
        [StructuresField("matrixDirrection_17")]
        public int matrixDirrection_17;
        [StructuresField("matrixNumber_17")]
        public int matrixNumber_17;
        [StructuresField("Pras18")]
        public string Pras18;
        [StructuresField("gridSpacingXPras18")]
        public string gridSpacingXPras18;
        [StructuresField("coordYPras18")]
        public string coordYPras18;
        [StructuresField("matrixDirrection_18")]
        public int matrixDirrection_18;
        [StructuresField("matrixNumber_18")]
        public int matrixNumber_18;
        [StructuresField("Pras19")]
        public string Pras19;
        [StructuresField("gridSpacingXPras19")]
        public string gridSpacingXPras19;
        [StructuresField("coordYPras19")]
        public string coordYPras19;
        [StructuresField("matrixDirrection_19")]
        public int matrixDirrection_19;
        [StructuresField("matrixNumber_19")]
        public int matrixNumber_19;
        [StructuresField("Pras20")]
        public string Pras20;
        [StructuresField("gridSpacingXPras20")]
        public string gridSpacingXPras20;
        [StructuresField("coordYPras20")]
        public string coordYPras20;
        [StructuresField("matrixDirrection_20")]
        public int matrixDirrection_20;
        [StructuresField("matrixNumber_20")]
        public int matrixNumber_20;
        // Matrix input: strand groups G01..G10, named by rowNr.
        [StructuresField("rowNr_G01")]
        public string rowNr_G01;
        [StructuresField("size_G01")]
        public string size_G01;
        [StructuresField("grade_G01")]
        public string grade_G01;
        [StructuresField("pull_G01")]
        public double pull_G01;
        [StructuresField("start_G01")]
        public double start_G01;
        [StructuresField("end_G01")]
        public double end_G01;
        [StructuresField("deb_G01")]
        public int deb_G01;
        [StructuresField("debProfile_G01")]
        public int debProfile_G01;
        [StructuresField("start_ext_G01")]
        public double start_ext_G01;
        [StructuresField("end_ext_G01")]
        public double end_ext_G01;
        [StructuresField("rowNr_G02")]
        public string rowNr_G02;
        [StructuresField("size_G02")]
        public string size_G02;
        [StructuresField("grade_G02")]
        public string grade_G02;
        [StructuresField("pull_G02")]
        public double pull_G02;
        [StructuresField("start_G02")]
        public double start_G02;
        [StructuresField("end_G02")]
        public double end_G02;
        [StructuresField("deb_G02")]
        public int deb_G02;
        [StructuresField("debProfile_G02")]
        public int debProfile_G02;
        [StructuresField("start_ext_G02")]
        public double start_ext_G02;
        [StructuresField("end_ext_G02")]
        public double end_ext_G02;
        [StructuresField("rowNr_G03")]
        public string rowNr_G03;
        [StructuresField("size_G03")]
        public string size_G03;
        [StructuresField("grade_G03")]
        public string grade_G03;
        [StructuresField("pull_G03")]
        public double pull_G03;
        [StructuresField("start_G03")]
        public double start_G03;
        [StructuresField("end_G03")]
        public double end_G03;
        [StructuresField("deb_G03")]
        public int deb_G03;
        [StructuresField("debProfile_G03")]
        public int debProfile_G03;
        [StructuresField("start_ext_G03")]
        public double start_ext_G03;
        [StructuresField("end_ext_G03")]
        public double end_ext_G03;
        [StructuresField("rowNr_G04")]
        public string rowNr_G04;
        [StructuresField("size_G04")]
        public string size_G04;
        [StructuresField("grade_G04")]
        public string grade_G04;
        [StructuresField("pull_G04")]
        public double pull_G04;
        [StructuresField("start_G04")]
        public double start_G04;
        [StructuresField("end_G04")]
        public double end_G04;
        [StructuresField("deb_G04")]
        public int deb_G04;
        [StructuresField("debProfile_G04")]
        public int debProfile_G04;
        [StructuresField("start_ext_G04")]
        public double start_ext_G04;
        [StructuresField("end_ext_G04")]
        public double end_ext_G04;
        [StructuresField("rowNr_G05")]
        public string rowNr_G05;
        [StructuresField("size_G05")]
        public string size_G05;
        [StructuresField("grade_G05")]
        public string grade_G05;
        [StructuresField("pull_G05")]
        public double pull_G05;
        [StructuresField("start_G05")]
        public double start_G05;
        [StructuresField("end_G05")]
        public double end_G05;
        [StructuresField("deb_G05")]
        public int deb_G05;
        [StructuresField("debProfile_G05")]
        public int debProfile_G05;
        [StructuresField("start_ext_G05")]
        public double start_ext_G05;
        [StructuresField("end_ext_G05")]
        public double end_ext_G05;
        [StructuresField("rowNr_G06")]
        public string rowNr_G06;
        [StructuresField("size_G06")]
        public string size_G06;
        [StructuresField("grade_G06")]
        public string grade_G06;
        [StructuresField("pull_G06")]
        public double pull_G06;
        [StructuresField("start_G06")]
        public double start_G06;
        [StructuresField("end_G06")]
        public double end_G06;
        [StructuresField("deb_G06")]
        public int deb_G06;
        [StructuresField("debProfile_G06")]
        public int debProfile_G06;
        [StructuresField("start_ext_G06")]
        public double start_ext_G06;
        [StructuresField("end_ext_G06")]
        public double end_ext_G06;
        [StructuresField("rowNr_G07")]
        public string rowNr_G07;
        [StructuresField("size_G07")]
        public string size_G07;
        [StructuresField("grade_G07")]
        public string grade_G07;
        [StructuresField("pull_G07")]
        public double pull_G07;
        [StructuresField("start_G07")]
        public double start_G07;
        [StructuresField("end_G07")]
        public double end_G07;
        [StructuresField("deb_G07")]
        public int deb_G07;
        [StructuresField("debProfile_G07")]
        public int debProfile_G07;
        [StructuresField("start_ext_G07")]
        public double start_ext_G07;
        [StructuresField("end_ext_G07")]
        public double end_ext_G07;
        [StructuresField("rowNr_G08")]
        public string rowNr_G08;
        [StructuresField("size_G08")]
        public string size_G08;
        [StructuresField("grade_G08")]
        public string grade_G08;
        [StructuresField("pull_G08")]
        public double pull_G08;
        [StructuresField("start_G08")]
        public double start_G08;
        [StructuresField("end_G08")]
        public double end_G08;
        [StructuresField("deb_G08")]
        public int deb_G08;
        [StructuresField("debProfile_G08")]
        public int debProfile_G08;
        [StructuresField("start_ext_G08")]
        public double start_ext_G08;
        [StructuresField("end_ext_G08")]
        public double end_ext_G08;
        [StructuresField("rowNr_G09")]
        public string rowNr_G09;
        [StructuresField("size_G09")]
        public string size_G09;
        [StructuresField("grade_G09")]
        public string grade_G09;
        [StructuresField("pull_G09")]
        public double pull_G09;
        [StructuresField("start_G09")]
        public double start_G09;
        [StructuresField("end_G09")]
        public double end_G09;
        [StructuresField("deb_G09")]
        public int deb_G09;
        [StructuresField("debProfile_G09")]
        public int debProfile_G09;
        [StructuresField("start_ext_G09")]
        public double start_ext_G09;
        [StructuresField("end_ext_G09")]
        public double end_ext_G09;
        [StructuresField("rowNr_G10")]
        public string rowNr_G10;
        [StructuresField("size_G10")]
        public string size_G10;
        [StructuresField("grade_G10")]
        public string grade_G10;
        [StructuresField("pull_G10")]
        public double pull_G10;
        [StructuresField("start_G10")]
        public double start_G10;
        [StructuresField("end_G10")]
        public double end_G10;
        [StructuresField("deb_G10")]
        public int deb_G10;
        [StructuresField("debProfile_G10")]
        public int debProfile_G10;
        [StructuresField("start_ext_G10")]
        public double start_ext_G10;
        [StructuresField("end_ext_G10")]
        public double end_ext_G10;
        // Debonding tube groups 01..10: a beam part, or a component when tubeProfileComp is set.
        [StructuresField("tubeProfileDeb_01")]
        public string tubeProfileDeb_01;
        [StructuresField("tubeClassDeb_01")]
        public int tubeClassDeb_01;
        [StructuresField("tubeCommentDeb_01")]
        public string tubeCommentDeb_01;
        [StructuresField("tubeMaterialDeb_01")]
        public string tubeMaterialDeb_01;
        [StructuresField("tubeNameDeb_01")]
        public string tubeNameDeb_01;
        [StructuresField("tubePartPrefixDeb_01")]
        public string tubePartPrefixDeb_01;
        [StructuresField("tubePartStartNoDeb_01")]
        public int tubePartStartNoDeb_01;
        [StructuresField("tubeAssemblyPrefixDeb_01")]
        public string tubeAssemblyPrefixDeb_01;
        [StructuresField("tubeAssemblyStartNoDeb_01")]
        public int tubeAssemblyStartNoDeb_01;
        [StructuresField("tubeProfileComp_01")]
        public int tubeProfileComp_01;
        [StructuresField("tubeCompName_01")]
        public string tubeCompName_01;
        [StructuresField("tubeConfigFile_01")]
        public string tubeConfigFile_01;
        [StructuresField("tubeProfileDeb_02")]
        public string tubeProfileDeb_02;
        [StructuresField("tubeClassDeb_02")]
        public int tubeClassDeb_02;
        [StructuresField("tubeCommentDeb_02")]
        public string tubeCommentDeb_02;
        [StructuresField("tubeMaterialDeb_02")]
        public string tubeMaterialDeb_02;
        [StructuresField("tubeNameDeb_02")]
        public string tubeNameDeb_02;
        [StructuresField("tubePartPrefixDeb_02")]
        public string tubePartPrefixDeb_02;
        [StructuresField("tubePartStartNoDeb_02")]
        public int tubePartStartNoDeb_02;
        [StructuresField("tubeAssemblyPrefixDeb_02")]
        public string tubeAssemblyPrefixDeb_02;
        [StructuresField("tubeAssemblyStartNoDeb_02")]
        public int tubeAssemblyStartNoDeb_02;
        [StructuresField("tubeProfileComp_02")]
        public int tubeProfileComp_02;
        [StructuresField("tubeCompName_02")]
        public string tubeCompName_02;
        [StructuresField("tubeConfigFile_02")]
        public string tubeConfigFile_02;
        [StructuresField("tubeProfileDeb_03")]
        public string tubeProfileDeb_03;
        [StructuresField("tubeClassDeb_03")]
        public int tubeClassDeb_03;
        [StructuresField("tubeCommentDeb_03")]
        public string tubeCommentDeb_03;
        [StructuresField("tubeMaterialDeb_03")]
        public string tubeMaterialDeb_03;
        [StructuresField("tubeNameDeb_03")]
        public string tubeNameDeb_03;
        [StructuresField("tubePartPrefixDeb_03")]
        public string tubePartPrefixDeb_03;
        [StructuresField("tubePartStartNoDeb_03")]
        public int tubePartStartNoDeb_03;
        [StructuresField("tubeAssemblyPrefixDeb_03")]
        public string tubeAssemblyPrefixDeb_03;
        [StructuresField("tubeAssemblyStartNoDeb_03")]
        public int tubeAssemblyStartNoDeb_03;
        [StructuresField("tubeProfileComp_03")]
        public int tubeProfileComp_03;
        [StructuresField("tubeCompName_03")]
        public string tubeCompName_03;
        [StructuresField("tubeConfigFile_03")]
        public string tubeConfigFile_03;
        [StructuresField("tubeProfileDeb_04")]
        public string tubeProfileDeb_04;
        [StructuresField("tubeClassDeb_04")]
        public int tubeClassDeb_04;
        [StructuresField("tubeCommentDeb_04")]
        public string tubeCommentDeb_04;
        [StructuresField("tubeMaterialDeb_04")]
        public string tubeMaterialDeb_04;
        [StructuresField("tubeNameDeb_04")]
        public string tubeNameDeb_04;
        [StructuresField("tubePartPrefixDeb_04")]
        public string tubePartPrefixDeb_04;
        [StructuresField("tubePartStartNoDeb_04")]
        public int tubePartStartNoDeb_04;
        [StructuresField("tubeAssemblyPrefixDeb_04")]
        public string tubeAssemblyPrefixDeb_04;
        [StructuresField("tubeAssemblyStartNoDeb_04")]
        public int tubeAssemblyStartNoDeb_04;
        [StructuresField("tubeProfileComp_04")]
        public int tubeProfileComp_04;
        [StructuresField("tubeCompName_04")]
        public string tubeCompName_04;
        [StructuresField("tubeConfigFile_04")]
        public string tubeConfigFile_04;
        [StructuresField("tubeProfileDeb_05")]
        public string tubeProfileDeb_05;
        [StructuresField("tubeClassDeb_05")]
        public int tubeClassDeb_05;
        [StructuresField("tubeCommentDeb_05")]
        public string tubeCommentDeb_05;
        [StructuresField("tubeMaterialDeb_05")]
        public string tubeMaterialDeb_05;
        [StructuresField("tubeNameDeb_05")]
        public string tubeNameDeb_05;
        [StructuresField("tubePartPrefixDeb_05")]
        public string tubePartPrefixDeb_05;
        [StructuresField("tubePartStartNoDeb_05")]
        public int tubePartStartNoDeb_05;
        [StructuresField("tubeAssemblyPrefixDeb_05")]
        public string tubeAssemblyPrefixDeb_05;
        [StructuresField("tubeAssemblyStartNoDeb_05")]
        public int tubeAssemblyStartNoDeb_05;
        [StructuresField("tubeProfileComp_05")]
        public int tubeProfileComp_05;
        [StructuresField("tubeCompName_05")]
        public string tubeCompName_05;
        [StructuresField("tubeConfigFile_05")]
        public string tubeConfigFile_05;
        [StructuresField("tubeProfileDeb_06")]
        public string tubeProfileDeb_06;
        [StructuresField("tubeClassDeb_06")]
        public int tubeClassDeb_06;
        [StructuresField("tubeCommentDeb_06")]
        public string tubeCommentDeb_06;
        [StructuresField("tubeMaterialDeb_06")]
        public string tubeMaterialDeb_06;
        [StructuresField("tubeNameDeb_06")]
        public string tubeNameDeb_06;
        [StructuresField("tubePartPrefixDeb_06")]
        public string tubePartPrefixDeb_06;
        [StructuresField("tubePartStartNoDeb_06")]
        public int tubePartStartNoDeb_06;
        [StructuresField("tubeAssemblyPrefixDeb_06")]
        public string tubeAssemblyPrefixDeb_06;
        [StructuresField("tubeAssemblyStartNoDeb_06")]
        public int tubeAssemblyStartNoDeb_06;
        [StructuresField("tubeProfileComp_06")]
        public int tubeProfileComp_06;
        [StructuresField("tubeCompName_06")]
        public string tubeCompName_06;
        [StructuresField("tubeConfigFile_06")]
        public string tubeConfigFile_06;
        [StructuresField("tubeProfileDeb_07")]
        public string tubeProfileDeb_07;
        [StructuresField("tubeClassDeb_07")]
        public int tubeClassDeb_07;
        [StructuresField("tubeCommentDeb_07")]
        public string tubeCommentDeb_07;
        [StructuresField("tubeMaterialDeb_07")]
        public string tubeMaterialDeb_07;
        [StructuresField("tubeNameDeb_07")]
        public string tubeNameDeb_07;
        [StructuresField("tubePartPrefixDeb_07")]
        public string tubePartPrefixDeb_07;
        [StructuresField("tubePartStartNoDeb_07")]
        public int tubePartStartNoDeb_07;
        [StructuresField("tubeAssemblyPrefixDeb_07")]
        public string tubeAssemblyPrefixDeb_07;
        [StructuresField("tubeAssemblyStartNoDeb_07")]
        public int tubeAssemblyStartNoDeb_07;
        [StructuresField("tubeProfileComp_07")]
        public int tubeProfileComp_07;
        [StructuresField("tubeCompName_07")]
        public string tubeCompName_07;
        [StructuresField("tubeConfigFile_07")]
        public string tubeConfigFile_07;
        [StructuresField("tubeProfileDeb_08")]
        public string tubeProfileDeb_08;
        [StructuresField("tubeClassDeb_08")]
        public int tubeClassDeb_08;
        [StructuresField("tubeCommentDeb_08")]
        public string tubeCommentDeb_08;
        [StructuresField("tubeMaterialDeb_08")]
        public string tubeMaterialDeb_08;
        [StructuresField("tubeNameDeb_08")]
        public string tubeNameDeb_08;
        [StructuresField("tubePartPrefixDeb_08")]
        public string tubePartPrefixDeb_08;
        [StructuresField("tubePartStartNoDeb_08")]
        public int tubePartStartNoDeb_08;
        [StructuresField("tubeAssemblyPrefixDeb_08")]
        public string tubeAssemblyPrefixDeb_08;
        [StructuresField("tubeAssemblyStartNoDeb_08")]
        public int tubeAssemblyStartNoDeb_08;
        [StructuresField("tubeProfileComp_08")]
        public int tubeProfileComp_08;
        [StructuresField("tubeCompName_08")]
        public string tubeCompName_08;
        [StructuresField("tubeConfigFile_08")]
        public string tubeConfigFile_08;
        [StructuresField("tubeProfileDeb_09")]
        public string tubeProfileDeb_09;
        [StructuresField("tubeClassDeb_09")]
        public int tubeClassDeb_09;
        [StructuresField("tubeCommentDeb_09")]
        public string tubeCommentDeb_09;
        [StructuresField("tubeMaterialDeb_09")]
        public string tubeMaterialDeb_09;
        [StructuresField("tubeNameDeb_09")]
        public string tubeNameDeb_09;
        [StructuresField("tubePartPrefixDeb_09")]
        public string tubePartPrefixDeb_09;
        [StructuresField("tubePartStartNoDeb_09")]
        public int tubePartStartNoDeb_09;
        [StructuresField("tubeAssemblyPrefixDeb_09")]
        public string tubeAssemblyPrefixDeb_09;
        [StructuresField("tubeAssemblyStartNoDeb_09")]
        public int tubeAssemblyStartNoDeb_09;
        [StructuresField("tubeProfileComp_09")]
        public int tubeProfileComp_09;
        [StructuresField("tubeCompName_09")]
        public string tubeCompName_09;
        [StructuresField("tubeConfigFile_09")]
        public string tubeConfigFile_09;
        [StructuresField("tubeProfileDeb_10")]
        public string tubeProfileDeb_10;
        [StructuresField("tubeClassDeb_10")]
        public int tubeClassDeb_10;
        [StructuresField("tubeCommentDeb_10")]
        public string tubeCommentDeb_10;
        [StructuresField("tubeMaterialDeb_10")]
        public string tubeMaterialDeb_10;
        [StructuresField("tubeNameDeb_10")]
        public string tubeNameDeb_10;
        [StructuresField("tubePartPrefixDeb_10")]
        public string tubePartPrefixDeb_10;
        [StructuresField("tubePartStartNoDeb_10")]
        public int tubePartStartNoDeb_10;
        [StructuresField("tubeAssemblyPrefixDeb_10")]
        public string tubeAssemblyPrefixDeb_10;
        [StructuresField("tubeAssemblyStartNoDeb_10")]
        public int tubeAssemblyStartNoDeb_10;
        [StructuresField("tubeProfileComp_10")]
        public int tubeProfileComp_10;
        [StructuresField("tubeCompName_10")]
        public string tubeCompName_10;
        [StructuresField("tubeConfigFile_10")]
        public string tubeConfigFile_10;

        /// <summary>
        /// Fills in the values the host left unset: numbers become 0 and texts "", start numbers 1.
        /// An unset matrixNumber stays unset (DEF): the row then takes its number from its place.
        /// </summary>
        public void Validate()
        {
            foreach (FieldInfo field in GetType().GetFields())
            {
                object value = field.GetValue(this);
                if (field.Name.StartsWith("matrixNumber_"))
                    continue;
                int one = field.Name == "startNumber" || field.Name.Contains("StartNoDeb_") ? 1 : 0;
                if (value is int && (int)value == (int)pelnovel.Constants.DEF)
                    field.SetValue(this, one);
                else if (value is double && (double)value == pelnovel.Constants.DEF)
                    field.SetValue(this, 0d);
                else if (field.FieldType == typeof(string) && value == null)
                    field.SetValue(this, "");
            }
        }
    }
}
