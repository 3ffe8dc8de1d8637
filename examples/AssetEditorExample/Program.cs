// Example of the asset library's editor forms: does what the studio program does for them, and
// no more. It makes a new asset of the given type, reads it from the given cartridge image and
// opens the type's editor on it.
// Usage: AssetEditorExample.exe TYPE IMAGE, TYPE one of the names in Editors.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ELLEDEX.RomStudio.Common;
using FenvoNix.RomEditing;
using FenvoNix.RomEditing.Metroid;
using FenvoNix.RomEditing.Zelda;
using Metroid = ELLEDEX.RomStudio.Modules.Metroid;
using Zelda = ELLEDEX.RomStudio.Modules.Zelda;

namespace AssetEditorExample
{
    static class Program
    {
        /// <summary>
        /// Each type's editor, after reading the asset from the image. The first four are named as
        /// their editors name the .asset files they save.
        /// </summary>
        static readonly Dictionary<string, Action<string>> Editors = new Dictionary<string, Action<string>>
        {
            ["MetroidItems"] = image =>
            {
                var asset = new Metroid.AssetImpls.ItemsAsset();
                asset.ReadTiles(Load<MetroidEditor>(image));
                new Metroid.EditorImpls.ItemsEditor().ShowEditor(asset);
            },
            ["Samus"] = image =>
            {
                var asset = new Metroid.AssetImpls.SamusAsset();
                var editor = Load<MetroidEditor>(image);
                asset.ReadTiles(editor);
                asset.ReadColors(editor);
                new Metroid.EditorImpls.SamusEditor().ShowEditor(asset);
            },
            ["ZeldaItems"] = image =>
            {
                var asset = new Zelda.AssetImpls.ItemsAsset();
                asset.ReadTiles(Load<ZeldaEditor>(image));
                new Zelda.EditorImpls.ItemsEditor().ShowEditor(asset);
            },
            ["Link"] = image =>
            {
                var asset = new Zelda.AssetImpls.LinkAsset();
                var editor = Load<ZeldaEditor>(image);
                asset.ReadTiles(editor);
                asset.ReadColors(editor);
                new Zelda.EditorImpls.LinkEditor().ShowEditor(asset);
            },
            ["OverworldColorTheme"] = image => OpenTheme(new Zelda.AssetImpls.OverworldColorTheme(), new Zelda.OverworldColorThemeEditor(), image),
            ["BrinstarColorTheme"] = image => OpenTheme(new Metroid.AssetImpls.BrinstarColorTheme(), new Metroid.AreaColorThemeEditor(), image),
            ["NorfairColorTheme"] = image => OpenTheme(new Metroid.AssetImpls.NorfairColorTheme(), new Metroid.AreaColorThemeEditor(), image),
            ["TourianColorTheme"] = image => OpenTheme(new Metroid.AssetImpls.TourianColorTheme(), new Metroid.AreaColorThemeEditor(), image),
            ["KraidColorTheme"] = image => OpenTheme(new Metroid.AssetImpls.KraidColorTheme(), new Metroid.AreaColorThemeEditor(), image),
            ["RidleyColorTheme"] = image => OpenTheme(new Metroid.AssetImpls.RidleyColorTheme(), new Metroid.AreaColorThemeEditor(), image),
        };

        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length != 2 || !Editors.ContainsKey(args[0]))
            {
                Console.Error.WriteLine("Usage: AssetEditorExample.exe TYPE IMAGE, TYPE one of: " + string.Join(", ", Editors.Keys));
                return 1;
            }

            Application.EnableVisualStyles();
            Editors[args[0]](args[1]);
            return 0;
        }

        static T Load<T>(string image) where T : IRomEditor, new()
        {
            var editor = new T();
            editor.LoadFromRom(image);
            return editor;
        }

        static void OpenTheme(IAsset asset, IEditor editor, string image)
        {
            var romEditor = asset.CreateEditor();
            romEditor.LoadFromRom(image);
            asset.ReadData(romEditor);
            editor.ShowEditor(asset);
        }
    }
}
