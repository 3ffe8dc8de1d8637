using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MGX.Common;
using LOZMX.Common;

namespace LOZMX.Launcher
{
    /// <summary>
    /// Base of the editors that show one setting on a settings tab.
    /// </summary>
    public abstract class ItemEditor : UserControl
    {
        protected IRandoSetting _randoSetting;

        private List<Control> _hiddenControls = new List<Control>();

        public string Group { get; set; }
        public string Help { get; set; }
        public bool UserPref { get; set; }
        public bool IsFlag { get; set; }

        public void Bind(IRandoSetting setting)
        {
            _randoSetting = setting;
        }

        public abstract void LoadSetting();

        public abstract void SaveSetting();

        public virtual void Randomize()
        {
            _randoSetting.Randomize(Shared.RNG);
            LoadSetting();
        }

        public virtual void Default()
        {
            _randoSetting.Default();
            LoadSetting();
        }

        public virtual bool ValidateValue()
        {
            return true;
        }

        // A blind editor shows only its label, so the value cannot be seen
        public void MakeBlind(bool blind)
        {
            if (blind)
            {
                _hiddenControls = Controls.Cast<Control>().Where(c => !(c is Label) && c.Visible).ToList();
            }

            foreach (var control in _hiddenControls)
            {
                control.Visible = !blind;
            }
        }

        // The child controls cover the editor, so hovering them counts as hovering the editor
        protected override void OnControlAdded(ControlEventArgs e)
        {
            e.Control.MouseEnter += (s, a) => OnMouseEnter(a);
            e.Control.MouseLeave += (s, a) => OnMouseLeave(a);
            base.OnControlAdded(e);
        }
    }
}
