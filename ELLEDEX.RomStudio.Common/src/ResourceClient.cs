using System;
using System.Linq;
using System.Xml.Linq;

// The asset library's own copy, in a namespace that only its modules see: the launcher's
// customization editors import both ELLEDEX.RomStudio.Common and MGX.Common, whose
// ResourceClient they use.
namespace ELLEDEX.RomStudio
{
    public static class ResourceClient
    {
        /// <summary>
        /// Reads an embedded XML resource from whichever loaded assembly holds it and returns its
        /// root element, or null when no loaded assembly has a resource of that name.
        /// </summary>
        public static XElement ReadAsXml(string manifestResourceName)
        {
            var assembly = AppDomain.CurrentDomain.GetAssemblies()
                .FirstOrDefault(a => !a.IsDynamic && a.GetManifestResourceNames().Contains(manifestResourceName));

            if (assembly == null)
            {
                return null;
            }

            using (var stream = assembly.GetManifestResourceStream(manifestResourceName))
            {
                return XElement.Load(stream);
            }
        }
    }
}
