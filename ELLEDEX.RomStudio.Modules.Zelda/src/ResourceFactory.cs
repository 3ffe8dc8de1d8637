/*
 * Loads XML resource models embedded in the Zelda module by name and caches each one, so repeated
 * requests for one name return the same instance.
 */
using System;
using System.Collections.Generic;
using ELLEDEX.RomStudio.Common;

namespace ELLEDEX.RomStudio.Modules.Zelda
{
    public static class ResourceFactory
    {
        private static Dictionary<string, IResourceModel> Loaded = new Dictionary<string, IResourceModel>();

        public static T GetResource<T>(string name) where T : IResourceModel, new()
        {
            if (Loaded.ContainsKey(name))
            {
                return (T)Loaded[name];
            }

            // The name "Items.ImportDef" becomes
            // ELLEDEX.RomStudio.Modules.Zelda.Resources.Items.ImportDef.xml.
            var rsrc = ResourceClient.ReadAsXml(String.Format("ELLEDEX.RomStudio.Modules.Zelda.Resources.{0}.xml", name));
            if (rsrc != null)
            {
                T model = new T();
                model.Hydrate(rsrc);
                Loaded[name] = model;
                return model;
            }

            // A resource that is not found is not cached, so each later call tries to read it
            // again.
            return default(T);
        }
    }
}
