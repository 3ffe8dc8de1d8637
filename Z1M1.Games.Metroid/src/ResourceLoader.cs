/*
 * Each method reads one embedded XML document through ResourceClient, walks the children of its
 * root, creates a fresh model for each element and lets it Hydrate itself from that element,
 * adding the results in document order. Nothing is cached, so every call reads the resource again
 * and returns a new list that the caller owns.
 */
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
            var root = ResourceClient.ReadAsXml("Z1M1.Games.Metroid.Resources.Items.xml");
            // Elements() with no name takes every child, so both "Item" and "Extra" elements land
            // in one list; ItemTemplate sets IsExtra from the element's name.
            foreach (var xml in root.Elements())
            {
                var template = new ItemTemplate();
                template.Hydrate(xml);
                result.Add(template);
            }
            return result;
        }

        public static List<AreaResource> LoadAreas()
        {
            List<AreaResource> result = new List<AreaResource>();
            var root = ResourceClient.ReadAsXml("Z1M1.Games.Metroid.Resources.Slots.xml");
            // Only "Area" children are read; any other element under the root is skipped.
            foreach (var xml in root.Elements("Area"))
            {
                var area = new AreaResource();
                area.Hydrate(xml);
                result.Add(area);
            }
            return result;
        }

        public static List<ItemGraphic> LoadItemGraphics()
        {
            List<ItemGraphic> result = new List<ItemGraphic>();
            var root = ResourceClient.ReadAsXml("Z1M1.Games.Metroid.Resources.ItemGraphics.xml");
            foreach (var xml in root.Elements("Graphic"))
            {
                var graphic = new ItemGraphic();
                graphic.Hydrate(xml);
                result.Add(graphic);
            }
            return result;
        }

        public static List<TileSwapInfo> LoadSkins(string type)
        {
            List<TileSwapInfo> result = new List<TileSwapInfo>();
            // The skin type is spliced into the resource name, so it must name an embedded Skins
            // file exactly.
            var root = ResourceClient.ReadAsXml("Z1M1.Games.Metroid.Resources.Skins." + type + ".xml");
            // Only "EnemySkin" elements become TileSwapInfo entries; others are ignored.
            foreach (var xml in root.Elements("EnemySkin"))
            {
                var skin = new TileSwapInfo();
                skin.Hydrate(xml);
                result.Add(skin);
            }
            return result;
        }
    }
}
