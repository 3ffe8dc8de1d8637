using System;
using System.Drawing;
using System.Windows.Forms;

namespace ELLEDEX.RomStudio.Common.Controls
{
    /// <summary>
    /// One colour of a sprite: what it is for, its colour in each mode (one button per mode,
    /// clicking one picks another colour) and buttons moving the row up or down.
    /// </summary>
    public class ColorRowCtl : UserControl
    {
        private Label _labelPurpose = new Label();
        private Button _buttonUp = new Button();
        private Button _buttonDown = new Button();
        private NesColorButton[] _modeButtons = new NesColorButton[4];

        public ColorRowCtl()
        {
            _labelPurpose.SetBounds(0, 0, 140, 22);
            _labelPurpose.TextAlign = ContentAlignment.MiddleLeft;
            _buttonUp.SetBounds(144, 0, 22, 22);
            _buttonUp.Text = "▲";
            _buttonUp.Click += (s, e) => MoveUp?.Invoke(this, e);
            _buttonDown.SetBounds(168, 0, 22, 22);
            _buttonDown.Text = "▼";
            _buttonDown.Click += (s, e) => MoveDown?.Invoke(this, e);
            Controls.Add(_labelPurpose);
            Controls.Add(_buttonUp);
            Controls.Add(_buttonDown);

            for (int i = 0; i < 4; i++)
            {
                _modeButtons[i] = new NesColorButton();
                _modeButtons[i].SetBounds(192 + i * 48, 0, 40, 22);
                _modeButtons[i].SetColor(0);
                _modeButtons[i].Click += modeButton_Click;
                Controls.Add(_modeButtons[i]);
            }

            Size = new Size(377, 22);
        }

        public event EventHandler MoveUp;
        public event EventHandler MoveDown;
        public event EventHandler ColorChanged;

        public bool CanMoveUp
        {
            get { return _buttonUp.Enabled; }
            set { _buttonUp.Enabled = value; }
        }

        public bool CanMoveDown
        {
            get { return _buttonDown.Enabled; }
            set { _buttonDown.Enabled = value; }
        }

        public string ColorPurpose
        {
            get { return _labelPurpose.Text; }
            set { _labelPurpose.Text = value; }
        }

        public int Mode0Color
        {
            get { return _modeButtons[0].GetColor(); }
            set { _modeButtons[0].SetColor(value); }
        }

        public int Mode1Color
        {
            get { return _modeButtons[1].GetColor(); }
            set { _modeButtons[1].SetColor(value); }
        }

        public int Mode2Color
        {
            get { return _modeButtons[2].GetColor(); }
            set { _modeButtons[2].SetColor(value); }
        }

        public int Mode3Color
        {
            get { return _modeButtons[3].GetColor(); }
            set { _modeButtons[3].SetColor(value); }
        }

        /// <summary>
        /// The older names of the mode colours: Color1 is mode 0, up to Color4 for mode 3.
        /// </summary>
        public int Color1 { get { return Mode0Color; } set { Mode0Color = value; } }
        public int Color2 { get { return Mode1Color; } set { Mode1Color = value; } }
        public int Color3 { get { return Mode2Color; } set { Mode2Color = value; } }
        public int Color4 { get { return Mode3Color; } set { Mode3Color = value; } }

        /// <summary>
        /// Shows the first numModes colour buttons only.
        /// </summary>
        public void SetNumModes(int numModes)
        {
            for (int i = 0; i < 4; i++)
            {
                _modeButtons[i].Visible = i < numModes;
            }
        }

        /// <summary>
        /// Exchanges the purpose and the colours of two rows; where each row may move stays.
        /// </summary>
        public static void SwapValues(ColorRowCtl a, ColorRowCtl b)
        {
            var purpose = a.ColorPurpose;
            a.ColorPurpose = b.ColorPurpose;
            b.ColorPurpose = purpose;

            for (int i = 0; i < 4; i++)
            {
                var color = a._modeButtons[i].GetColor();
                a._modeButtons[i].SetColor(b._modeButtons[i].GetColor());
                b._modeButtons[i].SetColor(color);
            }
        }

        private void modeButton_Click(object sender, EventArgs e)
        {
            var button = (NesColorButton)sender;
            using (var dlg = new NesColorPicker())
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    button.SetColor(dlg.SelectedColor);
                    ColorChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }
    }
}
