using System;
using System.Linq;
using System.Xml.Linq;

namespace MGX.Common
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
