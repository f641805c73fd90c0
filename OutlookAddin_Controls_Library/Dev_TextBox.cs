/*
 * Puts a caption label above a text box in one user control, with Caption passing straight through
 * to the label's text.
 */
using System.Drawing;
using System.Windows.Forms;

namespace OutlookAddin_Controls_Library
{
    /// <summary>A captioned text box; the form reads and writes TextBox.</summary>
    public class Dev_TextBox : UserControl
    {
        public Label Label { get; } = new Label();
        public TextBox TextBox { get; } = new TextBox();

        public Dev_TextBox()
        {
            Label.AutoSize = true;
            Label.Font = new Font("Microsoft Sans Serif", 8.25F);
            Label.Location = new Point(0, 0);
            TextBox.Location = new Point(0, 16);
            TextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            Controls.Add(Label);
            Controls.Add(TextBox);
            Size = new Size(436, 37);
            // Width is 436 at this point, so the box starts 428 wide; the right anchor then keeps
            // that 8-pixel gap as the control is resized.
            TextBox.Width = Width - 8;
        }

        public string Caption { get { return Label.Text; } set { Label.Text = value; } }
    }
}
