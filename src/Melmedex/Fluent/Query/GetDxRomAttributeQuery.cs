/*
 * Reads one entry, named by a fixed prefix plus the caller's key, from the referenced entity's
 * "Attributes" dictionary and passes it to the Value output.
 */
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.ProgressMonitoring;

namespace Melmedex.Fluent.Query
{
    [Melmedex.Core.Commands.QueryAttribute("GetDxRomAttribute",
        Exposure = Melmedex.Core.DataSpecs.ExposureLevel.Expert)]
    public class GetDxRomAttributeQuery : Melmedex.Core.Commands.IQuery
    {
        /// <summary>
        /// Prepended to Key, so Key "A" looks up "VOLATILE:DX_ROM_BUILDER:A".
        /// </summary>
        public const string RomBuilderKey = "VOLATILE:DX_ROM_BUILDER:";

        [Melmedex.Core.Commands.Parameter]
        public Melmedex.Core.DataModel.DataReference System;

        [Melmedex.Core.Commands.Parameter]
        public string Key;

        [Melmedex.Core.Commands.Parameter(IsReturnValue = true)]
        public Melmedex.Core.Commands.Output<string> Value;

        public void Execute(Melmedex.Core.Commands.IQueryContext context)
        {
            string attributeName = RomBuilderKey + Key;
            string attributeValue = null;
            // The as-cast yields null when the property is missing or not a string dictionary,
            // which skips the lookup.
            var attribs = Melmedex.Core.Commands.Standard.GetEntityPropertyQuery.InvokeAndWait(context,
                System, "Attributes")  as System.Collections.Generic.Dictionary<string, string>;
            if(attribs != null)
            {
                // A missing key leaves attributeValue null.
                attribs.TryGetValue(attributeName, out attributeValue);
            }
            // attributeValue is null here whenever no dictionary or matching key was found.
            Melmedex.Core.Commands.Output.SetIfNotNull(Value, attributeValue);
        }
    }
}
