/*
 * Turns a command request from the FLUENT editor into one action on the container behind the
 * Solution reference, chosen by CommandName. Loading, history update, refresh and file deletion
 * are handed to invokers that run and wait. Iteration numbers for loading and deleting are parsed
 * from the string arguments in CommandArgs. Importing initial data changes the run settings and
 * then the solution object itself.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Fluent.Cortex;
using Melmedex.Fluent.Data;

namespace Melmedex.Fluent.Commands
{
    /// <autocomplete_doc>
    /// <summary>
    /// Handle Command Requests (specific to Solution cell) sent from FLUENT Editor 
    /// </summary>
    /// </autocomplete_doc>
    [Command("HandleSolutionCommandRequest")]
    public class HandleSolutionCommandRequestCommand : ICommand
    {
        /// <exclude />
        [Parameter]
        public DataReference Solution { get; set; }

        /// <exclude />
        [Parameter]
        public SolutionFluentCommand CommandName { get; set; }

        /// <exclude />
        [Parameter]
        public Dictionary<string, string> CommandArgs { get; set; }

        /// <exclude />
        public HandleSolutionCommandRequestCommand() { }

        /// <exclude />
        public void Execute(IFullContext context)
        {
            // LoadSavedSolution does nothing when the "Iteration" argument is absent; it throws
            // only when the argument is present but not an integer.
            if (CommandName == SolutionFluentCommand.LoadSavedSolution)
            {
                if (CommandArgs.ContainsKey("Iteration"))
                {
                    int iterations;
                    // TryParse here uses the current culture, unlike the invariant parsing in the
                    // deletion branch.
                    if (!int.TryParse(CommandArgs["Iteration"], out iterations))
                    {
                        throw new CortexCommException("Error loading saved solution: Invalid Argument");
                    }

                    LoadSavedSolutionCommand.InvokeAndWait(context, this.Solution.Container, iterations);
                }
            }
            else if (CommandName == SolutionFluentCommand.UpdateSolutionHistory)
            {
                UpdateSolutionHistoryInvoker.InvokeAndWait(context, this.Solution.Container);
            }
            else if (CommandName == SolutionFluentCommand.DeleteSolutionFiles)
            {
                // Every key with the case-sensitive prefix "Iteration-" adds one number, e.g.
                // {"Iteration-1":"40","Iteration-2":"80"} gives 40 and 80, in the dictionary's
                // enumeration order.
                List<int> iterations = new List<int>();
                foreach (var kvp in CommandArgs)
                {
                    if (kvp.Key.StartsWith("Iteration-", StringComparison.Ordinal))
                    {
                        // A value that is not an integer throws FormatException here; no wrapping
                        // exception is raised.
                        iterations.Add(int.Parse(kvp.Value, CultureInfo.InvariantCulture));
                    }
                }

                // With no matching keys, nothing is deleted and no invoker runs.
                if (iterations.Count > 0)
                {
                    DeleteSolutionFileInvoker.InvokeAndWait(context, this.Solution.Container, iterations);
                }
            }
            else if (CommandName == SolutionFluentCommand.RefreshSolution)
            {
                RefreshSolutionCommand.InvokeAndWait(context, this.Solution.Container);
            }
            else if (CommandName == SolutionFluentCommand.ImportInitialData)
            {

                //Use Provide Initial Solution
                RunSettings stgs = Utilities.GetRunSettings(this.Solution.Container, context);
                SolutionData sl = Utilities.GetFluentSolutionObject(this.Solution.Container, context);
                // The initialization method and the file path are both set before
                // UpdateInitializationMethod runs.
                stgs.Initialization = RunSettings.InitializationMethods.ProvideInitialSolution;
                // A missing "FilePath" argument throws KeyNotFoundException after the
                // initialization method has already been set.
                stgs.InitSolutionDataFile = CommandArgs["FilePath"];
                sl.UpdateInitializationMethod(context);
            }
            else
            {
                // Any command value not handled above ends here.
                throw new InvalidOperationException("Unknown command");
            }
        }
    }
}
