/*
 * Holds the plugin's saved settings, each field bound to a stored attribute by its StructuresField
 * name; PartMarkingInput copies every field into its own of the same name.
 */
using Tekla.Structures.Model;
using Tekla.Structures.Plugins;

namespace CS_Parts_marking_Net_m049
{
     public class StructuresData
     {
         [StructuresField("textMark1")]public string textMark1;
         /// <summary>
         /// Stored as textMark1Attr but read here as textMark1PosAttr, as imgListCB1 fills
         /// indexCB1.
         /// </summary>
         [StructuresField("textMark1Attr")]public string textMark1PosAttr;
         [StructuresField("createMark1")]public int createMark1;
         [StructuresField("partPosMark1")]public int partPosMark1;
         [StructuresField("mark1Items")]public string mark1Items;
         
         [StructuresField("textMark2")]public string textMark2;
         [StructuresField("textMark2Attr")]public string textMark2PosAttr;
         [StructuresField("createMark2")]public int createMark2;
         [StructuresField("partPosMark2")]public int partPosMark2;
         [StructuresField("mark2Items")]public string mark2Items;


       
         [StructuresField("imgListCB1")]public int indexCB1;
         [StructuresField("A2Prop")]public double A2Prop;
         [StructuresField("A1Prop")]public double A1Prop;

         [StructuresField("lineType")]public int lineType;
         [StructuresField("lineColor")]public int lineColor;
         [StructuresField("lineArrow")]public int lineArrow;
        }
}
