// Stand-in for what a user does in the host's own user interface and the host then does for the
// add-in: listing the parameters, giving a parameter a new value, updating design points,
// deleting a partial update's design point files, running a coupling service. Journal lines of
// the start program (stubs/Host), registered like the add-in's commands. Not the real host.
using System;
using System.Collections.Generic;
using System.Linq;
using Melmedex.Addins.Infrastructure.SystemCouplingDataTransfer;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.Events;
using Melmedex.Core.Units;
using Melmedex.ParameterManager.Data;
using Melmedex.ProjectSchematic;
using Melmedex.ProjectSchematic.Events;

namespace Melmedex.Host
{
    /// <summary>Lists the project's parameters with the entity property each stands for, as the host's parameter view does.</summary>
    [Command("Parameters")]
    public class ParametersHostCommand : ICommand
    {
        [Parameter(IsReturnValue = true)]
        public Output<IList<string>> Parameters { get; set; }

        public void Execute(IFullContext context)
        {
            var container = context.Project.GetStaticContainer("Parameters");
            Parameters.Set(context.Project.GetDataReferencesByType(container, "Parameter").Select(r => context.Project.Bind<ParameterEntity>(r))
                .Select(p => p.Name + " " + (p.IsOutput ? "output " : "input ") + p.Entity + "." + p.PropertyName + " = " + p.Value).ToList());
        }
    }

    /// <summary>Gives an input parameter a new expression and its entity property the value, as the host's parameter view does.</summary>
    [Command("SetParameterExpression")]
    public class SetParameterExpressionHostCommand : ICommand
    {
        [Parameter]
        public DataReference Parameter { get; set; }

        [Parameter]
        public string Expression { get; set; }

        public void Execute(IFullContext context)
        {
            var bound = context.Project.Bind<ParameterEntity>(Parameter);
            if (bound.IsOutput)
            {
                throw new InvalidOperationException("The output parameter " + bound.Name + " takes its value from its entity.");
            }
            var current = bound.Value as Quantity;
            object value = Expression;
            if (current != null)
            {
                var quantity = Quantity.Parse(Expression);
                value = quantity.HasUnit ? quantity : new Quantity(quantity.Value, current.Unit);
            }
            bound.Expression = Expression;
            context.Project.SetProperty(bound.Entity, bound.PropertyName, value);
        }
    }

    /// <summary>
    /// Updates the design points as the host does: announces the update (handed to the remote
    /// solve manager when ViaRsm), changes to the design point, and announces the end.
    /// </summary>
    [Command("UpdateDesignPoints")]
    public class UpdateDesignPointsHostCommand : ICommand
    {
        [Parameter(IsOptional = true, Default = false)]
        public bool ViaRsm { get; set; }

        public void Execute(IFullContext context)
        {
            var source = DesignPointEventSource.GetEventSource();
            source.RaiseUpdate(new UpdateEventArgs(context, ActionState.Starting, ViaRsm, true));
            context.EventManager.PublishAndWait(new StandardEvent("DesignPoint", "DesignPointAboutToChange").With("CommandContext", context));
            context.EventManager.PublishAndWait(new StandardEvent("DesignPoint", "DesignPointChanged").With("CommandContext", context));
            source.RaiseUpdate(new UpdateEventArgs(context, ActionState.Completed, ViaRsm, true));
        }
    }

    /// <summary>
    /// Announces, as the host does after a partial design point update, that the design point's
    /// files are about to be deleted: here the project's registered files.
    /// </summary>
    [Command("DeleteDesignPointFiles")]
    public class DeleteDesignPointFilesHostCommand : ICommand
    {
        public void Execute(IFullContext context)
        {
            var files = context.Project.FileManager.RegisteredFiles.Select(f => f.GetDataReference()).ToList().AsReadOnly();
            context.EventManager.PublishAndWait(new StandardEvent("Project", "AboutToDeleteDesignPointFilesFromPartialUpdate").With("CommandContext", context).With("AffectedFiles", files));
        }
    }

    /// <summary>Starts the coupling service on 127.0.0.1 at the port, as a coupling system does; Stop=true ends it.</summary>
    [Command("CouplingService")]
    public class CouplingServiceHostCommand : ICommand
    {
        private static CouplingService _service;

        [Parameter(IsOptional = true, Default = 0)]
        public int Port { get; set; }

        [Parameter(IsOptional = true, Default = false)]
        public bool Stop { get; set; }

        [Parameter(IsReturnValue = true)]
        public Output<IList<string>> Participants { get; set; }

        public void Execute(IFullContext context)
        {
            if (_service != null && (Stop || (Port != 0 && Port != _service.Port)))
            {
                _service.Dispose();
                _service = null;
            }
            if (_service == null && !Stop)
            {
                _service = new CouplingService(Port);
            }
            Participants.Set(_service == null ? new List<string>() : _service.Participants);
        }
    }
}
