using System.Collections.Generic;

using Melviren.Core.Commands;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Fluent.External;
using Melviren.Fluent.Data;
using Melviren.Fluent.Queries;
using Melviren.Fluent.Common.Data;

namespace Melviren.Fluent.Commands
{
    /// <summary>
    /// UpdateSources=true can be used to indicate upstream has changed to notify Fluent
    /// If false, then just signal Flunet to read/write model information (if available and as needed )
    /// on top of loaded mesh file.
    /// </summary>
    [Melviren.Core.Commands.Command("UpdateSetupForNewMesh")]
    public class UpdateSetupForNewMeshCommand : Melviren.Core.Commands.ICommand, Melviren.Core.Commands.ICommandBase
    {
        [Melviren.Core.Commands.Parameter]
        public Melviren.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer;

        // The following member is set to true if the input argument list has been processed.
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
        #pragma warning disable 0414
        public bool _IsArgListProcessed_ = false;  


        public void Execute(
            Melviren.Core.Commands.CommandContext context )
        {
            SetupData setup = Utilities.GetFluentSetupObject(SetupContainer, context);
            setup.HandleSourceChanges(context);
        }


        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
        public static Melviren.Core.Commands.CommandAsyncResult InvokeAsync(
            Melviren.Core.Commands.ICommandContext context
            , Melviren.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer )
        {
            UpdateSetupForNewMeshCommand __cmd = new UpdateSetupForNewMeshCommand();
            __cmd.SetSetupContainer( SetupContainer );
            return context.InvokeAsync( __cmd );
        }


        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
        public static Melviren.Core.Commands.CommandAsyncResult InvokeAsync(
            Melviren.Core.Commands.ICommandContext context
            , Melviren.Core.ProgressMonitoring.IProgressMonitor progressMonitor
            , Melviren.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer )
        {
            UpdateSetupForNewMeshCommand __cmd = new UpdateSetupForNewMeshCommand();
            __cmd.SetSetupContainer( SetupContainer );
            return context.InvokeAsync(progressMonitor, __cmd );
        }


        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
        public static void InvokeAndWait(
            Melviren.Core.Commands.ICommandContext context
            , Melviren.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer )
        {
            UpdateSetupForNewMeshCommand __cmd = new UpdateSetupForNewMeshCommand();
            __cmd.SetSetupContainer( SetupContainer );
            context.InvokeAsync( __cmd ).Wait();
        }


        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
        public static void InvokeAndWait(
            Melviren.Core.Commands.ICommandContext context
            , Melviren.Core.ProgressMonitoring.IProgressMonitor progressMonitor
            , Melviren.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer )
        {
            UpdateSetupForNewMeshCommand __cmd = new UpdateSetupForNewMeshCommand();
            __cmd.SetSetupContainer( SetupContainer );
            context.InvokeAsync(progressMonitor, __cmd ).Wait();
        }


        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
        public static UpdateSetupForNewMeshCommand Create()
        {
            return new UpdateSetupForNewMeshCommand();
        }


        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
        public static UpdateSetupForNewMeshCommand Create(
            Melviren.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer )
        {
            UpdateSetupForNewMeshCommand __cmd = new UpdateSetupForNewMeshCommand();
            __cmd.SetSetupContainer( SetupContainer );
            return __cmd;
        }


        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
        public UpdateSetupForNewMeshCommand SetSetupContainer(
            Melviren.Core.DataModel.ProjectSystem.DataContainerReference new_SetupContainer )
        {
            SetupContainer = new_SetupContainer;
            _arguments_.Add( "SetupContainer" );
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
                return "<summary>\r\n UpdateSources=true can be used to indicate upstream has changed to notify Fluent\r\n If false, then just signal Flunet to read/write model information (if available and as needed )\r\n on top of loaded mesh file.\r\n </summary>";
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
