/*
 * Handles the Insert button and the folder breadcrumb of the shared form. Insert fetches the
 * selected documents in one query, writes each one to a temporary file under filePathBase,
 * attaches it to the open e-mail and deletes the file. The breadcrumb labels keep their separators
 * lined up as their sizes change. Clicking a crumb trims ParamList to that depth and reopens the
 * folder view from the `next` value saved in buttonNextArray. That array and `next` pass the view
 * state from one crumb click to the next.
 */
using CALBETOR.Outlook.Library;
using Microsoft.Office.Interop.Outlook;
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Attachment = Microsoft.Office.Interop.Outlook.Attachment;
using Outlook = Microsoft.Office.Interop.Outlook;



namespace OutlookAddIn
{
    public partial class SharedForm : Form
    {
        #region define events
        private void Insert_Click(object sender, EventArgs e)
        {
            // An empty InsertLabel returns before anything is fetched. Otherwise the form is
            // closed, and the attaching below still runs in this handler.
            if (InsertLabel.Text != "")
            {
                Insert.Enabled = false;
                Insert.BackColor = Color.FromArgb(93, 143, 166);
                this.Close();
            }
            else
            {
                return;
            }
            //make a string of all the filenames
            string files = "";
            // Duplicates are skipped, so the selection {"a","b","a"} gives "a, b, ", which becomes
            // "a, b);" after trimming. The result closes the list that _sqlStringGetData leaves
            // open.
            foreach (string file in SelectedFiles.Distinct<string>())
            {
                files += file + ", ";
            }
            //Cut off the last ", " substring and close parenthesis. 
            files = files.Substring(0, files.Length - 2) + ");";


            var docs = new DataTable();
            // SaaS and on-premises connections use separate fetch methods but take the same query
            // and parameters.
            if (formData.isSaas)
            {
                docs = gdc.GetDocsFromSAASDatabase(formData.ConnectionString, gdc._sqlStringGetData + files, ParamList, "");
            }
            else
            {
                docs = gdc.GetDocsFromDatabase(formData.ConnectionString, gdc._sqlStringGetData + files, ParamList, "");
            }
            foreach (DataRow r in docs.Rows)
            {
                try
                {
                    // The "data" column is read as bytes first. If that fails, it is read as a
                    // string and encoded as big-endian UTF-16 before attaching.
                    AddAttachment(r.Field<string>("filename").ToString(), r.Field<byte[]>("data"));
                }
                catch(Exception ex)
                { AddAttachment(r.Field<string>("filename").ToString(), System.Text.Encoding.BigEndianUnicode.GetBytes(r.Field<string>("data")));
                }
            }

            // Resetting the selection and the label means a second Insert click returns early
            // until new files are chosen.
            SelectedFiles.Clear();
            InsertLabel.Text = "";
        }

        public void AddAttachment(string fileName, Byte[] file)
        {
            //Get new file path, add to email
            Image image;
            String path;
            // For "C:\x\a.png" the substring keeps the last backslash, giving filePathBase +
            // "\a.png". A bare name gets the backslash added.
            if (fileName.Contains('\\'))
            {
                path = filePathBase + fileName.Substring(fileName.LastIndexOf('\\'));
            }
            else
            {
                path = filePathBase + "\\" + fileName;
            }

            //try to save the image.
            long imageSize=0;
            // The check is case-sensitive, so ".PDF" takes the image path.
            if (!fileName.EndsWith(".pdf") && !fileName.EndsWith(".msg"))
            {
                try
                {
                    image = gdc.byteToImage(file);
                    image.Save(path.Replace('\\', Path.DirectorySeparatorChar));
                    // This is not a byte size. Height plus width only acts as a nonzero flag
                    // showing that decoding and saving worked.
                    imageSize = image.Size.Height + image.Size.Width;
                    image.Dispose();
                }
                catch (Exception ex)
                {
                    // A failed decode or save leaves imageSize at 0, so the file is not attached.
                    _eventLog.WriteEntry("Could not attach image. \r\n\r\n" + ex.ToString());
                }

            }
            else
            {
                File.WriteAllBytes(path, file);
                FileInfo fi = new FileInfo(path);
                // PDF and MSG files are written unchanged, and their byte length serves as the
                // flag.
                imageSize = fi.Length;
            }
            
            if (imageSize!=0)
            {
                if (String.IsNullOrEmpty(email.Subject))
                {
                    email.Subject = "Attachment from CALBETOR Doc Img";
                }
                try
                {
                    // olByValue embeds a copy of the file, so the temporary file can be deleted
                    // right after. Position 1 and the display name are passed to Outlook.
                    email.Attachments.Add(path, OlAttachmentType.olByValue, 1, fileName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(fileName + " could not be attached to the e-mail.\r\n\r\n" + ex.Message, Text);
                }
            }
            try
            {
                File.Delete(path);
            }
            catch (Exception ex)
            {
                // If the first delete fails, the file is opened and loaded as an image, that image
                // is disposed, and the delete is tried once more. Failures are logged, not shown
                // to the user.
                try
                {
                    Image loadedImage;
                    using (var fs = File.OpenRead(path))
                    {
                        loadedImage = Image.FromStream(fs);
                    }
                    loadedImage.Dispose();
                    try
                    {
                        File.Delete(path);
                    }
                    catch (Exception e)
                    {
                        newFormPrem.ErrorLog("file delete exception: " + e, 4188, "AddAttachment");
                    }
                }
                catch (Exception e)
                {
                    newFormPrem.ErrorLog("file delete exception: " + e, 4193, "AddAttachment");
                }
            }
        }


        /// <summary>
        /// Modifies the list in place and returns the same instance. It keeps the first `index`
        /// items: with five items and index 2, it removes positions 4, 3 and 2. A negative index
        /// stops at 0 and empties the list.
        /// </summary>
        public List<string> ClearList(List<string> list, int index)
        {
            for (int i = list.Count - 1; i >= index && i >= 0; i--)
            {
                list.RemoveAt(i);
            }
            return list;
        }



        private void FilePath_1_SizeChanged(object sender, EventArgs e)
        {
            // Each separator sits at its label's right edge. The next label starts 80% of the way
            // across the separator, so the two overlap slightly.
            slash1.Location = new Point(FilePath_1.Location.X + FilePath_1.Size.Width, FilePath_1.Location.Y);
            FilePath_2.Location = new Point(slash1.Location.X + (int)(slash1.Width * .8), FilePath_1.Location.Y);
        }

        private void FilePath_1_LocationChanged(object sender, EventArgs e)
        {
        }

        private void FilePath_2_SizeChanged(object sender, EventArgs e)
        {
            slash2.Location = new Point(FilePath_2.Location.X + FilePath_2.Size.Width, FilePath_2.Location.Y);
            FilePath_3.Location = new Point(slash2.Location.X + (int)(slash2.Width * .8), FilePath_2.Location.Y);

        }

        private void FilePath_2_LocationChanged(object sender, EventArgs e)
        {
        }

        private void FilePath_3_SizeChanged(object sender, EventArgs e)
        {
            // This separator is pulled 3 pixels left, unlike the other two.
            slash3.Location = new Point(FilePath_3.Location.X + FilePath_3.Size.Width - 3, FilePath_3.Location.Y);
            FilePath_4.Location = new Point(slash3.Location.X + (int)(slash3.Width * .8), FilePath_3.Location.Y);
        }

        private void FilePath_3_LocationChanged(object sender, EventArgs e)
        {
        }

        private void FilePath_1_Click(object sender, EventArgs e)
        {
            string text = FilePath_1.Text;
            // The root crumb hides the deeper separators and keeps one ParamList entry. It
            // rebuilds `next` from its own text, not from buttonNextArray.
            slash2.Visible = false;
            slash3.Visible = false;
            ParamList = ClearList(ParamList, 1);
            SetPMJobBools(text);
            buttonNumber = 1;
            SetFilePathButton(text, true);
            next = UnMakeFolderNames(text);
            next = SelectSubFolderView(text, next);
            buttonNextArray[0] = next;
        }

        private void FilePath_2_Click(object sender, EventArgs e)
        {
            slash3.Visible = false;
            // Loads the `next` saved by crumb 1 and keeps two ParamList entries. With buttonNumber
            // 1, FilePathButtonClick writes the new value back into slot 0.
            buttonNumber = 1;
            next = buttonNextArray[buttonNumber - 1];
            ParamList = ClearList(ParamList, 2);
            string text = FilePath_2.Text;
            FilePathButtonClick(text);
        }

        private void FilePath_3_Click(object sender, EventArgs e)
        {
            // Uses slot 1 and keeps three ParamList entries.
            buttonNumber = 2;
            next = buttonNextArray[buttonNumber - 1];
            ParamList = ClearList(ParamList, 3);
            string text = FilePath_3.Text;
            FilePathButtonClick(text);
        }

        private void FilePath_4_Click(object sender, EventArgs e)
        {
        }

        private void FilePath_4_SizeChanged(object sender, EventArgs e)
        {
        }

        private void FilePath_4_LocationChanged(object sender, EventArgs e)
        {
        }

        public void FilePathButtonClick(string text)
        {
            try
            {
                if (text != "")
                {
                    // A saved `next` takes priority. Without one, it is derived from the text,
                    // with "_job" appended in jobs mode. If no branch applies, the empty `next` is
                    // still stored below.
                    if (!string.IsNullOrEmpty(next))
                    {
                        SetFilePathButton(text, false);
                        next = SelectSubFolderView(text, next);
                    }
                    else if (IsJobs)
                    {
                        SetFilePathButton(text, false);
                        next = UnMakeFolderNames(text) + "_job";
                        next = SelectSubFolderView(text, next);
                    }
                    else if (IsPM)
                    {
                        SetFilePathButton(text, false);
                        next = UnMakeFolderNames(text);
                        next = SelectSubFolderView(text, next);
                    }
                    buttonNextArray[buttonNumber - 1] = next;
                }
            }
            catch (Exception ex)
            {
                newFormPrem.ErrorLog(ex.ToString(),4315,"FilePathButtonClick");
            }
        }

        private void SaveHistory_LocationChanged(object sender, EventArgs e)
        {
            // The button is pinned to 5% of new_w and 57.71% of new_h wherever it is moved.
            SaveHistory.Location = new Point((int)(.05 * new_w), (int)(.5771 * new_h));
        }

        private void RespondByDateCheck_LocationChanged(object sender, EventArgs e)
        {
        }

        private void InsertLabel_TextChanged(object sender, EventArgs e)
        {
        }

        #endregion define events



        protected override void Dispose(bool disposing)
        {
            // The designer components are released only on an explicit dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
