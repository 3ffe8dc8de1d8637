/*
 * One tab: caption Text and its SectionInfo list, null until set.
 */
using System.Collections.Generic;

namespace MGX.Common.UI
{
    public class TabInfo
    {
        public string Text { get; set; }
        public List<SectionInfo> Sections { get; set; }
    }
}
