/*
 * A modal dialog for one animation frame: Configure hands it the frame, its template and its entry
 * list before ShowDialog.
 */
using ELLEDEX.RomStudio.Modules.Metroid.AssetImpls;
using ELLEDEX.RomStudio.Modules.Metroid.Models;
using System.Collections.Generic;
using System.Windows.Forms;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;

namespace ELLEDEX.RomStudio.Modules.Metroid.Dialogs
{
	public partial class EditAnimFrameDlg : Form
	{
		private AnimFrame _animFrame;
		private AnimTemplate _template;
		private List<AnimFrameEntry> _frameEntries;

		public EditAnimFrameDlg()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Stores references, not copies, so changes to frameEntries act on the caller's list.
		/// </summary>
		public void Configure(AnimFrame animFrame, AnimTemplate template, List<AnimFrameEntry> frameEntries)
		{
			_animFrame = animFrame;
			_template = template;
			_frameEntries = frameEntries;
		}
	}
}
