using Tekla.Structures.Plugins;

namespace GarraVio
{
    /// <summary>
    /// The plugin's attributes, bound by the key of each StructuresField (the runner fills them from the dialog's
    /// Apply and the command line). The keys are those of the sibling part 031's StructuresData, which has the same
    /// fields; border_index, joints_secCB and top_offset_system are this part's own.
    /// </summary>
    public class StructuresData
    {
        [StructuresField("location_system")]
        public int location_system;

        [StructuresField("dist_start")]
        public double dist_start;

        [StructuresField("dist_end")]
        public double dist_end;

        [StructuresField("left_right")]
        public int left_right;

        [StructuresField("top_offset_system")]
        public int top_offset_system;

        [StructuresField("top_offset_val")]
        public double top_offset_val;

        [StructuresField("border_index")]
        public int border_index;

        [StructuresField("joints_secCB")]
        public int joints_secCB;

        [StructuresField("joint_dis_val")]
        public double joint_dis_val;

        [StructuresField("extra_dist_start")]
        public string extra_dist_start;

        [StructuresField("nr_extra_det")]
        public int nr_extra_det;

        [StructuresField("extra_dist_end")]
        public string extra_dist_end;

        [StructuresField("distanceList1")]
        public string distanceList1;

        [StructuresField("distanceList2")]
        public string distanceList2;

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

        [StructuresField("ccpp_con_to1")]
        public int ccpp_con_to1;

        [StructuresField("ccpp_con_to2")]
        public int ccpp_con_to2;

        [StructuresField("ccpp_con_to3")]
        public int ccpp_con_to3;

        [StructuresField("ccpj_name1")]
        public string CcpjName;

        [StructuresField("ccpj_file1")]
        public string CcpjFile1;

        [StructuresField("ccpj_file2")]
        public string CcpjFile2;

        [StructuresField("ccpj_rotation1")]
        public int CcpjRotation1;

        [StructuresField("ccpj_rotation2")]
        public int CcpjRotation2;

        [StructuresField("ccpj_nr2")]
        public int CcpjNr;

        [StructuresField("ccpj_app_nr2")]
        public int CcpjAppNr;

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

        [StructuresField("h_t")]
        public double Ht;

        [StructuresField("h_b")]
        public double Hb;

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

        [StructuresField("w1_root_face_thick")]
        public double W1RootFaceThick;

        [StructuresField("w1_wtype")]
        public int W1Wtype;

        [StructuresField("w1_around")]
        public int W1Around;

        [StructuresField("w1_stitch")]
        public int W1Stitch;

        [StructuresField("w1_text")]
        public string W1Text;

        [StructuresField("w1_effective_throat")]
        public double W1EffectiveThroat;

        [StructuresField("w1_root_opening")]
        public double W1RootOpening;

        [StructuresField("inter_switch")]
        public int inter_switch;

        [StructuresField("distri_switch")]
        public int distri_switch;
    }
}
