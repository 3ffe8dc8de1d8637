using System.Drawing;
using System.Windows.Forms;

namespace ELLEDEX.RomStudio.Common.Controls
{
    /// <summary>
    /// The name, category and credits of an asset, one text box each.
    /// </summary>
    public class AssetMetaData : UserControl
    {
        private TextBox _textName;
        private TextBox _textCategory;
        private TextBox _textAdaptedBy;
        private TextBox _textOriginalBy;

        public AssetMetaData()
        {
            _textName = AddRow(0, "Name:");
            _textCategory = AddRow(1, "Category:");
            _textAdaptedBy = AddRow(2, "Adapted by:");
            _textOriginalBy = AddRow(3, "Original by:");

            Size = new Size(392, 104);
        }

        public string AssetName
        {
            get { return _textName.Text; }
            set { _textName.Text = value; }
        }

        public string AssetCategory
        {
            get { return _textCategory.Text; }
            set { _textCategory.Text = value; }
        }

        public string AssetAdaptedBy
        {
            get { return _textAdaptedBy.Text; }
            set { _textAdaptedBy.Text = value; }
        }

        public string AssetOriginalBy
        {
            get { return _textOriginalBy.Text; }
            set { _textOriginalBy.Text = value; }
        }

        /// <summary>
        /// A name and an adapter are needed, as they make up the suggested file name; category and
        /// original author may stay empty.
        /// </summary>
        public bool IsPopulated()
        {
            return AssetName != "" && AssetAdaptedBy != "";
        }

        private TextBox AddRow(int row, string caption)
        {
            var label = new Label();
            label.SetBounds(8, 4 + row * 25, 96, 22);
            label.Text = caption;
            label.TextAlign = ContentAlignment.MiddleLeft;
            Controls.Add(label);

            var text = new TextBox();
            text.SetBounds(104, 4 + row * 25, 280, 20);
            text.MaxLength = 40;
            Controls.Add(text);
            return text;
        }
    }
}
