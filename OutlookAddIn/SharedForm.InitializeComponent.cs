/*
 * Builds the three-tab form and wires its control events to handlers.
 */
namespace OutlookAddIn
{
  public partial class SharedForm : System.Windows.Forms.Form
  {
    /// <summary>
    /// Layout is suspended during setup and resumed once at the end.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SharedForm));
      this.DataDestinationTab = new System.Windows.Forms.TabPage();
      this.pictureBox3 = new System.Windows.Forms.PictureBox();
      this.label3 = new System.Windows.Forms.Label();
      this.RespondByDateSelect = new System.Windows.Forms.DateTimePicker();
      this.ShowActiveJobs = new System.Windows.Forms.CheckBox();
      this.progressBar1 = new System.Windows.Forms.ProgressBar();
      this.SaveHistory = new System.Windows.Forms.CheckBox();
      this.RespondByDateCheck = new System.Windows.Forms.CheckBox();
      this.Save = new System.Windows.Forms.Button();
      this.pictureBox2 = new System.Windows.Forms.PictureBox();
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this.dev_Dropdown_subList = new OutlookAddin_Controls_Library.Dev_Dropdown();
      this.dev_Dropdown_docList = new OutlookAddin_Controls_Library.Dev_Dropdown();
      this.dev_Dropdown_docType = new OutlookAddin_Controls_Library.Dev_Dropdown();
      this.dev_Dropdown_job = new OutlookAddin_Controls_Library.Dev_Dropdown();
      this.AccountInfoTab = new System.Windows.Forms.TabPage();
      this.WaitPanel = new System.Windows.Forms.Panel();
      this.label4 = new System.Windows.Forms.Label();
      this.pictureBox4 = new System.Windows.Forms.PictureBox();
      this.progressBar2 = new System.Windows.Forms.ProgressBar();
      this.label2 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.NextButton = new System.Windows.Forms.Button();
      this.SaasConnectButton = new System.Windows.Forms.Button();
      this.dev_Dropdown_company = new OutlookAddin_Controls_Library.Dev_Dropdown();
      this.dev_Dropdown_db = new OutlookAddin_Controls_Library.Dev_Dropdown();
      this.dev_TextBox_clientNo = new OutlookAddin_Controls_Library.Dev_TextBox();
      this.dev_TextBox_pw = new OutlookAddin_Controls_Library.Dev_TextBox();
      this.dev_TextBox_username = new OutlookAddin_Controls_Library.Dev_TextBox();
      this.SaaSCheck = new System.Windows.Forms.CheckBox();
      this.TabControl = new System.Windows.Forms.TabControl();
      this.GetDocsTab = new System.Windows.Forms.TabPage();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.FilePathLabel = new System.Windows.Forms.Label();
      this.FilePath_4 = new System.Windows.Forms.Label();
      this.FilePath_1 = new System.Windows.Forms.Label();
      this.slash3 = new System.Windows.Forms.Label();
      this.FilePath_3 = new System.Windows.Forms.Label();
      this.slash1 = new System.Windows.Forms.Label();
      this.FilePath_2 = new System.Windows.Forms.Label();
      this.slash2 = new System.Windows.Forms.Label();
      this.progressBar3 = new System.Windows.Forms.ProgressBar();
      this.SubFolderTreeViewCols = new System.Windows.Forms.ListView();
      this.SubFolderTreeView = new System.Windows.Forms.TreeView();
      this.imageList1 = new System.Windows.Forms.ImageList(this.components);
      this.CategoryView = new System.Windows.Forms.ListView();
      this.SubFolderListView = new System.Windows.Forms.ListView();
      this.Cancel = new System.Windows.Forms.Button();
      this.Insert = new System.Windows.Forms.Button();
      this.CALBETORHeaderPicture = new System.Windows.Forms.PictureBox();
      this.InsertLabel = new System.Windows.Forms.Label();
      this.panel1 = new System.Windows.Forms.Panel();
      this.label5 = new System.Windows.Forms.Label();
      this.DataDestinationTab.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      this.AccountInfoTab.SuspendLayout();
      this.WaitPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
      this.TabControl.SuspendLayout();
      this.GetDocsTab.SuspendLayout();
      this.groupBox1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.CALBETORHeaderPicture)).BeginInit();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // DataDestinationTab
      // 
      this.DataDestinationTab.BackColor = System.Drawing.Color.White;
      this.DataDestinationTab.Controls.Add(this.pictureBox3);
      this.DataDestinationTab.Controls.Add(this.label3);
      this.DataDestinationTab.Controls.Add(this.RespondByDateSelect);
      this.DataDestinationTab.Controls.Add(this.ShowActiveJobs);
      this.DataDestinationTab.Controls.Add(this.progressBar1);
      this.DataDestinationTab.Controls.Add(this.SaveHistory);
      this.DataDestinationTab.Controls.Add(this.RespondByDateCheck);
      this.DataDestinationTab.Controls.Add(this.Save);
      this.DataDestinationTab.Controls.Add(this.pictureBox2);
      this.DataDestinationTab.Controls.Add(this.pictureBox1);
      this.DataDestinationTab.Controls.Add(this.dev_Dropdown_subList);
      this.DataDestinationTab.Controls.Add(this.dev_Dropdown_docList);
      this.DataDestinationTab.Controls.Add(this.dev_Dropdown_docType);
      this.DataDestinationTab.Controls.Add(this.dev_Dropdown_job);
      this.DataDestinationTab.ForeColor = System.Drawing.Color.Black;
      this.DataDestinationTab.Location = new System.Drawing.Point(4, 34);
      this.DataDestinationTab.Margin = new System.Windows.Forms.Padding(0, 4, 4, 4);
      this.DataDestinationTab.Name = "DataDestinationTab";
      this.DataDestinationTab.Padding = new System.Windows.Forms.Padding(0, 4, 4, 4);
      this.DataDestinationTab.Size = new System.Drawing.Size(500, 418);
      this.DataDestinationTab.TabIndex = 1;
      this.DataDestinationTab.Text = "DATA DESTINATION";
      this.DataDestinationTab.ToolTipText = "Select a date";
      this.DataDestinationTab.Click += new System.EventHandler(this.DataDestinationTab_Click);
      // 
      // pictureBox3
      // 
      this.pictureBox3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
      this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
      this.pictureBox3.Location = new System.Drawing.Point(41, 119);
      this.pictureBox3.Margin = new System.Windows.Forms.Padding(4);
      this.pictureBox3.Name = "pictureBox3";
      this.pictureBox3.Size = new System.Drawing.Size(11, 178);
      this.pictureBox3.TabIndex = 22;
      this.pictureBox3.TabStop = false;
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label3.Location = new System.Drawing.Point(32, 19);
      this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(431, 17);
      this.label3.TabIndex = 23;
      this.label3.Text = "Define the default target data destination by entering the information below:";
      // 
      // RespondByDateSelect
      // 
      this.RespondByDateSelect.AccessibleName = "";
      this.RespondByDateSelect.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      this.RespondByDateSelect.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.RespondByDateSelect.Location = new System.Drawing.Point(172, 324);
      this.RespondByDateSelect.Margin = new System.Windows.Forms.Padding(0, 4, 4, 4);
      this.RespondByDateSelect.Name = "RespondByDateSelect";
      this.RespondByDateSelect.Size = new System.Drawing.Size(192, 22);
      this.RespondByDateSelect.TabIndex = 16;
      this.RespondByDateSelect.Value = new System.DateTime(1984, 8, 17, 3, 6, 2, 16);
      this.RespondByDateSelect.ValueChanged += new System.EventHandler(this.RespondByDateSelect_ValueChanged);
      this.RespondByDateSelect.Enter += new System.EventHandler(this.RespondByDateSelect_Enter);
      // 
      // ShowActiveJobs
      // 
      this.ShowActiveJobs.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
      this.ShowActiveJobs.AutoSize = true;
      this.ShowActiveJobs.Checked = true;
      this.ShowActiveJobs.CheckState = System.Windows.Forms.CheckState.Checked;
      this.ShowActiveJobs.ForeColor = System.Drawing.Color.Black;
      this.ShowActiveJobs.Location = new System.Drawing.Point(31, 60);
      this.ShowActiveJobs.Margin = new System.Windows.Forms.Padding(4);
      this.ShowActiveJobs.Name = "ShowActiveJobs";
      this.ShowActiveJobs.Size = new System.Drawing.Size(157, 21);
      this.ShowActiveJobs.TabIndex = 12;
      this.ShowActiveJobs.Text = "Show Active Jobs Only";
      this.ShowActiveJobs.UseVisualStyleBackColor = true;
      this.ShowActiveJobs.Visible = false;
      // 
      // progressBar1
      // 
      this.progressBar1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
      this.progressBar1.BackColor = System.Drawing.Color.FromArgb(0, 174, 239);
      this.progressBar1.ForeColor = System.Drawing.Color.White;
      this.progressBar1.Location = new System.Drawing.Point(351, 366);
      this.progressBar1.Margin = new System.Windows.Forms.Padding(4);
      this.progressBar1.Name = "progressBar1";
      this.progressBar1.Size = new System.Drawing.Size(112, 24);
      this.progressBar1.TabIndex = 19;
      this.progressBar1.Visible = false;
      // 
      // SaveHistory
      // 
      this.SaveHistory.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
      this.SaveHistory.AutoSize = true;
      this.SaveHistory.ForeColor = System.Drawing.Color.Black;
      this.SaveHistory.Location = new System.Drawing.Point(28, 369);
      this.SaveHistory.Margin = new System.Windows.Forms.Padding(4);
      this.SaveHistory.Name = "SaveHistory";
      this.SaveHistory.Size = new System.Drawing.Size(115, 21);
      this.SaveHistory.TabIndex = 17;
      this.SaveHistory.Text = "Save selections";
      this.SaveHistory.UseVisualStyleBackColor = true;
      this.SaveHistory.CheckedChanged += new System.EventHandler(this.SaveHistory_CheckedChanged);
      this.SaveHistory.LocationChanged += new System.EventHandler(this.SaveHistory_LocationChanged);
      // 
      // RespondByDateCheck
      // 
      this.RespondByDateCheck.AccessibleName = "";
      this.RespondByDateCheck.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      this.RespondByDateCheck.AutoSize = true;
      this.RespondByDateCheck.Checked = true;
      this.RespondByDateCheck.CheckState = System.Windows.Forms.CheckState.Checked;
      this.RespondByDateCheck.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.RespondByDateCheck.ForeColor = System.Drawing.Color.Black;
      this.RespondByDateCheck.Location = new System.Drawing.Point(28, 325);
      this.RespondByDateCheck.Margin = new System.Windows.Forms.Padding(4);
      this.RespondByDateCheck.Name = "RespondByDateCheck";
      this.RespondByDateCheck.Size = new System.Drawing.Size(143, 19);
      this.RespondByDateCheck.TabIndex = 15;
      this.RespondByDateCheck.Text = "Add Respond By Date:";
      this.RespondByDateCheck.UseVisualStyleBackColor = true;
      this.RespondByDateCheck.CheckedChanged += new System.EventHandler(this.RespondByDateCheck_CheckedChanged);
      this.RespondByDateCheck.LocationChanged += new System.EventHandler(this.RespondByDateCheck_LocationChanged);
      // 
      // Save
      // 
      this.Save.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
      this.Save.AutoSize = true;
      this.Save.BackColor = System.Drawing.Color.FromArgb(41, 128, 185);
      this.Save.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.Save.Font = new System.Drawing.Font("Segoe UI Semibold", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Save.ForeColor = System.Drawing.Color.White;
      this.Save.Location = new System.Drawing.Point(351, 362);
      this.Save.Margin = new System.Windows.Forms.Padding(4);
      this.Save.Name = "Save";
      this.Save.Size = new System.Drawing.Size(112, 32);
      this.Save.TabIndex = 18;
      this.Save.Text = "SAVE";
      this.Save.UseVisualStyleBackColor = false;
      this.Save.EnabledChanged += new System.EventHandler(this.Save_EnabledChanged);
      this.Save.Click += new System.EventHandler(this.Save_Click);
      this.Save.Paint += new System.Windows.Forms.PaintEventHandler(this.Save_Paint);
      // 
      // pictureBox2
      // 
      this.pictureBox2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
      this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
      this.pictureBox2.Location = new System.Drawing.Point(42, 119);
      this.pictureBox2.Margin = new System.Windows.Forms.Padding(4);
      this.pictureBox2.Name = "pictureBox2";
      this.pictureBox2.Size = new System.Drawing.Size(10, 118);
      this.pictureBox2.TabIndex = 21;
      this.pictureBox2.TabStop = false;
      // 
      // pictureBox1
      // 
      this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
      this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
      this.pictureBox1.Location = new System.Drawing.Point(41, 119);
      this.pictureBox1.Margin = new System.Windows.Forms.Padding(4);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new System.Drawing.Size(10, 59);
      this.pictureBox1.TabIndex = 20;
      this.pictureBox1.TabStop = false;
      // 
      // dev_Dropdown_subList
      // 
      this.dev_Dropdown_subList.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
      this.dev_Dropdown_subList.AutoSize = true;
      this.dev_Dropdown_subList.BackColor = System.Drawing.Color.White;
      this.dev_Dropdown_subList.ByNumber = true;
      this.dev_Dropdown_subList.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.dev_Dropdown_subList.ForeColor = System.Drawing.Color.Black;
      this.dev_Dropdown_subList.Location = new System.Drawing.Point(28, 246);
      this.dev_Dropdown_subList.Margin = new System.Windows.Forms.Padding(8, 16, 8, 16);
      this.dev_Dropdown_subList.Name = "dev_Dropdown_subList";
      this.dev_Dropdown_subList.Size = new System.Drawing.Size(444, 51);
      this.dev_Dropdown_subList.TabIndex = 14;
      this.dev_Dropdown_subList.Enter += new System.EventHandler(this.OnSubListEnter);
      this.dev_Dropdown_subList.Leave += new System.EventHandler(this.OnSubListLeave);
      // 
      // dev_Dropdown_docList
      // 
      this.dev_Dropdown_docList.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
      this.dev_Dropdown_docList.AutoSize = true;
      this.dev_Dropdown_docList.BackColor = System.Drawing.Color.White;
      this.dev_Dropdown_docList.ByNumber = true;
      this.dev_Dropdown_docList.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.dev_Dropdown_docList.ForeColor = System.Drawing.Color.Black;
      this.dev_Dropdown_docList.Location = new System.Drawing.Point(28, 185);
      this.dev_Dropdown_docList.Margin = new System.Windows.Forms.Padding(8, 16, 8, 16);
      this.dev_Dropdown_docList.Name = "dev_Dropdown_docList";
      this.dev_Dropdown_docList.Size = new System.Drawing.Size(444, 51);
      this.dev_Dropdown_docList.TabIndex = 13;
      this.dev_Dropdown_docList.Enter += new System.EventHandler(this.OnDocListEnter);
      this.dev_Dropdown_docList.Leave += new System.EventHandler(this.OnDocListLeave);
      // 
      // dev_Dropdown_docType
      // 
      this.dev_Dropdown_docType.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
      this.dev_Dropdown_docType.AutoSize = true;
      this.dev_Dropdown_docType.BackColor = System.Drawing.Color.White;
      this.dev_Dropdown_docType.ByNumber = true;
      this.dev_Dropdown_docType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.dev_Dropdown_docType.ForeColor = System.Drawing.Color.Black;
      this.dev_Dropdown_docType.Location = new System.Drawing.Point(28, 124);
      this.dev_Dropdown_docType.Margin = new System.Windows.Forms.Padding(8, 16, 8, 16);
      this.dev_Dropdown_docType.Name = "dev_Dropdown_docType";
      this.dev_Dropdown_docType.Size = new System.Drawing.Size(444, 51);
      this.dev_Dropdown_docType.TabIndex = 11;
      this.dev_Dropdown_docType.Enter += new System.EventHandler(this.OnDocTypeEnter);
      this.dev_Dropdown_docType.Leave += new System.EventHandler(this.OnDocTypeLeave);
      // 
      // dev_Dropdown_job
      // 
      this.dev_Dropdown_job.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
      this.dev_Dropdown_job.AutoSize = true;
      this.dev_Dropdown_job.BackColor = System.Drawing.Color.White;
      this.dev_Dropdown_job.ByNumber = true;
      this.dev_Dropdown_job.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.dev_Dropdown_job.ForeColor = System.Drawing.Color.Black;
      this.dev_Dropdown_job.Location = new System.Drawing.Point(28, 62);
      this.dev_Dropdown_job.Margin = new System.Windows.Forms.Padding(8, 16, 8, 16);
      this.dev_Dropdown_job.Name = "dev_Dropdown_job";
      this.dev_Dropdown_job.Size = new System.Drawing.Size(444, 51);
      this.dev_Dropdown_job.TabIndex = 10;
      this.dev_Dropdown_job.Enter += new System.EventHandler(this.OnJobEnter);
      this.dev_Dropdown_job.Leave += new System.EventHandler(this.OnJobLeave);
      // 
      // AccountInfoTab
      // 
      this.AccountInfoTab.BackColor = System.Drawing.Color.White;
      this.AccountInfoTab.Controls.Add(this.WaitPanel);
      this.AccountInfoTab.Controls.Add(this.label2);
      this.AccountInfoTab.Controls.Add(this.label1);
      this.AccountInfoTab.Controls.Add(this.NextButton);
      this.AccountInfoTab.Controls.Add(this.SaasConnectButton);
      this.AccountInfoTab.Controls.Add(this.dev_Dropdown_company);
      this.AccountInfoTab.Controls.Add(this.dev_Dropdown_db);
      this.AccountInfoTab.Controls.Add(this.dev_TextBox_clientNo);
      this.AccountInfoTab.Controls.Add(this.dev_TextBox_pw);
      this.AccountInfoTab.Controls.Add(this.dev_TextBox_username);
      this.AccountInfoTab.Controls.Add(this.SaaSCheck);
      this.AccountInfoTab.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.AccountInfoTab.ForeColor = System.Drawing.Color.Black;
      this.AccountInfoTab.Location = new System.Drawing.Point(4, 34);
      this.AccountInfoTab.Margin = new System.Windows.Forms.Padding(4);
      this.AccountInfoTab.Name = "AccountInfoTab";
      this.AccountInfoTab.Padding = new System.Windows.Forms.Padding(4);
      this.AccountInfoTab.Size = new System.Drawing.Size(500, 418);
      this.AccountInfoTab.TabIndex = 0;
      this.AccountInfoTab.Text = "ACCOUNT INFORMATION";
      this.AccountInfoTab.Click += new System.EventHandler(this.AccountInfoTab_Click);
      // 
      // WaitPanel
      // 
      this.WaitPanel.AutoSize = true;
      this.WaitPanel.BackColor = System.Drawing.Color.White;
      this.WaitPanel.Controls.Add(this.label4);
      this.WaitPanel.Controls.Add(this.pictureBox4);
      this.WaitPanel.Controls.Add(this.progressBar2);
      this.WaitPanel.Location = new System.Drawing.Point(4, 8);
      this.WaitPanel.Margin = new System.Windows.Forms.Padding(4);
      this.WaitPanel.Name = "WaitPanel";
      this.WaitPanel.Size = new System.Drawing.Size(488, 402);
      this.WaitPanel.TabIndex = 0;
      this.WaitPanel.Visible = false;
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label4.Location = new System.Drawing.Point(140, 80);
      this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.label4.MaximumSize = new System.Drawing.Size(260, 0);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(258, 63);
      this.label4.TabIndex = 0;
      this.label4.Text = "Your information is being transferred to CALBETOR Outlook AddIn.  Please wait.";
      // 
      // pictureBox4
      // 
      this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
      this.pictureBox4.Location = new System.Drawing.Point(48, 80);
      this.pictureBox4.Margin = new System.Windows.Forms.Padding(4);
      this.pictureBox4.Name = "pictureBox4";
      this.pictureBox4.Size = new System.Drawing.Size(80, 72);
      this.pictureBox4.TabIndex = 1;
      this.pictureBox4.TabStop = false;
      // 
      // progressBar2
      // 
      this.progressBar2.BackColor = System.Drawing.Color.White;
      this.progressBar2.ForeColor = System.Drawing.Color.FromArgb(0, 174, 239);
      this.progressBar2.Location = new System.Drawing.Point(144, 160);
      this.progressBar2.Margin = new System.Windows.Forms.Padding(4);
      this.progressBar2.Name = "progressBar2";
      this.progressBar2.Size = new System.Drawing.Size(256, 24);
      this.progressBar2.TabIndex = 2;
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(36, 28);
      this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(322, 17);
      this.label2.TabIndex = 25;
      this.label2.Text = "please enter your FOUNDATION login credentials below:";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label1.Location = new System.Drawing.Point(32, 8);
      this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(420, 17);
      this.label1.TabIndex = 24;
      this.label1.Text = "To allow OUTLOOK to forward emails and other items to FOUNDATION, ";
      // 
      // NextButton
      // 
      this.NextButton.AutoSize = true;
      this.NextButton.BackColor = System.Drawing.Color.FromArgb(41, 128, 185);
      this.NextButton.FlatAppearance.BorderSize = 0;
      this.NextButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.NextButton.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.NextButton.ForeColor = System.Drawing.Color.White;
      this.NextButton.Location = new System.Drawing.Point(344, 320);
      this.NextButton.Margin = new System.Windows.Forms.Padding(0);
      this.NextButton.Name = "NextButton";
      this.NextButton.Size = new System.Drawing.Size(112, 28);
      this.NextButton.TabIndex = 5;
      this.NextButton.Text = "NEXT »";
      this.NextButton.UseVisualStyleBackColor = false;
      this.NextButton.Click += new System.EventHandler(this.NextButton_Click);
      // 
      // SaasConnectButton
      // 
      this.SaasConnectButton.AutoSize = true;
      this.SaasConnectButton.BackColor = System.Drawing.Color.FromArgb(41, 128, 185);
      this.SaasConnectButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.SaasConnectButton.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.SaasConnectButton.ForeColor = System.Drawing.Color.White;
      this.SaasConnectButton.Location = new System.Drawing.Point(344, 368);
      this.SaasConnectButton.Margin = new System.Windows.Forms.Padding(0);
      this.SaasConnectButton.Name = "SaasConnectButton";
      this.SaasConnectButton.Size = new System.Drawing.Size(112, 29);
      this.SaasConnectButton.TabIndex = 8;
      this.SaasConnectButton.Text = "NEXT »";
      this.SaasConnectButton.UseVisualStyleBackColor = false;
      this.SaasConnectButton.Visible = false;
      this.SaasConnectButton.Click += new System.EventHandler(this.SaasConnectButton_Click);
      // 
      // dev_Dropdown_company
      // 
      this.dev_Dropdown_company.AutoSize = true;
      this.dev_Dropdown_company.BackColor = System.Drawing.Color.White;
      this.dev_Dropdown_company.ByNumber = true;
      this.dev_Dropdown_company.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.dev_Dropdown_company.ForeColor = System.Drawing.Color.DimGray;
      this.dev_Dropdown_company.Location = new System.Drawing.Point(24, 256);
      this.dev_Dropdown_company.Margin = new System.Windows.Forms.Padding(4, 8, 4, 8);
      this.dev_Dropdown_company.Name = "dev_Dropdown_company";
      this.dev_Dropdown_company.Size = new System.Drawing.Size(444, 51);
      this.dev_Dropdown_company.TabIndex = 7;
      this.dev_Dropdown_company.Enter += new System.EventHandler(this.OnCompanyEnter);
      this.dev_Dropdown_company.Leave += new System.EventHandler(this.OnCompanyLeave);
      // 
      // dev_Dropdown_db
      // 
      this.dev_Dropdown_db.AutoSize = true;
      this.dev_Dropdown_db.BackColor = System.Drawing.Color.White;
      this.dev_Dropdown_db.ByNumber = true;
      this.dev_Dropdown_db.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.dev_Dropdown_db.ForeColor = System.Drawing.Color.DimGray;
      this.dev_Dropdown_db.Location = new System.Drawing.Point(24, 200);
      this.dev_Dropdown_db.Margin = new System.Windows.Forms.Padding(4, 8, 4, 8);
      this.dev_Dropdown_db.Name = "dev_Dropdown_db";
      this.dev_Dropdown_db.Size = new System.Drawing.Size(444, 51);
      this.dev_Dropdown_db.TabIndex = 6;
      this.dev_Dropdown_db.Enter += new System.EventHandler(this.OnDbEnter);
      this.dev_Dropdown_db.Leave += new System.EventHandler(this.OnDbLeave);
      // 
      // dev_TextBox_clientNo
      // 
      this.dev_TextBox_clientNo.AutoSize = true;
      this.dev_TextBox_clientNo.BackColor = System.Drawing.Color.White;
      this.dev_TextBox_clientNo.Enabled = false;
      this.dev_TextBox_clientNo.Font = new System.Drawing.Font("Segoe UI Semibold", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.dev_TextBox_clientNo.ForeColor = System.Drawing.Color.Black;
      this.dev_TextBox_clientNo.Location = new System.Drawing.Point(24, 200);
      this.dev_TextBox_clientNo.Margin = new System.Windows.Forms.Padding(4, 8, 4, 8);
      this.dev_TextBox_clientNo.Name = "dev_TextBox_clientNo";
      this.dev_TextBox_clientNo.Size = new System.Drawing.Size(436, 37);
      this.dev_TextBox_clientNo.TabIndex = 4;
      this.dev_TextBox_clientNo.Visible = false;
      this.dev_TextBox_clientNo.Enter += new System.EventHandler(this.OnEnterClientNoTextBox);
      this.dev_TextBox_clientNo.Leave += new System.EventHandler(this.OnLeaveClientNoTextBox);
      // 
      // dev_TextBox_pw
      // 
      this.dev_TextBox_pw.AutoSize = true;
      this.dev_TextBox_pw.BackColor = System.Drawing.Color.White;
      this.dev_TextBox_pw.Font = new System.Drawing.Font("Segoe UI Semibold", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.dev_TextBox_pw.ForeColor = System.Drawing.Color.Black;
      this.dev_TextBox_pw.Location = new System.Drawing.Point(24, 148);
      this.dev_TextBox_pw.Margin = new System.Windows.Forms.Padding(4, 8, 4, 8);
      this.dev_TextBox_pw.Name = "dev_TextBox_pw";
      this.dev_TextBox_pw.Size = new System.Drawing.Size(436, 37);
      this.dev_TextBox_pw.TabIndex = 3;
      this.dev_TextBox_pw.Enter += new System.EventHandler(this.OnEnterPwTextBox);
      this.dev_TextBox_pw.Leave += new System.EventHandler(this.OnLeavePwTextBox);
      // 
      // dev_TextBox_username
      // 
      this.dev_TextBox_username.AutoSize = true;
      this.dev_TextBox_username.BackColor = System.Drawing.Color.White;
      this.dev_TextBox_username.Font = new System.Drawing.Font("Segoe UI Semibold", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.dev_TextBox_username.ForeColor = System.Drawing.Color.Black;
      this.dev_TextBox_username.Location = new System.Drawing.Point(24, 100);
      this.dev_TextBox_username.Margin = new System.Windows.Forms.Padding(4, 8, 4, 8);
      this.dev_TextBox_username.Name = "dev_TextBox_username";
      this.dev_TextBox_username.Size = new System.Drawing.Size(436, 37);
      this.dev_TextBox_username.TabIndex = 2;
      this.dev_TextBox_username.Enter += new System.EventHandler(this.OnEnterUserNameTextBox);
      this.dev_TextBox_username.Leave += new System.EventHandler(this.OnLeaveUserNameTextBox);
      // 
      // SaaSCheck
      // 
      this.SaaSCheck.AutoSize = true;
      this.SaaSCheck.BackColor = System.Drawing.Color.White;
      this.SaaSCheck.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.SaaSCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.SaaSCheck.ForeColor = System.Drawing.Color.Black;
      this.SaaSCheck.Location = new System.Drawing.Point(24, 60);
      this.SaaSCheck.Margin = new System.Windows.Forms.Padding(4);
      this.SaaSCheck.Name = "SaaSCheck";
      this.SaaSCheck.Padding = new System.Windows.Forms.Padding(4);
      this.SaaSCheck.Size = new System.Drawing.Size(137, 25);
      this.SaaSCheck.TabIndex = 1;
      this.SaaSCheck.Text = "I am a SaaS Client";
      this.SaaSCheck.UseVisualStyleBackColor = false;
      this.SaaSCheck.CheckedChanged += new System.EventHandler(this.SaaSCheck_CheckedChanged);
      // 
      // TabControl
      // 
      this.TabControl.Controls.Add(this.AccountInfoTab);
      this.TabControl.Controls.Add(this.DataDestinationTab);
      this.TabControl.Controls.Add(this.GetDocsTab);
      this.TabControl.Font = new System.Drawing.Font("Segoe UI", 9.75F);
      this.TabControl.HotTrack = true;
      this.TabControl.ItemSize = new System.Drawing.Size(175, 30);
      this.TabControl.Location = new System.Drawing.Point(17, 71);
      this.TabControl.Margin = new System.Windows.Forms.Padding(4);
      this.TabControl.Name = "TabControl";
      this.TabControl.SelectedIndex = 0;
      this.TabControl.ShowToolTips = true;
      this.TabControl.Size = new System.Drawing.Size(508, 456);
      this.TabControl.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
      this.TabControl.TabIndex = 1;
      this.TabControl.Selected += new System.Windows.Forms.TabControlEventHandler(this.TabControl_Selected);
      // 
      // GetDocsTab
      // 
      this.GetDocsTab.BackColor = System.Drawing.Color.White;
      this.GetDocsTab.Controls.Add(this.groupBox1);
      this.GetDocsTab.Controls.Add(this.progressBar3);
      this.GetDocsTab.Controls.Add(this.SubFolderTreeViewCols);
      this.GetDocsTab.Controls.Add(this.SubFolderTreeView);
      this.GetDocsTab.Controls.Add(this.CategoryView);
      this.GetDocsTab.Controls.Add(this.SubFolderListView);
      this.GetDocsTab.Location = new System.Drawing.Point(4, 34);
      this.GetDocsTab.Name = "GetDocsTab";
      this.GetDocsTab.Padding = new System.Windows.Forms.Padding(3);
      this.GetDocsTab.Size = new System.Drawing.Size(500, 418);
      this.GetDocsTab.TabIndex = 2;
      this.GetDocsTab.Text = "     GET DOCS     ";
      this.GetDocsTab.Click += new System.EventHandler(this.GetDocsTab_Click);
      // 
      // groupBox1
      // 
      this.groupBox1.BackColor = System.Drawing.Color.White;
      this.groupBox1.Controls.Add(this.FilePathLabel);
      this.groupBox1.Controls.Add(this.FilePath_4);
      this.groupBox1.Controls.Add(this.FilePath_1);
      this.groupBox1.Controls.Add(this.slash3);
      this.groupBox1.Controls.Add(this.FilePath_3);
      this.groupBox1.Controls.Add(this.slash1);
      this.groupBox1.Controls.Add(this.FilePath_2);
      this.groupBox1.Controls.Add(this.slash2);
      this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.groupBox1.Location = new System.Drawing.Point(19, 6);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(304, 41);
      this.groupBox1.TabIndex = 32;
      this.groupBox1.TabStop = false;
      // 
      // FilePathLabel
      // 
      this.FilePathLabel.AutoSize = true;
      this.FilePathLabel.ForeColor = System.Drawing.Color.Black;
      this.FilePathLabel.Location = new System.Drawing.Point(6, 15);
      this.FilePathLabel.Name = "FilePathLabel";
      this.FilePathLabel.Size = new System.Drawing.Size(59, 17);
      this.FilePathLabel.TabIndex = 20;
      this.FilePathLabel.Text = "File Path:";
      // 
      // FilePath_4
      // 
      this.FilePath_4.AutoSize = true;
      this.FilePath_4.ForeColor = System.Drawing.Color.Black;
      this.FilePath_4.Location = new System.Drawing.Point(248, 15);
      this.FilePath_4.Name = "FilePath_4";
      this.FilePath_4.Size = new System.Drawing.Size(34, 17);
      this.FilePath_4.TabIndex = 31;
      this.FilePath_4.Text = "Four";
      this.FilePath_4.SizeChanged += new System.EventHandler(this.FilePath_4_SizeChanged);
      this.FilePath_4.LocationChanged += new System.EventHandler(this.FilePath_4_LocationChanged);
      this.FilePath_4.Click += new System.EventHandler(this.FilePath_4_Click);
      // 
      // FilePath_1
      // 
      this.FilePath_1.AutoSize = true;
      this.FilePath_1.ForeColor = System.Drawing.Color.Black;
      this.FilePath_1.Location = new System.Drawing.Point(71, 15);
      this.FilePath_1.Name = "FilePath_1";
      this.FilePath_1.Size = new System.Drawing.Size(32, 17);
      this.FilePath_1.TabIndex = 28;
      this.FilePath_1.Text = "One";
      this.FilePath_1.SizeChanged += new System.EventHandler(this.FilePath_1_SizeChanged);
      this.FilePath_1.LocationChanged += new System.EventHandler(this.FilePath_1_LocationChanged);
      this.FilePath_1.Click += new System.EventHandler(this.FilePath_1_Click);
      // 
      // slash3
      // 
      this.slash3.AutoSize = true;
      this.slash3.BackColor = System.Drawing.Color.Transparent;
      this.slash3.ForeColor = System.Drawing.Color.Black;
      this.slash3.Location = new System.Drawing.Point(229, 15);
      this.slash3.Name = "slash3";
      this.slash3.Size = new System.Drawing.Size(13, 17);
      this.slash3.TabIndex = 27;
      this.slash3.Text = "\\";
      this.slash3.Visible = false;
      // 
      // FilePath_3
      // 
      this.FilePath_3.AutoSize = true;
      this.FilePath_3.ForeColor = System.Drawing.Color.Black;
      this.FilePath_3.Location = new System.Drawing.Point(182, 15);
      this.FilePath_3.Name = "FilePath_3";
      this.FilePath_3.Size = new System.Drawing.Size(41, 17);
      this.FilePath_3.TabIndex = 30;
      this.FilePath_3.Text = "Three";
      this.FilePath_3.SizeChanged += new System.EventHandler(this.FilePath_3_SizeChanged);
      this.FilePath_3.LocationChanged += new System.EventHandler(this.FilePath_3_LocationChanged);
      this.FilePath_3.Click += new System.EventHandler(this.FilePath_3_Click);
      // 
      // slash1
      // 
      this.slash1.AutoSize = true;
      this.slash1.BackColor = System.Drawing.Color.Transparent;
      this.slash1.ForeColor = System.Drawing.Color.Black;
      this.slash1.Location = new System.Drawing.Point(109, 15);
      this.slash1.Name = "slash1";
      this.slash1.Size = new System.Drawing.Size(13, 17);
      this.slash1.TabIndex = 25;
      this.slash1.Text = "\\";
      this.slash1.Visible = false;
      // 
      // FilePath_2
      // 
      this.FilePath_2.AutoSize = true;
      this.FilePath_2.ForeColor = System.Drawing.Color.Black;
      this.FilePath_2.Location = new System.Drawing.Point(128, 15);
      this.FilePath_2.Name = "FilePath_2";
      this.FilePath_2.Size = new System.Drawing.Size(32, 17);
      this.FilePath_2.TabIndex = 29;
      this.FilePath_2.Text = "Two";
      this.FilePath_2.SizeChanged += new System.EventHandler(this.FilePath_2_SizeChanged);
      this.FilePath_2.LocationChanged += new System.EventHandler(this.FilePath_2_LocationChanged);
      this.FilePath_2.Click += new System.EventHandler(this.FilePath_2_Click);
      // 
      // slash2
      // 
      this.slash2.AutoSize = true;
      this.slash2.BackColor = System.Drawing.Color.Transparent;
      this.slash2.ForeColor = System.Drawing.Color.Black;
      this.slash2.Location = new System.Drawing.Point(163, 15);
      this.slash2.Name = "slash2";
      this.slash2.Size = new System.Drawing.Size(13, 17);
      this.slash2.TabIndex = 26;
      this.slash2.Text = "\\";
      this.slash2.Visible = false;
      // 
      // progressBar3
      // 
      this.progressBar3.Location = new System.Drawing.Point(355, 195);
      this.progressBar3.Name = "progressBar3";
      this.progressBar3.Size = new System.Drawing.Size(321, 23);
      this.progressBar3.TabIndex = 18;
      this.progressBar3.Visible = false;
      // 
      // SubFolderTreeViewCols
      // 
      this.SubFolderTreeViewCols.AutoArrange = false;
      this.SubFolderTreeViewCols.BackColor = System.Drawing.Color.WhiteSmoke;
      this.SubFolderTreeViewCols.Font = new System.Drawing.Font("Segoe UI", 9.75F);
      this.SubFolderTreeViewCols.ForeColor = System.Drawing.Color.Black;
      this.SubFolderTreeViewCols.Location = new System.Drawing.Point(191, 53);
      this.SubFolderTreeViewCols.Name = "SubFolderTreeViewCols";
      this.SubFolderTreeViewCols.Scrollable = false;
      this.SubFolderTreeViewCols.Size = new System.Drawing.Size(682, 21);
      this.SubFolderTreeViewCols.TabIndex = 17;
      this.SubFolderTreeViewCols.UseCompatibleStateImageBehavior = false;
      this.SubFolderTreeViewCols.View = System.Windows.Forms.View.Details;
      this.SubFolderTreeViewCols.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.subFolderTreeViewCols_ColumnClick);
      this.SubFolderTreeViewCols.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.subFolderTreeViewCols_ColumnWidthChanged);
      this.SubFolderTreeViewCols.SelectedIndexChanged += new System.EventHandler(this.subFolderTreeViewCols_SelectedIndexChanged);
      // 
      // SubFolderTreeView
      // 
      this.SubFolderTreeView.BackColor = System.Drawing.Color.WhiteSmoke;
      this.SubFolderTreeView.CheckBoxes = true;
      this.SubFolderTreeView.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
      this.SubFolderTreeView.Font = new System.Drawing.Font("Segoe UI", 9.75F);
      this.SubFolderTreeView.ForeColor = System.Drawing.Color.Black;
      this.SubFolderTreeView.HideSelection = false;
      this.SubFolderTreeView.ImageIndex = 0;
      this.SubFolderTreeView.ImageList = this.imageList1;
      this.SubFolderTreeView.ItemHeight = 16;
      this.SubFolderTreeView.Location = new System.Drawing.Point(192, 73);
      this.SubFolderTreeView.Margin = new System.Windows.Forms.Padding(0);
      this.SubFolderTreeView.Name = "SubFolderTreeView";
      this.SubFolderTreeView.SelectedImageIndex = 0;
      this.SubFolderTreeView.Size = new System.Drawing.Size(681, 339);
      this.SubFolderTreeView.TabIndex = 16;
      this.SubFolderTreeView.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.ItemChecked);
      this.SubFolderTreeView.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.subFolderTreeView_DrawNode);
      this.SubFolderTreeView.Click += new System.EventHandler(this.subFolderTreeView_Click);
      // 
      // imageList1
      // 
      this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
      this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
      this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
      // 
      // CategoryView
      // 
      this.CategoryView.BackColor = System.Drawing.Color.Gainsboro;
      this.CategoryView.Font = new System.Drawing.Font("Segoe UI", 9.75F);
      this.CategoryView.ForeColor = System.Drawing.Color.Black;
      this.CategoryView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
      this.CategoryView.Location = new System.Drawing.Point(9, 53);
      this.CategoryView.MultiSelect = false;
      this.CategoryView.Name = "CategoryView";
      this.CategoryView.Size = new System.Drawing.Size(186, 359);
      this.CategoryView.TabIndex = 15;
      this.CategoryView.UseCompatibleStateImageBehavior = false;
      this.CategoryView.View = System.Windows.Forms.View.Details;
      this.CategoryView.ItemMouseHover += new System.Windows.Forms.ListViewItemMouseHoverEventHandler(this.CategoryView_ItemMouseHover);
      this.CategoryView.SelectedIndexChanged += new System.EventHandler(this.categoryView_SelectedIndexChanged);
      this.CategoryView.Click += new System.EventHandler(this.categoryView_Click);
      // 
      // SubFolderListView
      // 
      this.SubFolderListView.BackColor = System.Drawing.Color.WhiteSmoke;
      this.SubFolderListView.Font = new System.Drawing.Font("Segoe UI", 9.75F);
      this.SubFolderListView.ForeColor = System.Drawing.Color.Black;
      this.SubFolderListView.FullRowSelect = true;
      this.SubFolderListView.Location = new System.Drawing.Point(192, 53);
      this.SubFolderListView.Name = "SubFolderListView";
      this.SubFolderListView.Size = new System.Drawing.Size(681, 359);
      this.SubFolderListView.TabIndex = 19;
      this.SubFolderListView.UseCompatibleStateImageBehavior = false;
      this.SubFolderListView.View = System.Windows.Forms.View.Details;
      this.SubFolderListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.SubFolderListView_ColumnClick);
      this.SubFolderListView.ItemMouseHover += new System.Windows.Forms.ListViewItemMouseHoverEventHandler(this.SubFolderListView_ItemMouseHover);
      this.SubFolderListView.SelectedIndexChanged += new System.EventHandler(this.subFolderListView_SelectedIndexChanged);
      // 
      // Cancel
      // 
      this.Cancel.BackColor = System.Drawing.Color.Silver;
      this.Cancel.FlatAppearance.BorderColor = System.Drawing.Color.White;
      this.Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.Cancel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
      this.Cancel.ForeColor = System.Drawing.Color.Black;
      this.Cancel.Location = new System.Drawing.Point(456, 528);
      this.Cancel.Name = "Cancel";
      this.Cancel.Size = new System.Drawing.Size(112, 28);
      this.Cancel.TabIndex = 12;
      this.Cancel.Text = "CLOSE";
      this.Cancel.UseVisualStyleBackColor = false;
      this.Cancel.Visible = false;
      this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
      // 
      // Insert
      // 
      this.Insert.BackColor = System.Drawing.Color.FromArgb(41, 128, 185);
      this.Insert.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.Insert.Enabled = false;
      this.Insert.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.Insert.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
      this.Insert.ForeColor = System.Drawing.Color.White;
      this.Insert.Location = new System.Drawing.Point(375, 528);
      this.Insert.Name = "Insert";
      this.Insert.Size = new System.Drawing.Size(112, 28);
      this.Insert.TabIndex = 11;
      this.Insert.Text = "INSERT";
      this.Insert.UseVisualStyleBackColor = false;
      this.Insert.Visible = false;
      this.Insert.EnabledChanged += new System.EventHandler(this.Insert_EnabledChanged);
      this.Insert.Click += new System.EventHandler(this.Insert_Click);
      this.Insert.Paint += new System.Windows.Forms.PaintEventHandler(this.Insert_Paint);
      // 
      // CALBETORHeaderPicture
      // 
      this.CALBETORHeaderPicture.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.CALBETORHeaderPicture.Cursor = System.Windows.Forms.Cursors.No;
      this.CALBETORHeaderPicture.Image = global::OutlookAddIn.Properties.Resources.FOUNDATION_LogoHeader_V2;
      this.CALBETORHeaderPicture.InitialImage = null;
      this.CALBETORHeaderPicture.Location = new System.Drawing.Point(-2, -2);
      this.CALBETORHeaderPicture.Margin = new System.Windows.Forms.Padding(4);
      this.CALBETORHeaderPicture.Name = "CALBETORHeaderPicture";
      this.CALBETORHeaderPicture.Size = new System.Drawing.Size(544, 44);
      this.CALBETORHeaderPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
      this.CALBETORHeaderPicture.TabIndex = 1;
      this.CALBETORHeaderPicture.TabStop = false;
      // 
      // InsertLabel
      // 
      this.InsertLabel.AutoSize = true;
      this.InsertLabel.Font = new System.Drawing.Font("Segoe UI", 9.75F);
      this.InsertLabel.ForeColor = System.Drawing.Color.Black;
      this.InsertLabel.Location = new System.Drawing.Point(4, 1);
      this.InsertLabel.MaximumSize = new System.Drawing.Size(340, 0);
      this.InsertLabel.Name = "InsertLabel";
      this.InsertLabel.Size = new System.Drawing.Size(0, 17);
      this.InsertLabel.TabIndex = 14;
      this.InsertLabel.TextChanged += new System.EventHandler(this.InsertLabel_TextChanged);
      // 
      // panel1
      // 
      this.panel1.AutoScroll = true;
      this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.panel1.Controls.Add(this.InsertLabel);
      this.panel1.Location = new System.Drawing.Point(92, 534);
      this.panel1.MaximumSize = new System.Drawing.Size(370, 40);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(342, 40);
      this.panel1.TabIndex = 15;
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Font = new System.Drawing.Font("Segoe UI", 9F);
      this.label5.ForeColor = System.Drawing.Color.Black;
      this.label5.Location = new System.Drawing.Point(18, 539);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(66, 15);
      this.label5.TabIndex = 15;
      this.label5.Text = "File Name: ";
      // 
      // SharedForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.AutoSize = true;
      this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.BackColor = System.Drawing.Color.White;
      this.ClientSize = new System.Drawing.Size(541, 603);
      this.Controls.Add(this.label5);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.CALBETORHeaderPicture);
      this.Controls.Add(this.TabControl);
      this.Controls.Add(this.Cancel);
      this.Controls.Add(this.Insert);
      this.Font = new System.Drawing.Font("Segoe UI", 11.25F);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.KeyPreview = true;
      this.Margin = new System.Windows.Forms.Padding(4);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "SharedForm";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Save To Foundation Database  v. 3.0.4";
      this.DataDestinationTab.ResumeLayout(false);
      this.DataDestinationTab.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      this.AccountInfoTab.ResumeLayout(false);
      this.AccountInfoTab.PerformLayout();
      this.WaitPanel.ResumeLayout(false);
      this.WaitPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
      this.TabControl.ResumeLayout(false);
      this.GetDocsTab.ResumeLayout(false);
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.CALBETORHeaderPicture)).EndInit();
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
