using System;
using System.Drawing;
using System.Windows.Forms;

namespace ELLEDEX.RomStudio.Common.Controls
{
    public partial class ExportButtons : UserControl
    {
        /// <summary>
        /// Occurs when the user has clicked the Export to Image button.
        /// </summary>
        public event EventHandler ExportToImageClicked;

        /// <summary>
        /// Occurs when the user has clicked the Export to ROM button.
        /// </summary>
        public event EventHandler ExportToRomClicked;

        /// <summary>
        /// Initializes a new instance of the <see cref="ExportButtons"/> class.
        /// </summary>
        public ExportButtons()
        {
            InitializeComponent();
        }

        private void buttonExport_Click(object sender, EventArgs e)
        {
            // The sender is this panel, not the clicked button. If no handler is attached, the
            // click does nothing.
            ExportToImageClicked?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Handles the button labeled "Patch ROM...".
        /// </summary>
        private void buttonExportToRom_Click(object sender, EventArgs e)
        {
            ExportToRomClicked?.Invoke(this, EventArgs.Empty);
        }
    }
}
