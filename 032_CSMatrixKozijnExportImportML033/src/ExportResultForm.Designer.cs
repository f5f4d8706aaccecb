partial class ExportResultForm {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.DataGridView dataGrid;
    private System.Windows.Forms.DataGridViewTextBoxColumn columnDoorMark;
    private System.Windows.Forms.DataGridViewTextBoxColumn columnDoorCode;
    private System.Windows.Forms.DataGridViewTextBoxColumn columnNumElements;
    private System.Windows.Forms.DataGridViewTextBoxColumn columnOutput;
}
