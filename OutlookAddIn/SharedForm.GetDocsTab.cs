using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CALBETOR.Outlook.Library;

namespace OutlookAddIn
{
    /// <summary>
    /// GET DOCS: the categories, the list and tree views below them, the breadcrumb and the
    /// documents ticked for INSERT.
    /// </summary>
    public partial class SharedForm : Form
    {
        private int accountTabWidth;

        private void TabControl_Selected(object sender, TabControlEventArgs e)
        {
            if (accountTabWidth == 0)
                accountTabWidth = TabControl.Width;
            bool getDocs = e.TabPage == GetDocsTab;
            // The document views are wider than the log-in tabs; the form grows with them.
            TabControl.Width = getDocs ? SubFolderListView.Right + TabControl.Width - GetDocsTab.Width + 12 : accountTabWidth;
            // INSERT (for a mail being written) stands at the right of the document views.
            Insert.Visible = getDocs && formData.Compose;
            Cancel.Left = getDocs ? TabControl.Right - Cancel.Width : panel1.Right + 12;
            Insert.Left = Cancel.Left - Insert.Width - 8;
            new_w = Width;
            new_h = Height;
            if (!getDocs)
                return;
            if (string.IsNullOrEmpty(formData.ConnectionString) || string.IsNullOrEmpty(formData.CompanyDropdownValue))
            {
                MessageBox.Show("Please log in and choose a company first.", Text);
                TabControl.SelectedTab = AccountInfoTab;
                return;
            }
            ShowCategories();
        }

        private void GetDocsTab_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Lists the categories that hold documents for the company, with their counts.
        /// </summary>
        private void ShowCategories()
        {
            ParamList = ClearList(ParamList, 0);
            ParamList.Add(formData.CompanyDropdownValue);
            var view = CALBETORViewFactory.Get("Categories");
            DataTable dt = GetViewData(view);
            CategoryView.BeginUpdate();
            CategoryView.Clear();
            foreach (string col in view.ColArr)
                CategoryView.Columns.Add(col);
            if (dt != null)
                foreach (DataRow row in dt.Rows)
                    CategoryView.Items.Add(new ListViewItem(new[] { row[0].ToString().Trim(), row[1].ToString().Trim() }));
            CategoryView.Columns[0].Width = CategoryView.Width - 60;
            CategoryView.Columns[1].Width = 50;
            CategoryView.EndUpdate();
            SubFolderListView.Visible = false;
            SubFolderTreeView.Visible = false;
            SubFolderTreeViewCols.Visible = false;
            SetFilePathButton("", true);
            FilePath_1.Text = "";
            next = "";
        }

        private void categoryView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CategoryView.SelectedItems.Count == 0)
                return;
            // The chosen category opens as the breadcrumb's first button does.
            FilePath_1.Text = CategoryView.SelectedItems[0].Text;
            FilePath_1_Click(sender, e);
        }

        private void categoryView_Click(object sender, EventArgs e)
        {
            // Clicking the open category again goes back to its first level.
            if (CategoryView.SelectedItems.Count != 0 && CategoryView.SelectedItems[0].Text == FilePath_1.Text && buttonNumber > 1)
                FilePath_1_Click(sender, e);
        }

        /// <summary>
        /// Choosing a row of a list view goes one level down with the row's first column.
        /// </summary>
        private void subFolderListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SubFolderListView.SelectedItems.Count == 0)
                return;
            string text = SubFolderListView.SelectedItems[0].Text;
            ParamList = ClearList(ParamList, buttonNumber + 1);
            while (ParamList.Count < buttonNumber + 1)
                ParamList.Add("");
            FilePathButtonClick(text);
        }

        private void SubFolderListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            var items = SubFolderListView.Items.Cast<ListViewItem>().ToList();
            bool descending = SubFolderListView.Tag as int? == e.Column;
            items.SortNatural(i => e.Column < i.SubItems.Count ? i.SubItems[e.Column].Text : "");
            if (descending)
                items.Reverse();
            SubFolderListView.Tag = descending ? (int?)null : e.Column;
            SubFolderListView.BeginUpdate();
            SubFolderListView.Items.Clear();
            SubFolderListView.Items.AddRange(items.ToArray());
            SubFolderListView.EndUpdate();
        }

        /// <summary>
        /// Inside "Jobs" the categories open their "_job" views, inside "PM Docs" the PM views.
        /// </summary>
        private void SetPMJobBools(string text)
        {
            IsJobs = text == "Jobs";
            IsPM = text == "PM Docs";
        }

        /// <summary>
        /// The table key of a category's friendly name ("A/P Invoices" gives "ap_invoice").
        /// </summary>
        private string UnMakeFolderNames(string text)
        {
            foreach (string[] folder in new Categories().FolderNames)
                if (folder[1] == text)
                    return folder[0];
            return text;
        }

        /// <summary>
        /// A category's friendly name for a table key that a list shows ("ap_invoice" gives
        /// "A/P Invoices"); UnMakeFolderNames turns it back. Other text stays as it is.
        /// </summary>
        private static string MakeFolderName(CALBETORView view, string text)
        {
            foreach (string[] folder in view.FolderNames)
                if (folder[0] == text)
                    return folder[1];
            return text;
        }

        private DataTable GetViewData(CALBETORView view)
        {
            view.CnxStr = formData.ConnectionString;
            return formData.isSaas ? view.AddParamsAndGetDocsFromSaas(ParamList, formData.UsernameText)
                                   : view.AddParamsAndGetDocs(ParamList, formData.UsernameText);
        }

        /// <summary>
        /// Opens the view named by key for the chosen text (added to ParamList as the item the
        /// query filters on) as a list or a tree, and returns the key of the level below it.
        /// </summary>
        private string SelectSubFolderView(string text, string key)
        {
            var view = CALBETORViewFactory.Get(key);
            if (view == null)
            {
                newFormPrem.ErrorLog("No view for " + key);
                return "";
            }
            ParamList.Add(text);
            progressBar3.Visible = true;
            progressBar3.Value = 30;
            DataTable dt = GetViewData(view) ?? new DataTable();
            progressBar3.Value = 80;
            if (view is CALBETORTreeView)
                ShowTree(view, dt);
            else
                ShowList(view, dt);
            progressBar3.Visible = false;
            return view.NextClass;
        }

        private void ShowList(CALBETORView view, DataTable dt)
        {
            SubFolderListView.BeginUpdate();
            SubFolderListView.Clear();
            SubFolderListView.Tag = null;
            foreach (string col in view.ColArr)
                SubFolderListView.Columns.Add(col, TextRenderer.MeasureText(col, font).Width + 8);
            foreach (DataRow row in dt.Rows)
            {
                var item = new ListViewItem(MakeFolderName(view, FormatItem(row[0].ToString().Trim())));
                for (int i = 1; i < view.ColArr.Length && i < dt.Columns.Count; i++)
                    item.SubItems.Add(FormatItem(row[i].ToString().Trim()));
                SubFolderListView.Items.Add(item);
            }
            SubFolderListView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            SubFolderListView.EndUpdate();
            SubFolderTreeView.Visible = false;
            SubFolderTreeViewCols.Visible = false;
            SubFolderListView.Visible = true;
            SubFolderListView.BringToFront();
        }

        private void ShowTree(CALBETORView view, DataTable dt)
        {
            SubFolderTreeViewCols.Clear();
            foreach (string col in view.ColArr)
                SubFolderTreeViewCols.Columns.Add(col, TextRenderer.MeasureText(col, font).Width + 8);
            // The headers sort the rows by their text, so the leading columns carry the headers'
            // names where the query names them otherwise.
            for (int i = 0; i < view.ColArr.Length && i < dt.Columns.Count; i++)
                if (!dt.Columns.Contains(view.ColArr[i].Trim()))
                    dt.Columns[i].ColumnName = view.ColArr[i].Trim();
            dt_treeData = dt;
            subFolderTreeViewCols_ColumnClick(this, new ColumnClickEventArgs(0));
            SubFolderListView.Visible = false;
            SubFolderTreeViewCols.Visible = true;
            SubFolderTreeView.Visible = true;
            SubFolderTreeView.BringToFront();
            SubFolderTreeViewCols.BringToFront();
        }

        private void SetMaxColWidth(int column, string text)
        {
            if (column < 0 || column >= SubFolderTreeViewCols.Columns.Count)
                return;
            int width = TextRenderer.MeasureText(text ?? "", font).Width + 8;
            if (SubFolderTreeViewCols.Columns[column].Width < width)
                SubFolderTreeViewCols.Columns[column].Width = width;
        }

        /// <summary>
        /// The list item that holds the column values of a tree node: a root is found with a
        /// null child index.
        /// </summary>
        private int? ResolveTreeToCol(int rootIndex, int? childIndex)
        {
            foreach (int?[] entry in ResolveTreeToColList)
                if (entry[0] == rootIndex && entry[1] == childIndex)
                    return entry[2];
            return null;
        }

        /// <summary>
        /// Dates are shown as short dates; any other text as it is.
        /// </summary>
        private string FormatItem(string item)
        {
            DateTime date;
            if (item != null && item.Length >= 8 && item.IndexOfAny(new[] { '-', '/' }) > 0 && DateTime.TryParse(item, out date))
                return date.ToShortDateString();
            return item;
        }

        /// <summary>
        /// A root ticks or unticks its children; each ticked document is collected for INSERT.
        /// </summary>
        private void ItemChecked(object sender, TreeViewEventArgs e)
        {
            // The drawing sets a root's state only, and not always through a change that is
            // reported, so stopIt is checked against a root changed by code alone.
            if (stopIt && e.Node.Level == 0 && e.Action == TreeViewAction.Unknown)
            {
                stopIt = false;
                return;
            }
            if (e.Node.Level == 0)
            {
                foreach (TreeNode child in e.Node.Nodes)
                    child.Checked = e.Node.Checked;
                return;
            }
            string id = e.Node.Tag as string;
            string name = e.Node.Text.Split(new[] { " - " }, StringSplitOptions.None)[0];
            if (string.IsNullOrEmpty(id) || id == "''" || name == "")
                return;
            if (e.Node.Checked && !SelectedFiles.Contains(id))
                SelectedFiles.Add(id);
            else if (!e.Node.Checked)
                SelectedFiles.Remove(id);
            var names = SubFolderTreeView.Nodes.Cast<TreeNode>().SelectMany(r => r.Nodes.Cast<TreeNode>())
                .Where(n => n.Checked && SelectedFiles.Contains(n.Tag as string)).Select(n => n.Text.Split(new[] { " - " }, StringSplitOptions.None)[0]);
            InsertLabel.Text = string.Join(", ", names.Distinct());
            Insert.Enabled = formData.Compose && SelectedFiles.Count > 0;
        }
    }
}
