namespace Melmedex.Fluent.Commands {
   /// <summary>
   /// Invoker for command 'Melmedex.Fluent.Commands.LoadSavedSolution'
   /// </summary>
   [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
   public class LoadSavedSolutionInvoker
   {
      /// <summary>
      /// Invokes the command.
      /// </summary>
      public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync( Melmedex.Core.Commands.IProtectedContext context,
         Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Solution , System.Int32 IterationNumber  )
      {
         var invoker = new LoadSavedSolutionInvoker();
         invoker.SetSolution( Solution );
         invoker.SetIterationNumber( IterationNumber );
         return context.InvokeAsync( Name, invoker._args);
      }
      /// <summary>
      /// Invokes the command and waits till it finishes its execution.
      /// </summary>
      public static void InvokeAndWait( Melmedex.Core.Commands.IProtectedContext context,
         Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Solution , System.Int32 IterationNumber  )
      {
         var invoker = new LoadSavedSolutionInvoker();
         invoker.SetSolution( Solution );
         invoker.SetIterationNumber( IterationNumber );
         context.InvokeAsync( Name, invoker._args).Wait();
      }
      /// <summary>
      /// Creates an invoker for the command.
      /// </summary>
      public static LoadSavedSolutionInvoker Create()
      {
         return new LoadSavedSolutionInvoker();
      }
      /// <summary>
      /// Sets the value for argument 'Solution'.
      /// </summary>
      public LoadSavedSolutionInvoker SetSolution( Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Solution )
      {
         _args["Solution"] = Solution;
         return this;
      }
      /// <summary>
      /// Sets the value for argument 'IterationNumber'.
      /// </summary>
      public LoadSavedSolutionInvoker SetIterationNumber( System.Int32 IterationNumber )
      {
         _args["IterationNumber"] = IterationNumber;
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

      public static string Name = @"LoadSavedSolution";
   }
}
