using Tekla.Structures.Plugins;

namespace CS_Scaffolding_beams_and_columns_Net_m039
{
    /// <summary>
    /// The plugin's values: one field per value control of CSScaffoldingbeamsandcolumnsNetm039Form, under the
    /// control's field name (the original attribute names are lost). Text boxes and bolt standards are text, the
    /// lists their index, the bolt sizes a length.
    /// </summary>
    public class StructuresData
    {
        [StructuresField("modeCombo")]
        public int modeCombo;
        [StructuresField("shapeCombo")]
        public int shapeCombo;
        [StructuresField("typeCombo")]
        public int typeCombo;
        [StructuresField("profileText")]
        public string profileText;
        [StructuresField("materialText")]
        public string materialText;
        [StructuresField("boltText")]
        public string boltText;
        [StructuresField("boltSizeText")]
        public string boltSizeText;
        [StructuresField("boltDiameterText")]
        public string boltDiameterText;
        [StructuresField("choiceCombo1")]
        public int choiceCombo1;
        [StructuresField("choiceCombo2")]
        public int choiceCombo2;
        [StructuresField("choiceCombo3")]
        public int choiceCombo3;
        [StructuresField("valueText1")]
        public string valueText1;
        [StructuresField("valueText2")]
        public string valueText2;
        [StructuresField("valueText3")]
        public string valueText3;
        [StructuresField("valueText4")]
        public string valueText4;
        [StructuresField("valueText5")]
        public string valueText5;
        [StructuresField("valueText6")]
        public string valueText6;
        [StructuresField("valueText7")]
        public string valueText7;
        [StructuresField("valueText8")]
        public string valueText8;
        [StructuresField("valueText9")]
        public string valueText9;
        [StructuresField("valueText10")]
        public string valueText10;
        [StructuresField("valueText11")]
        public string valueText11;
        [StructuresField("valueText12")]
        public string valueText12;
        [StructuresField("valueText13")]
        public string valueText13;
        [StructuresField("valueText14")]
        public string valueText14;
        [StructuresField("profileValueText")]
        public string profileValueText;
        [StructuresField("valueText15")]
        public string valueText15;
        [StructuresField("valueText16")]
        public string valueText16;
        [StructuresField("choiceCombo4")]
        public int choiceCombo4;
        [StructuresField("imageCombo1")]
        public int imageCombo1;
        [StructuresField("imageCombo2")]
        public int imageCombo2;
        [StructuresField("imageCombo3")]
        public int imageCombo3;
        [StructuresField("imageCombo4")]
        public int imageCombo4;
        [StructuresField("valueText17")]
        public string valueText17;
        [StructuresField("valueText18")]
        public string valueText18;
        [StructuresField("valueText19")]
        public string valueText19;
        [StructuresField("valueText20")]
        public string valueText20;
        [StructuresField("valueText21")]
        public string valueText21;
        [StructuresField("valueText22")]
        public string valueText22;
        [StructuresField("valueText23")]
        public string valueText23;
        [StructuresField("valueText24")]
        public string valueText24;
        [StructuresField("valueText25")]
        public string valueText25;
        [StructuresField("valueText26")]
        public string valueText26;
        [StructuresField("valueText27")]
        public string valueText27;
        [StructuresField("valueText28")]
        public string valueText28;
        [StructuresField("valueText29")]
        public string valueText29;
        [StructuresField("valueText30")]
        public string valueText30;
        [StructuresField("valueText31")]
        public string valueText31;
        [StructuresField("valueText32")]
        public string valueText32;
        [StructuresField("valueText33")]
        public string valueText33;
        [StructuresField("valueText34")]
        public string valueText34;
        [StructuresField("valueText35")]
        public string valueText35;
        [StructuresField("valueText36")]
        public string valueText36;
        [StructuresField("valueText37")]
        public string valueText37;
        [StructuresField("valueText38")]
        public string valueText38;
        [StructuresField("valueText39")]
        public string valueText39;
        [StructuresField("valueText40")]
        public string valueText40;
        [StructuresField("valueText41")]
        public string valueText41;
        [StructuresField("valueText42")]
        public string valueText42;
        [StructuresField("valueText43")]
        public string valueText43;
        [StructuresField("valueText44")]
        public string valueText44;
        [StructuresField("boltStandardCatalog1")]
        public string boltStandardCatalog1;
        [StructuresField("boltStandardCatalog2")]
        public string boltStandardCatalog2;
        [StructuresField("boltStandardCatalog3")]
        public string boltStandardCatalog3;
        [StructuresField("boltStandardCatalog4")]
        public string boltStandardCatalog4;
        [StructuresField("FirstBoltSize")]
        public double FirstBoltSize;
        [StructuresField("SecondBoltSize")]
        public double SecondBoltSize;
        [StructuresField("ThirdBoltSize")]
        public double ThirdBoltSize;
        [StructuresField("FourthBoltSize")]
        public double FourthBoltSize;
        [StructuresField("valueText45")]
        public string valueText45;
        [StructuresField("valueText46")]
        public string valueText46;
        [StructuresField("valueText47")]
        public string valueText47;
        [StructuresField("valueText48")]
        public string valueText48;
        [StructuresField("valueText49")]
        public string valueText49;
        [StructuresField("valueText50")]
        public string valueText50;
        [StructuresField("materialValueText")]
        public string materialValueText;
        [StructuresField("valueText51")]
        public string valueText51;
        [StructuresField("valueText52")]
        public string valueText52;
        [StructuresField("valueText53")]
        public string valueText53;
        [StructuresField("valueText54")]
        public string valueText54;
        [StructuresField("valueText55")]
        public string valueText55;
        [StructuresField("choiceCombo5")]
        public int choiceCombo5;
        [StructuresField("choiceCombo6")]
        public int choiceCombo6;
        [StructuresField("choiceCombo7")]
        public int choiceCombo7;
        [StructuresField("choiceCombo8")]
        public int choiceCombo8;
        [StructuresField("valueText56")]
        public string valueText56;
        [StructuresField("valueText57")]
        public string valueText57;
        [StructuresField("valueText58")]
        public string valueText58;
        [StructuresField("valueText59")]
        public string valueText59;
        [StructuresField("choiceCombo9")]
        public int choiceCombo9;
        [StructuresField("choiceCombo10")]
        public int choiceCombo10;
        [StructuresField("choiceCombo11")]
        public int choiceCombo11;
        [StructuresField("choiceCombo12")]
        public int choiceCombo12;
        [StructuresField("valueText60")]
        public string valueText60;
        [StructuresField("valueText61")]
        public string valueText61;
        [StructuresField("valueText62")]
        public string valueText62;
        [StructuresField("valueText63")]
        public string valueText63;
        [StructuresField("choiceCombo13")]
        public int choiceCombo13;
        [StructuresField("choiceCombo14")]
        public int choiceCombo14;
        [StructuresField("valueText64")]
        public string valueText64;
        [StructuresField("valueText65")]
        public string valueText65;
        [StructuresField("choiceCombo15")]
        public int choiceCombo15;
        [StructuresField("choiceCombo16")]
        public int choiceCombo16;
        [StructuresField("valueText66")]
        public string valueText66;
        [StructuresField("valueText67")]
        public string valueText67;
        [StructuresField("choiceCombo17")]
        public int choiceCombo17;
        [StructuresField("choiceCombo18")]
        public int choiceCombo18;
        [StructuresField("valueText68")]
        public string valueText68;
        [StructuresField("valueText69")]
        public string valueText69;
        [StructuresField("choiceCombo19")]
        public int choiceCombo19;
        [StructuresField("choiceCombo20")]
        public int choiceCombo20;
        [StructuresField("valueText70")]
        public string valueText70;
        [StructuresField("valueText71")]
        public string valueText71;
        [StructuresField("choiceCombo21")]
        public int choiceCombo21;
        [StructuresField("choiceCombo22")]
        public int choiceCombo22;
        [StructuresField("choiceCombo23")]
        public int choiceCombo23;
        [StructuresField("valueText72")]
        public string valueText72;
    }
}
