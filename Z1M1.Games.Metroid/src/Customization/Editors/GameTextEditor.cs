/*
 * Edits the eight lines of a custom game-win message. SetData keeps the incoming data, and the
 * Load handler copies it into the text boxes. Each box is normalized to its fixed width when it is
 * validated and again in GetData. The checkbox decides whether GetData returns anything at all.
 * SetData has to run before Load for saved text to appear; otherwise Load falls back to a default
 * GameText with the checkbox left unchecked.
 */
using System;
using System.Windows.Forms;
using FenvoNix.RomEditing.Metroid;
using MGX.Common;
using Z1M1.Games.Metroid.Customization.Impls;

namespace Z1M1.Games.Metroid.Customization.Editors
{
    public partial class GameTextEditor : UserControl, ICustomizationEditor
    {
        private GameText _editorData = null;

        public GameTextEditor()
        {
            this.InitializeComponent();

            // Only the direct children are reset, meaning the checkbox and panel1; the text boxes
            // inside panel1 keep their designer positions.
            foreach (Control c in this.layoutPanel.Controls)
            {
                c.Top = 0;
            }
        }

        public void SetData(ICustomizationData data)
        {
            // A null argument or an object of another type leaves this null, which Load treats as
            // "no custom text".
            _editorData = data as GameText;
        }


        public ICustomizationData GetData()
        {
            if (this.checkBoxUseCustomText.Checked)
            {
                GameText result = new GameText();
                // The normalized text is also written back into the box, so the screen matches
                // what is returned; each box's MaxLength (8, 26, 23, 6, 24, 18, 24, 6) fixes its
                // line width.
                result.WinMessageLine1 = this.textBoxGameWin1.Text = NormalizeText(this.textBoxGameWin1.Text, this.textBoxGameWin1.MaxLength);
                result.WinMessageLine2 = this.textBoxGameWin2.Text = NormalizeText(this.textBoxGameWin2.Text, this.textBoxGameWin2.MaxLength);
                result.WinMessageLine3 = this.textBoxGameWin3.Text = NormalizeText(this.textBoxGameWin3.Text, this.textBoxGameWin3.MaxLength);
                result.WinMessageLine4 = this.textBoxGameWin4.Text = NormalizeText(this.textBoxGameWin4.Text, this.textBoxGameWin4.MaxLength);
                result.WinMessageLine5 = this.textBoxGameWin5.Text = NormalizeText(this.textBoxGameWin5.Text, this.textBoxGameWin5.MaxLength);
                result.WinMessageLine6 = this.textBoxGameWin6.Text = NormalizeText(this.textBoxGameWin6.Text, this.textBoxGameWin6.MaxLength);
                result.WinMessageLine7 = this.textBoxGameWin7.Text = NormalizeText(this.textBoxGameWin7.Text, this.textBoxGameWin7.MaxLength);
                result.WinMessageLine8 = this.textBoxGameWin8.Text = NormalizeText(this.textBoxGameWin8.Text, this.textBoxGameWin8.MaxLength);
                return result;
            }
            else
            {
                // Text typed while the box was unchecked is kept in the boxes but never returned.
                return null;
            }
        }

        private void this_Load(object sender, EventArgs e)
        {
            if (_editorData == null)
            {
                // The default object only supplies starting text; the checkbox stays unchecked, so
                // panel1 stays hidden.
                _editorData = new GameText();
            }
            else
            {
                // Going from unchecked to checked raises CheckedChanged, which shows panel1.
                this.checkBoxUseCustomText.Checked = true;
            }
            this.textBoxGameWin1.Text = _editorData.WinMessageLine1;
            this.textBoxGameWin2.Text = _editorData.WinMessageLine2;
            this.textBoxGameWin3.Text = _editorData.WinMessageLine3;
            this.textBoxGameWin4.Text = _editorData.WinMessageLine4;
            this.textBoxGameWin5.Text = _editorData.WinMessageLine5;
            this.textBoxGameWin6.Text = _editorData.WinMessageLine6;
            this.textBoxGameWin7.Text = _editorData.WinMessageLine7;
            this.textBoxGameWin8.Text = _editorData.WinMessageLine8;
        }

        private void checkBoxUseCustomText_CheckedChanged(object sender, EventArgs e)
        {
            // Hiding the panel does not clear the boxes, so rechecking the box restores the
            // earlier text.
            this.panel1.Visible = this.checkBoxUseCustomText.Checked;
        }

        private void textBoxGameWin_Validated(object sender, EventArgs e)
        {
            // All eight boxes share this handler, so the sender's own MaxLength supplies the
            // target width.
            var textBox = sender as TextBox;
            // For example, "win" in box 4 (MaxLength 6) becomes "WIN" followed by three spaces.
            textBox.Text = this.NormalizeText(textBox.Text, textBox.MaxLength);
        }

        /// <summary>
        /// Upper-cases the input, then writes it into a buffer of exactly length characters. Any
        /// character not in MetroidEditor.CharToByte becomes a space, and unused positions stay
        /// spaces, and characters past length are dropped. Example: "ab" with length 8 gives "AB"
        /// followed by six spaces, if 'A' and 'B' are keys.
        /// </summary>
        private string NormalizeText(string input, int length)
        {
            char[] output = new char[length];
            // Upper-casing comes first so lower-case input can match upper-case keys in the lookup
            // below.
            input = input.ToUpper();

            // initialize output
            for (int i = 0; i < length; i++)
            {
                output[i] = ' ';
            }

            // for each character in the input, if valid, write to the output
            for (int i = 0; i < input.Length && i < length; i++)
            {
                char c = input[i];
                if (MetroidEditor.CharToByte.ContainsKey(c))
                {
                    output[i] = c;
                }
                else
                {
                    output[i] = ' ';
                }
            }

            return new string(output);
        }
    }
}
