namespace Melmedex.Fluent.Commands
{
    /// <summary>
    /// Load previously saved solution in FLUENT (Specified by Iteration number).
    /// </summary>
    [Melmedex.Core.Commands.CommandAttribute("LoadSavedSolution")]
    public class LoadSavedSolutionCommand : Melmedex.Core.Commands.ICommand, Melmedex.Core.Commands.ICommandBase
    {
        private Melmedex.Core.DataModel.ProjectSystem.DataContainerReference solutioncontainer;
        private int iteration;

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public bool _IsArgListProcessed_;

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        private System.Collections.Generic.List<string> _argumentsList_;

        /// <summary>
        /// Solution Container reference
        /// </summary>
        [Melmedex.Core.Commands.ParameterAttribute]
        public Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Solution
        {
            get
            {
                return solutioncontainer;
            }
            set
            {
                solutioncontainer = value;
            }
        }
        
    	/// <summary>
        /// Iteration number of solution data to be loaded in FLUENT.
        /// </summary>
    	[Melmedex.Core.Commands.ParameterAttribute]
    	public int IterationNumber
    	{
    		get
    		{
                return iteration;
    		}
    		set
    		{
    			iteration = value;
    		}
    	}
    
    	public void Execute(Melmedex.Core.Commands.IFullContext context)
    	{
            Melmedex.Fluent.Data.SolutionData solutiondata = Fluent.Utilities.GetFluentSolutionObject(Solution, context);
            if (solutiondata != null)
            {
                solutiondata.LoadSolutionPoint(context, IterationNumber);
            }
    	}

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Solution, int IterationNumber)
        {
            return context.InvokeAsync(Create(Solution, IterationNumber));
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Solution, int IterationNumber)
        {
            LoadSavedSolutionCommand command = Create(Solution, IterationNumber);
            Melmedex.Core.Commands.InvokeConfiguration configuration = new Melmedex.Core.Commands.InvokeConfiguration();
            configuration.WillBeWaitedFor = true;
            context.InvokeAsync(configuration, command).Wait();
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Solution, int IterationNumber)
        {
            return context.InvokeAsync(progressMonitor, Create(Solution, IterationNumber));
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Solution, int IterationNumber)
        {
            LoadSavedSolutionCommand command = Create(Solution, IterationNumber);
            Melmedex.Core.Commands.InvokeConfiguration configuration = new Melmedex.Core.Commands.InvokeConfiguration();
            configuration.WillBeWaitedFor = true;
            configuration.ProgressMonitor = progressMonitor;
            context.InvokeAsync(configuration, command).Wait();
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Solution, int IterationNumber)
        {
            return context.InvokeAsync(invokeConfiguration, Create(Solution, IterationNumber));
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Solution, int IterationNumber)
        {
            LoadSavedSolutionCommand command = Create(Solution, IterationNumber);
            Melmedex.Core.Commands.InvokeConfiguration configuration = invokeConfiguration.Clone();
            configuration.WillBeWaitedFor = true;
            context.InvokeAsync(configuration, command).Wait();
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Solution, int IterationNumber)
        {
            return Melmedex.Core.Commands.CurrentContext.AsCommandContext.InvokeAsync(Create(Solution, IterationNumber));
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Solution, int IterationNumber)
        {
            LoadSavedSolutionCommand command = Create(Solution, IterationNumber);
            Melmedex.Core.Commands.InvokeConfiguration configuration = new Melmedex.Core.Commands.InvokeConfiguration();
            configuration.WillBeWaitedFor = true;
            Melmedex.Core.Commands.CurrentContext.AsCommandContext.InvokeAsync(configuration, command).Wait();
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Solution, int IterationNumber)
        {
            return Melmedex.Core.Commands.CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, Create(Solution, IterationNumber));
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Solution, int IterationNumber)
        {
            LoadSavedSolutionCommand command = Create(Solution, IterationNumber);
            Melmedex.Core.Commands.InvokeConfiguration configuration = invokeConfiguration.Clone();
            configuration.WillBeWaitedFor = true;
            Melmedex.Core.Commands.CurrentContext.AsCommandContext.InvokeAsync(configuration, command).Wait();
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static LoadSavedSolutionCommand Create()
        {
            return new LoadSavedSolutionCommand();
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static LoadSavedSolutionCommand Create(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Solution, int IterationNumber)
        {
            return new LoadSavedSolutionCommand().SetSolution(Solution).SetIterationNumber(IterationNumber);
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public LoadSavedSolutionCommand SetSolution(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference new_Solution)
        {
            Solution = new_Solution;
            _arguments_.Add("Solution");
            return this;
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public LoadSavedSolutionCommand SetIterationNumber(int new_IterationNumber)
        {
            IterationNumber = new_IterationNumber;
            _arguments_.Add("IterationNumber");
            return this;
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public void InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context)
        {
            context.InvokeAsync(this).Wait();
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IProtectedContext context)
        {
            return context.InvokeAsync(this);
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public void InvokeAndWait(Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, Melmedex.Core.Commands.IProtectedContext context)
        {
            context.InvokeAsync(progressMonitor, this).Wait();
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, Melmedex.Core.Commands.IProtectedContext context)
        {
            return context.InvokeAsync(progressMonitor, this);
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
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

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static string _GetDocumentation_(string paramName)
        {
            if (paramName.Length == 0)
            {
                return "<summary>\r\n Load previously saved solution in FLUENT (Specified by Iteration number).\r\n </summary>";
            }
            if (paramName == "Solution")
            {
                return "Solution Container reference";
            }
            if (paramName == "IterationNumber")
            {
                return "Iteration number of solution data to be loaded in FLUENT.";
            }
            return null;
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        private System.Collections.Generic.List<string> _arguments_
        {
            get
            {
                if (_argumentsList_ == null)
                {
                    _argumentsList_ = new System.Collections.Generic.List<string>();
                }
                return _argumentsList_;
            }
        }
    }
}
