using System;
using System.Xml.Linq;

namespace Z1M1.Common.Models
{
    /// <summary>
    /// An event lasting Days days from When, with the customizations it brings.
    /// </summary>
    public class EventInfo
    {
        public string Name { get; set; }
        public DateTime When { get; set; }
        public int Days { get; set; }
        public XElement CustomizationsNode { get; set; }
    }
}
