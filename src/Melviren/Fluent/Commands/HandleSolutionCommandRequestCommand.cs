/*
 * Routes a solution request from the editor to one of five commands by CommandName, running each
 * synchronously through InvokeAndWait against the container of the Solution reference. Arguments
 * arrive as strings in CommandArgs and are parsed here before the call. A malformed value stops
 * the request with an exception, and a name outside the five handled cases throws
 * ApplicationException.
 */
namespace Melviren.Fluent.Commands
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using Melviren.Core;
    using Melviren.Core.Commands;
    using Melviren.Core.DataModel;
    using Melviren.Core.DataModel.ProjectSystem;
    using Melviren.Core.ProgressMonitoring;
    using Melviren.Fluent.Cortex;
    using Melviren.Fluent.Data;
    using Melviren.Fluent.dataModel;

    /// <summary>
    /// Handle Command Requests (specific to Solution cell) sent from FLUENT Editor 
    /// </summary>
    [Command("HandleSolutionCommandRequest")]
    public class HandleSolutionCommandRequestCommand : ICommand
    {
        [Parameter]
        public DataReference Solution;

        [Parameter]
        public SolutionFluentCommand CommandName;

        [Parameter]
        public Dictionary<string, string> CommandArgs;

        public void Execute(CommandContext context)
        {
            if (this.CommandName == SolutionFluentCommand.LoadCase)
            {
                // A LoadCase request without an Iteration key returns without loading anything.
                if (this.CommandArgs.ContainsKey("Iteration"))
                {
                    int itNum;
                    
                    // TryParse uses the current culture, unlike the invariant parse in the delete
                    // branch; a non-integer value is reported as an invalid argument.
                    if (!int.TryParse(this.CommandArgs["Iteration"], out itNum))
                    {
                        throw new CortexCommException ("Error loading saved solution: Invalid Argument"); 
                    }
                    LoadSavedSolutionCommand.InvokeAndWait(context, this.Solution.Container, itNum);
                }
            }
            else if (this.CommandName == SolutionFluentCommand.UpdateSolutionHistory)
            {
                UpdateSolutionHistoryCommand.InvokeAndWait(context, this.Solution.Container);
            }
            else if (this.CommandName == SolutionFluentCommand.DeleteSolutionFiles)
            {
                List<int> filesToDelete = new List<int>();
                foreach (var keyvalue in this.CommandArgs)
                {
                    // Only keys prefixed Iteration- name files, and their values hold the
                    // iteration numbers; for example Iteration-1=5 and Iteration-2=12 give the
                    // list 5, 12, in dictionary enumeration order.
                    if (keyvalue.Key.StartsWith("Iteration-"))
                    {
                        // A non-integer value makes int.Parse throw FormatException, so nothing is
                        // deleted.
                        filesToDelete.Add(int.Parse(keyvalue.Value, CultureInfo.InvariantCulture));
                    }
                }

                // When no key matches, the delete command is not invoked.
                if(filesToDelete.Count>0)
                    DeleteSolutionFileCommand.InvokeAndWait(context, this.Solution.Container, filesToDelete);

            }
            else if (this.CommandName == SolutionFluentCommand.RefreshSolution)
            {
                RefreshSolutionCommand.InvokeAndWait(context, this.Solution.Container);
            }
            else if (this.CommandName == SolutionFluentCommand.ImportInitialData)
            {
                // The indexer throws KeyNotFoundException if FilePath is absent.
                ImportInitialDataCommand.InvokeAndWait(context, this.Solution.Container, this.CommandArgs["FilePath"]);
            }
            else
            {
                throw new ApplicationException("Unknown command");
            }
        }
    }
}
