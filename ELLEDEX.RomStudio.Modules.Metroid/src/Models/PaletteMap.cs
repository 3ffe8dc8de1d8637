/*
 * Builds one string-to-index table per Area element of an XML resource, kept in document order so
 * GetMapping selects a table by its zero-based position; Hydrate must run first.
 */
using System;
using System.Collections.Generic;
using ELLEDEX.RomStudio.Common;
using System.Xml.Linq;

namespace ELLEDEX.RomStudio.Modules.Metroid.Models
{
    public class PaletteMap : IResourceModel
    {

        List<Dictionary<string, int>> _paletteDataList = new List<Dictionary<string, int>>();


        public Dictionary<string, int> GetMapping(int areaNum)
        {
            // An areaNum below zero or not below the number of hydrated areas throws
            // ArgumentOutOfRangeException.
            return _paletteDataList[areaNum];
        }

        public void Hydrate(XElement xml)
        {
            foreach (var areaElement in xml.Elements("Area"))
            {
                var mapping = new Dictionary<string, int>();
                foreach (var entryElement in areaElement.Elements("Entry"))
                {
                    var key = entryElement.Attribute("Key").Value;
                    var idx = int.Parse(entryElement.Attribute("Idx").Value);
                    // Indexer assignment means a repeated Key keeps its last Idx instead of
                    // throwing.
                    mapping[key] = idx;
                }
                _paletteDataList.Add(mapping);
            }
        }
    }
}
