using System;

namespace MGX.Common.UI
{
    /// <summary>
    /// EditorType is an ICustomizationEditor control; ModelType the ICustomizationData it edits.
    /// </summary>
    public class Customization
    {
        public string Key { get; set; }
        public string Name { get; set; }
        public Type EditorType { get; set; }
        public Type ModelType { get; set; }
    }
}
