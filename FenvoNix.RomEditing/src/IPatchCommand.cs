/*
 * Describes a patch step that reads settings from XML and applies them through a ROM editor.
 */
using System.Xml.Linq;

namespace FenvoNix.RomEditing
{
    public interface IPatchCommand
    {
        void Hydrate(XElement xml);
        void Execute(IRomEditor editor);
    }
}
