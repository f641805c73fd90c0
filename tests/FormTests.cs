// The form's jobs through its own handlers, as the user's clicks run them, against the stand-in
// for SQL Server (SqlServerFixture).
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;
using OutlookAddin_Controls_Library;
using OutlookAddIn;
using Xunit;

namespace CALBETOR.Tests
{
    /// <summary>
    /// Receives the shared SqlServerFixture through the constructor and runs apart from the other
    /// SqlServer collection tests, since they all use the same server and data.
    /// </summary>
    [Collection("SqlServer")]
    public class FormTests : IDisposable
    {
        private readonly SqlServerFixture server;
        /// <summary>
        /// The form keeps its saved selections in this file next to the test binaries. xUnit builds
        /// a new instance for each test, so the constructor and Dispose delete the file before and
        /// after every test, and one test's history cannot reach the next.
        /// </summary>
        private static readonly string Selections = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SavedSelections.txt");

        public FormTests(SqlServerFixture server)
        {
            this.server = server;
            File.Delete(Selections);
        }

        public void Dispose() => File.Delete(Selections);

        /// <summary>
        /// Reads a private instance field of SharedForm by name. A misspelt name makes GetField
        /// return null, so the call then fails with NullReferenceException.
        /// </summary>
        private static T Field<T>(SharedForm form, string name) =>
            (T)typeof(SharedForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// Calls a private event handler with the form as sender and EventArgs.Empty, as the
        /// control's event would; the handler must accept exactly those two arguments.
        /// </summary>
        private static void Press(SharedForm form, string handler) =>
            typeof(SharedForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });

        private static ComboBox Combo(SharedForm form, string name) => Field<Dev_Dropdown>(form, name).ComboBox;

        /// <summary>
        /// Selects the first item whose trimmed text starts with the prefix, then runs the given
        /// leave handler, as leaving the dropdown would. The prefixes end in a space, so "1001 "
        /// cannot match an item such as "10010 ...". First throws if nothing matches.
        /// </summary>
        private static void Pick(SharedForm form, string dropdown, string leave, string startsWith)
        {
            var combo = Combo(form, dropdown);
            combo.SelectedItem = combo.Items.Cast<string>().First(i => i.Trim().StartsWith(startsWith));
            Press(form, leave);
        }

        /// <summary>Types the user and password and presses NEXT.</summary>
        private static SharedForm LogIn(SharedForm form, string password = "demo123")
        {
            // The form is shown before the fields are filled and NEXT is pressed. The default
            // password is the one the test server accepts for this user; callers pass another
            // value to make the login fail.
            form.Show();
            Field<Dev_TextBox>(form, "dev_TextBox_username").TextBox.Text = "JSMITH";
            Field<Dev_TextBox>(form, "dev_TextBox_pw").TextBox.Text = password;
            Press(form, "NextButton_Click");
            return form;
        }

        /// <summary>
        /// A fresh GUID in the subject lets the saved row be found by a LIKE on the subject,
        /// without matching rows left by earlier runs.
        /// </summary>
        private static StandInMailItem Mail() => new StandInMailItem
        {
            Subject = "Form test " + Guid.NewGuid().ToString("N"), Body = "Body", Sent = true, SentOn = new DateTime(2026, 12, 1, 9, 30, 0),
            SenderName = "Pat Sender", SenderEmailAddress = "pat.sender@acme-supply.example",
        };

        private object Scalar(string sql, params object[] values)
        {
            // Queries the server on its own connection as DBA, outside the form. The values bind
            // in order to @p0, @p1 and so on, and the first column of the first row is returned.
            using (var cn = new SqlConnection(server.ConnectionString("DBA", "dbapass")))
            using (var cmd = new SqlCommand(sql, cn))
            {
                cn.Open();
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                return cmd.ExecuteScalar();
            }
        }

        [Fact]
        public void Next_lists_the_companies_for_the_right_password_and_stays_on_the_tab_for_a_wrong_one()
        {
            using (var form = LogIn(new SharedForm()))
            {
                Assert.Equal("1 DemoDB", Combo(form, "dev_Dropdown_db").SelectedItem);
                Assert.Contains("1 Demo Construction Co", Combo(form, "dev_Dropdown_company").Items.Cast<string>());
                // Leaving the company dropdown takes company 1 into formData, switches to the DATA
                // DESTINATION tab and fills the job list, which holds eight jobs in the demo data.
                Press(form, "OnCompanyLeave");
                Assert.Equal("1", form.formData.CompanyDropdownValue);
                Assert.Equal("DATA DESTINATION", Field<TabControl>(form, "TabControl").SelectedTab.Text);
                Assert.Equal(8, Combo(form, "dev_Dropdown_job").Items.Count);
            }

            using (var form = new SharedForm())
            {
                // A wrong password raises exactly one message box, which ClosingMessageBoxes
                // closes and counts. No companies are listed, and leaving the dropdown keeps the
                // form on the ACCOUNT INFORMATION tab.
                Assert.Equal(1, LoginTests.ClosingMessageBoxes(() => LogIn(form, "wrong")));
                Assert.Empty(Combo(form, "dev_Dropdown_company").Items);
                Press(form, "OnCompanyLeave");
                Assert.Equal("ACCOUNT INFORMATION", Field<TabControl>(form, "TabControl").SelectedTab.Text);
            }
        }

        [Fact]
        public void Next_again_with_the_companies_listed_goes_on_with_the_chosen_company_and_save_files_under_it()
        {
            var mail = Mail();
            using (var form = LogIn(new SharedForm(mail, false)))
            {
                // The second NEXT: its mouse-down leaves the company dropdown, then it is clicked.
                Press(form, "OnCompanyLeave");
                Press(form, "NextButton_Click");
                // For job 1011 with type 000, no record or sub-record is picked before the save.
                Pick(form, "dev_Dropdown_job", "OnJobLeave", "1011 ");
                Pick(form, "dev_Dropdown_docType", "OnDocTypeLeave", "000 ");
                Assert.Equal(1, LoginTests.ClosingMessageBoxes(() => Press(form, "Save_Click")));
                Assert.True(form.formData.SuccessfulSave);
            }
            // The saved correspondence row is found by its subject prefix and must carry company
            // 1, the company taken in by the second NEXT.
            Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT company_no FROM dc_job_correspondences WHERE description LIKE @p0", mail.Subject + "%")));
        }

        [Fact]
        public void Save_files_the_mail_under_the_chosen_destination_and_the_selections_come_back()
        {
            var mail = Mail();
            using (var form = LogIn(new SharedForm(mail, false)))
            {
                // With SaveHistory checked, the save also writes the selections file, which is
                // read back further down.
                Field<CheckBox>(form, "SaveHistory").Checked = true;
                Press(form, "OnCompanyLeave");
                Pick(form, "dev_Dropdown_job", "OnJobLeave", "1001 ");
                Pick(form, "dev_Dropdown_docType", "OnDocTypeLeave", "101 ");
                // Type 101 maps to the doc type name rfp and shows the sub-record dropdown. Save
                // is checked only after sub-record 2 has been picked.
                Assert.Equal("rfp", form.formData.DocTypeName);
                Assert.True(Field<Dev_Dropdown>(form, "dev_Dropdown_subList").Visible);
                Pick(form, "dev_Dropdown_subList", "OnSubListLeave", "2 ");
                Assert.True(Field<Button>(form, "Save").Enabled);
                Assert.Equal(1, LoginTests.ClosingMessageBoxes(() => Press(form, "Save_Click")));
                Assert.True(form.formData.SuccessfulSave);
            }
            // The activity row must be stored under RFP101 with line number 2, the sub-record
            // picked above, and the selections file must not contain the password.
            Assert.Equal(2L, Convert.ToInt64(Scalar("SELECT act_line_no FROM dc_rfp_activity_correspondences WHERE dc_rfp_no = 'RFP101' AND description LIKE @p0", mail.Subject + "%")));
            Assert.DoesNotContain("demo123", File.ReadAllText(Selections));

            // A new form reads the selections file back: the user name and the checkbox right
            // away, then the job, type and sub-record after login and leaving the company
            // dropdown.
            using (var form = new SharedForm())
            {
                Assert.Equal("JSMITH", Field<Dev_TextBox>(form, "dev_TextBox_username").TextBox.Text);
                Assert.True(Field<CheckBox>(form, "SaveHistory").Checked);
                LogIn(form);
                Press(form, "OnCompanyLeave");
                Assert.StartsWith("1001 ", (string)Combo(form, "dev_Dropdown_job").SelectedItem);
                Assert.StartsWith("101 ", (string)Combo(form, "dev_Dropdown_docType").SelectedItem);
                Assert.Equal("2", form.formData.SubListDropdownValue);
                // Clearing SaveHistory must leave no selections file once the form is disposed, as
                // the assertion after the block checks.
                Field<CheckBox>(form, "SaveHistory").Checked = false;
            }
            Assert.False(File.Exists(Selections));
        }

        [Fact]
        public void Get_docs_browses_a_category_to_a_document_and_insert_attaches_the_stored_file()
        {
            var mail = new StandInMailItem { Subject = "Documents", Body = "" };
            using (var form = LogIn(new SharedForm(mail, true)))
            {
                Press(form, "OnCompanyLeave");
                var tabs = Field<TabControl>(form, "TabControl");
                tabs.SelectedTab = Field<TabPage>(form, "GetDocsTab");
                var categories = Field<ListView>(form, "CategoryView");
                Assert.Contains("Vendors", categories.Items.Cast<ListViewItem>().Select(i => i.Text));

                // A list level goes one level down: A/P Invoices lists vendors, a vendor its invoices.
                categories.Items.Cast<ListViewItem>().First(i => i.Text == "A/P Invoices").Selected = true;
                var list = Field<ListView>(form, "SubFolderListView");
                Assert.True(list.Visible);
                // Picking the first vendor fills the tree with that vendor's invoices;
                // FilePath_1_Click then returns to the vendor list, so the list is visible again.
                list.Items[0].Selected = true;
                var tree = Field<TreeView>(form, "SubFolderTreeView");
                Assert.True(tree.Visible);
                Assert.Contains("INV-5001.pdf", tree.Nodes[0].Nodes[0].Text);
                Press(form, "FilePath_1_Click");
                Assert.True(list.Visible);

                categories.Items.Cast<ListViewItem>().First(i => i.Text == "Vendors").Selected = true;
                Assert.Equal("V100", tree.Nodes[0].Text);
                // Checking a document node puts its file name on the insert label, and
                // Insert_Click then attaches that file to the mail.
                tree.Nodes[0].Nodes[0].Checked = true;
                Assert.Equal("Acme_W9.pdf", Field<Label>(form, "InsertLabel").Text);
                Press(form, "Insert_Click");
            }
            var stored = (byte[])Scalar("SELECT f.data FROM doc_img_bound_document_file_part f JOIN doc_img_bound_document d ON f.document_id = d.id WHERE d.qualified_source_file_name = 'Acme_W9.pdf'");
            // Attachments[1] is the first attachment, since Outlook collections count from 1.
            var attached = (StandInAttachment)mail.Attachments[1];
            Assert.Equal("Acme_W9.pdf", attached.FileName);
            // The attachment must hold exactly the bytes stored for that document in the file-part
            // table.
            Assert.Equal(stored, attached.Data);
        }

        [Fact]
        public void Get_docs_opens_the_job_views_inside_Jobs_and_the_PM_views_inside_PM_Docs()
        {
            using (var form = LogIn(new SharedForm(new StandInMailItem(), true)))
            {
                Press(form, "OnCompanyLeave");
                Field<TabControl>(form, "TabControl").SelectedTab = Field<TabPage>(form, "GetDocsTab");
                var categories = Field<ListView>(form, "CategoryView");
                var list = Field<ListView>(form, "SubFolderListView");
                var tree = Field<TreeView>(form, "SubFolderTreeView");
                Action<ListView, string> choose = (view, text) => view.Items.Cast<ListViewItem>().First(i => i.Text == text).Selected = true;

                choose(categories, "Jobs");
                choose(list, "1001");
                Assert.Contains("A/P Invoices", list.Items.Cast<ListViewItem>().Select(i => i.Text));
                choose(list, "A/P Invoices");
                Assert.True(tree.Visible);
                Assert.Contains("INV-5001.pdf", tree.Nodes[0].Nodes[0].Text);
                // ParamList holds the browse path so far: company, category, job and sub-folder.
                Assert.Equal(new[] { "1", "Jobs", "1001", "A/P Invoices" }, form.ParamList);

                // Back up to the job; its "Jobs" entry holds the documents of the job record itself.
                Press(form, "FilePath_2_Click");
                choose(list, "Jobs");
                Assert.True(tree.Visible);
                Assert.Contains("Job_1001_Contract.pdf", tree.Nodes[0].Nodes[0].Text);

                // PM Docs shows its views directly in the list, and Field Logs holds two documents
                // in the demo data.
                choose(categories, "PM Docs");
                choose(list, "Field Logs");
                Assert.True(tree.Visible);
                Assert.Equal(2, tree.Nodes[0].Nodes.Count);
            }
        }

        [Fact]
        public void Get_docs_sorting_a_tree_by_a_header_keeps_one_value_per_column_in_each_row()
        {
            using (var form = LogIn(new SharedForm(new StandInMailItem(), true)))
            {
                Press(form, "OnCompanyLeave");
                Field<TabControl>(form, "TabControl").SelectedTab = Field<TabPage>(form, "GetDocsTab");
                Field<ListView>(form, "CategoryView").Items.Cast<ListViewItem>().First(i => i.Text == "Vendors").Selected = true;
                var cols = Field<ListView>(form, "SubFolderTreeViewCols");
                // Fires the column-click handler directly with ColumnClickEventArgs for column 1,
                // as clicking that header would, so the rows are sorted by it.
                typeof(SharedForm).GetMethod("subFolderTreeViewCols_ColumnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { cols, new ColumnClickEventArgs(1) });
                // Column 0 is the tree's own text; a row's list item holds the values of the columns after it.
                Assert.Equal("Acme Supply Co", cols.Items[0].Text);
                // After sorting, no row may gain or lose a value.
                Assert.All(cols.Items.Cast<ListViewItem>(), i => Assert.Equal(cols.Columns.Count - 1, i.SubItems.Count));
            }
        }
    }
}
