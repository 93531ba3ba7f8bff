using System.Collections.Generic;

using Melviren.Core.Commands;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Fluent.External;
using Melviren.Fluent.Data;
using Melviren.Fluent.Queries;
using Melviren.Fluent.Common.Data;
using Melviren.ProjectSchematic.Commands;

namespace Melviren.Fluent.Commands
{
    /// <summary>
    /// Refresh FLUENT Solution. 
    /// If upstream Setup has changed and new mesh/Settings are available, discard the current Solution Data associated with Solution cell
    /// If FLUENT session is open, load the new mesh/settings (and any initial condition data) after saving the previous solution data in FLUENT
    /// Can throw folowing exceptions
    ///     ApplicationBusy                 : exception if FLUENT is busy and can't respond to the request
    ///     CortexCommandFailedException    : If FLUENT failed during executing the command
    ///     CortexCommException             : If any other error happens during the communication to FLUENT
    /// </summary>
    [Melviren.Core.DataModel.ProjectSystem.DataContainerMethod("Melviren.Fluent.Addin:SolutionContainer", "Refresh")]
    [Melviren.Core.Commands.Command("RefreshSolution", Namespace="Fluent")]
    public class RefreshSolutionCommand : Melviren.Core.Commands.ICommand, Melviren.Core.Commands.ICommandBase
    {
        /// <summary>
        /// Reference to FLUENT Solution Container
        /// </summary>
        [Melviren.Core.Commands.Parameter]
        public Melviren.Core.DataModel.ProjectSystem.DataContainerReference Container;

        // The following member is set to true if the input argument list has been processed.
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
        #pragma warning disable 0414
        public bool _IsArgListProcessed_ = false;  


        public void Execute(Melviren.Core.Commands.CommandContext context)
        {
            SolutionData solution = Utilities.GetFluentSolutionObject(Container, context);
            SetupData setup = solution.GetSetupObject(context);
            if (setup.IsEditorOpen(context))
            {
                setup.CheckIfFluentBusy(context);
                setup.GetCommunicator(context).LockApplication();
            }
            try
            {
                solution.Refresh(context);
            }
            finally
            {
                if (setup.IsEditorOpen(context))
                {
                    setup.GetCommunicator(context).UnlockApplication();
                }
            }
        }


        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
        public static Melviren.Core.Commands.CommandAsyncResult InvokeAsync(
            Melviren.Core.Commands.ICommandContext context
            , Melviren.Core.DataModel.ProjectSystem.DataContainerReference Container )
        {
            RefreshSolutionCommand __cmd = new RefreshSolutionCommand();
            __cmd.SetContainer( Container );
            return context.InvokeAsync( __cmd );
        }


        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
        public static Melviren.Core.Commands.CommandAsyncResult InvokeAsync(
            Melviren.Core.Commands.ICommandContext context
            , Melviren.Core.ProgressMonitoring.IProgressMonitor progressMonitor
            , Melviren.Core.DataModel.ProjectSystem.DataContainerReference Container )
        {
            RefreshSolutionCommand __cmd = new RefreshSolutionCommand();
            __cmd.SetContainer( Container );
            return context.InvokeAsync(progressMonitor, __cmd );
        }


        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
        public static void InvokeAndWait(
            Melviren.Core.Commands.ICommandContext context
            , Melviren.Core.DataModel.ProjectSystem.DataContainerReference Container )
        {
            RefreshSolutionCommand __cmd = new RefreshSolutionCommand();
            __cmd.SetContainer( Container );
            context.InvokeAsync( __cmd ).Wait();
        }


        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
        public static void InvokeAndWait(
            Melviren.Core.Commands.ICommandContext context
            , Melviren.Core.ProgressMonitoring.IProgressMonitor progressMonitor
            , Melviren.Core.DataModel.ProjectSystem.DataContainerReference Container )
        {
            RefreshSolutionCommand __cmd = new RefreshSolutionCommand();
            __cmd.SetContainer( Container );
            context.InvokeAsync(progressMonitor, __cmd ).Wait();
        }


        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
        public static RefreshSolutionCommand Create()
        {
            return new RefreshSolutionCommand();
        }


        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
        public static RefreshSolutionCommand Create(
            Melviren.Core.DataModel.ProjectSystem.DataContainerReference Container )
        {
            RefreshSolutionCommand __cmd = new RefreshSolutionCommand();
            __cmd.SetContainer( Container );
            return __cmd;
        }


        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
        public RefreshSolutionCommand SetContainer(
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
            if( paramName.Length == 0 )
                return "<summary>\r\n Refresh FLUENT Solution. \r\n If upstream Setup has changed and new mesh/Settings are available, discard the current Solution Data associated with Solution cell\r\n If FLUENT session is open, load the new mesh/settings (and any initial condition data) after saving the previous solution data in FLUENT\r\n Can throw folowing exceptions\r\n     ApplicationBusy                 : exception if FLUENT is busy and can't respond to the request\r\n     CortexCommandFailedException    : If FLUENT failed during executing the command\r\n     CortexCommException             : If any other error happens during the communication to FLUENT\r\n </summary>";
            if( paramName == "Container" )
                return "Reference to FLUENT Solution Container";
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
