using System;
using System.Windows.Forms;
using LOZMX.Common;

namespace LOZMX.Launcher.Dialogs
{
    internal partial class FlagsDlg : Form
    {
        private bool _blind;
        private bool _apply;
        private string _mode;

        public FlagsDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Blind shows a blind flag string to hand to another player; apply takes a blind flag
        /// string from one. Neither shows and applies the plain flag string.
        /// </summary>
        public void SetBlindMode(bool blind, bool apply)
        {
            _blind = blind;
            _apply = apply;

            if (blind)
            {
                this.Text = "Generate Blind Flagset";
                this.labelInfo.Text = "Give this blind flagset to another player. They apply it with Flags > Apply Blind Flagset, without seeing its settings.";
                this.textFlags.ReadOnly = true;
                this.buttonApply.Visible = false;
                this.buttonCancel.Text = "Close";
            }
            else if (apply)
            {
                this.Text = "Apply Blind Flagset";
                this.labelInfo.Text = "Paste the blind flagset you were given. Its settings stay hidden until you unapply it.";
            }
        }

        public void SetFlags(BitFlags flags, string mode)
        {
            _mode = mode;

            // A blind flag string to apply is pasted into an empty box
            this.textFlags.Text = _apply ? "" : Shared.CreateFlagString(flags, _blind, mode);
        }

        /// <summary>
        /// Null when the text is not a flag string of this mode (a blind one only when applying
        /// blind); ApplyFlags then throws, and the caller reports it.
        /// </summary>
        public BitFlags GetFlags()
        {
            var text = this.textFlags.Text.Trim();
            var prefix = Shared.CreateFlagString(new BitFlags(), _apply, _mode);

            if (text.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
            {
                try
                {
                    return BitFlags.Deserialize(text.Substring(prefix.Length));
                }
                catch (FormatException)
                {
                }
            }

            return null;
        }

        private void buttonCopy_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(this.textFlags.Text);
        }
    }
}
