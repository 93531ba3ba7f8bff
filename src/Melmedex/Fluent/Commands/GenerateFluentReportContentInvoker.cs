using System;
using System.Runtime.Remoting;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;

namespace Melmedex.Fluent.Commands
{
    [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class GenerateFluentReportContentInvoker
    {
        public GenerateFluentReportContentInvoker()
        {
        }
        public static string Name = "GenerateFluentReportContent";
        private Melmedex.Core.Commands.ArgumentDictionary _args = new Melmedex.Core.Commands.ArgumentDictionary();

        public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IProtectedContext context, System.Object ReportObject, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            var Invoker = new GenerateFluentReportContentInvoker();
            Invoker.SetReportObject(ReportObject);
            Invoker.SetContainer(Container);
            return context.InvokeAsync(Name, Invoker._args);
        }

        public static void InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context, System.Object ReportObject, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            var Invoker = new GenerateFluentReportContentInvoker();
            Invoker.SetReportObject(ReportObject);
            Invoker.SetContainer(Container);
            context.InvokeAsync(Name, Invoker._args).Wait();
        }

        public static GenerateFluentReportContentInvoker Create()
        {
            return new GenerateFluentReportContentInvoker();
        }
            
                    
        public GenerateFluentReportContentInvoker SetReportObject(System.Object ReportObject)
        {
            _args["ReportObject"] = ReportObject;
            return this;
        }
            
                
        public GenerateFluentReportContentInvoker SetContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            _args["Container"] = Container;
            return this;
        }
            
        public void InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context)
        {
            context.InvokeAsync(Name, _args).Wait();
        }
    
        public Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IProtectedContext context)
        {
            return context.InvokeAsync(Name, _args);
        }
    }
}
