namespace Melmedex.Fluent.Commands {
   using Melmedex.Core.DataModel.ProjectSystem;
   using Melmedex.Core.Commands;

   /// <summary>
   /// A wrapper class for reading and writing Melmedex.Core.DataModel.DataReference of type ReleaseSolutionConnectionCommand .<br/>
   /// It inherits from <see cref="ReleaseSolutionConnectionCommandEntityReader"/>.
   /// </summary>
   [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
   public class ReleaseSolutionConnectionCommandEntityWriter : ReleaseSolutionConnectionCommandEntityReader
   {

      /// <summary>
      /// Construct a wrapper for the underlying data entity.
      /// </summary>
      public ReleaseSolutionConnectionCommandEntityWriter(Melmedex.Core.DataModel.DataReference entityReference, Project project) : base(entityReference, project)
      {
         _project = project;
      }

      private readonly Project _project;

   }
}
