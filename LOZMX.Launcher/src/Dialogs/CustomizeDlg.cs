/*
 * Builds a customization dialog from the engine's groups, and Configure must run before the dialog
 * is shown. It loads the saved data for every customization key and builds one tab per group. Each
 * group tab holds one tab per customization, with an editor control that is created from the
 * customization's editor type and given any saved data. An editor's Load event records its key. On
 * OK, only recorded keys are read back: non-null data replaces the saved entry, and null removes
 * it. Everything is then saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LOZMX.Common;
using MGX.Common;

namespace LOZMX.Launcher.Dialogs
{
    /// <summary>
    /// One tab per customization group of the engine, holding one tab per customization with its
    /// editor; OK saves what the editors give.
    /// </summary>
    public partial class CustomizeDlg : Form
    {
        private UserCustomizations _customizations;
        /// <summary>
        /// Editors keyed by customization key, which buttonOK_Click uses to read each shown editor
        /// back.
        /// </summary>
        private Dictionary<string, ICustomizationEditor> _editors = new Dictionary<string, ICustomizationEditor>();

        // An editor fills its choices when it is first shown; one never shown keeps the saved data.
        private HashSet<string> _shownKeys = new HashSet<string>();

        public CustomizeDlg()
        {
            InitializeComponent();
        }

        public void Configure(IRandoEngine engine)
        {
            var groups = engine.GetCustomizationGroups().ToList();
            // ToDictionary throws if two customizations share a key, even across groups.
            _customizations = Shared.LoadCustomizations(groups.SelectMany(g => g.Customizations).ToDictionary(c => c.Key, c => c.ModelType));
            var saved = _customizations.GetAllCustomizationData();

            foreach (var group in groups)
            {
                var tabItems = new TabControl() { Dock = DockStyle.Fill };

                foreach (var cust in group.Customizations)
                {
                    // The editor type needs a parameterless constructor and must be a UserControl,
                    // because of the cast below.
                    var editor = (ICustomizationEditor)Activator.CreateInstance(cust.EditorType);
                    if (saved.TryGetValue(cust.Key, out var data))
                    {
                        editor.SetData(data);
                    }
                    _editors[cust.Key] = editor;

                    var control = (UserControl)editor;
                    var key = cust.Key;
                    control.Dock = DockStyle.Fill;
                    // Load fires the first time the tab is displayed, so an editor whose tab is
                    // never opened is never read.
                    control.Load += (s, e) => _shownKeys.Add(key);

                    var page = new TabPage(cust.Name);
                    page.Controls.Add(control);
                    tabItems.TabPages.Add(page);
                }

                var groupPage = new TabPage(group.Name);
                groupPage.Controls.Add(tabItems);
                this.tabGroups.TabPages.Add(groupPage);
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            var saved = _customizations.GetAllCustomizationData();

            // A customization whose editor was never shown keeps its saved entry unchanged.
            foreach (var key in _shownKeys)
            {
                // Null means the customization is not used
                var data = _editors[key].GetData();
                if (data != null)
                {
                    saved[key] = data;
                }
                else
                {
                    saved.Remove(key);
                }
            }

            Shared.SaveCustomizations(_customizations);
            this.DialogResult = DialogResult.OK;
        }
    }
}
