/*
 * A two-step picker in which a category combo filters the assets shown in a second combo. Callers
 * register assets with AddAsset, which also grows the category list; index 0 of the category combo
 * is the uncategorized entry added in the constructor. Choosing a category rebuilds the asset
 * combo from the stored list, and a change of asset selection raises SelectedAssetChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ELLEDEX.RomStudio.Common;

namespace Z1M1.Common.Controls
{
    public partial class AssetChooser : UserControl
    {
        /// <summary>
        /// Every asset added so far, across all categories; the asset combo shows a filtered
        /// subset.
        /// </summary>
        private List<AssetFileInfo> _assets = new List<AssetFileInfo>();

        public AssetChooser()
        {
            InitializeComponent();

            this.comboCategory.Items.Add("<uncategorized>");
        }

        public event EventHandler SelectedAssetChanged;

        public void AddAsset(AssetFileInfo asset)
        {
            // Add the category if needed.
            if (asset.AssetCategory != null && !this.comboCategory.Items.Contains(asset.AssetCategory))
            {
                // Null categories add nothing here; those assets appear under the uncategorized
                // entry.
                this.comboCategory.Items.Add(asset.AssetCategory);
            }

            // Remember it.
            _assets.Add(asset);
        }

        #region Glue code

        /// <summary>
        /// Gets or sets the selected asset.
        /// </summary>
        public AssetFileInfo SelectedAsset
        {
            set
            {
                this.SetSelectedAsset(value);
            }
            get
            {
                return this.GetSelectedAsset();
            }
        }

        private AssetFileInfo GetSelectedAsset()
        {
            return this.comboAsset.SelectedItem as AssetFileInfo;
        }

        private void SetSelectedAsset(AssetFileInfo asset)
        {

            if (asset == null)
            {
                this.comboCategory.SelectedIndex = -1;
                this.comboAsset.SelectedIndex = -1;
                return;
            }

            // Set the category combo.
            if (asset.AssetCategory != null)
            {
                // Changing the category fires comboCategory_SelectedIndexChanged, which refills
                // the asset combo. That has to happen before the asset is selected below, or the
                // asset would not be among the items.
                this.comboCategory.SelectedItem = asset.AssetCategory;
            }
            else
            {
                this.comboCategory.SelectedIndex = 0;
            }

            this.comboAsset.SelectedItem = asset;
        }
        #endregion

        private void this_Load(object sender, EventArgs e)
        {
            this.comboCategory.SelectedIndex = -1;
        }

        private void comboCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.comboAsset.Enabled = true;
            this.comboAsset.Items.Clear();

            // Index 0 shows assets with a null or empty category; otherwise the category text must
            // match exactly. With nothing selected (index -1), SelectedItem is null, so the second
            // branch lists assets whose category is null.
            if (this.comboCategory.SelectedIndex == 0)
            {
                this.comboAsset.Items.AddRange(
                   _assets.Where(a => string.IsNullOrEmpty(a.AssetCategory)).ToArray());
            }

            else
            {
                this.comboAsset.Items.AddRange(
                    _assets.Where(a => a.AssetCategory == (String)this.comboCategory.SelectedItem).ToArray());
            }

        }

        private void comboAsset_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SelectedAssetChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
