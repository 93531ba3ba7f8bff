using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;

namespace Melmedex.Fluent.Query
{
    [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class GetDxRomInfoFileInvoker
    {
        public static Output<string[]> InvokeAsync(IQueryContext context)
        {
            GetDxRomInfoFileInvoker command = new GetDxRomInfoFileInvoker();
            var result = new Output<string[]>();
            command.SetUserSelection(result);
            context.InvokeAsync(GetDxRomInfoFileInvoker.Name,command._args);
            return result;
        }
        public static string[] InvokeAndWait(IQueryContext context)
        {
            GetDxRomInfoFileInvoker command = new GetDxRomInfoFileInvoker();
            var result = new Output<string[]>();
            command.SetUserSelection(result);
            context.InvokeAsync(GetDxRomInfoFileInvoker.Name,command._args).Wait();
            return result.Get();
        }
        public static GetDxRomInfoFileInvoker Create()
        {
            return new GetDxRomInfoFileInvoker();
        }
        public static string Name = "GetDxRomInfoFile";
        private ArgumentDictionary _args = new ArgumentDictionary();
        
        
        public GetDxRomInfoFileInvoker SetUserSelection(Output<string[]> UserSelection)
        {
            _args["UserSelection"] = UserSelection;
            return this;
        }
    }
}
