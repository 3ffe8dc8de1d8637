/*
 * Loads the game's fixed data: two overworld grids, four dungeon layouts, and lists of model
 * objects built from XML resources. The grid methods return hard-coded string arrays. Each XML
 * loader reads one named resource through ResourceClient.ReadAsXml and walks the elements with one
 * tag name. For each element it creates a fresh model, fills it with Hydrate and appends it, so
 * results keep document order. Nothing is cached: every call builds new arrays or lists and
 * re-reads the resource, so callers should load once and keep the result.
 */
using MGX.Common;
using System;
using System.Linq;
using Z1M1.Games.Zelda.Types;
using Z1M1.Common.ResourceModels;
using Z1M1.Common.Models;
using System.Collections.Generic;

namespace Z1M1.Games.Zelda
{
    static class ResourceLoader
    {
        /// <summary>
        /// Both branches return 8 rows of 16 characters, so the two quest maps share one shape and
        /// can be indexed the same way. The array is created anew on each call, so a caller editing
        /// its copy does not affect later calls.
        /// </summary>
        public static string[] LoadOverworldLocMap(bool secondQuest)
        {
            if (secondQuest)
            {
                return new string[] {
                "XXXXO WX BO OXOO",
                "XBXXXXX LLOBOBXO",
                "O OBAOX CW W X R",
                "W  XO  O  W WO  ",
                "    ORC CBOC CO ",
                " C C  C W  C  OS",
                "W  CO O C C C WO",
                "O W OOXOCB  XX  "
                };
            }
            else
            {
                return new string[] {
                " X XOX X  OOOXOO",
                "X XXX X   O OBXO",
                " OOBAOXXC   XX R",
                "   XO  O    OO  ",
                "  W ORCCCBOC CO ",
                " C    C    C  OS",
                "  CCO OXC CC C O",
                "OX  OOXOCB XXX  "
                };
            }
        }
        /// <summary>
        /// Only layout numbers 0 through 3 are defined; each is 8 rows of 16 characters. Layouts 0
        /// and 2 use the digits 1 to 6, layouts 1 and 3 use 7 to 9, and spaces mark cells with no
        /// digit.
        /// </summary>
        public static string[] LoadDungeonLayout(int layoutNum)
        {
            if (layoutNum == 0)
            {
                return new string[] {
                "4444 55  666622 ",
                "4444555566666622",
                "4411555566336622",
                "4441511566636322",
                "4111115563333322",
                "4411155563333322",
                " 441555563632222",
                "44111 556663322 "
                };
            }
            else if (layoutNum == 1)
            {
                return new string[] {
                " 99999997777778 ",
                "9999999977777888",
                "999999997777888 ",
                "9999999977788888",
                "9999999977 8888 ",
                "9999999977778888",
                " 999999 7777778 ",
                " 9 99 9 777 8888"
                };
            }
            else if (layoutNum == 2)
            {
                return new string[] {
                "444 66611 3 555 ",
                "4446626113335555",
                "2 466261 3335555",
                "2446626113335555",
                "446662 113335555",
                "466662 1 3335555",
                "4446622113 35555",
                "444 622113 3555 "
                };
            }
            else if (layoutNum == 3)
            {
                return new string[] {
                "99    9977777777",
                "9999999977888887",
                "  9999  778  787",
                " 999999 77888787",
                "9999999977888787",
                "9999999977888787",
                " 999999 77777787",
                "   99   88888887"
                };
            }

            // Reached for any other layoutNum, including negative values; the exception carries no
            // message or parameter name.
            throw new ArgumentException();
        }

        /// <summary>
        /// Every element tagged Cave becomes one CaveResource. Elements with other tags are
        /// ignored, and a resource with no Cave elements yields an empty list rather than null.
        /// </summary>
        public static List<CaveResource> LoadCaveResources()
        {
            List<CaveResource> result = new List<CaveResource>();
            var xml = ResourceClient.ReadAsXml("Z1M1.Games.Zelda.Resources.Caves.xml");
            foreach (var item in xml.Elements("Cave"))
            {
                var model = new CaveResource();
                // Hydrate fills the new model from this element; each element gets its own
                // instance.
                model.Hydrate(item);
                result.Add(model);
            }
            return result;
        }

        public static List<DungeonRoomLogic> LoadDungeonRoomLogic()
        {
            List<DungeonRoomLogic> result = new List<DungeonRoomLogic>();
            // Both this method and LoadRoomDefs read elements tagged Room, but from different
            // resource files and into different model types.
            var xml = ResourceClient.ReadAsXml("Z1M1.Games.Zelda.Resources.DungeonRoomLogic.xml");
            foreach (var item in xml.Elements("Room"))
            {
                var model = new DungeonRoomLogic();
                model.Hydrate(item);
                result.Add(model);
            }
            return result;
        }

        public static List<RoomDefResource> LoadRoomDefs()
        {
            List<RoomDefResource> result = new List<RoomDefResource>();
            var xml = ResourceClient.ReadAsXml("Z1M1.Games.Zelda.Resources.OverworldRooms.xml");
            foreach (var item in xml.Elements("Room"))
            {
                var model = new RoomDefResource();
                model.Hydrate(item);
                result.Add(model);
            }
            return result;
        }

        public static List<ScreenResource> LoadScreens()
        {
            List<ScreenResource> result = new List<ScreenResource>();
            var xml = ResourceClient.ReadAsXml("Z1M1.Games.Zelda.Resources.Screens.xml");
            foreach (var item in xml.Elements("Screen"))
            {
                var model = new ScreenResource();
                model.Hydrate(item);
                result.Add(model);
            }
            return result;
        }

        public static List<ItemTemplate> LoadItemTemplates()
        {
            List<ItemTemplate> result = new List<ItemTemplate>();
            var xml = ResourceClient.ReadAsXml("Z1M1.Games.Zelda.Resources.ItemTemplates.xml");
            foreach (var item in xml.Elements("Template"))
            {
                var model = new ItemTemplate();
                model.Hydrate(item);
                result.Add(model);
            }
            return result;
        }

        public static List<MessageResource> LoadMessageResources()
        {
            List<MessageResource> result = new List<MessageResource>();
            // Messages are returned in resource order, so any position-based lookup by callers
            // depends on the order of elements in the XML.
            var xml = ResourceClient.ReadAsXml("Z1M1.Games.Zelda.Resources.Messages.xml");
            foreach (var item in xml.Elements("Message"))
            {
                var model = new MessageResource();
                model.Hydrate(item);
                result.Add(model);
            }
            return result;
        }

        /// <summary>
        /// The type argument is spliced directly into the resource name; for example, passing "Foo"
        /// reads "Z1M1.Games.Zelda.Resources.Skins.Foo.xml". Each skin file must use EnemySkin
        /// elements, which become TileSwapInfo models.
        /// </summary>
        public static List<TileSwapInfo> LoadSkins(string type)
        {
            List<TileSwapInfo> result = new List<TileSwapInfo>();
            var xml = ResourceClient.ReadAsXml("Z1M1.Games.Zelda.Resources.Skins." + type + ".xml");
            foreach (var item in xml.Elements("EnemySkin"))
            {
                var model = new TileSwapInfo();
                model.Hydrate(item);
                result.Add(model);
            }
            return result;
        }

        /// <summary>
        /// The list is turned into an array before returning, so callers index graphics by position
        /// in the ItemGraphics resource.
        /// </summary>
        public static ItemGraphic[] LoadItemGraphics()
        {
            List<ItemGraphic> result = new List<ItemGraphic>();
            var xml = ResourceClient.ReadAsXml("Z1M1.Games.Zelda.Resources.ItemGraphics.xml");
            foreach (var item in xml.Elements("Graphic"))
            {
                var model = new ItemGraphic();
                model.Hydrate(item);
                result.Add(model);
            }
            return result.ToArray();
        }

        /// <summary>
        /// Same steps as LoadItemGraphics but reading the ItemGraphicsProgs resource, so the two
        /// arrays hold separate ItemGraphic instances.
        /// </summary>
        public static ItemGraphic[] LoadProgItemGraphics()
        {
            List<ItemGraphic> result = new List<ItemGraphic>();
            var xml = ResourceClient.ReadAsXml("Z1M1.Games.Zelda.Resources.ItemGraphicsProgs.xml");
            foreach (var item in xml.Elements("Graphic"))
            {
                var model = new ItemGraphic();
                model.Hydrate(item);
                result.Add(model);
            }
            return result.ToArray();
        }
    }
}
