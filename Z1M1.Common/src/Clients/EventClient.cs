/*
 * Collects event definitions by loading every .event file found recursively under EventsFolder.
 * Files whose root element is not Event yield null and are left out, and files that throw while
 * loading or parsing are skipped silently.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using Z1M1.Common.Models;

namespace Z1M1.Common.Clients
{
    public static class EventClient
    {
        public static string EventsFolder { get; set; } = "Events30";

        public static List<EventInfo> GetEventInfos()
        {
            List<EventInfo> infos = new List<EventInfo>();
            foreach (string eventFile in Directory.EnumerateFiles(EventClient.EventsFolder, "*.event", SearchOption.AllDirectories))
            {
                try
                {
                    EventInfo eventFileInfo = LoadEventFile(eventFile);
                    if (eventFileInfo != null)
                    {
                        infos.Add(eventFileInfo);
                    }
                }
                catch { /* ignore */ }
            }
            return infos;
        }

        private static EventInfo LoadEventFile(string filename)
        {
            var xml = XElement.Load(filename);

            if (xml.Name == "Event")
            {
                // Name and When are required, so a missing attribute throws; DateTime.Parse reads
                // When using the current culture.
                EventInfo info = new EventInfo()
                {
                    Name = xml.Attribute("Name").Value,
                    When = DateTime.Parse(xml.Attribute("When").Value),
                };
                // Days falls back to 1 when the helper returns null, and CustomizationsNode stays
                // null if that element is absent.
                info.Days = XmlUtil.ReadAttributeAsInt(xml, "Days") ?? 1;
                info.CustomizationsNode = xml.Element("Customizations");
                return info;
            }

            return null;
        }
    }
}
