/*
 * Shows the animation frames of a SamusAsset in a list and draws a preview of the selected one. On
 * selection, the frame's template gives the slot positions: each slot is shaded as a grid square,
 * then each frame entry's tile is drawn into its slot, flipped as the entry says. The edit button
 * opens EditAnimFrameDlg with the selected frame, its template and its entry list.
 */
using ELLEDEX.RomStudio.Common.Controls;
using ELLEDEX.RomStudio.Common.Models;
using ELLEDEX.RomStudio.Modules.Metroid.AssetImpls;
using ELLEDEX.RomStudio.Modules.Metroid.Models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ELLEDEX.RomStudio.Common;

namespace ELLEDEX.RomStudio.Modules.Metroid.Dialogs
{
	public partial class AnimFramesDlg : Form
	{
		private Color[] _previewPal;
		private List<AnimTemplate> _animTemplates;

		private SamusAsset _asset;

		public AnimFramesDlg()
		{
			InitializeComponent();

			// Index 0 has zero alpha, so color 0 pixels let the grid squares and backdrop show
			// through.
			_previewPal = new Color[]
			{
				Color.FromArgb(0, 0, 0, 0),
				Color.FromArgb(255, 85, 85, 85),
				Color.FromArgb(255, 170, 170, 170),
				Color.FromArgb(255, 255, 255, 255)
			};

			// Looked up by each frame's TemplateNum.
			_animTemplates = ResourceFactory.GetListResource<AnimTemplate>("Samus.AnimTemplates");
		}

		/// <summary>
		/// Must be called before any frame is selected, since the selection handler reads _asset.
		/// </summary>
		public void SetAsset(SamusAsset asset)
		{
			_asset = asset;
		}

		private void this_Load(object sender, EventArgs e)
		{
			listFrames.Items.Clear();

			// List order must match _asset.AnimFrames, because the handlers index that list by
			// SelectedIndex.
			foreach (AnimFrame frame in ResourceFactory.GetListResource<AnimFrame>("Samus.AnimFrames"))
			{
				listFrames.Items.Add(frame);
			}
		}

		private void listFrames_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(listFrames.SelectedItem == null)
			{
				previewer1.SetImage(null);
				buttonEdit.Enabled = false;
				return;
			}

			// A 48×48 canvas with slot coordinates offset by 24, so slot (0,0) draws at the
			// center. For example, slot X=-8, Y=-16 fills the 8×8 square at (16,8).
			Bitmap bitmap = new Bitmap(48, 48);
			Graphics g = Graphics.FromImage(bitmap);
			g.SmoothingMode = SmoothingMode.None;
			g.InterpolationMode = InterpolationMode.NearestNeighbor;

			AnimFrame frame = listFrames.SelectedItem as AnimFrame;
			AnimTemplate template = _animTemplates[frame.TemplateNum];
			// Translucent black squares mark every template slot, including slots with no tile.
			Brush gridBrush = new SolidBrush(Color.FromArgb(85, 0, 0, 0));

			for (int i = 0; i < template.Slots.Count; i++)
			{
				AnimTemplateSlot templateSlot = template.Slots[i];
				g.FillRectangle(gridBrush, 24 + templateSlot.X, 24 + templateSlot.Y, 8, 8);
			}
			gridBrush.Dispose();

			foreach(AnimFrameEntry frameEntry in _asset.AnimFrames[listFrames.SelectedIndex])
			{
				TileData td = _asset.GetTileForFrameSlotTile(frameEntry.Tile);
				// Entries whose tile lookup returns null are skipped and leave only the grid
				// square.
				if(td != null)
				{
					Bitmap tileBitmap = td.ToBitmap(_previewPal, true);
					AnimTemplateSlot templateSlot = template.Slots[frameEntry.Slot];

					// A flipped entry starts at the far edge with a negative size, which mirrors
					// the tile in place. For example, slot X=0 with FlipX gives destX=32, width
					// -8, covering 24 to 32.
					int destX = frameEntry.FlipX ? 24 + templateSlot.X + 8 : 24 + templateSlot.X;
					int destY = frameEntry.FlipY ? 24 + templateSlot.Y + 8 : 24 + templateSlot.Y;
					int width = frameEntry.FlipX ? -8 : 8;
					int height = frameEntry.FlipY ? -8 : 8;

					g.DrawImage(tileBitmap, destX, destY, width, height);
					tileBitmap.Dispose();
				}
			}
			g.Dispose();

			// Whole-frame flips go to the previewer, apart from the per-entry flips already drawn.
			previewer1.FlipX = frame.FlipX;
			previewer1.FlipY = frame.FlipY;
			previewer1.SetImage(bitmap);
			buttonEdit.Enabled = true;
		}

		private void buttonEdit_Click(object sender, EventArgs e)
		{
			EditAnimFrameDlg editFrameDlg = new EditAnimFrameDlg();

			AnimFrame frame = listFrames.SelectedItem as AnimFrame;
			AnimTemplate template = _animTemplates[frame.TemplateNum];
			// The entry list is passed by reference, so the edit dialog works on the asset's own
			// list.
			List<AnimFrameEntry> entries = _asset.AnimFrames[listFrames.SelectedIndex];

			editFrameDlg.Configure(frame, template, entries);
			editFrameDlg.ShowDialog();
			editFrameDlg.Dispose();
		}
	}
}
