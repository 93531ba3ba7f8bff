namespace Melmedex.Fluent.Commands {
   /// <summary>
   /// Invoker for command 'Melmedex.Fluent.Commands.ReleaseSolutionConnection'
   /// </summary>
   [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
   public class ReleaseSolutionConnectionInvoker
   {
      /// <summary>
      /// Invokes the command.
      /// </summary>
      public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync( Melmedex.Core.Commands.IProtectedContext context,
         Melmedex.Core.DataModel.DataReference Entity , System.Object ConnectionKey  )
      {
         var invoker = new ReleaseSolutionConnectionInvoker();
         invoker.SetEntity( Entity );
         invoker.SetConnectionKey( ConnectionKey );
         return context.InvokeAsync( Name, invoker._args);
      }
      /// <summary>
      /// Invokes the command and waits till it finishes its execution.
      /// </summary>
      public static void InvokeAndWait( Melmedex.Core.Commands.IProtectedContext context,
         Melmedex.Core.DataModel.DataReference Entity , System.Object ConnectionKey  )
      {
         var invoker = new ReleaseSolutionConnectionInvoker();
         invoker.SetEntity( Entity );
         invoker.SetConnectionKey( ConnectionKey );
         context.InvokeAsync( Name, invoker._args).Wait();
      }
      /// <summary>
      /// Creates an invoker for the command.
      /// </summary>
      public static ReleaseSolutionConnectionInvoker Create()
      {
         return new ReleaseSolutionConnectionInvoker();
      }
      /// <summary>
      /// Sets the value for argument 'Entity'.
      /// </summary>
      public ReleaseSolutionConnectionInvoker SetEntity( Melmedex.Core.DataModel.DataReference Entity )
      {
         _args["Entity"] = Entity;
         return this;
      }
      /// <summary>
      /// Sets the value for argument 'ConnectionKey'.
      /// </summary>
      public ReleaseSolutionConnectionInvoker SetConnectionKey( System.Object ConnectionKey )
      {
         _args["ConnectionKey"] = ConnectionKey;
         return this;
      }
      /// <summary>
      /// Invokes the command with the args provided thus far and waits till it finishes its execution.
      /// </summary>
      public void InvokeAndWait( Melmedex.Core.Commands.IProtectedContext context )
      {
         context.InvokeAsync( Name, _args).Wait();
      }
      /// <summary>
      /// Invokes the command with the args provided thus far.
      /// </summary>
      public Melmedex.Core.Commands.CommandAsyncResult InvokeAsync( Melmedex.Core.Commands.IProtectedContext context )
      {
         return context.InvokeAsync(Name, _args);
      }
      private Melmedex.Core.Commands.ArgumentDictionary _args = new Melmedex.Core.Commands.ArgumentDictionary();

      public static string Name = @"ReleaseSolutionConnection";
   }
}
