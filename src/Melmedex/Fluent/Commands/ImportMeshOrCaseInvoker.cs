namespace Melmedex.Fluent.Commands {
   /// <summary>
   /// Invoker for command 'Melmedex.Fluent.Commands.ImportMeshOrCase'
   /// </summary>
   [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
   public class ImportMeshOrCaseInvoker
   {
      /// <summary>
      /// Invokes the command.
      /// </summary>
      public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync( Melmedex.Core.Commands.IProtectedContext context,
         Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer , System.String FilePath , System.Object FileType , System.Boolean ImportModelSettings  )
      {
         var invoker = new ImportMeshOrCaseInvoker();
         invoker.SetSetupContainer( SetupContainer );
         invoker.SetFilePath( FilePath );
         invoker.SetFileType( FileType );
         invoker.SetImportModelSettings( ImportModelSettings );
         return context.InvokeAsync( Name, invoker._args);
      }
      /// <summary>
      /// Invokes the command and waits till it finishes its execution.
      /// </summary>
      public static void InvokeAndWait( Melmedex.Core.Commands.IProtectedContext context,
         Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer , System.String FilePath , System.Object FileType , System.Boolean ImportModelSettings  )
      {
         var invoker = new ImportMeshOrCaseInvoker();
         invoker.SetSetupContainer( SetupContainer );
         invoker.SetFilePath( FilePath );
         invoker.SetFileType( FileType );
         invoker.SetImportModelSettings( ImportModelSettings );
         context.InvokeAsync( Name, invoker._args).Wait();
      }
      /// <summary>
      /// Creates an invoker for the command.
      /// </summary>
      public static ImportMeshOrCaseInvoker Create()
      {
         return new ImportMeshOrCaseInvoker();
      }
      /// <summary>
      /// Sets the value for argument 'SetupContainer'.
      /// </summary>
      public ImportMeshOrCaseInvoker SetSetupContainer( Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer )
      {
         _args["SetupContainer"] = SetupContainer;
         return this;
      }
      /// <summary>
      /// Sets the value for argument 'FilePath'.
      /// </summary>
      public ImportMeshOrCaseInvoker SetFilePath( System.String FilePath )
      {
         _args["FilePath"] = FilePath;
         return this;
      }
      /// <summary>
      /// Sets the value for argument 'FileType'.
      /// </summary>
      public ImportMeshOrCaseInvoker SetFileType( System.Object FileType )
      {
         _args["FileType"] = FileType;
         return this;
      }
      /// <summary>
      /// Sets the value for argument 'ImportModelSettings'.
      /// </summary>
      public ImportMeshOrCaseInvoker SetImportModelSettings( System.Boolean ImportModelSettings )
      {
         _args["ImportModelSettings"] = ImportModelSettings;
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

      public static string Name = @"ImportMeshOrCase";
   }
}
