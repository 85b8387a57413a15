// Stand-in for Outlook's PropertyAccessor (Microsoft.Office.Interop.Outlook): keeps the named
// properties of its item in memory.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
    public class PropertyAccessor
    {
        // MAPI_E_NOT_FOUND, the error Outlook raises for a property that is not set.
        private const int MapiErrorNotFound = unchecked((int)0x8004010F);

        private readonly Dictionary<string, object> properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// The names of all properties set, for the host that sends the item.
        /// </summary>
        public IEnumerable<string> PropertyNames => properties.Keys;

        /// <summary>
        /// Returns dynamic as embedded interop types do. A property never set throws.
        /// </summary>
        public dynamic GetProperty(string SchemaName)
        {
            if (!properties.TryGetValue(SchemaName, out var value))
            {
                throw new COMException($"The property \"{SchemaName}\" is unknown or cannot be found.", MapiErrorNotFound);
            }
            return value;
        }

        public void SetProperty(string SchemaName, object Value) => properties[SchemaName] = Value;

        public void DeleteProperty(string SchemaName)
        {
            if (!properties.Remove(SchemaName))
            {
                throw new COMException($"The property \"{SchemaName}\" is unknown or cannot be found.", MapiErrorNotFound);
            }
        }

        /// <summary>
        /// Turns a binary property into its hexadecimal text.
        /// </summary>
        public string BinaryToString(object Value) => BitConverter.ToString((byte[])Value).Replace("-", string.Empty);
    }
}
