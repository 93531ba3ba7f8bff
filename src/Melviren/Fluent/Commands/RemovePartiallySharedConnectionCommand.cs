using System.Collections.Generic;

using Melviren.Core.Commands;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Fluent.External;
using Melviren.Fluent.Data;
using Melviren.Fluent.Queries;
using Melviren.Fluent.Common.Data;
using Melviren.ProjectSchematic.Commands;
using Melviren.ProjectSchematic.Queries;

namespace Melviren.Fluent.Commands
{
    [Melviren.Core.Commands.Command("RemovePartiallySharedConnection")]
    public class RemovePartiallySharedConnectionCommand : Melviren.Core.Commands.ICommand, Melviren.Core.Commands.ICommandBase
    {
        [Melviren.Core.Commands.Parameter]
        public Melviren.Core.DataModel.ProjectSystem.DataContainerReference Container;

        // The following member is set to true if the input argument list has been processed.
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
        #pragma warning disable 0414
        public bool _IsArgListProcessed_ = false;

        public void Execute(
            Melviren.Core.Commands.CommandContext context )
        {
            List<DataReference> cells = GetCellsForContainer.InvokeAndWait(context, Container, false);
            DataReference cell = cells[0];
            if (IsCellSharedQuery.InvokeAndWait(context, cell))
            {
                DataReference system = GetSystemForCellQuery.InvokeAndWait(context, cell);
                DeleteSharesConnectionCommand.InvokeAndWait(context, cell, system);

                SetupData setup = Utilities.GetFluentSetupObject(Container, context);
                if (setup.IsEditorOpen(context))
                {
                    SendContainerInfo.InvokeAndWait(context, Container);
                }
            }
        }


        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
        public static Melviren.Core.Commands.CommandAsyncResult InvokeAsync(
            Melviren.Core.Commands.ICommandContext context
            , Melviren.Core.DataModel.ProjectSystem.DataContainerReference Container )
        {
            RemovePartiallySharedConnectionCommand __cmd = new RemovePartiallySharedConnectionCommand();
            __cmd.SetContainer( Container );
            return context.InvokeAsync( __cmd );
        }


        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
        public static Melviren.Core.Commands.CommandAsyncResult InvokeAsync(
            Melviren.Core.Commands.ICommandContext context
            , Melviren.Core.ProgressMonitoring.IProgressMonitor progressMonitor
            , Melviren.Core.DataModel.ProjectSystem.DataContainerReference Container )
        {
            RemovePartiallySharedConnectionCommand __cmd = new RemovePartiallySharedConnectionCommand();
            __cmd.SetContainer( Container );
            return context.InvokeAsync(progressMonitor, __cmd );
        }


        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
        public static void InvokeAndWait(
            Melviren.Core.Commands.ICommandContext context
            , Melviren.Core.DataModel.ProjectSystem.DataContainerReference Container )
        {
            RemovePartiallySharedConnectionCommand __cmd = new RemovePartiallySharedConnectionCommand();
            __cmd.SetContainer( Container );
            context.InvokeAsync( __cmd ).Wait();
        }


        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
        public static void InvokeAndWait(
            Melviren.Core.Commands.ICommandContext context
            , Melviren.Core.ProgressMonitoring.IProgressMonitor progressMonitor
            , Melviren.Core.DataModel.ProjectSystem.DataContainerReference Container )
        {
            RemovePartiallySharedConnectionCommand __cmd = new RemovePartiallySharedConnectionCommand();
            __cmd.SetContainer( Container );
            context.InvokeAsync(progressMonitor, __cmd ).Wait();
        }


        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
        public static RemovePartiallySharedConnectionCommand Create()
        {
            return new RemovePartiallySharedConnectionCommand();
        }


        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
        public static RemovePartiallySharedConnectionCommand Create(
            Melviren.Core.DataModel.ProjectSystem.DataContainerReference Container )
        {
            RemovePartiallySharedConnectionCommand __cmd = new RemovePartiallySharedConnectionCommand();
            __cmd.SetContainer( Container );
            return __cmd;
        }


        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
        public RemovePartiallySharedConnectionCommand SetContainer(
            Melviren.Core.DataModel.ProjectSystem.DataContainerReference new_Container )
        {
            Container = new_Container;
            _arguments_.Add( "Container" );
            return this;
        }


        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
        public void InvokeAndWait(
            Melviren.Core.Commands.ICommandContext context )
        {
            context.InvokeAsync( this ).Wait();
        }


        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
        public Melviren.Core.Commands.CommandAsyncResult InvokeAsync(
            Melviren.Core.Commands.ICommandContext context )
        {
            return context.InvokeAsync( this );
        }


        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
        public void InvokeAndWait(
            Melviren.Core.ProgressMonitoring.IProgressMonitor progressMonitor
            ,Melviren.Core.Commands.ICommandContext context )
        {
            context.InvokeAsync( progressMonitor, this ).Wait();
        }


        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
        public Melviren.Core.Commands.CommandAsyncResult InvokeAsync(
            Melviren.Core.ProgressMonitoring.IProgressMonitor progressMonitor
            ,Melviren.Core.Commands.ICommandContext context )
        {
            return context.InvokeAsync( progressMonitor, this );
        }


        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
        public System.Collections.Generic.IEnumerable<string> _SpecifiedArguments_
        {
            get
            {
                return _argumentsList_;
            }
            set
            {
                _argumentsList_ = new System.Collections.Generic.List<string>(value);
            }
        }
        

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
        public static string _GetDocumentation_(string paramName)
        {
            return null;
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
        #pragma warning disable 0414
        private System.Collections.Generic.List<string> _argumentsList_ = null;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
        private System.Collections.Generic.List<string> _arguments_
        {
            get
            {
                if( _argumentsList_ == null )
                {
                    _argumentsList_ = new System.Collections.Generic.List<string>();
                }
                return _argumentsList_;
            }
        }


    }
}
