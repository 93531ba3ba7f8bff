using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;

namespace Melmedex.Fluent.Query
{
    [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class GetDxRomAttributeInvoker
    {
        public static Output<string> InvokeAsync(IQueryContext context, DataReference System, string Key)
        {
            GetDxRomAttributeInvoker command = new GetDxRomAttributeInvoker();
            command.SetSystem(System);
            command.SetKey(Key);
            var result = new Output<string>();
            command.SetValue(result);
            context.InvokeAsync(GetDxRomAttributeInvoker.Name,command._args);
            return result;
        }
        public static string InvokeAndWait(IQueryContext context, DataReference System, string Key)
        {
            GetDxRomAttributeInvoker command = new GetDxRomAttributeInvoker();
            command.SetSystem(System);
            command.SetKey(Key);
            var result = new Output<string>();
            command.SetValue(result);
            context.InvokeAsync(GetDxRomAttributeInvoker.Name,command._args).Wait();
            return result.Get();
        }
        public static GetDxRomAttributeInvoker Create()
        {
            return new GetDxRomAttributeInvoker();
        }
        public static string Name = "GetDxRomAttribute";
        private ArgumentDictionary _args = new ArgumentDictionary();
        
        
        public GetDxRomAttributeInvoker SetSystem(DataReference System)
        {
            _args["System"] = System;
            return this;
        }
        public GetDxRomAttributeInvoker SetKey(string Key)
        {
            _args["Key"] = Key;
            return this;
        }
        public GetDxRomAttributeInvoker SetValue(Output<string> Value)
        {
            _args["Value"] = Value;
            return this;
        }
        public void InvokeAndWait(IQueryContext context)
        {
            context.InvokeAsync(Name, _args).Wait();
        }
        public CommandAsyncResult InvokeAsync(IQueryContext context)
        {
            return context.InvokeAsync(Name, _args);
        }
    }
}
