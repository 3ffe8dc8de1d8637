/*
 * Turns named XML resources into models, either one cached model per name or an uncached list with
 * one model per child element; both build the same resource path from the name and call Hydrate on
 * fresh instances.
 */
using ELLEDEX.RomStudio.Common;


namespace ELLEDEX.RomStudio.Modules.Metroid
{
    public static class ResourceFactory
    {
        /// <summary>
        /// Only successfully read resources are stored, so a missing one is read again on every
        /// request.
        /// </summary>
        private static System.Collections.Generic.Dictionary<string,IResourceModel> Loaded = new System.Collections.Generic.Dictionary<string, IResourceModel>();


        public static T GetResource<T>(string name) where T : IResourceModel, new()
        {
            if (Loaded.ContainsKey(name))
            {
                // The cast requires the name to have been first loaded as the same T, otherwise
                // InvalidCastException.
                return (T)Loaded[name];
            }

            var xml = ResourceClient.ReadAsXml(string.Format("ELLEDEX.RomStudio.Modules.Metroid.Resources.{0}.xml", name));

            if (xml != null)
            {
                var resource = new T();
                // The root element itself is hydrated here, unlike the per-child hydration in
                // GetListResource.
                resource.Hydrate(xml);
                Loaded[name] = resource;
                return resource;
            }

            // For a class T this is null.
            return default(T);
        }

        /// <summary>
        /// One model per child element of the resource's root, in document order; lists are not
        /// cached, and a missing resource gives an empty list.
        /// </summary>
        public static System.Collections.Generic.List<T> GetListResource<T>(string name) where T : IResourceModel, new()
        {
            var list = new System.Collections.Generic.List<T>();
            var xml = ResourceClient.ReadAsXml(string.Format("ELLEDEX.RomStudio.Modules.Metroid.Resources.{0}.xml", name));

            if (xml != null)
            {
                foreach (var element in xml.Elements())
                {
                    var model = new T();
                    model.Hydrate(element);
                    list.Add(model);
                }
            }

            return list;
        }
    }
}
