using System.Collections.Generic;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.DataSpecs;
using Melmedex.Fluent.Data;

namespace Melmedex.Fluent.Query
{
    [QueryAttribute("GetSolutionInformationFile", Exposure = ExposureLevel.Local)]
    [DataContainerMethodForJournaling("Melmedex.Fluent.Addin:SetupContainer", "GetSolutionInformationFile")]
    public class GetSolutionInformationFile : IQuery
    {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public bool _IsArgListProcessed_;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        private List<string> _argumentsList_;

        [ParameterAttribute]
        public DataContainerReference Setup { get; set; }

        [ParameterAttribute(IsReturnValue = true)]
        public Output<string> File { get; set; }

        public void Execute(IQueryContext context)
        {
            var fluentSetupData = Utilities.GetFluentSetupObject(Setup, context);
            string wd = fluentSetupData.GetWorkingDirectory(context);
            var solutionInfo = string.IsNullOrEmpty(wd) ? string.Empty : System.IO.Path.Combine(wd, "Solution.trn");
            if (!System.IO.File.Exists(solutionInfo))
            {
                string containerDir = Melmedex.Core.FileManagement.Queries.GetContainerManagedDirectoryQuery.
                    InvokeAndWait("progress", fluentSetupData.Container.ContainerReference, "Fluent", null, false);
                var solInfoContainerDir = string.IsNullOrEmpty(containerDir) ? string.Empty : System.IO.Path.Combine(containerDir, "Solution.trn");
                if (System.IO.File.Exists(solInfoContainerDir))
                {
                    solutionInfo = solInfoContainerDir;
                }
            }
            Output.SetIfNotNull(File, solutionInfo);
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.Commands.Output<string> InvokeAsync(Melmedex.Core.Commands.IQueryContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Setup)
        {
            Melmedex.Fluent.Query.GetSolutionInformationFile query = new Melmedex.Fluent.Query.GetSolutionInformationFile();
            query.SetSetup(Setup);
            Melmedex.Core.Commands.Output<string> file = new Melmedex.Core.Commands.Output<string>();
            query.SetFile(file);
            context.InvokeAsync(query);
            return file;
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public static string InvokeAndWait(Melmedex.Core.Commands.IQueryContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Setup)
        {
            Melmedex.Fluent.Query.GetSolutionInformationFile query = new Melmedex.Fluent.Query.GetSolutionInformationFile();
            query.SetSetup(Setup);
            Melmedex.Core.Commands.Output<string> file = new Melmedex.Core.Commands.Output<string>();
            query.SetFile(file);
            var invokeConfiguration = new Melmedex.Core.Commands.InvokeConfiguration{ WillBeWaitedFor = true };
            context.InvokeAsync(invokeConfiguration, query).Wait();
            return file.Get();
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.Commands.Output<string> InvokeAsync(Melmedex.Core.Commands.IQueryContext context, Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Setup)
        {
            Melmedex.Fluent.Query.GetSolutionInformationFile query = new Melmedex.Fluent.Query.GetSolutionInformationFile();
            query.SetSetup(Setup);
            Melmedex.Core.Commands.Output<string> file = new Melmedex.Core.Commands.Output<string>();
            query.SetFile(file);
            context.InvokeAsync(progressMonitor, query);
            return file;
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public static string InvokeAndWait(Melmedex.Core.Commands.IQueryContext context, Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Setup)
        {
            Melmedex.Fluent.Query.GetSolutionInformationFile query = new Melmedex.Fluent.Query.GetSolutionInformationFile();
            query.SetSetup(Setup);
            Melmedex.Core.Commands.Output<string> file = new Melmedex.Core.Commands.Output<string>();
            query.SetFile(file);
            var invokeConfiguration = new Melmedex.Core.Commands.InvokeConfiguration{ WillBeWaitedFor = true, ProgressMonitor = progressMonitor };
            context.InvokeAsync(invokeConfiguration, query).Wait();
            return file.Get();
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.Commands.Output<string> InvokeAsync(Melmedex.Core.Commands.IQueryContext context, Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Setup)
        {
            Melmedex.Fluent.Query.GetSolutionInformationFile query = new Melmedex.Fluent.Query.GetSolutionInformationFile();
            query.SetSetup(Setup);
            Melmedex.Core.Commands.Output<string> file = new Melmedex.Core.Commands.Output<string>();
            query.SetFile(file);
            context.InvokeAsync(invokeConfiguration, query);
            return file;
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public static string InvokeAndWait(Melmedex.Core.Commands.IQueryContext context, Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Setup)
        {
            Melmedex.Fluent.Query.GetSolutionInformationFile query = new Melmedex.Fluent.Query.GetSolutionInformationFile();
            query.SetSetup(Setup);
            Melmedex.Core.Commands.Output<string> file = new Melmedex.Core.Commands.Output<string>();
            query.SetFile(file);
            invokeConfiguration = invokeConfiguration.Clone();
            invokeConfiguration.WillBeWaitedFor = true;
            context.InvokeAsync(invokeConfiguration, query).Wait();
            return file.Get();
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.Commands.Output<string> InvokeAsync(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Setup)
        {
            Melmedex.Fluent.Query.GetSolutionInformationFile query = new Melmedex.Fluent.Query.GetSolutionInformationFile();
            query.SetSetup(Setup);
            Melmedex.Core.Commands.Output<string> file = new Melmedex.Core.Commands.Output<string>();
            query.SetFile(file);
            CurrentContext.AsQueryContext.InvokeAsync(query);
            return file;
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public static string InvokeAndWait(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Setup)
        {
            Melmedex.Fluent.Query.GetSolutionInformationFile query = new Melmedex.Fluent.Query.GetSolutionInformationFile();
            query.SetSetup(Setup);
            Melmedex.Core.Commands.Output<string> file = new Melmedex.Core.Commands.Output<string>();
            query.SetFile(file);
            var invokeConfiguration = new Melmedex.Core.Commands.InvokeConfiguration{ WillBeWaitedFor = true };
            CurrentContext.AsQueryContext.InvokeAsync(invokeConfiguration, query).Wait();
            return file.Get();
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.Commands.Output<string> InvokeAsync(Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Setup)
        {
            Melmedex.Fluent.Query.GetSolutionInformationFile query = new Melmedex.Fluent.Query.GetSolutionInformationFile();
            query.SetSetup(Setup);
            Melmedex.Core.Commands.Output<string> file = new Melmedex.Core.Commands.Output<string>();
            query.SetFile(file);
            CurrentContext.AsQueryContext.InvokeAsync(invokeConfiguration, query);
            return file;
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public static string InvokeAndWait(Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Setup)
        {
            Melmedex.Fluent.Query.GetSolutionInformationFile query = new Melmedex.Fluent.Query.GetSolutionInformationFile();
            query.SetSetup(Setup);
            Melmedex.Core.Commands.Output<string> file = new Melmedex.Core.Commands.Output<string>();
            query.SetFile(file);
            invokeConfiguration = invokeConfiguration.Clone();
            invokeConfiguration.WillBeWaitedFor = true;
            CurrentContext.AsQueryContext.InvokeAsync(invokeConfiguration, query).Wait();
            return file.Get();
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Fluent.Query.GetSolutionInformationFile Create()
        {
            return new Melmedex.Fluent.Query.GetSolutionInformationFile();
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Fluent.Query.GetSolutionInformationFile Create(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Setup)
        {
            Melmedex.Fluent.Query.GetSolutionInformationFile obj = new Melmedex.Fluent.Query.GetSolutionInformationFile();
            obj.SetSetup(Setup);
            Melmedex.Core.Commands.Output<string> file = new Melmedex.Core.Commands.Output<string>();
            obj.SetFile(file);
            return obj;
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public Melmedex.Fluent.Query.GetSolutionInformationFile SetSetup(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference new_Setup)
        {
            Setup = new_Setup;
            _arguments_.Add("Setup");
            return this;
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public Melmedex.Fluent.Query.GetSolutionInformationFile SetFile(Melmedex.Core.Commands.Output<string> new_File)
        {
            File = new_File;
            _arguments_.Add("File");
            return this;
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public string InvokeAndWait(Melmedex.Core.Commands.IQueryContext context)
        {
            if (File == null)
            {
                SetFile(new Melmedex.Core.Commands.Output<string>());
            }
            context.InvokeAsync(this).Wait();
            return File.Get();
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public Melmedex.Core.Commands.Output<string> InvokeAsync(Melmedex.Core.Commands.IQueryContext context)
        {
            if (File == null)
            {
                SetFile(new Melmedex.Core.Commands.Output<string>());
            }
            context.InvokeAsync(this);
            return File;
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public string InvokeAndWait(Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, Melmedex.Core.Commands.IQueryContext context)
        {
            if (File == null)
            {
                SetFile(new Melmedex.Core.Commands.Output<string>());
            }
            context.InvokeAsync(progressMonitor, this).Wait();
            return File.Get();
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public Melmedex.Core.Commands.Output<string> InvokeAsync(Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, Melmedex.Core.Commands.IQueryContext context)
        {
            if (File == null)
            {
                SetFile(new Melmedex.Core.Commands.Output<string>());
            }
            context.InvokeAsync(progressMonitor, this);
            return File;
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public System.Collections.Generic.IEnumerable<string> _SpecifiedArguments_
        {
            get
            {
                return _argumentsList_;
            }
            set
            {
                _argumentsList_ = new List<string>(value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public static string _GetDocumentation_(string paramName)
        {
            if (paramName.Length == 0)
            {
                return "<summary>\r\n \r\n </summary>";
            }
            return null;
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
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
