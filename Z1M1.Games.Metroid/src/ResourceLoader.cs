using System.Collections.Generic;
using MGX.Common;
using Z1M1.Common.Models;
using Z1M1.Common.ResourceModels;
using Z1M1.Games.Metroid.Types;

namespace Z1M1.Games.Metroid
{
    /// <summary>
    /// Parses the embedded XML resources into typed lists, one resource name per method.
    /// </summary>
    static class ResourceLoader
    {
        public static List<ItemTemplate> LoadItemTemplates()
        {
            List<ItemTemplate> result = new List<ItemTemplate>();
            var downloadStream = ResourceClient.ReadAsXml("Z1M1.Games.Metroid.Resources.Items.xml");
            foreach (var item in downloadStream.Elements())
            {
                var srt = new ItemTemplate();
                srt.Hydrate(item);
                result.Add(srt);
            }
            return result;
        }

        public static List<AreaResource> LoadAreas()
        {
            List<AreaResource> result = new List<AreaResource>();
            var downloadStream = ResourceClient.ReadAsXml("Z1M1.Games.Metroid.Resources.Slots.xml");
            foreach (var item in downloadStream.Elements("Area"))
            {
                var srt = new AreaResource();
                srt.Hydrate(item);
                result.Add(srt);
            }
            return result;
        }

        public static List<ItemGraphic> LoadItemGraphics()
        {
            List<ItemGraphic> result = new List<ItemGraphic>();
            var downloadStream = ResourceClient.ReadAsXml("Z1M1.Games.Metroid.Resources.ItemGraphics.xml");
            foreach (var item in downloadStream.Elements("Graphic"))
            {
                var srt = new ItemGraphic();
                srt.Hydrate(item);
                result.Add(srt);
            }
            return result;
        }

        public static List<TileSwapInfo> LoadSkins(string type)
        {
            List<TileSwapInfo> result = new List<TileSwapInfo>();
            // The skin type is spliced into the resource name, so it must name an embedded Skins
            // file exactly.
            var downloadStream = ResourceClient.ReadAsXml("Z1M1.Games.Metroid.Resources.Skins." + type + ".xml");
            foreach (var item in downloadStream.Elements("EnemySkin"))
            {
                var srt = new TileSwapInfo();
                srt.Hydrate(item);
                result.Add(srt);
            }
            return result;
        }
    }
}
