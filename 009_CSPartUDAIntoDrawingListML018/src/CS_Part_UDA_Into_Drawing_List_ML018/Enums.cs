namespace CS_Part_UDA_Into_Drawing_List_ML018
{
	/// <summary>
	/// Where a row's value comes from. GetSourceAttribute and AdvancedTextInputInterpreter map the
	/// dialog choices to these by name, so their order is free.
	/// </summary>
	public enum SourceAttributes
	{
		PART_NAME, PART_PROFILE, PART_MATERIAL, PART_PREFIX, PART_START_NUMBER, PART_POSITION_NUMBER,
		PART_CLASS, PART_FINISH, PART_TEMPLATE, PART_UDA,
		ASSEMBLY_NAME, ASSEMBLY_TYPE, ASSEMBLY_PREFIX, ASSEMBLY_START_NUMBER, ASSEMBLY_POSITON_NUMBER,
		ASSEMBLY_TEMPLATE, ASSEMBLY_UDA,
		PROJECT_NAME, PROJECT_NUMBER, PROJECT_BUILDER, PROJECT_OBJECT, PROJECT_ADDRESS, PROJECT_DESIGNER,
		PROJECT_START_DATE, PROJECT_END_DATE, PROJECT_INFO1, PROJECT_INFO2, PROJECT_UDA,
		USER_INPUT, ADVANCED_INPUT, DRAWING_COUNTER, DRAWING_COUNTER_LAST_NUMBER, UNSET
	}

	/// <summary>The drawing field a row writes; cast from the target combo's index (UDA is index 4).</summary>
	public enum TargetAttributes { NAME, TITLE1, TITLE2, TITLE3, UDA }

	/// <summary>The drawing kind filter; cast from drawingTypeCmb's index (the dialog starts on index 4, all types).</summary>
	public enum DrawingTypes { ASSEMBLY_DRAWINGS, CASTUNITPART_DRAWINGS, SINGLEPART_DRAWINGS, GENERAL_ARRANGEMENT_DRAWINGS, ALL_TYPES }
}
