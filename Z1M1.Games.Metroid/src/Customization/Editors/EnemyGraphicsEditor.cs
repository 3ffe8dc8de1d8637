/*
 * Lets the user choose a custom enemy sprite set and previews it at triple size. A preview layout
 * is read once from an embedded XML resource. On Load, the combo is filled with the available
 * asset files, and a non-empty filename passed to SetData is pre-selected if it matches one.
 * Changing the combo loads the asset, sets the credit and rebuilds a greyscale preview bitmap for
 * Paint. GetData reads only the combo.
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
	public partial class EnemyGraphicsEditor : UserControl, ICustomizationEditor
	{
		/// <summary>
		/// This stays null until SetData supplies an EnemyGraphics; any other type also leaves it
		/// null, which Load replaces with an empty instance.
		/// </summary>
		private EnemyGraphics _editorData;
		private IEnumerable<AssetFileInfo> _enemiesAssetFiles;
		private EnemiesAsset _enemiesAsset;
		private PreviewDef _enemiesEntityDef;
		private Bitmap _previewRegular;

		public EnemyGraphicsEditor()
		{
			InitializeComponent();

			// Fix that weird wrapping bug
			foreach (var c in layoutPanel.Controls)
			{
				((Control)c).Top = 0;
			}

			_enemiesEntityDef = new PreviewDef();
			var previewDef = ResourceClient.ReadAsXml("Z1M1.Games.Metroid.Customization.Resources.EnemiesPreviewDef.xml");
			_enemiesEntityDef.Hydrate(previewDef);
		}

		public void SetData(ICustomizationData data)
		{
			_editorData = data as EnemyGraphics;
		}

		public ICustomizationData GetData()
		{
			// With nothing selected this returns null rather than an empty object.
			if (comboSpriteSets.SelectedItem != null)
			{
				_editorData = new EnemyGraphics();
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
				_editorData = new EnemyGraphics();
			}

			_enemiesAssetFiles = AssetClient.GetAssetFileInfos(typeof(EnemiesAsset));

			foreach (var file in _enemiesAssetFiles)
			{
				comboSpriteSets.Items.Add(file);
			}

			if (!String.IsNullOrEmpty(_editorData.CustomSpriteSet))
			{
				// The file is matched by exact filename, and with no match nothing is
				// pre-selected. Ticking the box first makes the combo visible; selecting the item
				// then fires the asset load and preview refresh.
				var enemiesAssetFile = _enemiesAssetFiles.FirstOrDefault(f => f.Filename == _editorData.CustomSpriteSet);
				if (enemiesAssetFile != null)
				{
					checkBoxUseCustomSprite.Checked = true;
					comboSpriteSets.SelectedItem = enemiesAssetFile;
				}
			}
		}

		private void checkBoxUseCustomSprite_CheckedChanged(object sender, EventArgs e)
		{
			if (!checkBoxUseCustomSprite.Checked)
			{
				// Setting -1 raises SelectedIndexChanged, which clears the asset and credit and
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
				// If the load returns null or another asset type, the earlier asset and credit
				// text are kept and the preview is rebuilt from them.
				if (asset != null && asset is EnemiesAsset)
				{
					_enemiesAsset = (EnemiesAsset) asset;
					labelCredit.Text = _enemiesAsset.GetCreditString();
				}
			}
			else
			{
				_enemiesAsset = null;
				labelCredit.Text = "";
			}

			RefreshPreview();
		}

		private void pictureBoxPreview_Paint(object sender, PaintEventArgs e)
		{
			e.Graphics.SmoothingMode = SmoothingMode.HighSpeed;
			// Nearest-neighbour with a half-pixel offset draws each source pixel as a sharp 3x3
			// block.
			e.Graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
			e.Graphics.PixelOffsetMode = PixelOffsetMode.Half;

			if (_previewRegular != null)
			{
				// An 80x64 bitmap becomes 240x192 and is centred in the 296x292 box at ((296 -
				// 240) / 2, (292 - 192) / 2) = (28, 50); an oversized bitmap gets negative offsets
				// and is clipped.
				int sprWidth = _previewRegular.Width * 3;
				int sprHeight = _previewRegular.Height * 3;

				int sprX = ((pictureBoxPreview.Width - sprWidth) / 2);
				int sprY = ((pictureBoxPreview.Height - sprHeight) / 2);

				e.Graphics.DrawImage(_previewRegular, sprX, sprY, sprWidth, sprHeight);
			}
		}

		private void RefreshPreview()
		{
			// The old bitmap is freed first, and both branches reassign the field, so Paint never
			// draws a disposed image.
			_previewRegular?.Dispose();
			if (_enemiesEntityDef != null && _enemiesAsset != null)
			{
				// The palette has four fixed entries: index 0 is transparent, then dark grey,
				// light grey and white, independent of any palette in the asset.
				var palette = new[] { Color.Transparent, Color.FromArgb(85, 85, 85), Color.FromArgb(170, 170, 170), Color.FromArgb(255, 255, 255) };
				_previewRegular = _enemiesEntityDef.CreatePreview(_enemiesAsset.GetTileData(), palette, true);
			}
			else
			{
				_previewRegular = null;
			}

			pictureBoxPreview.Invalidate();
		}
	}
}
