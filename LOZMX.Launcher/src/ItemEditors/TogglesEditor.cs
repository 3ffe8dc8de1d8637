/*
 * Edits a setting made of several on/off choices shown in an ItemListPanel, whose state is read
 * and written as one int through GetAsInt and SetAsInt. There is no random checkbox here, so
 * Randomize always redraws the value. ValidateValue shows the warning icon when the stored value
 * fails validation.
 */
using System;
using System.Windows.Forms;

using LOZMX.Common.Settings;

namespace LOZMX.Launcher.ItemEditors
{
    internal partial class TogglesEditor : ItemEditor
    {
        public TogglesEditor(string label, string[] choices, string[] tips)
        {
            this.InitializeComponent();

            this.labelItemName.Text = label;

            if (choices == null)
            {
                throw (new ArgumentNullException("The choices parameter cannot be null!"));
            }
            else
            {
                foreach (string c in choices)
                {
                    itemListPanel1.Items.Add(c);
                }
            }

            if (tips == null)
            {
                // Missing tips become an array of nulls of the same length, so the length check
                // below passes and each choice gets a null tip.
                tips = new string[choices.Length];
            }
            if (choices.Length != tips.Length)
            {
                throw (new ArgumentException("The choices and tips arrays must be the same length!"));
            }
            else
            {
                foreach (string t in tips)
                {
                    itemListPanel1.Tips.Add(t);
                }
            }

            // Rebuild runs once, after both Items and Tips are filled, so the two lists have the
            // same count.
            itemListPanel1.Rebuild();
        }

        public override void LoadSetting()
        {
            int value = (int)_randoSetting.GetCurrentValue();
            itemListPanel1.SetAsInt(value);
        }

        public override void SaveSetting()
        {
            _randoSetting.SetCurrentValue(itemListPanel1.GetAsInt());
        }

        public override void Randomize()
        {
            _randoSetting.Randomize(Common.Shared.RNG);
            LoadSetting();
        }
        public override void Default()
        {
            _randoSetting.Default();
            LoadSetting();
        }

        public override bool ValidateValue()
        {
            bool result = _randoSetting.Validate();

            if (result)
            {
                this.picWarn.Visible = false;
                return true;
            }
            else
            {
                this.picWarn.Visible = true;
                return false;
            }
        }
    }
}
