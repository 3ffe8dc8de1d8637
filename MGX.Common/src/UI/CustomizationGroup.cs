/*
 * Keyed, named group of Customizations; the list starts empty and its property has no setter.
 */
using System.Collections.Generic;

namespace MGX.Common.UI
{
    public class CustomizationGroup
    {
        public string Key { get; set; }
        public string Name { get; set; }
        public List<Customization> Customizations { get; } = new List<Customization>();
    }
}
