using System.Collections.Generic;

namespace MGX.Common.UI
{
    /// <summary>
    /// A null Text means a section without a caption.
    /// </summary>
    public class SectionInfo
    {
        public int Cols { get; set; }
        public string Text { get; set; }
        public List<ItemInfo> Items { get; set; }
    }
}
