namespace Melmedex.Fluent.Commands
{
    using System.CodeDom;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using Melmedex.Core.Commands;
    using Melmedex.Core.DataSpecs;
    using Melmedex.Fluent.Data;
    
    
    /// <summary>
    /// Close FLUENT session
    /// </summary>
    [CommandAttribute("Checkpoint")]
    public class CheckpointCommand : ICommand
    {
        
        private Melmedex.Core.DataModel.ProjectSystem.DataContainerReference solutioncontainer;
        [GeneratedCode(@"Melmedex.Core.CodeGeneration", "0.0")]
        public bool _IsArgListProcessed_;
        
        [GeneratedCode(@"Melmedex.Core.CodeGeneration", "0.0")]
        private System.Collections.Generic.List<string> _argumentsList_;
        
        /// <summary>
        /// Command argument giving the FluentContainer 
        /// </summary>
        [ParameterAttribute()]
        public Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SolutionContainer
        {
            get
            {
                return this.solutioncontainer;
            }
            set
            {
                this.solutioncontainer = value;
            }
        }
        
        public void Execute(IFullContext context)
        {
            SolutionData solution_ = Utilities.GetFluentSolutionObject(this.SolutionContainer, context);
            solution_.CheckpointFluent(context);
        }
        
        [GeneratedCode(@"Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SolutionContainer)
        {
            CheckpointCommand command_ = new CheckpointCommand();
            command_.SetSolutionContainer(SolutionContainer);
            return context.InvokeAsync(command_);
        }
        
        [GeneratedCode(@"Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SolutionContainer)
        {
            CheckpointCommand command_ = new CheckpointCommand();
            command_.SetSolutionContainer(SolutionContainer);
            return context.InvokeAsync(progressMonitor, command_);
        }
        
        [GeneratedCode(@"Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SolutionContainer)
        {
            CheckpointCommand command_ = new CheckpointCommand();
            command_.SetSolutionContainer(SolutionContainer);
            Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration_ = new Melmedex.Core.Commands.InvokeConfiguration();
            invokeConfiguration_.WillBeWaitedFor = true;
            context.InvokeAsync(invokeConfiguration_, command_).Wait();
        }
        
        [GeneratedCode(@"Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SolutionContainer)
        {
            CheckpointCommand command_ = new CheckpointCommand();
            command_.SetSolutionContainer(SolutionContainer);
            Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration_ = new Melmedex.Core.Commands.InvokeConfiguration();
            invokeConfiguration_.WillBeWaitedFor = true;
            invokeConfiguration_.ProgressMonitor = progressMonitor;
            context.InvokeAsync(invokeConfiguration_, command_).Wait();
        }
        
        [GeneratedCode(@"Melmedex.Core.CodeGeneration", "0.0")]
        public static CheckpointCommand Create()
        {
            return new CheckpointCommand();
        }
        
        [GeneratedCode(@"Melmedex.Core.CodeGeneration", "0.0")]
        public static CheckpointCommand Create(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SolutionContainer)
        {
            CheckpointCommand command_ = new CheckpointCommand();
            command_.SetSolutionContainer(SolutionContainer);
            return command_;
        }
        
        [GeneratedCode(@"Melmedex.Core.CodeGeneration", "0.0")]
        public CheckpointCommand SetSolutionContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference new_SolutionContainer)
        {
            this.SolutionContainer = new_SolutionContainer;
            this._arguments_.Add("SolutionContainer");
            return this;
        }
        
        [GeneratedCode(@"Melmedex.Core.CodeGeneration", "0.0")]
        public void InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context)
        {
            context.InvokeAsync(this).Wait();
        }
        
        [GeneratedCode(@"Melmedex.Core.CodeGeneration", "0.0")]
        public Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IProtectedContext context)
        {
            return context.InvokeAsync(this);
        }
        
        [GeneratedCode(@"Melmedex.Core.CodeGeneration", "0.0")]
        public void InvokeAndWait(Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, Melmedex.Core.Commands.IProtectedContext context)
        {
            context.InvokeAsync(progressMonitor, this).Wait();
        }
        
        [GeneratedCode(@"Melmedex.Core.CodeGeneration", "0.0")]
        public Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, Melmedex.Core.Commands.IProtectedContext context)
        {
            return context.InvokeAsync(progressMonitor, this);
        }
        
        [GeneratedCode(@"Melmedex.Core.CodeGeneration", "0.0")]
        public System.Collections.Generic.IEnumerable<string> _SpecifiedArguments_
        {
            get
            {
                return this._argumentsList_;
            }
            set
            {
                this._argumentsList_ = new System.Collections.Generic.List<string>(value);
            }
        }
        
        [GeneratedCode(@"Melmedex.Core.CodeGeneration", "0.0")]
        public static string _GetDocumentation_(string paramName)
        {
            if ((paramName.Length == 0))
            {
                return "<summary>\r\n Close FLUENT session\r\n </summary>";
            }
            if ((paramName == "SolutionContainer"))
            {
                return "Command argument giving the FluentContainer";
            }
            return null;
        }
        
        [GeneratedCode(@"Melmedex.Core.CodeGeneration", "0.0")]
        private System.Collections.Generic.List<string> _arguments_
        {
            get
            {
                if ((this._argumentsList_ == null))
                {
                    this._argumentsList_ = new System.Collections.Generic.List<string>();
                }
                return this._argumentsList_;
            }
        }
    }
}
