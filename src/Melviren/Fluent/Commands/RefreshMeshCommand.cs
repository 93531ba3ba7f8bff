using System.Collections.Generic;

using Melviren.Core.Commands;
using Melviren.Core.DataModel;
using Melviren.Fluent.External;
using Melviren.Fluent.Data;
using Melviren.Fluent.Queries;
using Melviren.Fluent.Common.Data;
using Melviren.ParameterManager.Commands;

namespace Melviren.Fluent.Commands
{
    [Melviren.Core.Commands.Command("RefreshMesh")]
    public class RefreshMeshCommand : Melviren.Core.Commands.ICommand, Melviren.Core.Commands.ICommandBase
    {
        [Melviren.Core.Commands.Parameter]
        public Melviren.Core.DataModel.DataReference Setup;

        [Melviren.Core.Commands.Parameter(IsOptional=true)]
        public bool ForceMeshUpdate;

        // The following member is set to true if the input argument list has been processed.
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
        #pragma warning disable 0414
        public bool _IsArgListProcessed_ = false; 


        public void Execute(
            Melviren.Core.Commands.CommandContext context )
        {
            SetupData setup = Utilities.GetFluentSetupObject(Setup.Container, context);
            setup.Refresh(context, ForceMeshUpdate);
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
        public static Melviren.Core.Commands.CommandAsyncResult InvokeAsync(
            Melviren.Core.Commands.ICommandContext context
            , Melviren.Core.DataModel.DataReference Setup
            , bool ForceMeshUpdate )
        {
            RefreshMeshCommand __cmd = new RefreshMeshCommand();
            __cmd.SetSetup( Setup );
            __cmd.SetForceMeshUpdate( ForceMeshUpdate );
            return context.InvokeAsync( __cmd );
        }


        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
        public static Melviren.Core.Commands.CommandAsyncResult InvokeAsync(
            Melviren.Core.Commands.ICommandContext context
            , Melviren.Core.ProgressMonitoring.IProgressMonitor progressMonitor
            , Melviren.Core.DataModel.DataReference Setup
            , bool ForceMeshUpdate )
        {
            RefreshMeshCommand __cmd = new RefreshMeshCommand();
            __cmd.SetSetup( Setup );
            __cmd.SetForceMeshUpdate( ForceMeshUpdate );
            return context.InvokeAsync(progressMonitor, __cmd );
        }


        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
        public static void InvokeAndWait(
            Melviren.Core.Commands.ICommandContext context
            , Melviren.Core.DataModel.DataReference Setup
            , bool ForceMeshUpdate )
        {
            RefreshMeshCommand __cmd = new RefreshMeshCommand();
            __cmd.SetSetup( Setup );
            __cmd.SetForceMeshUpdate( ForceMeshUpdate );
            context.InvokeAsync( __cmd ).Wait();
        }


        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
        public static void InvokeAndWait(
            Melviren.Core.Commands.ICommandContext context
            , Melviren.Core.ProgressMonitoring.IProgressMonitor progressMonitor
            , Melviren.Core.DataModel.DataReference Setup
            , bool ForceMeshUpdate )
        {
            RefreshMeshCommand __cmd = new RefreshMeshCommand();
            __cmd.SetSetup( Setup );
            __cmd.SetForceMeshUpdate( ForceMeshUpdate );
            context.InvokeAsync(progressMonitor, __cmd ).Wait();
        }


        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
        public static RefreshMeshCommand Create()
        {
            return new RefreshMeshCommand();
        }


        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
        public static RefreshMeshCommand Create(
            Melviren.Core.DataModel.DataReference Setup )
        {
            RefreshMeshCommand __cmd = new RefreshMeshCommand();
            __cmd.SetSetup( Setup );
            return __cmd;
        }


        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
        public static RefreshMeshCommand Create(
            Melviren.Core.DataModel.DataReference Setup
            , bool ForceMeshUpdate )
        {
            RefreshMeshCommand __cmd = new RefreshMeshCommand();
            __cmd.SetSetup( Setup );
            __cmd.SetForceMeshUpdate( ForceMeshUpdate );
            return __cmd;
        }


        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
        public RefreshMeshCommand SetSetup(
            Melviren.Core.DataModel.DataReference new_Setup )
        {
            Setup = new_Setup;
            _arguments_.Add( "Setup" );
            return this;
        }


        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
        public RefreshMeshCommand SetForceMeshUpdate(
            bool new_ForceMeshUpdate )
        {
            ForceMeshUpdate = new_ForceMeshUpdate;
            _arguments_.Add( "ForceMeshUpdate" );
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
