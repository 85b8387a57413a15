using System;
using System.Text.Json;

using Serilog;

using VSTOAddInWinForms.Dto;

namespace OutlookAddIn.Extensions
{
    public static class ResourceExtensions
    {
        /// <summary>
        /// Reads a code list resource (XÖV JSON) and logs what it loaded or why it failed; a
        /// failure is thrown on to the caller.
        /// </summary>
        public static JSONCodelistEntity GetResource(this string resource, ILogger logger, string name)
        {
            try
            {
                var codelist = JsonSerializer.Deserialize<JSONCodelistEntity>(resource);
                logger.Information("Loaded {name}: {identifier} version {version} with {count} entries", name, codelist.MetaData.Identifier, codelist.MetaData.Version, codelist.Entries.Count);
                return codelist;
            }
            catch (Exception ex)
            {
                logger.Error(ex, "Unable to load {name} from the add-in's resources", name);
                throw;
            }
        }
    }
}
