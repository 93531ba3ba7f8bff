namespace Melmedex.Fluent.Commands {
   /// <summary>
   /// Invoker for command 'Melmedex.Fluent.Commands.Interrupt'
   /// </summary>
   [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
   public class InterruptInvoker
   {
      /// <summary>
      /// Invokes the command.
      /// </summary>
      public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync( Melmedex.Core.Commands.IProtectedContext context,
         Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SolutionContainer  )
      {
         var invoker = new InterruptInvoker();
         invoker.SetSolutionContainer( SolutionContainer );
         return context.InvokeAsync( Name, invoker._args);
      }
      /// <summary>
      /// Invokes the command and waits till it finishes its execution.
      /// </summary>
      public static void InvokeAndWait( Melmedex.Core.Commands.IProtectedContext context,
         Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SolutionContainer  )
      {
         var invoker = new InterruptInvoker();
         invoker.SetSolutionContainer( SolutionContainer );
         context.InvokeAsync( Name, invoker._args).Wait();
      }
      /// <summary>
      /// Creates an invoker for the command.
      /// </summary>
      public static InterruptInvoker Create()
      {
         return new InterruptInvoker();
      }
      /// <summary>
      /// Sets the value for argument 'SolutionContainer'.
      /// </summary>
      public InterruptInvoker SetSolutionContainer( Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SolutionContainer )
      {
         _args["SolutionContainer"] = SolutionContainer;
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

      public static string Name = @"Interrupt";
   }
}
