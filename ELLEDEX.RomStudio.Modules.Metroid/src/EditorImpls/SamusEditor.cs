/*
 * A modal editor for one Samus asset: its tile graphics, name, creator, suitless flag, and three
 * color rows that each hold four NES palette indices (Normal, Normal+Missile, Varia,
 * Varia+Missile). ShowEditor stores the asset and opens the dialog, and Load then fills the
 * controls and draws the preview. UpdateControls copies the asset into the controls and
 * UpdateAsset copies them back. Importing, saving and patching call UpdateAsset first, so typed
 * edits are not lost. Tiles come in from an image or a ROM, and go out as a saved asset file or a
 * patched copy of a ROM.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using FenvoNix.RomEditing;
using FenvoNix.RomEditing.Metroid;

using ELLEDEX.RomStudio.Common;
using ELLEDEX.RomStudio.Common.Models;
using ELLEDEX.RomStudio.Common.Controls;
using ELLEDEX.RomStudio.Modules.Metroid.AssetImpls;
using ELLEDEX.RomStudio.Common.Dialogs;

namespace ELLEDEX.RomStudio.Modules.Metroid.EditorImpls
{
	public partial class SamusEditor : Form, IEditor
	{
		/// <summary>
		/// The asset being edited, which may be null until Load runs. Every handler after Load
		/// assumes it is set.
		/// </summary>
		private SamusAsset _samusAsset;
		/// <summary>
		/// Selects the color column the preview draws: 0 is Normal, 1 Normal+Missile, 2 Varia and 3
		/// Varia+Missile, matching buttonMode0..3 and the rows' Color1..Color4. It starts at 0.
		/// </summary>
		private int _colorMode;
		
		public SamusEditor()
		{
			InitializeComponent();
		}
		
		public void ShowEditor(IAsset asset)
		{
			// The as cast yields null for any asset that is not a SamusAsset, and Load then
			// replaces it with a new blank one.
			_samusAsset = asset as SamusAsset;
			ShowDialog();
		}
		
		void this_Load(object sender, System.EventArgs e)
		{
			// Covers both a null argument and an asset of the wrong type, so the code below always
			// has an asset to read.
			if(_samusAsset == null)
				_samusAsset = new SamusAsset();
			
			UpdateControls();
			UpdatePreviewBitmap();
		}
		
		void textName_Validated(object sender, System.EventArgs e)
		{
			// Validated fires when focus leaves the box. UpdateAsset copies every field, not only
			// this one.
			UpdateAsset();
			EnableSaveButton();
		}
		
		void textCreator_Validated(object sender, System.EventArgs e)
		{
			UpdateAsset();
			EnableSaveButton();
		}
		
		void buttonImport_Click(object sender, System.EventArgs e)
		{
			// Controls are copied into the asset first, because a successful import ends with
			// UpdateControls, which overwrites every control from the asset.
			UpdateAsset();
			
			OpenFileDialog openDlg = new OpenFileDialog();
			
			openDlg.Filter = "Image Files|*.bmp;*.png";
			
			if(openDlg.ShowDialog() == DialogResult.OK)
			{
				try
				{
					Color[] colors;
					
					// colors receives the palette found in the image, and only entries 1 to 3 are
					// used below. If it has fewer than four entries, the indexing throws and the
					// catch below shows the message.
					TileData[] tileData = TileDataClient.ImportTiles(
						ResourceFactory.GetResource<ImportDef>("Samus.ImportDef.Playing"), 
						openDlg.FileName,
						out colors);
					
					_samusAsset.SetTileData(tileData);
					
					int[] paletteColors = new int[3];
					
					// FindMatch turns each image color into an NES palette index.
					paletteColors[0] = NesPalette.FindMatch(colors[1]);
					paletteColors[1] = NesPalette.FindMatch(colors[2]);
					paletteColors[2] = NesPalette.FindMatch(colors[3]);
					
					// An image gives only one set of colors, so the purposes reset to generic
					// labels and all four modes get the same three indices.
					_samusAsset.ColorPurpose1 = "color # 1";
					_samusAsset.ColorPurpose2 = "color # 2";
					_samusAsset.ColorPurpose3 = "color # 3";
					
					_samusAsset.NormalColors[0] = paletteColors[0];
					_samusAsset.NormalColors[1] = paletteColors[1];
					_samusAsset.NormalColors[2] = paletteColors[2];
					
					_samusAsset.NormalMslColors[0] = paletteColors[0];
					_samusAsset.NormalMslColors[1] = paletteColors[1];
					_samusAsset.NormalMslColors[2] = paletteColors[2];
					
					_samusAsset.VariaColors[0] = paletteColors[0];
					_samusAsset.VariaColors[1] = paletteColors[1];
					_samusAsset.VariaColors[2] = paletteColors[2];
					
					_samusAsset.VariaMslColors[0] = paletteColors[0];
					_samusAsset.VariaMslColors[1] = paletteColors[1];
					_samusAsset.VariaMslColors[2] = paletteColors[2];
					
					UpdateControls();
					UpdatePreviewBitmap();
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		void buttonImportFromRom_Click(object sender, System.EventArgs e)
		{
			UpdateAsset();
			
			OpenFileDialog openDlg = new OpenFileDialog();
			
			openDlg.Filter = "Metroid ROM File|*.nes";
			
			if(openDlg.ShowDialog() == DialogResult.OK)
			{
				try
				{
					// A new editor is loaded for each import, and nothing from the ROM is kept
					// after this handler ends.
					MetroidEditor metroidEditor = new MetroidEditor();
					metroidEditor.LoadFromRom(openDlg.FileName);
					
					// The checkbox picks which tile map is read. UpdateAsset above has already
					// stored the same flag in the asset.
					TileMap tileMap = ResourceFactory.GetResource<TileMap>(checkSuitless.Checked ? "Samus.TileMap.Suitless" : "Samus.TileMap.Suited");
					
					TileData[] tileData = TileDataClient.ImportTiles(tileMap, metroidEditor);
					
					_samusAsset.SetTileData(tileData);
					// The colors come from the same ROM as the tiles.
					_samusAsset.ReadColors(metroidEditor);
					
					UpdateControls();
					UpdatePreviewBitmap();
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		
		/// <summary>
		/// The mode buttons only change which column the preview shows; the asset is not touched.
		/// </summary>
		void buttonMode0_Click(object sender, System.EventArgs e)
		{
			_colorMode = 0;
			UpdatePreviewBitmap();
		}
		
		void buttonMode1_Click(object sender, System.EventArgs e)
		{
			_colorMode = 1;
			UpdatePreviewBitmap();
		}
		
		void buttonMode2_Click(object sender, System.EventArgs e)
		{
			_colorMode = 2;
			UpdatePreviewBitmap();
		}
		
		void buttonMode3_Click(object sender, System.EventArgs e)
		{
			_colorMode = 3;
			UpdatePreviewBitmap();
		}

		/// <summary>
		/// Row 1 MoveDown and row 2 MoveUp do the same swap. The controls and the asset are both
		/// swapped so they stay in step without an UpdateAsset. SwapColors takes the same 1-based
		/// row numbers as colorRow1..3.
		/// </summary>
		void colorRow1_MoveDown(object sender, System.EventArgs e)
		{
			ColorRowCtl.SwapValues(colorRow1, colorRow2);
			_samusAsset.SwapColors(1, 2);
			
			UpdatePreviewBitmap();
		}
		
		void colorRow2_MoveUp(object sender, System.EventArgs e)
		{
			ColorRowCtl.SwapValues(colorRow1, colorRow2);
			_samusAsset.SwapColors(1, 2);
			
			UpdatePreviewBitmap();
		}
		
		void colorRow2_MoveDown(object sender, System.EventArgs e)
		{
			ColorRowCtl.SwapValues(colorRow2, colorRow3);
			_samusAsset.SwapColors(2, 3);
			
			UpdatePreviewBitmap();
		}
		
		void colorRow3_MoveUp(object sender, System.EventArgs e)
		{
			ColorRowCtl.SwapValues(colorRow2, colorRow3);
			_samusAsset.SwapColors(2, 3);
			
			UpdatePreviewBitmap();
		}
		
		/// <summary>
		/// The preview reads the rows directly, so a color edit shows at once. The asset only
		/// receives it at the next UpdateAsset.
		/// </summary>
		void colorRow1_ColorChanged(object sender, System.EventArgs e)
		{
			UpdatePreviewBitmap();
		}
		
		void colorRow2_ColorChanged(object sender, System.EventArgs e)
		{
			UpdatePreviewBitmap();
		}
		
		void colorRow3_ColorChanged(object sender, System.EventArgs e)
		{
			UpdatePreviewBitmap();
		}
		
		void buttonSave_Click(object sender, System.EventArgs e)
		{
			UpdateAsset();
			
			SaveFileDialog saveDlg = new SaveFileDialog();
			
			saveDlg.Filter = "Asset Files|*.asset";
			
			// Spaces are removed for the default file name. For example, creator "Red Team" and
			// name "Dark Suit" give "RedTeam.DarkSuit.Samus.asset".
			string strCreator = _samusAsset.Creator.Replace(" ", "");
			string strName = _samusAsset.Name.Replace(" ", "");
			
			saveDlg.FileName = string.Format("{0}.{1}.Samus.asset", strCreator, strName);
			
			if(saveDlg.ShowDialog() == DialogResult.OK)
			{
				try
				{
					AssetClient.SaveAsset(saveDlg.FileName, _samusAsset);
					
					MessageBox.Show("The asset was sucessfully saved.", "Result", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		
		void buttonPatch_Click(object sender, System.EventArgs e)
		{
			UpdateAsset();
			
			RomPatchDlg dlg = new RomPatchDlg();
			
			if(dlg.ShowDialog() == DialogResult.OK)
			{
				try
				{
					// The order matters: the source is loaded, tiles and colors are written into
					// the in-memory editor, and only then does PatchRom produce the target.
					string sourceRom = dlg.SourceFile;
					string targetRom = dlg.TargetFile;
					
					MetroidEditor metroidEditor = new MetroidEditor();
					
					metroidEditor.LoadFromRom(sourceRom);
					
					_samusAsset.WriteTiles(metroidEditor);
					_samusAsset.WriteColors(metroidEditor);
					
					metroidEditor.PatchRom(sourceRom, targetRom);
					
					MessageBox.Show("The ROM was sucessfully patched.", "Result", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		
		/// <summary>
		/// Row N shows index N-1 of each of the four color arrays, with Color1..Color4 mapped to
		/// Normal, NormalMsl, Varia and VariaMsl in that order.
		/// </summary>
		private void UpdateControls()
		{
			textCreator.Text = _samusAsset.Creator;
			textName.Text = _samusAsset.Name;
			
			checkSuitless.Checked = _samusAsset.Suitless;
			
			colorRow1.ColorPurpose = _samusAsset.ColorPurpose1;
			colorRow1.Color1 = _samusAsset.NormalColors[0];
			colorRow1.Color2 = _samusAsset.NormalMslColors[0];
			colorRow1.Color3 = _samusAsset.VariaColors[0];
			colorRow1.Color4 = _samusAsset.VariaMslColors[0];
	
			colorRow2.ColorPurpose = _samusAsset.ColorPurpose2;
			colorRow2.Color1 = _samusAsset.NormalColors[1];
			colorRow2.Color2 = _samusAsset.NormalMslColors[1];
			colorRow2.Color3 = _samusAsset.VariaColors[1];
			colorRow2.Color4 = _samusAsset.VariaMslColors[1];

			colorRow3.ColorPurpose = _samusAsset.ColorPurpose3;
			colorRow3.Color1 = _samusAsset.NormalColors[2];
			colorRow3.Color2 = _samusAsset.NormalMslColors[2];
			colorRow3.Color3 = _samusAsset.VariaColors[2];
			colorRow3.Color4 = _samusAsset.VariaMslColors[2];
		}
		
		/// <summary>
		/// This is the exact inverse of UpdateControls, using the same row, index and column
		/// mapping.
		/// </summary>
		private void UpdateAsset()
		{
			_samusAsset.Creator = textCreator.Text;
			_samusAsset.Name = textName.Text;
			
			_samusAsset.Suitless = checkSuitless.Checked;
			
			_samusAsset.ColorPurpose1 = colorRow1.ColorPurpose;
			_samusAsset.NormalColors[0] = colorRow1.Color1;
			_samusAsset.NormalMslColors[0] = colorRow1.Color2;
			_samusAsset.VariaColors[0] = colorRow1.Color3;
			_samusAsset.VariaMslColors[0] = colorRow1.Color4;
	
			_samusAsset.ColorPurpose2 = colorRow2.ColorPurpose;
			_samusAsset.NormalColors[1] = colorRow2.Color1;
			_samusAsset.NormalMslColors[1] = colorRow2.Color2;
			_samusAsset.VariaColors[1] = colorRow2.Color3;
			_samusAsset.VariaMslColors[1] = colorRow2.Color4;

			_samusAsset.ColorPurpose3 = colorRow3.ColorPurpose;
			_samusAsset.NormalColors[2] = colorRow3.Color1;
			_samusAsset.NormalMslColors[2] = colorRow3.Color2;
			_samusAsset.VariaColors[2] = colorRow3.Color3;
			_samusAsset.VariaMslColors[2] = colorRow3.Color4;
		}
		
		/// <summary>
		/// Builds a four-entry palette. Slot 0 is always black, and slots 1 to 3 come from the
		/// selected column of rows 1 to 3. A _colorMode outside 0 to 3 leaves those slots as
		/// default Color values.
		/// </summary>
		private void UpdatePreviewBitmap()
		{
			Color[] colors = new Color[4];
			
			colors[0] = Color.Black;
			
			if(_colorMode == 0)
			{
				colors[1] = NesPalette.GetColor(colorRow1.Color1);
				colors[2] = NesPalette.GetColor(colorRow2.Color1);
				colors[3] = NesPalette.GetColor(colorRow3.Color1);
			}
			else if(_colorMode == 1)
			{
				colors[1] = NesPalette.GetColor(colorRow1.Color2);
				colors[2] = NesPalette.GetColor(colorRow2.Color2);
				colors[3] = NesPalette.GetColor(colorRow3.Color2);
			}
			else if(_colorMode == 2)
			{
				colors[1] = NesPalette.GetColor(colorRow1.Color3);
				colors[2] = NesPalette.GetColor(colorRow2.Color3);
				colors[3] = NesPalette.GetColor(colorRow3.Color3);
			}
			else if(_colorMode == 3)
			{
				colors[1] = NesPalette.GetColor(colorRow1.Color4);
				colors[2] = NesPalette.GetColor(colorRow2.Color4);
				colors[3] = NesPalette.GetColor(colorRow3.Color4);
			}
			
			// The save button state is refreshed on every preview update as well.
			EnableSaveButton();

			// This is the same ImportDef that image import uses, so the preview lays out tiles the
			// same way an imported image does.
			ImportDef importDef = ResourceFactory.GetResource<ImportDef>("Samus.ImportDef.Playing");
			
			previewer1.SetImage(importDef.CreateBitmap(_samusAsset.GetTileData(), colors));
		}
		
		private void EnableSaveButton()
		{
			// Both name and creator must be non-empty, since both go into the default file name.
			buttonSave.Enabled = textName.Text != "" && textCreator.Text != "";
		}

	}
}
