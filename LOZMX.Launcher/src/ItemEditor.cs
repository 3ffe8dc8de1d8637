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

        // A blind editor shows only its label: the other controls are taken out until it sees again
        public void MakeBlind(bool blind)
        {
            if (blind && _hiddenControls.Count == 0)
            {
                _hiddenControls = Controls.Cast<Control>().Where(c => !(c is Label)).ToList();
                _hiddenControls.ForEach(Controls.Remove);
            }
            else if (!blind)
            {
                Controls.AddRange(_hiddenControls.ToArray());
                _hiddenControls.Clear();
            }
        }

        // The child controls cover the editor, so hovering them counts as hovering the editor
        protected override void OnControlAdded(ControlEventArgs e)
        {
            // A control put back by MakeBlind is already forwarded
            if (!_hiddenControls.Contains(e.Control))
            {
                e.Control.MouseEnter += (s, a) => OnMouseEnter(a);
                e.Control.MouseLeave += (s, a) => OnMouseLeave(a);
            }
            base.OnControlAdded(e);
        }
    }
}
