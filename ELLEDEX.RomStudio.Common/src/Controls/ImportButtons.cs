using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ELLEDEX.RomStudio.Common.Controls
{
    public partial class ImportButtons : UserControl
    {
        /// <summary>
        /// Occurs when the user has clicked the Import from Image button.
        /// </summary>
        public event EventHandler ImportFromImageClicked;

        /// <summary>
        /// Occurs when the user has clicked the Import from ROM button.
        /// </summary>
        public event EventHandler ImportFromRomClicked;

        /// <summary>
        /// Initializes a new instance of the <see cref="ImportButtons"/> class.
        /// </summary>
        public ImportButtons()
        {
            InitializeComponent();
        }

        private void buttonImport_Click(object sender, EventArgs e)
        {
            // The sender is this panel, not the clicked button. If no handler is attached, the
            // click does nothing.
            ImportFromImageClicked?.Invoke(this, EventArgs.Empty);
        }

        private void buttonImportFromRom_Click(object sender, EventArgs e)
        {
            // Passing the panel as sender lets a host with several panels tell which one was
            // clicked.
            ImportFromRomClicked?.Invoke(this, EventArgs.Empty);
        }
    }
}
