namespace OutlookAddIn
{
    public partial class SharedForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TabPage DataDestinationTab;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker RespondByDateSelect;
        private System.Windows.Forms.CheckBox ShowActiveJobs;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.CheckBox SaveHistory;
        private System.Windows.Forms.CheckBox RespondByDateCheck;
        private System.Windows.Forms.Button Save;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private OutlookAddin_Controls_Library.Dev_Dropdown dev_Dropdown_subList;
        private OutlookAddin_Controls_Library.Dev_Dropdown dev_Dropdown_docList;
        private OutlookAddin_Controls_Library.Dev_Dropdown dev_Dropdown_docType;
        private OutlookAddin_Controls_Library.Dev_Dropdown dev_Dropdown_job;
        private System.Windows.Forms.TabPage AccountInfoTab;
        private System.Windows.Forms.Panel WaitPanel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.ProgressBar progressBar2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button NextButton;
        private System.Windows.Forms.Button SaasConnectButton;
        private OutlookAddin_Controls_Library.Dev_Dropdown dev_Dropdown_company;
        private OutlookAddin_Controls_Library.Dev_Dropdown dev_Dropdown_db;
        private OutlookAddin_Controls_Library.Dev_TextBox dev_TextBox_clientNo;
        private OutlookAddin_Controls_Library.Dev_TextBox dev_TextBox_pw;
        private OutlookAddin_Controls_Library.Dev_TextBox dev_TextBox_username;
        private System.Windows.Forms.CheckBox SaaSCheck;
        private System.Windows.Forms.TabControl TabControl;
        private System.Windows.Forms.TabPage GetDocsTab;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label FilePathLabel;
        private System.Windows.Forms.Label FilePath_4;
        private System.Windows.Forms.Label FilePath_1;
        private System.Windows.Forms.Label slash3;
        private System.Windows.Forms.Label FilePath_3;
        private System.Windows.Forms.Label slash1;
        private System.Windows.Forms.Label FilePath_2;
        private System.Windows.Forms.Label slash2;
        private System.Windows.Forms.ProgressBar progressBar3;
        private System.Windows.Forms.ListView SubFolderTreeViewCols;
        private System.Windows.Forms.TreeView SubFolderTreeView;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ListView CategoryView;
        private System.Windows.Forms.ListView SubFolderListView;
        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.Button Insert;
        private System.Windows.Forms.PictureBox CALBETORHeaderPicture;
        private System.Windows.Forms.Label InsertLabel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label5;
    }
}
