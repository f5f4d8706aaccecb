namespace ObnoLia
{
	/// <summary>
	/// Written for this build: the controls the designer (ObnoLiaForm.Designer.cs) creates that the code file's version of the
	/// form does not declare, in the designer's order of creation.
	/// </summary>
	public partial class ObnoLiaForm
	{
		private System.Windows.Forms.ComboBox zzfiston_angle_cbb;
		private System.Windows.Forms.CheckBox zzfiston_angle_lb;
		private System.Windows.Forms.ComboBox zzfistonbottom_angle_cbb;
		private System.Windows.Forms.CheckBox zzfistonbottom_angle_lb;
		private System.Windows.Forms.ComboBox twowallstend_cbb;
		private System.Windows.Forms.CheckBox twowallstend_lb;
		private System.Windows.Forms.ComboBox hungfilligrees_cbb;
		private System.Windows.Forms.CheckBox hungfilligrees_lb;
		private System.Windows.Forms.Label label136;
		private System.Windows.Forms.Label label135;
		private System.Windows.Forms.Label label134;
		private System.Windows.Forms.Label label133;
		private System.Windows.Forms.Label label129;
		private System.Windows.Forms.TextBox zzfiston_width_tb;
		private System.Windows.Forms.CheckBox zzfiston_width_lb;
		private System.Windows.Forms.TextBox zzfiston_length_tb;
		private System.Windows.Forms.CheckBox zzfiston_length_lb;
		private System.Windows.Forms.Label label130;
		private System.Windows.Forms.Label label131;
		private System.Windows.Forms.TextBox zzfistonbottom_width_tb;
		private System.Windows.Forms.CheckBox zzfistonbottom_width_lb;
		private System.Windows.Forms.TextBox zzfistonbottom_length_tb;
		private System.Windows.Forms.CheckBox zzfistonbottom_length_lb;
		private System.Windows.Forms.Label label132;
		private System.Windows.Forms.Label label125;
		private System.Windows.Forms.TextBox zzband_edge_width_tb;
		private System.Windows.Forms.CheckBox zzband_edge_width_lb;
		private System.Windows.Forms.TextBox zzband_height_tb;
		private System.Windows.Forms.CheckBox zzband_height_lb;
		private System.Windows.Forms.Label label126;
		private System.Windows.Forms.Label label127;
		private System.Windows.Forms.TextBox zzband_length_tb;
		private System.Windows.Forms.CheckBox zzband_length_lb;
		private System.Windows.Forms.TextBox zzband_width_tb;
		private System.Windows.Forms.CheckBox zzband_width_lb;
		private System.Windows.Forms.Label label128;
		private System.Windows.Forms.Label label137;
		private System.Windows.Forms.Label label100;
		private System.Windows.Forms.Label label101;
		private System.Windows.Forms.Label label103;
		private System.Windows.Forms.Label label104;
		private System.Windows.Forms.Label label105;
		private System.Windows.Forms.TextBox preview_image_name;
		private System.Windows.Forms.PictureBox pictureBox6;
		private System.Windows.Forms.Label label92;
		private System.Windows.Forms.TextBox diaphragm_width_tb;
		private System.Windows.Forms.CheckBox diaphragm_width_lb;
		private System.Windows.Forms.Label label93;
		private System.Windows.Forms.TextBox diaphragm_length_tb;
		private System.Windows.Forms.CheckBox diaphragm_length_lb;
		private System.Windows.Forms.Label label94;
		private Tekla.Structures.Dialog.UIControls.ImageListComboBox diaphragm_cbb;
		private System.Windows.Forms.CheckBox diaphragm_falg;
		private System.Windows.Forms.Label label97;
		private System.Windows.Forms.TextBox diaphragm_horizontal_corresponding_tb;
		private System.Windows.Forms.CheckBox diaphragm_horizontal_corresponding_lb;
		private System.Windows.Forms.Label label98;
		private System.Windows.Forms.Label label138;
		private System.Windows.Forms.TextBox diaphragm_horizontal_tb;
		private System.Windows.Forms.CheckBox diaphragm_horizontal_lb;
		private System.Windows.Forms.Label label139;
		private System.Windows.Forms.Label label140;
		private System.Windows.Forms.Label label141;
		private System.Windows.Forms.Label label142;
		private System.Windows.Forms.Label label143;
		private System.Windows.Forms.Label label144;
		private System.Windows.Forms.Label label145;
		private System.Windows.Forms.Label label146;
		private System.Windows.Forms.Label label147;
		private System.Windows.Forms.Label label148;
		private System.Windows.Forms.Label label149;
		private System.Windows.Forms.Label label150;
		private System.Windows.Forms.Label label151;
		private System.Windows.Forms.Label label152;
		private System.Windows.Forms.Label label153;
		private System.Windows.Forms.Label label154;
		private System.Windows.Forms.Label label155;
		private System.Windows.Forms.Label label156;
		private System.Windows.Forms.Label label157;
		private System.Windows.Forms.Label label158;
		private System.Windows.Forms.Label label159;
		private System.Windows.Forms.Label label160;
		private System.Windows.Forms.Label label161;
		private System.Windows.Forms.Label label162;
		private System.Windows.Forms.Label label163;
		private System.Windows.Forms.Label label164;
		private System.Windows.Forms.Label label165;
		private System.Windows.Forms.Label label166;
		private System.Windows.Forms.Label label167;
		private System.Windows.Forms.Label label168;
		private System.Windows.Forms.Label label169;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
	}
}
