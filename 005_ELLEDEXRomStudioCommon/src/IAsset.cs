using System.Xml.Linq;

namespace ELLEDEX.RomStudio.Common
{
    /// <summary>
    /// Implementers open an editing view for the asset passed in.
    /// </summary>
    public interface IEditor
    {
        void ShowEditor(IAsset asset);
    }

    public interface IResourceModel
    {
        /// <summary>
        /// Fills the model's state from the given XML element.
        /// </summary>
        void Hydrate(XElement xml);
    }
}
