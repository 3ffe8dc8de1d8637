/*
 * Lets the user choose a custom Zebes background graphics asset and previews it. A preview layout
 * is read once from an embedded XML resource. On Load, the combo is filled with the available
 * asset files, and the filename given through SetData, if found, is pre-selected. Each combo
 * change loads the asset, updates the credit and rebuilds the preview bitmap that Paint draws.
 * GetData reads only the combo.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Z1M1.Games.Metroid.Customization.Impls;
using MGX.Common;
using ELLEDEX.RomStudio.Common.Models;
using ELLEDEX.RomStudio.Common;
using ELLEDEX.RomStudio.Modules.Metroid.AssetImpls;
using Z1M1.Common.Clients;

namespace Z1M1.Games.Metroid.Customization.Editors
{
	public partial class BackgroundGraphicsEditor : UserControl, ICustomizationEditor
	{
		/// <summary>
		/// SetData can set this to null when it is given another data type, so Load replaces a null
		/// with an empty instance before reading the filename.
		/// </summary>
		private BackgroundGraphics _editorData = new BackgroundGraphics();
		private IEnumerable<AssetFileInfo> _zebesGfxAssetFiles;

		private ZebesGfxAsset _zebesGfx;
		private PreviewDef _previewDef;

		private Bitmap _zebesPreview;

		public BackgroundGraphicsEditor()
		{
			InitializeComponent();

			// Fix that weird wrapping bug
			foreach (var c in layoutPanel1.Controls)
			{
				((Control)c).Top = 0;
			}

			var previewDef = ResourceClient.ReadAsXml("Z1M1.Games.Metroid.Customization.Resources.ZebesPreviewDef.xml");
			_previewDef = new PreviewDef();
			_previewDef.Hydrate(previewDef);
		}

		public void SetData(ICustomizationData data)
		{
			_editorData = data as BackgroundGraphics;
		}

		public ICustomizationData GetData()
		{
			// With no selection this returns null rather than an empty object.
			if (comboZebesGfx.SelectedItem != null)
			{
				_editorData = new BackgroundGraphics();
				if (comboZebesGfx.SelectedItem != null)
				{
					_editorData.CustomZebesGfx = ((AssetFileInfo)comboZebesGfx.SelectedItem).Filename;
				}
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
				_editorData = new BackgroundGraphics();
			}

			_zebesGfxAssetFiles = AssetClient.GetAssetFileInfos(typeof(ZebesGfxAsset));

			foreach (var file in _zebesGfxAssetFiles)
			{
				comboZebesGfx.Items.Add(file);
			}

			if (_editorData.CustomZebesGfx != null)
			{
				// The file is matched by exact filename, and with no match the checkbox stays
				// unticked. Ticking it first shows the combo; selecting the item then fires the
				// load and the preview refresh.
				var zebesGfxAssetFile = _zebesGfxAssetFiles.FirstOrDefault(f => f.Filename == _editorData.CustomZebesGfx);
				if (zebesGfxAssetFile != null)
				{
					checkBoxUseCustomZebesGfx.Checked = true;
					comboZebesGfx.SelectedItem = zebesGfxAssetFile;
				}
			}
		}

		private void checkBoxUseCustomZebesGfx_CheckedChanged(object sender, EventArgs e)
		{
			if (!checkBoxUseCustomZebesGfx.Checked)
			{
				// Clearing the selection raises SelectedIndexChanged, which drops the asset,
				// blanks the credit and rebuilds an empty preview.
				comboZebesGfx.SelectedIndex = -1;
			}

			comboZebesGfx.Visible = checkBoxUseCustomZebesGfx.Checked;
			pictureBoxPreview.Visible = checkBoxUseCustomZebesGfx.Checked;
			labelCredit.Visible = checkBoxUseCustomZebesGfx.Checked;
		}

		private void comboZebesGfx_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (comboZebesGfx.SelectedItem != null)
			{
				var asset = AssetClient.LoadAsset(((AssetFileInfo)comboZebesGfx.SelectedItem).Filename);
				// If the file fails to load or is another asset type, the previous asset and
				// credit text are kept and the preview is rebuilt from them.
				if (asset != null && asset is ZebesGfxAsset)
				{
					_zebesGfx = (ZebesGfxAsset) asset;
					labelCredit.Text = _zebesGfx.GetCreditString();
				}
			}
			else
			{
				_zebesGfx = null;
				labelCredit.Text = "";
			}

			RefreshPreview();
		}

		private void pictureBoxPreview_Paint(object sender, PaintEventArgs e)
		{
			if (_zebesPreview != null)
			{
				// The bitmap is scaled by 4/3 with integer math and centred. A 192-pixel-wide
				// bitmap becomes 256 wide and is drawn at x = (296 - 256) / 2 = 20; a bitmap wider
				// than the box gets a negative offset and is clipped.
				int tgtWidth = 4 * _zebesPreview.Width / 3;
				int tgtHeight = 4 * _zebesPreview.Height / 3;

				int x = (pictureBoxPreview.Width - tgtWidth) / 2;
				int y = (pictureBoxPreview.Height - tgtHeight) / 2;

				e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
				e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;

				e.Graphics.DrawImage(_zebesPreview, x, y, tgtWidth, tgtHeight);
			}
		}

		private void RefreshPreview()
		{
			// Both branches reassign the field after disposal, so Paint never draws a freed
			// bitmap.
			_zebesPreview?.Dispose();
			if (_previewDef != null && _zebesGfx != null)
			{
				var palette = _zebesGfx.GetTemplatePalette();
				_zebesPreview = _previewDef.CreatePreview(_zebesGfx.GetTileData(), palette, true);
			}
			else
			{
				_zebesPreview = null;
			}

			pictureBoxPreview.Invalidate();
		}
	}
}
