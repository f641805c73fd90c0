using System.Drawing;
using System.Windows.Forms;

namespace OutlookAddin_Controls_Library
{
    /// <summary>
    /// A captioned dropdown. The form hands ComboBox to the library's Populate*Dropdown calls and
    /// to FormDataClass; ByNumber says whether its list is ordered by number or by name.
    /// </summary>
    public class Dev_Dropdown : UserControl
    {
        public Label Label { get; } = new Label();
        public ComboBox ComboBox { get; } = new ComboBox();
        public bool ByNumber { get; set; }

        public Dev_Dropdown()
        {
            Label.AutoSize = true;
            Label.Location = new Point(0, 0);
            ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            ComboBox.Location = new Point(0, 22);
            ComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            Controls.Add(Label);
            Controls.Add(ComboBox);
            Size = new Size(444, 51);
            ComboBox.Width = Width - 8;
        }

        public string Caption { get { return Label.Text; } set { Label.Text = value; } }
    }
}
