/*
 * Pairs an owner-drawn TreeView of root and child nodes with a ListView whose columns supply the
 * headers, widths and cell text for each tree row. Clicking a column header sorts dt_treeData by
 * that header, rebuilds both controls, and stores a (root index, child index or null, item index)
 * triple in ResolveTreeToColList for every node. subFolderTreeView_DrawNode then paints each
 * visible row and fetches its cell text through ResolveTreeToCol with the same index pair. A
 * column resize repaints the tree so the cells follow the new widths. The form also keeps a
 * four-level path breadcrumb, underlines hovered list items and paints fixed labels on the Save
 * and Insert buttons.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using CALBETOR.Outlook.Library;

namespace OutlookAddIn
{
    //This is the main GUI form that displays a folder and subfolder structure for data sorting
    public partial class SharedForm : Form
    {
        /// <summary>
        /// Rebuilds the tree and the column list from dt_treeData sorted by the clicked header.
        /// Field 0 of each row is the root key and fields 1 to colCount - 1 are the root's own
        /// column values. When a row has more fields than that, it also carries a child's values
        /// from field colCount on.
        /// </summary>
        private void subFolderTreeViewCols_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            SubFolderTreeView.Focus();
            // The header text is used as the sort expression, so it has to name a column of
            // dt_treeData.
            dt_treeData.DefaultView.Sort = SubFolderTreeViewCols.Columns[e.Column].Text;
            // ToTable copies the rows in the view's sort order, so every loop below walks them
            // sorted.
            dt_treeData = dt_treeData.DefaultView.ToTable();
            dataRowsAsListStrArr.Clear();
            treeViewRootList.Clear();
            for (int i = 0; i < dt_treeData.Rows.Count; i++)
            {
                DataRow row = dt_treeData.Rows[i];
                // Every row adds its root key, so repeats are collapsed by the Distinct call after
                // the loop.
                treeViewRootList.Add(FormatItem(row[0].ToString().Trim()));
                //since dt_TreeData is the same as SubFolder List we use it for the order by....need to set items from the client that is sorted to generic List<T> object
                string[] rowSplit = new string[row.ItemArray.Count()];
                for (int j = 0; j < row.ItemArray.Count(); j++)
                {
                    //resolving the dynamics of the data table via count
                    rowSplit[j] = row[j].ToString().Trim();
                }
                dataRowsAsListStrArr.Add(rowSplit);
            }
            // One entry per root key remains, and each becomes one tree node.
            treeViewRootList = treeViewRootList.Distinct().ToList();
            foreach (TreeNode tnclear in SubFolderTreeView.Nodes)
            {
                tnclear.Nodes.Clear();
            }
            SubFolderTreeView.Nodes.Clear();
            //clearing the collection
            ResolveTreeToColList.Clear();
            // colCount fixes where each row's child fields begin, as read further down.
            int colCount = SubFolderTreeViewCols.Columns.Count;
            SubFolderTreeViewCols.Items.Clear();

            // padding is built into a run of underscores and added to child text when measuring
            // column width, so room is left for the icons.
            string padding = "";
            // Each pass sets padding to padding + padding + "_", so the length goes 0, 1, 3, 7, 15.
            // It stops once the text is at least four icon widths wide.
            while (TextRenderer.MeasureText(padding, font).Width < (GetFormIcons.ImageSize.Width * 4))
            {
                //expand the '_' tree view node seperator to fit icon width
                padding += padding + "_";
            };
            //rebuild the tree and the cols ListView
            for (int i = 0; i < treeViewRootList.Count; i++)
            {
                //make the parent tree node
                var rootNode = SubFolderTreeView.Nodes.Add(treeViewRootList[i], treeViewRootList[i], parentImgIndx, parentImgSelIndx);
                SetMaxColWidth(0, FormatItem(treeViewRootList[i]));
                // Stays -1 if no row matches this root, and -1 is then stored as the item index.
                int? colIndex = -1;
                foreach (string[] row in dataRowsAsListStrArr)
                {
                    if (row[0] == treeViewRootList[i])
                    {
                        // The first matching row supplies the root's own list item, and the break
                        // means a root gets one item even when many rows share its key.
                        var item = new ListViewItem((FormatItem(row[1])));
                        SubFolderTreeViewCols.Items.Add(item);
                        colIndex = item.Index;
                        //adding the other columns that can be resolved to the head
                        if (colCount > 2)
                        {
                            // Columns 2 to colCount - 1; the fields from row[colCount] on belong to children.
                            for (int j = 2; j < colCount; j++)
                            {
                                item.SubItems.Add(FormatItem(row[j]));
                            }
                        }
                        break;
                    }
                }
                //setting the parents collection values
                int?[] parent = { rootNode.Index, null, colIndex ?? -1 };
                ResolveTreeToColList.Add(parent);
                newFormPrem.ErrorLog(treeViewRootList[i] + "  TreeviewIndex: " + parent[0].ToString() + "  " + parent[2].ToString(), 3522, "subFolderTreeViewCols_ColumnClick");
                rootNode.Tag = treeViewRootList[i] + " " + rootNode.Index;

                //for each child find a parent match
                foreach (string[] row in dataRowsAsListStrArr)
                {
                    // Only rows with fields past colCount carry a child. Example with colCount 4:
                    // fields 4 and 5 form the node text "name - suffix" and field 6 is the list
                    // item text. Fields 7 and 8 fill the subitems for columns 2 and 3, and the
                    // last field becomes the tag.
                    if (treeViewRootList[i] == row[0] && row.Count() > colCount)
                    {
                        //adding the parent children into the ListView cols collection here       parent[0]     nodeIndex  listVIndex
                        parent = new int?[] { rootNode.Index, null, null };
                        // If building the child node throws, the error is logged and parent[1]
                        // stays null for this entry.
                        try
                        {
                            // padding lengthens the measured text, so column 0 leaves room for the
                            // checkbox and icon drawn in front of child text.
                            SetMaxColWidth(0, FormatItem(row[colCount]) + " - " + row[colCount + 1] + padding);
                            TreeNode childNode = rootNode.Nodes.Add(FormatItem(row[colCount]) + " - " + row[colCount + 1], FormatItem(row[colCount]) + " - " + row[colCount + 1], childImgIndx, childImgSelIndx);
                            // The tag is the row's last field wrapped in single quotes.
                            childNode.Tag = "'" + row[row.Count() - 1].ToString() + "'";
                            parent[1] = childNode.Index;
                        }
                        catch (Exception ex)
                        {
                            newFormPrem.ErrorLog(ex, 3545, "subFolderTreeViewCols_ColumnClick");
                        }
                        var item = new ListViewItem((FormatItem(row[colCount + 2].Trim())));
                        SetMaxColWidth(1, FormatItem(row[colCount + 2]));
                        // z runs from 3 to colCount and fills indices 0 to colCount - 3, so the
                        // array holds exactly colCount - 2 subitems. Short rows get a single space
                        // instead of a missing value.
                        var subItemRows = new string[colCount - 2];
                        for (int z = 3; z <= colCount; z++)
                        {
                            try
                            {
                                if (row.Count() > colCount + z)
                                {
                                    subItemRows[z - 3] = FormatItem(row[colCount + z]);
                                    SetMaxColWidth(z - 1, subItemRows[z - 3]);
                                }
                                else
                                {
                                    subItemRows[z - 3] = " ";
                                }
                            }
                            catch (Exception err)
                            {
                                newFormPrem.ErrorLog(err.ToString(), 3565, "subFolderTreeViewCols_ColumnClick");
                            }
                        }
                        SubFolderTreeViewCols.Items.Add(item).SubItems.AddRange(subItemRows);
                        // item.Index is read after Add, once the item has its place in the list.
                        parent[2] = item.Index;
                        ResolveTreeToColList.Add(parent);
                    }
                }
            }
        }

        /// <summary>
        /// Click events carry no coordinates, so the cursor's screen position is mapped into the
        /// tree's client space to find the node under it. A click on empty space leaves the
        /// selection as it was.
        /// </summary>
        private void subFolderTreeView_Click(object sender, EventArgs e)
        {
            System.Drawing.Point pt = SubFolderTreeView.PointToClient(Control.MousePosition);
            TreeNode node = SubFolderTreeView.GetNodeAt(pt);
            if (node != null)
            {
                SubFolderTreeView.SelectedNode = node;
            }
        }

        private void subFolderTreeViewCols_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            SubFolderTreeView.Focus();
            // DrawNode lays out its cells from the current column widths, so the tree must repaint
            // after any width change.
            SubFolderTreeView.Invalidate(); // redraw the tree
        }

        /// <summary>
        /// Owner-draws one tree row: checkbox, expander box, dotted connectors, icon and node text
        /// in column 0, then each further column's cell text from the ListView item mapped to this
        /// node.
        /// </summary>
        private void subFolderTreeView_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            // Children of collapsed parents fall into this empty branch and nothing is drawn for
            // them.
            if ((e.Node.Level != 0 && !e.Node.Parent.IsExpanded) == true)
            {
            }
            else
            {
                TextFormatFlags flags = TextFormatFlags.EndEllipsis;
                Rectangle tempRect = e.Bounds;
                // Row height is raised to at least the form's font height so the text is not
                // clipped.
                if (tempRect.Height < Font.Height)
                {
                    tempRect.Height = Font.Height;
                }
                //column
                //actual origins in the graph
                int pXOffset = 0;
                int cXOffset = e.Bounds.X;
                int cYOffset = e.Bounds.Y;
                int cHeight = tempRect.Height;
                //node
                int nXOffset = e.Node.Bounds.X;
                int nYOffset = e.Node.Bounds.Y;
                int nHeight = tempRect.Height;
                int nWidth = e.Node.Bounds.Width;
                // Sizes scale by new_w / old_w in integer math, multiplying first: new_w 150 and
                // old_w 100 give iconSize 1950 / 100 = 19 and imgMargin 450 / 100 = 4.
                int iconSize = 13 * new_w / old_w;
                int imgMargin = 0;
                if (GetFormIcons != null)
                {
                    imgMargin = 3 * new_w / old_w;
                }
                //if we are a parent node we need to center the checkbox and the imgicon in the graph--WE WANT TO CENTER THE PARENT CHECK BOXES
                if (e.Node.Level == 0)
                {
                    // Root rows are shifted by half the free space left of the node text. Example
                    // at scale 1 with nXOffset 60, cXOffset 0 and 16-pixel images: 60 - 3 - 13 - 0
                    // - 8 = 36, minus 16 is 20, and halving gives pXOffset 10.
                    pXOffset = nXOffset - imgMargin - iconSize - cXOffset - (8 * new_w / old_w);
                    if (GetFormIcons != null)
                    {
                        pXOffset = pXOffset - GetFormIcons.ImageSize.Width;

                    }
                    pXOffset = pXOffset / 2;
                }
                //enforce single margin for the child node icon image for every tree node--WE WANT TO COMBINE ON A SINGLE ROOT PLATFORM ALL OTHER NODES
                int nodeOffsetImg = nXOffset - imgMargin - iconSize - pXOffset;
                if (GetFormIcons != null)
                {
                    nodeOffsetImg = nodeOffsetImg - GetFormIcons.ImageSize.Width;

                }

                using (Pen p = new Pen(Color.Gray))
                {
                    p.DashStyle = DashStyle.Dot;
                    if (e.Node.Level == 0 && e.Node.Nodes.Count != 0 && e.Node.IsExpanded == true)
                    {
                        // An expanded root with children gets a vertical dotted line. It runs from
                        // the middle of its row to ceil(cHeight / 4.1) pixels above the bottom of
                        // its last child.
                        e.Graphics.DrawLine(p, nodeOffsetImg + iconSize, cYOffset + cHeight / 2, nodeOffsetImg + iconSize, e.Node.Nodes[e.Node.Nodes.Count - 1].Bounds.Bottom - (int)Math.Ceiling(cHeight / 4.1));
                    }
                    else if (e.Node.Level != 0)
                    {
                        // Each child gets a horizontal dotted stub, one image width long, at the
                        // middle of its row.
                        int stubX = e.Node.Bounds.X - (iconSize * 2) - GetFormIcons.ImageSize.Width - imgMargin;
                        e.Graphics.DrawLine(p, stubX, cYOffset + cHeight / 2, stubX + GetFormIcons.ImageSize.Width, cYOffset + cHeight / 2);
                    }
                    //adding the expander boxes x,y, w, h
                    if (e.Node.Nodes.Count > 0)
                    {
                        // Example at scale 1: an 8-pixel box whose minus sign runs from x + 2 to x
                        // + 6 at y + 4. The vertical stroke that turns it into a plus is added
                        // only while the node is collapsed.
                        int nodesExpanderSize = 8 * new_w / old_w;
                        //start of the rectangle
                        int boxX = tempRect.X + (int)(nodesExpanderSize * 1.5);
                        int boxY = tempRect.Y + (tempRect.Height / 2) - nodesExpanderSize / 2;
                        e.Graphics.DrawRectangle(SystemPens.ControlDark, boxX, boxY, nodesExpanderSize, nodesExpanderSize);
                        e.Graphics.FillRectangle(Brushes.White, boxX + 1, boxY + 1, nodesExpanderSize - 1, nodesExpanderSize - 1);
                        e.Graphics.DrawLine(Pens.Black, boxX + nodesExpanderSize / 4, boxY + nodesExpanderSize / 2, boxX + nodesExpanderSize - nodesExpanderSize / 4, boxY + nodesExpanderSize / 2);
                        if (e.Node.IsExpanded == false) e.Graphics.DrawLine(Pens.Black, boxX + nodesExpanderSize / 2, boxY + nodesExpanderSize / 4, boxX + nodesExpanderSize / 2, boxY + nodesExpanderSize - nodesExpanderSize / 4);
                    }
                }
                // A root's checkbox reflects its children: mixed when some are checked and some
                // are not, otherwise all checked or all unchecked. In those two cases the root's
                // own Checked is set to match. A root with no children sets neither flag and gets
                // no checkbox.
                if (e.Node.Level == 0)
                {
                    bool checkTrue = false;
                    bool checkFalse = false;

                    foreach (TreeNode tn in e.Node.Nodes)
                    {
                        if (tn.Checked == true)
                        {
                            checkTrue = true;
                        }
                        else
                        {
                            checkFalse = true;
                        }
                    }
                    if (checkTrue == true && checkFalse == true)
                    {
                        CheckBoxRenderer.DrawCheckBox(e.Graphics, new System.Drawing.Point(nodeOffsetImg + pXOffset, cYOffset + (cHeight - iconSize) / 2), System.Windows.Forms.VisualStyles.CheckBoxState.MixedNormal);
                    }
                    else if(checkTrue == false && checkFalse != false)
                    {
                        stopIt = true;
                        e.Node.Checked = false;
                        CheckBoxRenderer.DrawCheckBox(e.Graphics, new System.Drawing.Point(nodeOffsetImg + pXOffset, cYOffset + (cHeight - iconSize) / 2), System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);
                    }
                    else if(checkTrue == true && checkFalse != true)
                    {
                        stopIt = true;
                        e.Node.Checked = true;
                        CheckBoxRenderer.DrawCheckBox(e.Graphics, new System.Drawing.Point(nodeOffsetImg + pXOffset, cYOffset + (cHeight - iconSize) / 2), System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal);
                    }

                }
                else
                {
                    if (e.Node.Checked == true)
                    {
                        CheckBoxRenderer.DrawCheckBox(e.Graphics, new System.Drawing.Point(nodeOffsetImg + pXOffset, cYOffset + (cHeight - iconSize) / 2), System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal);
                    }
                    else
                    {
                        CheckBoxRenderer.DrawCheckBox(e.Graphics, new System.Drawing.Point(nodeOffsetImg + pXOffset, cYOffset + (cHeight - iconSize) / 2), System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);
                    }
                }
                //drawing the icons into the rows here
                if ((GetFormIcons != null) && GetFormIcons.Images.Count != 0)
                {
                    int imageIndex = e.Node.ImageIndex;
                    // A negative ImageIndex falls back to the first image. Child texts built as
                    // "name - suffix" whose name ends in .pdf or .msg get the matching icon
                    // instead.
                    if (e.Node.ImageIndex < 0) imageIndex = 0;
                    if (e.Node.Text.Contains(".pdf - "))
                    {
                        imageIndex = pdfImgIndx;
                    }
                    else if (e.Node.Text.Contains(".msg - "))
                    {
                        imageIndex = msgImgIndx;
                    }
                    // The icon starts 1.5 icon widths right of the checkbox and is centred
                    // vertically on the row.
                    e.Graphics.DrawImage(GetFormIcons.Images[imageIndex], new Rectangle(nodeOffsetImg + pXOffset + (int)(1.5 * iconSize), cYOffset - (GetFormIcons.ImageSize.Height - cHeight) / 2, GetFormIcons.ImageSize.Width, GetFormIcons.ImageSize.Height));
                }
                Rectangle newRec = tempRect;
                // Text starts 5% right of the node's own x, rounded up: nXOffset 60 gives 63.
                newRec.Location = new System.Drawing.Point((int)Math.Ceiling(1.05 * nXOffset), nYOffset + (nHeight - Font.Height) / 2);
                //REGION 2 COLUMN DRAWING
                try
                {
                    //throws when the columns are not loaded yet
                    newRec.Width = SubFolderTreeViewCols.Columns[0].Width - (nXOffset);
                }
                catch (Exception)
                {
                    // With no columns, nothing after the icons is drawn for this row.
                    return;
                }
                //these will shoot in front of the parent nodes actual highlights
                if (e.Node.IsSelected && this.Focused == true)
                {
                    using (new SolidBrush(SystemColors.HighlightText))
                    {
                        TextRenderer.DrawText(e.Graphics, e.Node.Text, e.Node.NodeFont ?? SubFolderTreeView.Font, newRec, Color.Black, Color.Transparent, flags);

                    }


                }
                else
                {
                    using (new SolidBrush(this.ForeColor))
                    {
                        TextRenderer.DrawText(e.Graphics, e.Node.Text, e.Node.NodeFont ?? SubFolderTreeView.Font, newRec, Color.Black, Color.Transparent, flags);
                    }
                }

                // From here tempRect is the running cell rectangle for the extra columns, and its
                // x still starts at the row's left edge.
                tempRect.Size = new System.Drawing.Size((int)(0.005 * tempRect.Width), (int)(1.25 * tempRect.Height));
                Brush columnColor = Brushes.Transparent;
                if ((e.State & TreeNodeStates.Selected) != 0)
                {
                    if ((e.State & TreeNodeStates.Focused) != 0)
                    {
                        e.Node.BackColor = Color.Transparent;
                        e.Graphics.FillRectangle(columnColor, tempRect);

                    }
                    else
                    {
                        e.Graphics.FillRectangle(columnColor, tempRect);
                    }
                }

                else
                {
                    //REGION3 CHANGING THE TREE BACK COLOR IS HERE
                    e.Graphics.FillRectangle(Brushes.Transparent, tempRect);
                }

                for (int i = 1; i < SubFolderTreeViewCols.Columns.Count; i++)
                {

                    // Each cell moves right by the previous column's width. Widths 200, 80 and 60
                    // put column 1 at x + 200 (80 wide) and column 2 at x + 280 (60 wide).
                    tempRect.Offset(SubFolderTreeViewCols.Columns[i - 1].Width, 0);
                    tempRect.Width = SubFolderTreeViewCols.Columns[i].Width;
                    string text = "";
                    if (e.Node.Level == 0)
                    {
                        try
                        {
                            // SubItems[0] of a ListViewItem is the item's own text, so column 1
                            // shows the item text and column i shows subitem i - 1. If the lookup
                            // fails, the text stays empty and the form is invalidated.
                            text = SubFolderTreeViewCols.Items[(int)ResolveTreeToCol(e.Node.Index, null)].SubItems[i - 1].Text;

                        }
                        catch (Exception)
                        {
                            this.Invalidate();
                        }
                    }
                    else if (e.Node.Level != 0)
                    {
                        // Children look up their item by (parent index, child index), the pair
                        // stored when the tree was built; this lookup has no catch.
                        int col = (int)ResolveTreeToCol(e.Node.Parent.Index, e.Node.Index);
                        ListViewItem values = SubFolderTreeViewCols.Items[col];
                        text = values.SubItems[i - 1].Text;
                    }
                    else
                    {
                        text = "";
                    }
                    // Each column starts from the plain flags and adds its own alignment.
                    flags = TextFormatFlags.EndEllipsis;
                    switch (SubFolderTreeViewCols.Columns[i].TextAlign)
                    {
                        case HorizontalAlignment.Center:
                            flags |= TextFormatFlags.HorizontalCenter;
                            break;
                        // Left adds Default, which is zero, so the flags stay plain EndEllipsis.
                        case HorizontalAlignment.Left:
                            flags |= TextFormatFlags.Default;
                            break;
                        case HorizontalAlignment.Right:
                            flags |= TextFormatFlags.Right;
                            break;
                    }
                    // The text is drawn one pixel lower and Y is restored afterwards, so later
                    // cells keep the row's original top.
                    tempRect.Y++;

                    if ((e.State & TreeNodeStates.Selected) != 0 && (e.State & TreeNodeStates.Focused) != 0)
                    {
                        TextRenderer.DrawText(e.Graphics, text, e.Node.NodeFont ?? SubFolderTreeView.Font, tempRect, Color.Black, Color.Transparent, flags);
                    }
                    else
                    {
                        TextRenderer.DrawText(e.Graphics, text, e.Node.NodeFont ?? SubFolderTreeView.Font, tempRect, Color.Black, Color.Transparent, flags);
                    }
                    tempRect.Y--;
                }
            }
        }

        /// <summary>
        /// Underlines the hovered item and sets the previous one back to regular style, building a
        /// new Font each time. Items are compared by bounds, so hovering the same item again keeps
        /// its underline.
        /// </summary>
        private void CategoryView_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
        {
            if (prevLvi.Bounds != e.Item.Bounds)
            {
                prevLvi.Font = new Font(prevLvi.Font.Name, prevLvi.Font.SizeInPoints, FontStyle.Regular);
            }
            prevLvi = e.Item;
            e.Item.Font = new Font(prevLvi.Font.Name, prevLvi.Font.SizeInPoints, FontStyle.Underline);
        }

        /// <summary>
        /// Same underline behaviour as the category view and the same prevLvi, so moving from one
        /// list to the other also clears the last underline.
        /// </summary>
        private void SubFolderListView_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
        {
            if (prevLvi.Bounds != e.Item.Bounds)
            {
                prevLvi.Font = new Font(prevLvi.Font.Name, prevLvi.Font.SizeInPoints, FontStyle.Regular);
            }
            prevLvi = e.Item;
            e.Item.Font = new Font(prevLvi.Font.Name, prevLvi.Font.SizeInPoints, FontStyle.Underline);
        }

        /// <summary>
        /// Fills the next of four breadcrumb buttons, FilePath_1 to FilePath_4, with text, shows
        /// the slash before it and hides deeper buttons. It also stores next in buttonNextArray at
        /// that level. reset empties every level and starts again at level 0.
        /// </summary>
        private void SetFilePathButton(string text, bool reset)
        {
            if (reset == true)
            {
                buttonNumber = 0;
                FilePath_2.Text = "";
                FilePath_3.Text = "";
                FilePath_4.Text = "";
                FilePath_2.Visible = false;
                FilePath_3.Visible = false;
                FilePath_4.Visible = false;
                slash1.Visible = false;
                slash2.Visible = false;
                slash3.Visible = false;
                Array.Clear(buttonNextArray, 0, 4);
            }
            // buttonNumber is the level to fill; once it reaches 4 no case matches and the call
            // only increments it.
            switch (buttonNumber)
            {
                case 0:
                    FilePath_1.Text = text;
                    // The button's size is the measured text plus 4 pixels in each direction.
                    FilePath_1.Size = new System.Drawing.Size(TextRenderer.MeasureText(FilePath_1.Text, font).Width + 4, TextRenderer.MeasureText(FilePath_1.Text, font).Height + 4);
                    buttonNextArray[0] = next;
                    slash1.Visible = false;
                    slash2.Visible = false;
                    slash3.Visible = false;
                    FilePath_2.Visible = false;
                    FilePath_3.Visible = false;
                    FilePath_4.Visible = false;
                    if (FilePath_1.Location.X + FilePath_1.Width > groupBox1.Location.X + groupBox1.Width)
                    {
                        // If the button overruns the group box, the box is widened to 110% of the
                        // needed width: a button right edge of 450 with the box at x 10 gives (450
                        // - 10) * 1.1 = 484.
                        groupBox1.Width = (int)((FilePath_1.Location.X + FilePath_1.Width - groupBox1.Location.X) * 1.1);
                    }
                    break;
                case 1:
                    FilePath_2.Text = text;
                    FilePath_2.Size = new System.Drawing.Size(TextRenderer.MeasureText(FilePath_2.Text, font).Width + 4, TextRenderer.MeasureText(FilePath_2.Text, font).Height + 4);
                    FilePath_3.Text = "";
                    FilePath_4.Text = "";
                    slash1.Visible = true;
                    FilePath_2.Visible = true;
                    slash2.Visible = false;
                    slash3.Visible = false;
                    FilePath_3.Visible = false;
                    FilePath_4.Visible = false;
                    buttonNextArray[1] = next;
                    if (FilePath_2.Location.X + FilePath_2.Width > groupBox1.Location.X + groupBox1.Width)
                    {
                        groupBox1.Width = (int)((FilePath_2.Location.X + FilePath_2.Width - groupBox1.Location.X) * 1.1);
                    }
                    break;
                case 2:
                    FilePath_3.Text = text;
                    FilePath_3.Size = new System.Drawing.Size(TextRenderer.MeasureText(FilePath_3.Text, font).Width + 4, TextRenderer.MeasureText(FilePath_3.Text, font).Height + 4);
                    FilePath_4.Text = "";
                    slash2.Visible = true;
                    slash3.Visible = false;
                    FilePath_3.Visible = true;
                    FilePath_4.Visible = false;
                    buttonNextArray[2] = next;
                    if (FilePath_3.Location.X + FilePath_3.Width > groupBox1.Location.X + groupBox1.Width)
                    {
                        groupBox1.Width = (int)((FilePath_3.Location.X + FilePath_3.Width - groupBox1.Location.X) * 1.1);
                    }
                    break;
                case 3:
                    FilePath_4.Text = text;
                    FilePath_4.Size = new System.Drawing.Size(TextRenderer.MeasureText(FilePath_4.Text, font).Width + 4, TextRenderer.MeasureText(FilePath_4.Text, font).Height + 4);
                    FilePath_4.Visible = true;
                    buttonNextArray[3] = next;
                    slash3.Visible = true;
                    if (FilePath_4.Location.X + FilePath_4.Width > groupBox1.Location.X + groupBox1.Width)
                    {
                        groupBox1.Width = (int)((FilePath_4.Location.X + FilePath_4.Width - groupBox1.Location.X) * 1.1);
                    }
                    break;
            }
            buttonNumber++;
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            this.Dispose();
            this.Close();
        }

        private void subFolderTreeViewCols_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void Save_EnabledChanged(object sender, EventArgs e)
        {
            // Runs on every Enabled change, either way, so the text colour stays white while
            // disabled too.
            Save.ForeColor = Color.White;

        }

        private void Save_Paint(object sender, PaintEventArgs e)
        {
            Button btn = (Button)sender;
            SolidBrush drawBrush = new SolidBrush(btn.ForeColor);
            StringFormat format = new StringFormat()
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center
            };
            // Text is emptied so the button does not paint its own label under the drawn one,
            // whose colour is the ForeColor that Save_EnabledChanged keeps white.
            Save.Text = string.Empty;
            e.Graphics.DrawString("SAVE", btn.Font, drawBrush, btn.ClientRectangle, format);
            drawBrush.Dispose();
            format.Dispose();
        }

        private void Insert_EnabledChanged(object sender, EventArgs e)
        {
            Insert.ForeColor = Color.White;
        }

        private void Insert_Paint(object sender, PaintEventArgs e)
        {
            Button btn = (Button)sender;
            SolidBrush drawBrush = new SolidBrush(btn.ForeColor);
            StringFormat format = new StringFormat()
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center
            };
            // Same drawn-label pattern as Save_Paint, with "INSERT" and the colour kept by
            // Insert_EnabledChanged.
            Insert.Text = string.Empty;
            e.Graphics.DrawString("INSERT", btn.Font, drawBrush, btn.ClientRectangle, format);
            drawBrush.Dispose();
            format.Dispose();
        }
    }
}
