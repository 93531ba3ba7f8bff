namespace Melmedex.Fluent.Commands {
   /// <summary>
   /// Invoker for command 'Melmedex.Fluent.Commands.LaunchFluent'
   /// </summary>
   [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
   public class LaunchFluentInvoker
   {
      /// <summary>
      /// Invokes the command.
      /// </summary>
      public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync( Melmedex.Core.Commands.IProtectedContext context,
         Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container , System.Boolean BatchMode , System.Boolean PendingMode , System.Boolean InternallyStarted , System.Boolean IsUadpViaRsm , System.Boolean IsSetupUpdate , System.Boolean ResumeSolutionUpdate  )
      {
         var invoker = new LaunchFluentInvoker();
         invoker.SetContainer( Container );
         invoker.SetBatchMode( BatchMode );
         invoker.SetPendingMode( PendingMode );
         invoker.SetInternallyStarted( InternallyStarted );
         invoker.SetIsUadpViaRsm( IsUadpViaRsm );
         invoker.SetIsSetupUpdate( IsSetupUpdate );
         invoker.SetResumeSolutionUpdate( ResumeSolutionUpdate );
         return context.InvokeAsync( Name, invoker._args);
      }
      /// <summary>
      /// Invokes the command and waits till it finishes its execution.
      /// </summary>
      public static void InvokeAndWait( Melmedex.Core.Commands.IProtectedContext context,
         Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container , System.Boolean BatchMode , System.Boolean PendingMode , System.Boolean InternallyStarted , System.Boolean IsUadpViaRsm , System.Boolean IsSetupUpdate , System.Boolean ResumeSolutionUpdate  )
      {
         var invoker = new LaunchFluentInvoker();
         invoker.SetContainer( Container );
         invoker.SetBatchMode( BatchMode );
         invoker.SetPendingMode( PendingMode );
         invoker.SetInternallyStarted( InternallyStarted );
         invoker.SetIsUadpViaRsm( IsUadpViaRsm );
         invoker.SetIsSetupUpdate( IsSetupUpdate );
         invoker.SetResumeSolutionUpdate( ResumeSolutionUpdate );
         context.InvokeAsync( Name, invoker._args).Wait();
      }
      /// <summary>
      /// Creates an invoker for the command.
      /// </summary>
      public static LaunchFluentInvoker Create()
      {
         return new LaunchFluentInvoker();
      }
      /// <summary>
      /// Sets the value for argument 'Container'.
      /// </summary>
      public LaunchFluentInvoker SetContainer( Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container )
      {
         _args["Container"] = Container;
         return this;
      }
      /// <summary>
      /// Sets the value for argument 'BatchMode'.
      /// </summary>
      public LaunchFluentInvoker SetBatchMode( System.Boolean BatchMode )
      {
         _args["BatchMode"] = BatchMode;
         return this;
      }
      /// <summary>
      /// Sets the value for argument 'PendingMode'.
      /// </summary>
      public LaunchFluentInvoker SetPendingMode( System.Boolean PendingMode )
      {
         _args["PendingMode"] = PendingMode;
         return this;
      }
      /// <summary>
      /// Sets the value for argument 'InternallyStarted'.
      /// </summary>
      public LaunchFluentInvoker SetInternallyStarted( System.Boolean InternallyStarted )
      {
         _args["InternallyStarted"] = InternallyStarted;
         return this;
      }
      /// <summary>
      /// Sets the value for argument 'IsUadpViaRsm'.
      /// </summary>
      public LaunchFluentInvoker SetIsUadpViaRsm( System.Boolean IsUadpViaRsm )
      {
         _args["IsUadpViaRsm"] = IsUadpViaRsm;
         return this;
      }
      /// <summary>
      /// Sets the value for argument 'IsSetupUpdate'.
      /// </summary>
      public LaunchFluentInvoker SetIsSetupUpdate( System.Boolean IsSetupUpdate )
      {
         _args["IsSetupUpdate"] = IsSetupUpdate;
         return this;
      }
      /// <summary>
      /// Sets the value for argument 'ResumeSolutionUpdate'.
      /// </summary>
      public LaunchFluentInvoker SetResumeSolutionUpdate( System.Boolean ResumeSolutionUpdate )
      {
         _args["ResumeSolutionUpdate"] = ResumeSolutionUpdate;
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

      public static string Name = @"LaunchFluent";
   }
}
