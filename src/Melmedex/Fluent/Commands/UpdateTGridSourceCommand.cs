using Melmedex.Fluent.Cortex;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.ProjectSchematic;
using Melmedex.Fluent.Common;
using Melmedex.Fluent.Data;
using Melmedex.Core.Locale;

namespace Melmedex.Fluent.Commands
{
    [Command("UpdateTGridSourceCommand")]
    public class UpdateTGridSourceCommand : ICommand
    {
        /// <summary>
        /// The Design Point Container for this TGrid
        /// </summary>
        [Parameter]
        public DataContainerReference Container { get; set; }

        [Parameter]
        public SourceContainerDictionary SourceContainers { get; set; }

        public void Execute(IFullContext context)
        {
            var fluentTGridData = Utilities.GetFluentTGridObject(Container, context);
            fluentTGridData.UpdateUpstreamConnection(context, SourceContainers);
            fluentTGridData.UpstreamChanged(context);
        }
        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, Melmedex.ProjectSchematic.SourceContainerDictionary SourceContainers)
        {
            var __command__ = new global::Melmedex.Fluent.Commands.UpdateTGridSourceCommand();
            __command__.SetContainer(Container);
            __command__.SetSourceContainers(SourceContainers);
            return context.InvokeAsync(__command__);
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, Melmedex.ProjectSchematic.SourceContainerDictionary SourceContainers)
        {
            var __command__ = new global::Melmedex.Fluent.Commands.UpdateTGridSourceCommand();
            __command__.SetContainer(Container);
            __command__.SetSourceContainers(SourceContainers);
            InvokeConfiguration __invokeConfiguration__ = new InvokeConfiguration();
            __invokeConfiguration__.WillBeWaitedFor = true;
            context.InvokeAsync(__invokeConfiguration__, __command__).Wait();
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(IProtectedContext context, Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, Melmedex.ProjectSchematic.SourceContainerDictionary SourceContainers)
        {
            var __command__ = new global::Melmedex.Fluent.Commands.UpdateTGridSourceCommand();
            __command__.SetContainer(Container);
            __command__.SetSourceContainers(SourceContainers);
            return context.InvokeAsync(progressMonitor, __command__);
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(IProtectedContext context, Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, Melmedex.ProjectSchematic.SourceContainerDictionary SourceContainers)
        {
            var __command__ = new global::Melmedex.Fluent.Commands.UpdateTGridSourceCommand();
            __command__.SetContainer(Container);
            __command__.SetSourceContainers(SourceContainers);
            InvokeConfiguration __invokeConfiguration__ = new InvokeConfiguration();
            __invokeConfiguration__.WillBeWaitedFor = true;
            __invokeConfiguration__.ProgressMonitor = progressMonitor;
            context.InvokeAsync(__invokeConfiguration__, __command__).Wait();
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(IProtectedContext context, Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, Melmedex.ProjectSchematic.SourceContainerDictionary SourceContainers)
        {
            var __command__ = new global::Melmedex.Fluent.Commands.UpdateTGridSourceCommand();
            __command__.SetContainer(Container);
            __command__.SetSourceContainers(SourceContainers);
            return context.InvokeAsync(invokeConfiguration, __command__);
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(IProtectedContext context, Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, Melmedex.ProjectSchematic.SourceContainerDictionary SourceContainers)
        {
            var __command__ = new global::Melmedex.Fluent.Commands.UpdateTGridSourceCommand();
            __command__.SetContainer(Container);
            __command__.SetSourceContainers(SourceContainers);
            invokeConfiguration = invokeConfiguration.Clone();
            invokeConfiguration.WillBeWaitedFor = true;
            context.InvokeAsync(invokeConfiguration, __command__).Wait();
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, Melmedex.ProjectSchematic.SourceContainerDictionary SourceContainers)
        {
            var __command__ = new global::Melmedex.Fluent.Commands.UpdateTGridSourceCommand();
            __command__.SetContainer(Container);
            __command__.SetSourceContainers(SourceContainers);
            return Melmedex.Core.Commands.CurrentContext.AsCommandContext.InvokeAsync(__command__);
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, Melmedex.ProjectSchematic.SourceContainerDictionary SourceContainers)
        {
            var __command__ = new global::Melmedex.Fluent.Commands.UpdateTGridSourceCommand();
            __command__.SetContainer(Container);
            __command__.SetSourceContainers(SourceContainers);
            InvokeConfiguration __invokeConfiguration__ = new InvokeConfiguration();
            __invokeConfiguration__.WillBeWaitedFor = true;
            Melmedex.Core.Commands.CurrentContext.AsCommandContext.InvokeAsync(__invokeConfiguration__, __command__).Wait();
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, Melmedex.ProjectSchematic.SourceContainerDictionary SourceContainers)
        {
            var __command__ = new global::Melmedex.Fluent.Commands.UpdateTGridSourceCommand();
            __command__.SetContainer(Container);
            __command__.SetSourceContainers(SourceContainers);
            return Melmedex.Core.Commands.CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, __command__);
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, Melmedex.ProjectSchematic.SourceContainerDictionary SourceContainers)
        {
            var __command__ = new global::Melmedex.Fluent.Commands.UpdateTGridSourceCommand();
            __command__.SetContainer(Container);
            __command__.SetSourceContainers(SourceContainers);
            invokeConfiguration = invokeConfiguration.Clone();
            invokeConfiguration.WillBeWaitedFor = true;
            Melmedex.Core.Commands.CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, __command__).Wait();
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static global::Melmedex.Fluent.Commands.UpdateTGridSourceCommand Create()
        {
            return new global::Melmedex.Fluent.Commands.UpdateTGridSourceCommand();
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static global::Melmedex.Fluent.Commands.UpdateTGridSourceCommand Create(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, Melmedex.ProjectSchematic.SourceContainerDictionary SourceContainers)
        {
            var __command__ = new global::Melmedex.Fluent.Commands.UpdateTGridSourceCommand();
            __command__.SetContainer(Container);
            __command__.SetSourceContainers(SourceContainers);
            return __command__;
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public UpdateTGridSourceCommand SetContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference new_Container)
        {
            Container = new_Container;
            _arguments_.Add("Container");
            return this;
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public UpdateTGridSourceCommand SetSourceContainers(Melmedex.ProjectSchematic.SourceContainerDictionary new_SourceContainers)
        {
            SourceContainers = new_SourceContainers;
            _arguments_.Add("SourceContainers");
            return this;
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public void InvokeAndWait(IProtectedContext context)
        {
            context.InvokeAsync(this).Wait();
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(IProtectedContext context)
        {
            return context.InvokeAsync(this);
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public void InvokeAndWait(Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, IProtectedContext context)
        {
            context.InvokeAsync(progressMonitor, this).Wait();
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, IProtectedContext context)
        {
            return context.InvokeAsync(progressMonitor, this);
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public bool _IsArgListProcessed_ = false;

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        private System.Collections.Generic.List<string> _argumentsList_;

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
        new public static string _GetDocumentation_(string paramName)
        {
            switch (paramName)
            {
                case "":
                    return "<summary>\r\n This is the callback function called when the upstream dependencies change\r\n for Fluent Mesh Cell.\r\n </summary>";
                default:
                    return null;
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        private System.Collections.Generic.List<string> _arguments_
        {
get
            {
                if (_argumentsList_ == null) _argumentsList_ = new System.Collections.Generic.List<string>();
                return _argumentsList_;
            }
        }
    }
}
