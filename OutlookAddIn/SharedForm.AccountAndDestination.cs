/*
 * Collects a log-in, tests it through either the on-premise or the SaaS client, then walks a chain
 * of dropdowns (database, company, job, document type, record, sub-record), each filled from the
 * choice above it through the Client property. Each Leave handler copies the chosen id into
 * formData, empties the levels below with ClearBelow, fills the next list, reselects a saved value
 * with Choose and calls the next Leave handler, so one choice cascades down. The Enter handlers of
 * lower levels call the Leave handler above them, so a choice made without leaving its dropdown is
 * committed first. UpdateSaveEnabled gates SAVE, Save_Click passes the mail and formData to the
 * client, and SaveSelections and LoadSelections keep choices in a file that the constructor reads
 * back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CALBETOR.Outlook.Library;
using Newtonsoft.Json.Linq;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookAddIn
{
    /// <summary>
    /// The form's state and the handlers of the ACCOUNT INFORMATION and DATA DESTINATION tabs.
    /// </summary>
    public partial class SharedForm : Form
    {
        /// <summary>
        /// State shared with every client call and with the GET DOCS views; SaasConnectButton_Click
        /// replaces it with the object PopulateDatabaseDropdown returns, so the control references
        /// must be set again after that.
        /// </summary>
        public FormDataClass formData;
        /// <summary>
        /// Used for the error log, the file path, SafePW and the base64 helpers even when the SaaS
        /// client does the queries.
        /// </summary>
        public OLIClientTypeClassPREM newFormPrem;
        public OLIClientTypeClassSAAS newFormSaas;
        public GetDocsClass gdc;
        public Outlook.MailItem email;
        /// <summary>
        /// Query parameters of the GET DOCS views; ShowCategories starts it with the company id and
        /// SelectSubFolderView appends the text chosen at each level.
        /// </summary>
        public List<string> ParamList;
        /// <summary>
        /// Ids of the documents ticked in the tree, kept free of duplicates by ItemChecked.
        /// </summary>
        public List<string> SelectedFiles;

        //breadcrumb state of GET DOCS
        private string next;
        /// <summary>
        /// The current breadcrumb level; subFolderListView_SelectedIndexChanged trims ParamList to
        /// one more than this before going down.
        /// </summary>
        private int buttonNumber;
        private string[] buttonNextArray;

        //tree view state of GET DOCS
        private DataTable dt_treeData;
        private List<string[]> dataRowsAsListStrArr;
        private List<string> treeViewRootList;
        /// <summary>
        /// Each entry is {root index, child index or null, list row}, searched in order by
        /// ResolveTreeToCol.
        /// </summary>
        private List<int?[]> ResolveTreeToColList;
        private ImageList GetFormIcons;
        /// <summary>
        /// These indices follow the order in which the constructor appends the four blank bitmaps.
        /// </summary>
        private int parentImgIndx, parentImgSelIndx, childImgIndx, childImgSelIndx, pdfImgIndx, msgImgIndx;

        private int new_w, old_w, new_h;
        private Font font;
        private ListViewItem prevLvi;
        /// <summary>
        /// When set, ItemChecked ignores the next code-made change of a root node and clears the
        /// flag.
        /// </summary>
        private bool stopIt;
        /// <summary>
        /// Set by SetPMJobBools from the category text.
        /// </summary>
        private bool IsPM, IsJobs;
        /// <summary>
        /// Taken from the on-premise client; SelectionsPath puts the saved-selections file here.
        /// </summary>
        private string filePathBase;
        private EventLog _eventLog;
        /// <summary>
        /// Null when no file was read or it could not be parsed; Saved then returns null for every
        /// name.
        /// </summary>
        private JObject savedSelections;
        /// <summary>
        /// The LogInEntered text at the time the company list was last filled; null until then, so
        /// the first NEXT always connects.
        /// </summary>
        private string companiesListedFor;

        /// <summary>
        /// The order of the last steps matters: the control references must be in formData before
        /// the database list is filled, and LoadSelections needs that list and filePathBase to
        /// choose the saved database.
        /// </summary>
        public SharedForm()
        {
            InitializeComponent();

            formData = new FormDataClass();
            newFormPrem = new OLIClientTypeClassPREM();
            newFormSaas = new OLIClientTypeClassSAAS();
            gdc = new GetDocsClass();
            ParamList = new List<string>();
            SelectedFiles = new List<string>();
            next = "";
            buttonNumber = 0;
            buttonNextArray = new string[4];
            dt_treeData = new DataTable();
            dataRowsAsListStrArr = new List<string[]>();
            treeViewRootList = new List<string>();
            ResolveTreeToColList = new List<int?[]>();

            // Folder, document, PDF and message icons (blank placeholders).
            GetFormIcons = imageList1;
            for (int i = 0; i < 4; i++)
                GetFormIcons.Images.Add(new Bitmap(GetFormIcons.ImageSize.Width, GetFormIcons.ImageSize.Height));
            parentImgIndx = parentImgSelIndx = 0;
            childImgIndx = childImgSelIndx = 1;
            pdfImgIndx = 2;
            msgImgIndx = 3;

            old_w = new_w = Width;
            new_h = Height;
            font = new Font("Segoe UI Semibold", 11);
            prevLvi = new ListViewItem();
            stopIt = false;
            IsPM = false;
            IsJobs = false;
            filePathBase = newFormPrem.filePathBase;
            // Writes under the system "Application" source.
            _eventLog = new EventLog() { Source = "Application" };

            dev_TextBox_username.Caption = "User Name";
            dev_TextBox_pw.Caption = "Password";
            dev_TextBox_pw.TextBox.UseSystemPasswordChar = true;
            dev_TextBox_clientNo.Caption = "Client Number";
            dev_Dropdown_db.Caption = "Database";
            dev_Dropdown_company.Caption = "Company";
            dev_Dropdown_job.Caption = "Job";
            dev_Dropdown_docType.Caption = "Document Type";
            dev_Dropdown_docList.Caption = "Record";
            dev_Dropdown_subList.Caption = "Sub-Record";
            // The destination controls keep their designed place however the tab page is sized
            // before it is first shown, and "Show Active Jobs Only" stands at the right of the
            // job dropdown's caption.
            foreach (Control control in DataDestinationTab.Controls)
                control.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            foreach (var picture in new[] { pictureBox1, pictureBox2, pictureBox3 })
                picture.SendToBack();
            // Puts the checkbox 8 pixels inside the right edge of the job dropdown.
            ShowActiveJobs.Left = dev_Dropdown_job.Right - ShowActiveJobs.Width - 8;
            dev_Dropdown_company.Visible = false;
            dev_Dropdown_subList.Visible = false;
            RespondByDateSelect.Value = DateTime.Today;
            Cancel.Visible = true;
            // SAVE stays off until UpdateSaveEnabled finds a complete destination.
            Save.Enabled = false;

            PointFormDataAtControls();
            // Both clients get their temporary folder, since the log-in may switch between them.
            newFormPrem.CreateTempFolder();
            newFormSaas.CreateTempFolder();
            newFormPrem.PopulateDatabaseDropdown(formData, dev_Dropdown_db.ComboBox);
            LoadSelections();
        }

        /// <summary>
        /// Opens the form for a mail: a received mail is to be filed, a mail being written
        /// (compose) gets documents through GET DOCS.
        /// </summary>
        public SharedForm(Outlook.MailItem mail, bool compose) : this()
        {
            // The mail that SAVE files, and for compose the one INSERT works with.
            email = mail;
            formData.Compose = compose;
        }

        /// <summary>
        /// The SaaS client or the on-premise one, as the log-in chose.
        /// </summary>
        private OLIClientTypeClassBASE Client
        {
            // The cast gives both branches of the conditional a common type.
            get { return formData.isSaas ? (OLIClientTypeClassBASE)newFormSaas : newFormPrem; }
        }

        /// <summary>
        /// formData keeps references to the inner controls of the custom dropdowns and text boxes,
        /// not copies of their values.
        /// </summary>
        private void PointFormDataAtControls()
        {
            formData.Username_TextBox = dev_TextBox_username.TextBox;
            formData.Password_TextBox = dev_TextBox_pw.TextBox;
            formData.ClientNo_TextBox = dev_TextBox_clientNo.TextBox;
            formData.Db_Dropdown = dev_Dropdown_db.ComboBox;
            formData.Company_Dropdown = dev_Dropdown_company.ComboBox;
            formData.Job_Dropdown = dev_Dropdown_job.ComboBox;
            formData.DocType_Dropdown = dev_Dropdown_docType.ComboBox;
            formData.DocList_Dropdown = dev_Dropdown_docList.ComboBox;
            formData.SubList_Dropdown = dev_Dropdown_subList.ComboBox;
        }

        /// <summary>
        /// The entry chosen in a dropdown, through the dictionary that filled it; an empty id when
        /// nothing (or the placeholder) is chosen.
        /// </summary>
        private static IDStruct Chosen(ComboBox combo, Dictionary<string, IDStruct> dict)
        {
            // The list shows keys of the dictionary, so the displayed text is looked up; for
            // example a selected item "Main" returns dict["Main"]. An IDStruct with an empty idnum
            // means no choice, and callers test idnum == "".
            IDStruct id;
            if (combo.SelectedItem != null && dict != null && dict.TryGetValue(combo.SelectedItem.ToString(), out id))
                return id;
            return new IDStruct("", "");
        }

        /// <summary>
        /// Selects the key whose id matches after trimming, so " 12" matches "12"; when several
        /// keys share the id the last one wins, and no match leaves the selection as it was.
        /// </summary>
        private static void Choose(ComboBox combo, Dictionary<string, IDStruct> dict, string idnum)
        {
            if (dict == null || string.IsNullOrEmpty(idnum))
                return;
            foreach (var pair in dict)
                if (pair.Value.idnum.Trim() == idnum.Trim())
                    combo.SelectedItem = pair.Key;
        }

        /// <summary>
        /// Null when there is no saved file or the name is missing from it.
        /// </summary>
        private string Saved(string name)
        {
            return savedSelections == null ? null : (string)savedSelections[name];
        }

        /// <summary>
        /// DataSource is dropped first because a combo box will not let its Items be changed while
        /// it is bound.
        /// </summary>
        private static void Clear(OutlookAddin_Controls_Library.Dev_Dropdown dropdown)
        {
            dropdown.ComboBox.DataSource = null;
            dropdown.ComboBox.Items.Clear();
        }

        #region ACCOUNT INFORMATION

        private void OnEnterUserNameTextBox(object sender, EventArgs e)
        {
            dev_TextBox_username.TextBox.SelectAll();
        }

        private void OnLeaveUserNameTextBox(object sender, EventArgs e)
        {
            // The user name and client number are trimmed; the password is kept exactly as typed.
            formData.UsernameText = dev_TextBox_username.TextBox.Text.Trim();
        }

        private void OnEnterPwTextBox(object sender, EventArgs e)
        {
            dev_TextBox_pw.TextBox.SelectAll();
        }

        private void OnLeavePwTextBox(object sender, EventArgs e)
        {
            formData.PasswordText = dev_TextBox_pw.TextBox.Text;
        }

        private void OnEnterClientNoTextBox(object sender, EventArgs e)
        {
            dev_TextBox_clientNo.TextBox.SelectAll();
        }

        private void OnLeaveClientNoTextBox(object sender, EventArgs e)
        {
            formData.ClientNoText = dev_TextBox_clientNo.TextBox.Text.Trim();
        }

        private void OnDbEnter(object sender, EventArgs e)
        {
            // Records whether this dropdown lists by number before the client code reads formData.
            formData.ByNumber = dev_Dropdown_db.ByNumber;
        }

        private void OnDbLeave(object sender, EventArgs e)
        {
            // With no database chosen the earlier values stay, and nothing is tested.
            IDStruct db = Chosen(dev_Dropdown_db.ComboBox, formData.Db_Dictionary);
            if (db.idnum == "")
                return;
            // Compared by name, so choosing the same SaaS database again does not test it a second
            // time.
            bool changed = formData.DbName != db.idname;
            formData.DbDropdownValue = db.idnum;
            formData.DbName = db.idname;
            // A SaaS database is tested and its companies listed as soon as it is chosen.
            if (formData.isSaas && changed)
                ConnectAndListCompanies();
        }

        /// <summary>
        /// Switching mode drops the connection and the company list, so a new log-in is needed;
        /// on-premise databases are listed locally again, while SaaS ones wait for the connect
        /// button.
        /// </summary>
        private void SaaSCheck_CheckedChanged(object sender, EventArgs e)
        {
            formData.isSaas = SaaSCheck.Checked;
            dev_TextBox_clientNo.Visible = SaaSCheck.Checked;
            dev_TextBox_clientNo.Enabled = SaaSCheck.Checked;
            SaasConnectButton.Visible = SaaSCheck.Checked;
            NextButton.Visible = !SaaSCheck.Checked;
            dev_Dropdown_db.Visible = !SaaSCheck.Checked;
            dev_Dropdown_company.Visible = false;
            formData.ConnectionString = null;
            Clear(dev_Dropdown_company);
            if (!SaaSCheck.Checked)
                newFormPrem.PopulateDatabaseDropdown(formData, dev_Dropdown_db.ComboBox);
        }

        /// <summary>
        /// Runs the Leave handlers itself, since clicking a button does not always make the edited
        /// control lose focus first.
        /// </summary>
        private void NextButton_Click(object sender, EventArgs e)
        {
            OnLeaveUserNameTextBox(sender, e);
            OnLeavePwTextBox(sender, e);
            OnDbLeave(sender, e);
            if (!GoOnWithListedCompany(sender, e))
                ConnectAndListCompanies();
        }

        /// <summary>
        /// Re-reads the typed fields, then goes straight on when the companies of this exact log-in
        /// are already listed.
        /// </summary>
        private void SaasConnectButton_Click(object sender, EventArgs e)
        {
            OnLeaveUserNameTextBox(sender, e);
            OnLeavePwTextBox(sender, e);
            OnLeaveClientNoTextBox(sender, e);
            if (GoOnWithListedCompany(sender, e))
                return;
            ShowWait(true);
            try
            {
                formData.isSaas = true;
                formData.SaasMethodCall = "";
                formData.DbName = null;
                // The returned object replaces formData, so isSaas is set again and the control
                // references are restored on the next lines.
                formData = newFormSaas.PopulateDatabaseDropdown(formData, dev_Dropdown_db.ComboBox);
                formData.isSaas = true;
                PointFormDataAtControls();
                dev_Dropdown_db.Visible = true;
                // Moves the database list under the client number and the company list under it,
                // since the database dropdown was hidden in SaaS mode.
                dev_Dropdown_db.Location = new Point(dev_Dropdown_db.Location.X, dev_TextBox_clientNo.Bottom + 8);
                dev_Dropdown_company.Location = new Point(dev_Dropdown_company.Location.X, dev_Dropdown_db.Bottom + 4);
                // Clearing DbName after the list is filled makes OnDbLeave treat the chosen
                // database as new and connect to it.
                formData.DbName = null;
            }
            finally
            {
                ShowWait(false);
            }
            OnDbLeave(sender, e);
        }

        /// <summary>
        /// The log-in as typed and chosen: user name, password, client number and database.
        /// </summary>
        private string LogInEntered
        {
            // For example "True\nuser\npw\n123\nMain"; any change to one of these five values
            // makes GoOnWithListedCompany connect again.
            get { return string.Join("\n", formData.isSaas, formData.UsernameText, formData.PasswordText, formData.ClientNoText, formData.DbName); }
        }

        /// <summary>
        /// NEXT once the companies of this same log-in are listed goes on with the chosen company,
        /// as leaving the company dropdown does, instead of logging in again.
        /// </summary>
        private bool GoOnWithListedCompany(object sender, EventArgs e)
        {
            if (dev_Dropdown_company.ComboBox.Items.Count == 0 || companiesListedFor != LogInEntered)
                return false;
            OnCompanyLeave(sender, e);
            // A null company value means no company has been committed yet, so the form stays on
            // the log-in tab.
            if (formData.CompanyDropdownValue != null)
                TabControl.SelectedTab = DataDestinationTab;
            return true;
        }

        /// <summary>
        /// Tests the log-in on the chosen database; on success lists the user's companies.
        /// </summary>
        private void ConnectAndListCompanies()
        {
            // TestConnection returns null when the log-in fails; the company list is then emptied
            // and hidden.
            ShowWait(true);
            try
            {
                progressBar2.Value = 30;
                formData.SaasMethodCall = "";
                string cnx = Client.TestConnection(formData);
                progressBar2.Value = 70;
                if (cnx == null)
                {
                    formData.ConnectionString = null;
                    Clear(dev_Dropdown_company);
                    dev_Dropdown_company.Visible = false;
                    return;
                }
                formData.ByNumber = dev_Dropdown_company.ByNumber;
                // Cleared so that OnCompanyLeave does not skip a company that has the same id as
                // before.
                formData.CompanyDropdownValue = null;
                Client.PopulateCompanyDropdown(formData, dev_Dropdown_company.ComboBox);
                // Reselects the company saved by SaveSelections when it is still in the list.
                Choose(dev_Dropdown_company.ComboBox, formData.Company_Dictionary, Saved("CompanyDropdownValue"));
                companiesListedFor = LogInEntered;
                dev_Dropdown_company.Visible = true;
                progressBar2.Value = 100;
            }
            finally
            {
                ShowWait(false);
            }
            // Reached only on success, because the failed test returns from inside the try.
            dev_Dropdown_company.Focus();
        }

        /// <summary>
        /// The work that follows runs on the UI thread, so Refresh paints the wait panel at once,
        /// before the form is blocked.
        /// </summary>
        private void ShowWait(bool show)
        {
            WaitPanel.Visible = show;
            if (show)
            {
                progressBar2.Value = 10;
                WaitPanel.BringToFront();
            }
            Cursor = show ? Cursors.WaitCursor : Cursors.Default;
            WaitPanel.Refresh();
        }

        private void OnCompanyEnter(object sender, EventArgs e)
        {
            formData.ByNumber = dev_Dropdown_company.ByNumber;
        }

        /// <summary>
        /// Nothing happens without a company, without a connection, or when the same company is
        /// chosen again and its jobs are already listed.
        /// </summary>
        private void OnCompanyLeave(object sender, EventArgs e)
        {
            IDStruct company = Chosen(dev_Dropdown_company.ComboBox, formData.Company_Dictionary);
            if (company.idnum == "" || string.IsNullOrEmpty(formData.ConnectionString)
                || (company.idnum == formData.CompanyDropdownValue && dev_Dropdown_job.ComboBox.Items.Count > 0))
                return;
            formData.CompanyDropdownValue = company.idnum;
            formData.CompanyName = company.idname;
            ClearBelow(dev_Dropdown_job);
            ShowActiveJobs.Visible = true;
            TabControl.SelectedTab = DataDestinationTab;
            FillJobs();
            // Commits the saved job that FillJobs may have reselected, which cascades into the
            // lower levels.
            OnJobLeave(sender, e);
        }

        private void AccountInfoTab_Click(object sender, EventArgs e)
        {
        }

        #endregion ACCOUNT INFORMATION

        #region DATA DESTINATION

        private void FillJobs()
        {
            // Stores the checkbox state used for this fill, so OnJobEnter can see that it changed.
            formData.ActiveJobsOnly = ShowActiveJobs.Checked;
            formData.ByNumber = dev_Dropdown_job.ByNumber;
            Client.PopulateJobDropdown(formData, dev_Dropdown_job.ComboBox);
            Choose(dev_Dropdown_job.ComboBox, formData.Job_Dictionary, Saved("JobDropdownValue"));
        }

        /// <summary>
        /// Clears a destination level and every level below it, values and lists.
        /// </summary>
        private void ClearBelow(OutlookAddin_Controls_Library.Dev_Dropdown level)
        {
            // Callers pass one of these four levels. For example ClearBelow(dev_Dropdown_docList)
            // empties the record and sub-record lists and their values but keeps the job and
            // document type values.
            var levels = new[] { dev_Dropdown_job, dev_Dropdown_docType, dev_Dropdown_docList, dev_Dropdown_subList };
            for (int i = Array.IndexOf(levels, level); i < levels.Length; i++)
                Clear(levels[i]);
            if (level == dev_Dropdown_job)
            {
                formData.JobDropdownValue = null;
                formData.JobName = null;
            }
            if (level == dev_Dropdown_job || level == dev_Dropdown_docType)
            {
                formData.DocTypeDropdownValue = null;
                formData.DocTypeName = null;
            }
            // Every level but the sub-record one also drops the chosen record.
            if (level != dev_Dropdown_subList)
                formData.DocListDropdownValue = null;
            formData.SubListDropdownValue = null;
            dev_Dropdown_subList.Visible = false;
            Save.Enabled = false;
        }

        private void OnJobEnter(object sender, EventArgs e)
        {
            // "Show Active Jobs Only" switches the query; the list is refilled when it changed.
            if (dev_Dropdown_job.ComboBox.Items.Count == 0 || formData.ActiveJobsOnly != ShowActiveJobs.Checked)
                FillJobs();
        }

        private void OnJobLeave(object sender, EventArgs e)
        {
            IDStruct job = Chosen(dev_Dropdown_job.ComboBox, formData.Job_Dictionary);
            // Stops when the choice is unchanged; an empty choice against a null value is not
            // equal, so it still clears the levels below.
            if (job.idnum == formData.JobDropdownValue)
                return;
            ClearBelow(dev_Dropdown_docType);
            formData.JobDropdownValue = job.idnum == "" ? null : job.idnum;
            formData.JobName = job.idname;
            if (formData.JobDropdownValue == null)
                return;
            // Fills the document types for this job and reselects a saved one, then commits it.
            formData.ByNumber = dev_Dropdown_docType.ByNumber;
            Client.PopulateDocTypeDropdown(formData, dev_Dropdown_docType.ComboBox);
            Choose(dev_Dropdown_docType.ComboBox, formData.DocType_Dictionary, Saved("DocTypeDropdownValue"));
            OnDocTypeLeave(sender, e);
        }

        /// <summary>
        /// Commits the job first, so the document type list belongs to it.
        /// </summary>
        private void OnDocTypeEnter(object sender, EventArgs e)
        {
            OnJobLeave(sender, e);
        }

        /// <summary>
        /// The name SaveProc files the mail under: the type's description in lower case with
        /// underscores ("Field Log" gives "field_log"), the change orders "job_chg" and any other
        /// type number a misc document.
        /// </summary>
        private static string DocTypeNameFor(IDStruct docType)
        {
            // For example id "PO" named "Purchase Order" gives "purchase_order"; each single space
            // becomes one underscore.
            switch (docType.idnum.Trim().ToUpper())
            {
                case "000":
                case "PO":
                case "SUB":
                case "100":
                case "101":
                case "102":
                case "103":
                case "105":
                case "106":
                case "107":
                case "109":
                    return Regex.Replace(docType.idname.Trim().ToLower(), " ", "_");
                case "108":
                    return "job_chg";
                default:
                    return "misc_doc";
            }
        }

        /// <summary>
        /// Only these three document types have a sub-record level, in the form and in
        /// UpdateSaveEnabled.
        /// </summary>
        private static bool HasSubList(string docType)
        {
            return docType == "101" || docType == "103" || docType == "109";
        }

        private void OnDocTypeLeave(object sender, EventArgs e)
        {
            IDStruct docType = Chosen(dev_Dropdown_docType.ComboBox, formData.DocType_Dictionary);
            // A null stored value and an empty choice count as the same, so nothing is cleared.
            if (docType.idnum == (formData.DocTypeDropdownValue ?? ""))
                return;
            ClearBelow(dev_Dropdown_docList);
            formData.DocTypeDropdownValue = docType.idnum == "" ? null : docType.idnum;
            formData.DocTypeName = docType.idnum == "" ? null : DocTypeNameFor(docType);
            if (formData.DocTypeDropdownValue == null)
                return;
            // General Correspondence is filed under the job alone: no record to choose.
            bool hasRecord = formData.DocTypeDropdownValue != "000";
            dev_Dropdown_docList.Visible = hasRecord;
            if (hasRecord)
            {
                formData.ByNumber = dev_Dropdown_docList.ByNumber;
                Client.PopulateDocListDropdown(formData, dev_Dropdown_docList.ComboBox);
                Choose(dev_Dropdown_docList.ComboBox, formData.DocList_Dictionary, Saved("DocListDropdownValue"));
                OnDocListLeave(sender, e);
            }
            // Type "000" has no record list, so SAVE can be enabled here already.
            UpdateSaveEnabled();
        }

        private void OnDocListEnter(object sender, EventArgs e)
        {
            OnDocTypeLeave(sender, e);
        }

        private void OnDocListLeave(object sender, EventArgs e)
        {
            IDStruct record = Chosen(dev_Dropdown_docList.ComboBox, formData.DocList_Dictionary);
            if (record.idnum == (formData.DocListDropdownValue ?? ""))
                return;
            ClearBelow(dev_Dropdown_subList);
            formData.DocListDropdownValue = record.idnum == "" ? null : record.idnum;
            // Records of types without a sub-record level stop here.
            if (formData.DocListDropdownValue != null && HasSubList(formData.DocTypeDropdownValue))
            {
                formData.ByNumber = dev_Dropdown_subList.ByNumber;
                Client.PopulateSubListDropdown(formData, dev_Dropdown_subList.ComboBox);
                Choose(dev_Dropdown_subList.ComboBox, formData.SubList_Dictionary, Saved("SubListDropdownValue"));
                dev_Dropdown_subList.Visible = true;
                OnSubListLeave(sender, e);
            }
            UpdateSaveEnabled();
        }

        private void OnSubListEnter(object sender, EventArgs e)
        {
            OnDocListLeave(sender, e);
        }

        private void OnSubListLeave(object sender, EventArgs e)
        {
            IDStruct sub = Chosen(dev_Dropdown_subList.ComboBox, formData.SubList_Dictionary);
            // The lowest level has nothing below it, so the value is stored on every leave without
            // a change check.
            formData.SubListDropdownValue = sub.idnum == "" ? null : sub.idnum;
            UpdateSaveEnabled();
        }

        /// <summary>
        /// SAVE is enabled once the destination is complete.
        /// </summary>
        private void UpdateSaveEnabled()
        {
            string type = formData.DocTypeDropdownValue;
            // For example job "J1" with type "000" is complete; with type "101" it also needs a
            // record and a sub-record, and with "100" a record only.
            bool complete = !string.IsNullOrEmpty(formData.JobDropdownValue) && !string.IsNullOrEmpty(type)
                && (type == "000" || !string.IsNullOrEmpty(formData.DocListDropdownValue))
                && (!HasSubList(type) || !string.IsNullOrEmpty(formData.SubListDropdownValue));
            Save.Enabled = complete;
        }

        private void RespondByDateCheck_CheckedChanged(object sender, EventArgs e)
        {
            formData.RespondByDateCheck = RespondByDateCheck.Checked;
            RespondByDateSelect.Enabled = RespondByDateCheck.Checked;
            // Stores the picker's date as well, so the check and the date are always set together.
            RespondByDateSelect_ValueChanged(sender, e);
        }

        private void RespondByDateSelect_Enter(object sender, EventArgs e)
        {
            // Ticking the box raises RespondByDateCheck_CheckedChanged, which enables the picker
            // and records the date.
            RespondByDateCheck.Checked = true;
        }

        private void RespondByDateSelect_ValueChanged(object sender, EventArgs e)
        {
            formData.RespondByDateCheck = RespondByDateCheck.Checked;
            // Stored as text in the current culture's short date format.
            formData.RespondByDate = RespondByDateSelect.Value.ToShortDateString();
        }

        private void Save_Click(object sender, EventArgs e)
        {
            // Commits the last dropdown and the date, since clicking SAVE may not fire their Leave
            // events.
            OnSubListLeave(sender, e);
            RespondByDateSelect_ValueChanged(sender, e);
            progressBar1.Value = 0;
            progressBar1.Visible = true;
            // SAVE is off while the mail is being saved and comes back on in the finally block,
            // whatever the outcome.
            Save.Enabled = false;
            Cursor = Cursors.WaitCursor;
            try
            {
                formData.SuccessfulSave = false;
                var saved = Client.SaveEmailToDatabase(email, formData, progressBar1);
                formData.SuccessfulSave = saved.SuccessfulSave;
                progressBar1.Value = 100;
                // The selections are kept only when the save call returned without throwing.
                SaveSelections();
            }
            catch (Exception ex)
            {
                newFormPrem.ErrorLog(ex);
                formData.SuccessfulSave = false;
            }
            finally
            {
                Cursor = Cursors.Default;
                progressBar1.Visible = false;
                Save.Enabled = true;
            }
            // Shown after the finally block, so the cursor and the progress bar are reset before
            // the message appears.
            MessageBox.Show(formData.SuccessfulSave
                ? "The e-mail was saved to the " + formData.DbName + " database."
                : "The e-mail could not be saved. Please check errorlog.txt.", Text);
        }

        private void DataDestinationTab_Click(object sender, EventArgs e)
        {
        }

        #endregion DATA DESTINATION

        #region Save selections

        private string SelectionsPath
        {
            get { return Path.Combine(filePathBase, "SavedSelections.txt"); }
        }

        private void SaveHistory_CheckedChanged(object sender, EventArgs e)
        {
            formData.SaveHistory = SaveHistory.Checked;
            // Ticking keeps the current choices at once; unticking deletes the file.
            if (SaveHistory.Checked)
                SaveSelections();
            else if (File.Exists(SelectionsPath))
                File.Delete(SelectionsPath);
        }

        /// <summary>
        /// Keeps the log-in (never the password) and the destination in a file next to the add-in,
        /// with their values in base64.
        /// </summary>
        private void SaveSelections()
        {
            // Nothing is written unless keeping is ticked and a connection was made.
            if (!formData.SaveHistory || formData.ConnectionString == null)
                return;
            try
            {
                // Only the listed names are copied; a missing or non-string value is written as an
                // empty string.
                var all = JObject.Parse(newFormPrem.SafePW(formData));
                var kept = new JObject();
                foreach (var name in new[] { "UsernameText", "ClientNoText", "DbDropdownValue", "DbName", "CompanyDropdownValue", "CompanyName",
                    "JobDropdownValue", "JobName", "DocTypeDropdownValue", "DocTypeName", "DocListDropdownValue", "SubListDropdownValue" })
                    kept[name] = all[name] != null && all[name].Type == JTokenType.String ? all[name] : "";
                File.WriteAllText(SelectionsPath, newFormPrem.JsonValuesToBase64(kept.ToString()));
            }
            catch (Exception ex)
            {
                newFormPrem.ErrorLog(ex);
            }
        }

        /// <summary>
        /// Fills the saved log-in back in; the destination is chosen again as each list is filled.
        /// </summary>
        private void LoadSelections()
        {
            // Runs from the constructor after the database list is filled; without a readable file
            // nothing changes.
            if (!File.Exists(SelectionsPath))
                return;
            savedSelections = newFormPrem.Base64ValuesToJsonObject(File.ReadAllText(SelectionsPath));
            if (savedSelections == null)
                return;
            dev_TextBox_username.TextBox.Text = Saved("UsernameText");
            dev_TextBox_clientNo.TextBox.Text = Saved("ClientNoText");
            formData.UsernameText = Saved("UsernameText");
            formData.ClientNoText = Saved("ClientNoText");
            // The database is matched by its name, not its id, since ids may differ between the
            // two modes.
            foreach (var pair in formData.Db_Dictionary ?? new Dictionary<string, IDStruct>())
                if (pair.Value.idname == Saved("DbName"))
                    dev_Dropdown_db.ComboBox.SelectedItem = pair.Key;
            // Commits the reselected database into formData as a leave would.
            OnDbLeave(this, EventArgs.Empty);
            // When the box changes, its handler sets formData.SaveHistory, so later changes are
            // kept as well.
            SaveHistory.Checked = true;
        }

        #endregion Save selections
    }
}
