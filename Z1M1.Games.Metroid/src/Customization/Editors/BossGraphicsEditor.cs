/*
 * Lets the user choose a custom boss sprite set and previews it at triple size. A preview layout
 * is read once from an embedded XML resource. On Load, the combo is filled with the available
 * asset files, and the filename given through SetData, if non-empty and found, is pre-selected.
 * Each combo change loads the asset, updates the credit and rebuilds a greyscale preview that
 * Paint draws. GetData reads only the combo.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Z1M1.Games.Metroid.Customization.Impls;
using MGX.Common;
using ELLEDEX.RomStudio.Common;
using ELLEDEX.RomStudio.Common.Models;
using ELLEDEX.RomStudio.Modules.Metroid.AssetImpls;
using Z1M1.Common.Clients;

namespace Z1M1.Games.Metroid.Customization.Editors
{
	public partial class BossGraphicsEditor : UserControl, ICustomizationEditor
	{
		/// <summary>
		/// This starts null, and SetData leaves it null when given another data type, so Load
		/// replaces a null with an empty instance before reading the filename.
		/// </summary>
		private BossGraphics _editorData;
		private IEnumerable<AssetFileInfo> _bossesAssetFiles;
		private BossesAsset _bossesAsset;
		private PreviewDef _bossesEntityDef;

		private Bitmap _previewRegular;

		public BossGraphicsEditor()
		{
			InitializeComponent();

			// Fix that weird wrapping bug
			foreach (var c in layoutPanel.Controls)
			{
				((Control)c).Top = 0;
			}

			_bossesEntityDef = new PreviewDef();
			var previewDef = ResourceClient.ReadAsXml("Z1M1.Games.Metroid.Customization.Resources.BossesPreviewDef.xml");
			_bossesEntityDef.Hydrate(previewDef);
		}

		public void SetData(ICustomizationData data)
		{
			_editorData = data as BossGraphics;
		}

		public ICustomizationData GetData()
		{
			// With no selection this returns null rather than an empty object.
			if (comboSpriteSets.SelectedItem != null)
			{
				_editorData = new BossGraphics();
				_editorData.CustomSpriteSet = ((AssetFileInfo)comboSpriteSets.SelectedItem).Filename;
			}
			else
			{
				_editorData = null;
			}

			return _editorData;
		}
	
		private void this_Load(object sender, EventArgs e)
		{
			if (_editorData == null)
			{
				_editorData = new BossGraphics();
			}

			_bossesAssetFiles = AssetClient.GetAssetFileInfos(typeof(BossesAsset));

			foreach (var file in _bossesAssetFiles)
			{
				comboSpriteSets.Items.Add(file);
			}

			if (!String.IsNullOrEmpty(_editorData.CustomSpriteSet))
			{
				var bossesAssetFile = _bossesAssetFiles.FirstOrDefault(f => f.Filename == _editorData.CustomSpriteSet);
				if (bossesAssetFile != null)
				{
					checkBoxUseCustomSprite.Checked = true;
					comboSpriteSets.SelectedItem = bossesAssetFile;
				}
			}
		}

		private void checkBoxUseCustomSprite_CheckedChanged(object sender, EventArgs e)
		{
			if (!checkBoxUseCustomSprite.Checked)
			{
				// This raises SelectedIndexChanged, which drops the asset, blanks the credit and
				// rebuilds an empty preview.
				comboSpriteSets.SelectedIndex = -1;
			}

			comboSpriteSets.Visible = checkBoxUseCustomSprite.Checked;
			pictureBoxPreview.Visible = checkBoxUseCustomSprite.Checked;
			labelCredit.Visible = checkBoxUseCustomSprite.Checked;
		}

		private void comboSpriteSets_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (comboSpriteSets.SelectedItem != null)
			{
				var asset = AssetClient.LoadAsset(((AssetFileInfo)comboSpriteSets.SelectedItem).Filename);
				// If the file fails to load or is another asset type, the previous asset and
				// credit text are kept and the preview is rebuilt from them.
				if (asset != null && asset is BossesAsset)
				{
					_bossesAsset = (BossesAsset) asset;
					labelCredit.Text = _bossesAsset.GetCreditString();
				}
			}
			else
			{
				_bossesAsset = null;
				labelCredit.Text = "";
			}

			RefreshPreview();
		}

		private void pictureBoxPreview_Paint(object sender, PaintEventArgs e)
		{
			// Nearest-neighbour sampling with a half-pixel offset keeps each enlarged pixel a
			// crisp square block instead of a blurred one.
			e.Graphics.SmoothingMode = SmoothingMode.HighSpeed;
			e.Graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
			e.Graphics.PixelOffsetMode = PixelOffsetMode.Half;

			if (_previewRegular != null)
			{
				// A 64x48 bitmap becomes 192x144 and is centred in the 296x180 box at (52, 18). A
				// bitmap larger than the box gets negative offsets and is clipped.
				int sprWidth = _previewRegular.Width * 3;
				int sprHeight = _previewRegular.Height * 3;

				int sprX = ((pictureBoxPreview.Width - sprWidth) / 2);
				int sprY = ((pictureBoxPreview.Height - sprHeight) / 2);

				e.Graphics.DrawImage(_previewRegular, sprX, sprY, sprWidth, sprHeight);
			}
		}

		private void RefreshPreview()
		{
			_previewRegular?.Dispose();
			if (_bossesEntityDef != null && _bossesAsset != null)
			{
				// A fixed four-entry palette is used: transparent for index 0, then dark grey,
				// light grey and white. The preview therefore needs no palette from the asset.
				var palette = new[] { Color.Transparent, Color.FromArgb(85, 85, 85), Color.FromArgb(170, 170, 170), Color.FromArgb(255, 255, 255) };
				_previewRegular = _bossesEntityDef.CreatePreview(_bossesAsset.GetTileData(), palette, true);
			}
			else
			{
				_previewRegular = null;
			}

			pictureBoxPreview.Invalidate();
		}
	}
}
