using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Fluent.Data;
namespace Melmedex.Fluent.Commands
{
    /// <summary>
    /// <para> Accepts an interrupted Solution as Up-to-Date. </para>
    /// The specified Solution component should be in Interrupted state. 
    /// As a result of this command, the Solution will be marked Up-to-date.
    /// </summary>
    [Melmedex.Core.Commands.CommandAttribute("MarkSolutionUpToDate", Exposure = Melmedex.Core.DataSpecs.ExposureLevel.JournalOnly)]
    [Melmedex.Core.DataModel.ProjectSystem.DataContainerMethodForJournaling("Melmedex.Fluent.Addin:SolutionContainer", "MarkUpToDate")]
    public class MarkSolutionUpToDateCommand : Melmedex.Core.Commands.ICommand, Melmedex.Core.Commands.ICommandBase
    {
        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public bool _IsArgListProcessed_;

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        private System.Collections.Generic.List<string> _argumentsList_;

        /// <summary>
        /// Reference to FLUENT Solution Container.
        /// </summary>
        [Melmedex.Core.Commands.ParameterAttribute]
        public Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container
        {
            get;
            set;
        }

        public void Execute(Melmedex.Core.Commands.IFullContext context)
        {
            Melmedex.Fluent.Data.SolutionData solutiondata = Fluent.Utilities.GetFluentSolutionObject(Container, context);

            // open a container write lock for the solution container
            using (context.ContainerWriteLock(solutiondata.Container.ContainerReference))
            {
                SolutionData copy = solutiondata;
                copy.SetProperty("solutionStatus", Melmedex.Fluent.Data.SolutionStatus.Finished);
                solutiondata.Container.SignalOutputsGenerated();
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            return context.InvokeAsync(Create(Container));
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            MarkSolutionUpToDateCommand command = Create(Container);
            Melmedex.Core.Commands.InvokeConfiguration configuration = new Melmedex.Core.Commands.InvokeConfiguration();
            configuration.WillBeWaitedFor = true;
            context.InvokeAsync(configuration, command).Wait();
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            return context.InvokeAsync(progressMonitor, Create(Container));
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            MarkSolutionUpToDateCommand command = Create(Container);
            Melmedex.Core.Commands.InvokeConfiguration configuration = new Melmedex.Core.Commands.InvokeConfiguration();
            configuration.WillBeWaitedFor = true;
            configuration.ProgressMonitor = progressMonitor;
            context.InvokeAsync(configuration, command).Wait();
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            return context.InvokeAsync(invokeConfiguration, Create(Container));
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            MarkSolutionUpToDateCommand command = Create(Container);
            Melmedex.Core.Commands.InvokeConfiguration configuration = invokeConfiguration.Clone();
            configuration.WillBeWaitedFor = true;
            context.InvokeAsync(configuration, command).Wait();
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            return Melmedex.Core.Commands.CurrentContext.AsCommandContext.InvokeAsync(Create(Container));
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            MarkSolutionUpToDateCommand command = Create(Container);
            Melmedex.Core.Commands.InvokeConfiguration configuration = new Melmedex.Core.Commands.InvokeConfiguration();
            configuration.WillBeWaitedFor = true;
            Melmedex.Core.Commands.CurrentContext.AsCommandContext.InvokeAsync(configuration, command).Wait();
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            return Melmedex.Core.Commands.CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, Create(Container));
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            MarkSolutionUpToDateCommand command = Create(Container);
            Melmedex.Core.Commands.InvokeConfiguration configuration = invokeConfiguration.Clone();
            configuration.WillBeWaitedFor = true;
            Melmedex.Core.Commands.CurrentContext.AsCommandContext.InvokeAsync(configuration, command).Wait();
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static MarkSolutionUpToDateCommand Create()
        {
            return new MarkSolutionUpToDateCommand();
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static MarkSolutionUpToDateCommand Create(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            return new MarkSolutionUpToDateCommand().SetContainer(Container);
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public MarkSolutionUpToDateCommand SetContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference new_Container)
        {
            Container = new_Container;
            _arguments_.Add("Container");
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
                return "<summary>\r\n <para> Accepts an interrupted Solution as Up-to-Date. </para>\r\n The specified Solution component should be in Interrupted state. \r\n As a result of this command, the Solution will be marked Up-to-date.\r\n </summary>";
            }
            if (paramName == "Container")
            {
                return "Reference to FLUENT Solution Container.";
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
