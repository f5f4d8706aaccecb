/*
 * Plain data holder with public fields and no behaviour: single source and target attribute
 * selections, a drawing type, a part flag, two text values, plus list counterparts.
 */
using System;
using System.Collections.Generic;

using Tekla.Structures.Catalogs;
using Tekla.Structures.Datatype;
using Tekla.Structures.Model;

namespace CS_Part_UDA_Into_Drawing_List_ML018
{
	public class DialogData
	{
		public bool fromOriginalPart;
		public DrawingTypes drawingType;
		public SourceAttributes sourceAttribute;
		public String textBoxFrom;
		public TargetAttributes targetAttribute;
		public pelnovel.ParserInp.TargetTypes targetType;
		public String textBoxTo;
		/// <summary>
		/// Both list fields default to null until assigned; nothing here creates them.
		/// </summary>
		public List<SourceAttributes> sourceAttributes;
		public List<String> textInputs;
	} // public class DialogData
}
