/*
 * Holds the plugin's input values as one flat set of public fields, each tied by a StructuresField
 * attribute to a named attribute that the Tekla Structures plugin framework fills in. The binding
 * goes by the string key in each attribute, not by the C# field name, and several pairs differ.
 * For example, the key distribLineNum feeds distrib_Line_Number, and the key horPostItem1 feeds
 * horPosItem1. The class holds no logic, so whatever reads it uses the fields directly and must
 * convert any value stored as text. Most settings come in numbered slots 1 to 3 that repeat the
 * same shape under a shared prefix.
 */
using Tekla.Structures.Plugins;
namespace CS_Parts_connection_Net_m071
{
  /// <summary>
  /// Has no constructor or methods. Renaming a field leaves the binding intact as long as its key
  /// string stays the same. Editing a key string instead detaches the field from the attribute it
  /// used to read.
  /// </summary>
  public class StructuresData
  {
    #region tekla_Fields
    
    	/// <summary>
    	/// Settings for where the items go start here. The distances are doubles, while
    	/// location_system and left_right are integers, so choice-type settings arrive as plain
    	/// whole numbers with no range check in this class.
    	/// </summary>
    	[StructuresField("location_system")]
    	public int location_system;

    	[StructuresField("dist_start")]
    	public double dist_start;

    	[StructuresField("dist_end")]
    	public double dist_end;

    	[StructuresField("left_right")]
    	public int left_right;

    	[StructuresField("top_offset_val")]
    	public double top_offset_val;

    	/// <summary>
    	/// The key is distribLineNum, not the field name. A search for either spelling finds only
    	/// one side of the link.
    	/// </summary>
    	[StructuresField("distribLineNum")]
		public int distrib_Line_Number;
    
		/// <summary>
		/// This offset is a string, unlike the double offsets around it. The text is neither
		/// checked nor converted here, so an empty or malformed entry reaches the reader unchanged.
		/// </summary>
		[StructuresField("distLineOffset")]
		public string dist_Line_Offset;

    	[StructuresField("joint_dis_val")]
    	public double joint_dis_val;

    	/// <summary>
    	/// extra_dist_start and extra_dist_end are strings, while nr_extra_det between them is an
    	/// integer. Any agreement between that count and the text values is not enforced in this
    	/// class.
    	/// </summary>
    	[StructuresField("extra_dist_start")]
    	public string extra_dist_start;

    	[StructuresField("nr_extra_det")]
    	public int nr_extra_det;

    	[StructuresField("extra_dist_end")]
    	public string extra_dist_end;

    	/// <summary>
    	/// Both distance lists are kept as raw strings. Splitting or validating them is left
    	/// entirely to the code that reads them.
    	/// </summary>
    	[StructuresField("distanceList1")]
    	public string distanceList1;

    	[StructuresField("distanceList2")]
    	public string distanceList2;

    	/// <summary>
    	/// The ccpd group starts here. Each property appears three times with suffixes 1 to 3, and
    	/// the fields are ordered by property rather than by slot. A change to one slot usually has
    	/// to be repeated in its two siblings to keep the slots alike.
    	/// </summary>
    	[StructuresField("ccpd_con_to1")]
    	public int ccpd_con_to1;
    
    	[StructuresField("ccpd_con_to2")]
    	public int ccpd_con_to2;

    	[StructuresField("ccpd_con_to3")]
    	public int ccpd_con_to3;
    
    	[StructuresField("ccpd_name1")]
    	public string ccpd_name1;

    	[StructuresField("ccpd_name2")]
    	public string ccpd_name2;

    	[StructuresField("ccpd_name3")]
    	public string ccpd_name3;

    	[StructuresField("ccpd_create_pos1")]
    	public int ccpd_create_pos1;

    	[StructuresField("ccpd_create_pos2")]
    	public int ccpd_create_pos2;

    	[StructuresField("ccpd_create_pos3")]
    	public int ccpd_create_pos3;

    	[StructuresField("ccpd_file1")]
    	public string ccpd_file1;

    	[StructuresField("ccpd_file2")]
    	public string ccpd_file2;

    	[StructuresField("ccpd_file3")]
    	public string ccpd_file3;

    	/// <summary>
    	/// These keys read ccpd_h1_offset to ccpd_h3_offset. The matching keys in the ccps and ccpp
    	/// groups carry an extra det_ segment, so the three groups cannot be matched by pattern
    	/// alone.
    	/// </summary>
    	[StructuresField("ccpd_h1_offset")]
    	public double ccpd_h1_offset;

    	[StructuresField("ccpd_h2_offset")]
    	public double ccpd_h2_offset;

    	[StructuresField("ccpd_h3_offset")]
    	public double ccpd_h3_offset;

    	[StructuresField("ccpd_orientation1")]
    	public int ccpd_orientation1;

    	[StructuresField("ccpd_orientation2")]
    	public int ccpd_orientation2;

    	[StructuresField("ccpd_orientation3")]
    	public int ccpd_orientation3;

    	[StructuresField("ccpd_pos1")]
    	public int ccpd_pos1;

    	[StructuresField("ccpd_pos2")]
    	public int ccpd_pos2;
    
    	[StructuresField("ccpd_pos3")]
    	public int ccpd_pos3;

    	/// <summary>
    	/// The cbVerRot values are doubles, while the ver values just below are integers. Each key
    	/// must stay paired with the field type shown.
    	/// </summary>
    	[StructuresField("ccpd_cbVerRot1")]
    	public double ccpd_cbVerRot1;

    	[StructuresField("ccpd_cbVerRot2")]
    	public double ccpd_cbVerRot2;
    
    	[StructuresField("ccpd_cbVerRot3")]
    	public double ccpd_cbVerRot3;

    	[StructuresField("ccpd_ver1")]
    	public int ccpd_ver1;

    	[StructuresField("ccpd_ver2")]
    	public int ccpd_ver2;

    	[StructuresField("ccpd_ver3")]
    	public int ccpd_ver3;

    	/// <summary>
    	/// The ccps group repeats the three-slot layout with its own set of properties. It adds
    	/// updir and direction, and it has no orientation or con_to fields.
    	/// </summary>
    	[StructuresField("ccps_name1")]
    	public string ccps_name1;

    	[StructuresField("ccps_name2")]
    	public string ccps_name2;

    	[StructuresField("ccps_name3")]
    	public string ccps_name3;

    	[StructuresField("ccps_file1")]
    	public string ccps_file1;

    	[StructuresField("ccps_file2")]
    	public string ccps_file2;

    	[StructuresField("ccps_file3")]
    	public string ccps_file3;


    	[StructuresField("ccps_cbVerRot1")]
    	public double ccps_cbVerRot1;

    	[StructuresField("ccps_cbVerRot2")]
    	public double ccps_cbVerRot2;

    	[StructuresField("ccps_cbVerRot3")]
    	public double ccps_cbVerRot3;

    	[StructuresField("ccps_ver1")]
    	public int ccps_ver1;

    	[StructuresField("ccps_ver2")]
    	public int ccps_ver2;

    	[StructuresField("ccps_ver3")]
    	public int ccps_ver3;

    	[StructuresField("ccps_updir1")]
    	public int ccps_updir1;

    	[StructuresField("ccps_updir2")]
    	public int ccps_updir2;

    	[StructuresField("ccps_updir3")]
    	public int ccps_updir3;

    	[StructuresField("ccps_create_pos1")]
    	public int ccps_create_pos1;

    	[StructuresField("ccps_create_pos2")]
    	public int ccps_create_pos2;

    	[StructuresField("ccps_create_pos3")]
    	public int ccps_create_pos3;

    	/// <summary>
    	/// Here the key and the field share the det_h form, unlike ccpd_h1_offset in the group
    	/// above.
    	/// </summary>
    	[StructuresField("ccps_det_h1_offset")]
    	public double ccps_det_h1_offset;

    	[StructuresField("ccps_det_h2_offset")]
    	public double ccps_det_h2_offset;

    	[StructuresField("ccps_det_h3_offset")]
    	public double ccps_det_h3_offset;

    	[StructuresField("ccps_pos1")]
    	public int ccps_pos1;

    	[StructuresField("ccps_pos2")]
    	public int ccps_pos2;

    	[StructuresField("ccps_pos3")]
    	public int ccps_pos3;

    	[StructuresField("ccps_direction1")]
    	public int ccps_direction1;

    	[StructuresField("ccps_direction2")]
    	public int ccps_direction2;

    	[StructuresField("ccps_direction3")]
    	public int ccps_direction3;

    	/// <summary>
    	/// The ccpp group follows the same three-slot layout. It adds rotation, connection and
    	/// con_to settings, and its mirror settings come after it under keys without the ccpp_
    	/// prefix.
    	/// </summary>
    	[StructuresField("ccpp_name1")]
    	public string ccpp_name1;

    	[StructuresField("ccpp_name2")]
    	public string ccpp_name2;

    	[StructuresField("ccpp_name3")]
    	public string ccpp_name3;

    	[StructuresField("ccpp_cbVerRot1")]
    	public double ccpp_cbVerRot1;

    	[StructuresField("ccpp_cbVerRot2")]
    	public double ccpp_cbVerRot2;

    	[StructuresField("ccpp_cbVerRot3")]
    	public double ccpp_cbVerRot3;

    	[StructuresField("ccpp_file1")]
    	public string ccpp_file1;

    	[StructuresField("ccpp_file2")]
    	public string ccpp_file2;

    	[StructuresField("ccpp_file3")]
    	public string ccpp_file3;

    	[StructuresField("ccpp_rotation1")]
    	public int ccpp_rotation1;

    	[StructuresField("ccpp_rotation2")]
    	public int ccpp_rotation2;

    	[StructuresField("ccpp_rotation3")]
    	public int ccpp_rotation3;

    	[StructuresField("ccpp_ver1")]
    	public int ccpp_ver1;

    	[StructuresField("ccpp_ver2")]
    	public int ccpp_ver2;

    	[StructuresField("ccpp_ver3")]
    	public int ccpp_ver3;

    	[StructuresField("ccpp_connection1")]
    	public int ccpp_connection1;

    	[StructuresField("ccpp_connection2")]
    	public int ccpp_connection2;

    	[StructuresField("ccpp_connection3")]
    	public int ccpp_connection3;

    	[StructuresField("ccpp_create_pos1")]
    	public int ccpp_create_pos1;

    	[StructuresField("ccpp_create_pos2")]
    	public int ccpp_create_pos2;

    	[StructuresField("ccpp_create_pos3")]
    	public int ccpp_create_pos3;

    	[StructuresField("ccpp_det_h1_offset")]
    	public double ccpp_det_h1_offset;

    	[StructuresField("ccpp_det_h2_offset")]
    	public double ccpp_det_h2_offset;

    	[StructuresField("ccpp_det_h3_offset")]
    	public double ccpp_det_h3_offset;

    	[StructuresField("ccpp_pos1")]
    	public int ccpp_pos1;

    	[StructuresField("ccpp_pos2")]
    	public int ccpp_pos2;

    	[StructuresField("ccpp_pos3")]
    	public int ccpp_pos3;

    	[StructuresField("ccpp_direction1")]
    	public int ccpp_direction1;

    	[StructuresField("ccpp_direction2")]
    	public int ccpp_direction2;

    	[StructuresField("ccpp_direction3")]
    	public int ccpp_direction3;

    	/// <summary>
    	/// ccpp_con_to reuses the con_to property name from the ccpd group, but it is a separate
    	/// key per slot. A value set for one group does not carry over to the other.
    	/// </summary>
    	[StructuresField("ccpp_con_to1")]
    	public int ccpp_con_to1;

    	[StructuresField("ccpp_con_to2")]
    	public int ccpp_con_to2;

    	[StructuresField("ccpp_con_to3")]
    	public int ccpp_con_to3;

    	/// <summary>
    	/// The three mirror sets for the ccpp slots use camelCase keys ending in Ccpp plus the slot
    	/// digit. Keep this spelling exactly when adding a slot.
    	/// </summary>
    	[StructuresField("mirrorCcpp1")]
    	public int mirrorCcpp1;

    	[StructuresField("mirrorCcpp2")]
    	public int mirrorCcpp2;

    	[StructuresField("mirrorCcpp3")]
    	public int mirrorCcpp3;

    	[StructuresField("mirrorRotCcpp1")]
    	public int mirrorRotCcpp1;

    	[StructuresField("mirrorRotCcpp2")]
    	public int mirrorRotCcpp2;

    	[StructuresField("mirrorRotCcpp3")]
    	public int mirrorRotCcpp3;

    	[StructuresField("mirrorDirCcpp1")]
    	public int mirrorDirCcpp1;

    	[StructuresField("mirrorDirCcpp2")]
    	public int mirrorDirCcpp2;

    	[StructuresField("mirrorDirCcpp3")]
    	public int mirrorDirCcpp3;

    	/// <summary>
    	/// The first of three item blocks starts here. Each block has the same twenty keys ending
    	/// in its item digit, covering profile, numbering, material, name, class, offsets and
    	/// placement choices.
    	/// </summary>
    	[StructuresField("shapeItem1")]
    	public string shapeItem1;

    	[StructuresField("partPrefixItem1")]
    	public string partPrefixItem1;

    	/// <summary>
    	/// partNumberItem1 and assmNumberItem1 are integers, while the prefixes beside them are
    	/// strings. The numbering is therefore split across two fields of different type.
    	/// </summary>
    	[StructuresField("partNumberItem1")]
    	public int partNumberItem1;

    	[StructuresField("assmPrefixItem1")]
    	public string assmPrefixItem1;

    	[StructuresField("assmNumberItem1")]
    	public int assmNumberItem1;

    	[StructuresField("materialItem1")]
    	public string materialItem1;

    	[StructuresField("nameItem1")]
    	public string nameItem1;

    	[StructuresField("classItem1")]
    	public string classItem1;

    	[StructuresField("horOffsetItem1")]
    	public double horOffsetItem1;

    	/// <summary>
    	/// The key spells horPostItem1 but the field is horPosItem1. The same mismatch appears in
    	/// vertPostItem1 and in the other item blocks.
    	/// </summary>
    	[StructuresField("horPostItem1")]
    	public int horPosItem1;

    	[StructuresField("vertOffsetItem1")]
    	public double vertOffsetItem1;

    	[StructuresField("vertPostItem1")]
    	public int vertPosItem1;

    	[StructuresField("rotationItem1")]
    	public int rotationItem1;

    	[StructuresField("directionItem1")]
    	public int directionItem1;

    	[StructuresField("connectToItem1")]
    	public int connectToItem1;

    	[StructuresField("connectionItem1")]
    	public int connectionItem1;

    	[StructuresField("createPosItem1")]
    	public int createPosItem1;

    	[StructuresField("mirrorItem1")]
    	public int mirrorItem1;

    	[StructuresField("mirrorRotItem1")]
    	public int mirrorRotItem1;

    	[StructuresField("mirrorDirItem1")]
    	public int mirrorDirItem1;

    	/// <summary>
    	/// The second item block mirrors the first key for key, with digit 2.
    	/// </summary>
    	[StructuresField("shapeItem2")]
    	public string shapeItem2;

    	[StructuresField("partPrefixItem2")]
    	public string partPrefixItem2;

    	[StructuresField("partNumberItem2")]
    	public int partNumberItem2;

    	[StructuresField("assmPrefixItem2")]
    	public string assmPrefixItem2;

    	[StructuresField("assmNumberItem2")]
    	public int assmNumberItem2;

    	[StructuresField("materialItem2")]
    	public string materialItem2;

    	[StructuresField("nameItem2")]
    	public string nameItem2;

    	[StructuresField("classItem2")]
    	public string classItem2;

    	[StructuresField("horOffsetItem2")]
    	public double horOffsetItem2;

    	/// <summary>
    	/// The key-to-field mismatch of Post and Pos repeats here for item 2.
    	/// </summary>
    	[StructuresField("horPostItem2")]
    	public int horPosItem2;

    	[StructuresField("vertOffsetItem2")]
    	public double vertOffsetItem2;

    	[StructuresField("vertPostItem2")]
    	public int vertPosItem2;

    	[StructuresField("rotationItem2")]
    	public int rotationItem2;

    	[StructuresField("directionItem2")]
    	public int directionItem2;

    	[StructuresField("connectToItem2")]
    	public int connectToItem2;

    	[StructuresField("connectionItem2")]
    	public int connectionItem2;

    	[StructuresField("createPosItem2")]
    	public int createPosItem2;

    	[StructuresField("mirrorItem2")]
    	public int mirrorItem2;

    	[StructuresField("mirrorRotItem2")]
    	public int mirrorRotItem2;

    	[StructuresField("mirrorDirItem2")]
    	public int mirrorDirItem2;

    	/// <summary>
    	/// The third item block mirrors the first, with digit 3.
    	/// </summary>
    	[StructuresField("shapeItem3")]
    	public string shapeItem3;

    	[StructuresField("partPrefixItem3")]
    	public string partPrefixItem3;

    	[StructuresField("partNumberItem3")]
    	public int partNumberItem3;

    	[StructuresField("assmPrefixItem3")]
    	public string assmPrefixItem3;

    	[StructuresField("assmNumberItem3")]
    	public int assmNumberItem3;

    	[StructuresField("materialItem3")]
    	public string materialItem3;

    	[StructuresField("nameItem3")]
    	public string nameItem3;

    	[StructuresField("classItem3")]
    	public string classItem3;

    	[StructuresField("horOffsetItem3")]
    	public double horOffsetItem3;

    	[StructuresField("horPostItem3")]
    	public int horPosItem3;

    	[StructuresField("vertOffsetItem3")]
    	public double vertOffsetItem3;

    	[StructuresField("vertPostItem3")]
    	public int vertPosItem3;

    	[StructuresField("rotationItem3")]
    	public int rotationItem3;

    	[StructuresField("directionItem3")]
    	public int directionItem3;

    	[StructuresField("connectToItem3")]
    	public int connectToItem3;

    	[StructuresField("connectionItem3")]
    	public int connectionItem3;

    	[StructuresField("createPosItem3")]
    	public int createPosItem3;

    	/// <summary>
    	/// In this block mirrorRotItem3 and mirrorDirItem3 come before mirrorItem3, in the opposite
    	/// order from items 1 and 2. Binding is by key, so field order has no effect.
    	/// </summary>
    	[StructuresField("mirrorRotItem3")]
    	public int mirrorRotItem3;

    	[StructuresField("mirrorDirItem3")]
    	public int mirrorDirItem3;

    	[StructuresField("mirrorItem3")]
    	public int mirrorItem3;

    	/// <summary>
    	/// The ccpj keys carry digits that the field names drop. ccpj_name1 feeds CcpjName, and
    	/// ccpj_nr2 and ccpj_app_nr2 feed CcpjNr and CcpjAppNr.
    	/// </summary>
    	[StructuresField("ccpj_name1")]
    	public string CcpjName;

    	[StructuresField("ccpj_file1")]
    	public string CcpjFile1;

    	[StructuresField("ccpj_file2")]
    	public string CcpjFile2;

    	/// <summary>
    	/// The two ccpj rotations are integers, paired by number with the two file strings above.
    	/// </summary>
    	[StructuresField("ccpj_rotation1")]
    	public int CcpjRotation1;

    	[StructuresField("ccpj_rotation2")]
    	public int CcpjRotation2;

    	[StructuresField("ccpj_nr2")]
    	public int CcpjNr;

    	[StructuresField("ccpj_app_nr2")]
    	public int CcpjAppNr;

    	/// <summary>
    	/// Ten integer settings, cutsCB1 to cutsCB10, follow as a numbered run. The fields switch
    	/// here to capitalised names, while the keys stay lower camelCase.
    	/// </summary>
    	[StructuresField("cutsCB1")]
    	public int CutsCB1;

    	[StructuresField("cutsCB2")]
    	public int CutsCB2;

    	[StructuresField("cutsCB3")]
    	public int CutsCB3;

    	[StructuresField("cutsCB4")]
    	public int CutsCB4;

    	[StructuresField("cutsCB5")]
    	public int CutsCB5;

    	[StructuresField("cutsCB6")]
    	public int CutsCB6;

    	[StructuresField("cutsCB7")]
    	public int CutsCB7;

    	[StructuresField("cutsCB8")]
    	public int CutsCB8;

    	[StructuresField("cutsCB9")]
    	public int CutsCB9;

    	[StructuresField("cutsCB10")]
    	public int CutsCB10;

    	/// <summary>
    	/// The cut offsets use two key styles in one run: offs1 to offs3, then cutsOffset4 and
    	/// cutsOffset5. Anything that looks them up by a built name must handle both forms.
    	/// </summary>
    	[StructuresField("offs1")]
    	public double Offs1;

    	[StructuresField("offs2")]
    	public double Offs2;

    	[StructuresField("offs3")]
    	public double Offs3;

    	[StructuresField("cutsOffset4")]
    	public double CutsOffset4;

    	[StructuresField("cutsOffset5")]
    	public double CutsOffset5;

    	/// <summary>
    	/// The keys h_t and h_b feed the fields Ht and Hb, with the underscore dropped in each
    	/// field name.
    	/// </summary>
    	[StructuresField("h_t")]
    	public double Ht;

    	[StructuresField("h_b")]
    	public double Hb;

    	/// <summary>
    	/// The cut dimensions are all doubles. Their keys keep the value suffix, which the field
    	/// names repeat.
    	/// </summary>
    	[StructuresField("cutsBvalue")]
    	public double CutsBvalue;

    	[StructuresField("cutsB2value")]
    	public double CutsB2value;

    	[StructuresField("cutsBLvalue")]
    	public double CutsBLvalue;

    	[StructuresField("cutsBRvalue")]
    	public double CutsBRvalue;

    	[StructuresField("cutsHT2value")]
    	public double CutsHT2value;

    	[StructuresField("cutsHT2value2")]
    	public double CutsHT2value2;

    	/// <summary>
    	/// The W1 weld settings mostly come in pairs, where the key ending in 2 feeds the field
    	/// ending in 2. Sizes, angles, lengths and cc values are doubles, and type, ftype and
    	/// finish are integers.
    	/// </summary>
    	[StructuresField("w1_size")]
    	public double W1Size;

    	[StructuresField("w1_size2")]
    	public double W1Size2;

    	[StructuresField("w1_type")]
    	public int W1Type;

    	[StructuresField("w1_type2")]
    	public int W1Type2;

    	[StructuresField("w1Angle")]
    	public double W1Angle;

    	[StructuresField("w1Angle2")]
    	public double W1Angle2;

    	[StructuresField("w1_ftype")]
    	public int W1Ftype;

    	[StructuresField("w1_ftype2")]
    	public int W1Ftype2;

    	[StructuresField("w1_finish")]
    	public int W1Finish;

    	[StructuresField("w1_finish2")]
    	public int W1Finish2;

    	[StructuresField("w1_length")]
    	public double W1Length;

    	[StructuresField("w1_length2")]
    	public double W1Length2;

    	[StructuresField("w1_cc")]
    	public double W1Cc;

    	[StructuresField("w1_cc2")]
    	public double W1Cc2;

    	/// <summary>
    	/// From here the W1 fields have no second copy. Root face thickness, weld type, around,
    	/// stitch, text, effective throat and root opening exist once, with no key ending in 2.
    	/// </summary>
    	[StructuresField("w1_root_face_thick")]
    	public double W1RootFaceThick;

    	[StructuresField("w1_wtype")]
    	public int W1Wtype;

    	[StructuresField("w1_around")]
    	public int W1Around;

    	[StructuresField("w1_stitch")]
    	public int W1Stitch;

    	/// <summary>
    	/// W1Text is the only string in the weld group. It is passed through as entered.
    	/// </summary>
    	[StructuresField("w1_text")]
    	public string W1Text;

    	[StructuresField("w1_effective_throat")]
    	public double W1EffectiveThroat;

    	[StructuresField("w1_root_opening")]
    	public double W1RootOpening;

    	/// <summary>
    	/// The last two settings are integer switches whose keys match their field names exactly.
    	/// </summary>
    	[StructuresField("inter_switch")]
    	public int inter_switch;

    	[StructuresField("distri_switch")]
    	public int distri_switch;

    #endregion
  }
}
