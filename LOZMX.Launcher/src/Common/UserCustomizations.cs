/*
 * Keeps the user's customizations in one dictionary, keyed by customization key.
 */
using System.Collections.Generic;
using MGX.Common;

namespace LOZMX.Common
{
    /// <summary>
    /// The user's chosen customizations by key.
    /// </summary>
    public class UserCustomizations
    {
        private Dictionary<string, ICustomizationData> _data = new Dictionary<string, ICustomizationData>();

        public Dictionary<string, ICustomizationData> GetAllCustomizationData()
        {
            // Returns the stored dictionary itself, so changes a caller makes are kept here.
            return _data;
        }
    }
}
