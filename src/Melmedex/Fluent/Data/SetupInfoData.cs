/*
 * Holds what a setup reports about its models and mesh, parsed from a flat grid-info dictionary of
 * string keys and values. HandleGridInfoData clears the two model dictionaries and refills them
 * from keys with the Global-ModelConfiguration- and Global-ModelSummary- prefixes, with the prefix
 * removed. It then passes the same dictionary to MeshInfo. The copy constructor gives the new
 * object its own dictionaries and its own MeshInfoData copy.
 */
using Melmedex.Core.DataModel;
using Melmedex.Core.DataSpecs;
using System.Collections.Generic;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.Data;
using System;

namespace Melmedex.Fluent.Data
{
    [DataEntity(IsParameterizable=false)]
    public class SetupInfoData : DataEntityBase
    {
        [Spec]
        public MeshInfoData MeshInfo;

        [Spec]
        public Dictionary<string, bool> ModelInfo; 

        [Spec]
        public Dictionary<string, string> ModelSummary;

        /// <summary>
        /// Clears only the model dictionaries; mesh data is reset through ClearMeshInfo.
        /// </summary>
        private void Reset()
        {
            this.ModelInfo.Clear();
            this.ModelSummary.Clear();

        }

        public SetupInfoData()
        {
            this.MeshInfo = new MeshInfoData();
            this.ModelInfo = new Dictionary<string, bool>();
            this.ModelSummary = new Dictionary<string, string>();
        }

        public SetupInfoData(SetupInfoData data)
        {
            this.MeshInfo = new MeshInfoData(data.MeshInfo);
            this.ModelInfo = new Dictionary<string, bool>(data.ModelInfo);
            this.ModelSummary = new Dictionary<string, string>(data.ModelSummary);
        }

        public void HandleGridInfoData(IFullContext context, Dictionary<string, string> gridInfo)
        {
            this.Reset();

            foreach (var key in gridInfo.Keys)
            {
                // Prefix tests are ordinal and case-sensitive. A configuration value that
                // bool.Parse rejects is skipped silently. Example:
                // Global-ModelConfiguration-Energy with value true sets ModelInfo["Energy"] to
                // true.
                if (key.StartsWith("Global-ModelConfiguration-", StringComparison.Ordinal))
                {
                    try {
                        var value = bool.Parse(gridInfo[key]);
                        this.ModelInfo[key.Substring("Global-ModelConfiguration-".Length)] = value;
                    }catch
                    {
                    }
                }
                else if (key.StartsWith("Global-ModelSummary-", StringComparison.Ordinal))
                {
                    var value = gridInfo[key];
                    this.ModelSummary[key.Substring("Global-ModelSummary-".Length)] = value;
                }
            }


            // MeshInfo gets the whole dictionary, including the model keys handled above.
            this.MeshInfo.HandleGridInfoData(context, gridInfo);
        }

        public void ClearMeshInfo()
        {
            this.MeshInfo.ResetInfo();
        }
    }
}
