using System;
using System.Drawing;
using System.Linq;
using System.Xml.Linq;
using FenvoNix.RomEditing;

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

    /// <summary>
    /// Base of every asset. Persist gives the asset's own data as a Data element and Restore reads
    /// it back; the name and credits travel as attributes of the .asset file (see AssetLoader).
    /// The cartridge-image and bitmap members are for assets that support them; the others throw.
    /// </summary>
    public abstract class IAsset
    {
        public string Name { get; set; }
        public string Category { get; set; }
        public string OriginalBy { get; set; }
        public string AdaptedBy { get; set; }

        /// <summary>
        /// The older name of AdaptedBy; the .asset file keeps it under this name.
        /// </summary>
        public string Creator
        {
            get { return AdaptedBy; }
            set { AdaptedBy = value; }
        }

        public abstract XElement Persist();
        public abstract void Restore(XElement xml);

        /// <summary>
        /// The image editor that ReadData and WriteData expect.
        /// </summary>
        public virtual IRomEditor CreateEditor()
        {
            throw NotSupported();
        }

        public virtual void ReadData(IRomEditor editor)
        {
            throw NotSupported();
        }

        public virtual void WriteData(IRomEditor editor)
        {
            throw NotSupported();
        }

        public virtual Size GetTemplateSize()
        {
            throw NotSupported();
        }

        public virtual Color[] GetTemplatePalette()
        {
            throw NotSupported();
        }

        public virtual void Import(Bitmap bitmap)
        {
            throw NotSupported();
        }

        public virtual Bitmap Export()
        {
            throw NotSupported();
        }

        /// <summary>
        /// "Original by A, adapted by B" when both are known, "By X" when one is, else empty.
        /// </summary>
        public string GetCreditString()
        {
            if (string.IsNullOrEmpty(OriginalBy))
            {
                return string.IsNullOrEmpty(AdaptedBy) ? "" : "By " + AdaptedBy;
            }

            if (string.IsNullOrEmpty(AdaptedBy))
            {
                return "By " + OriginalBy;
            }

            return "Original by " + OriginalBy + ", adapted by " + AdaptedBy;
        }

        /// <summary>
        /// Palettes are saved as their numbers separated by spaces, e.g. {1, 2, 3} as "1 2 3".
        /// </summary>
        protected static string PersistPalette(int[] pal)
        {
            return string.Join(" ", pal);
        }

        protected static int[] RestorePalette(string pal)
        {
            return pal.Split(' ').Select(v => int.Parse(v)).ToArray();
        }

        private NotSupportedException NotSupported()
        {
            return new NotSupportedException(GetType().Name + " does not support this.");
        }
    }
}
