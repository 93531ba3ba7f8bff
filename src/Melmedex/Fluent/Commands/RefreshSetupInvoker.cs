namespace Melmedex.Fluent.Commands {
   /// <summary>
   /// Invoker for command 'Melmedex.Fluent.Commands.RefreshSetup'
   /// </summary>
   [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
   public class RefreshSetupInvoker
   {
      /// <summary>
      /// Invokes the command.
      /// </summary>
      public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync( Melmedex.Core.Commands.IProtectedContext context,
         Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container , System.Boolean ForceMeshUpdate  )
      {
         var invoker = new RefreshSetupInvoker();
         invoker.SetContainer( Container );
         invoker.SetForceMeshUpdate( ForceMeshUpdate );
         return context.InvokeAsync( Name, invoker._args);
      }
      /// <summary>
      /// Invokes the command and waits till it finishes its execution.
      /// </summary>
      public static void InvokeAndWait( Melmedex.Core.Commands.IProtectedContext context,
         Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container , System.Boolean ForceMeshUpdate  )
      {
         var invoker = new RefreshSetupInvoker();
         invoker.SetContainer( Container );
         invoker.SetForceMeshUpdate( ForceMeshUpdate );
         context.InvokeAsync( Name, invoker._args).Wait();
      }
      /// <summary>
      /// Creates an invoker for the command.
      /// </summary>
      public static RefreshSetupInvoker Create()
      {
         return new RefreshSetupInvoker();
      }
      /// <summary>
      /// Sets the value for argument 'Container'.
      /// </summary>
      public RefreshSetupInvoker SetContainer( Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container )
      {
         _args["Container"] = Container;
         return this;
      }
      /// <summary>
      /// Sets the value for argument 'ForceMeshUpdate'.
      /// </summary>
      public RefreshSetupInvoker SetForceMeshUpdate( System.Boolean ForceMeshUpdate )
      {
         _args["ForceMeshUpdate"] = ForceMeshUpdate;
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

      public static string Name = @"RefreshSetup";
   }
}
