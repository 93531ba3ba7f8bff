namespace Melmedex.Fluent.Commands {
   using Melmedex.Core.DataModel.ProjectSystem;
   using Melmedex.Core.Commands;

   /// <summary>
   /// A wrapper class for reading Melmedex.Core.DataModel.DataReference of type ReleaseSolutionConnectionCommand .<br/>
   /// </summary>
   [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
   public class ReleaseSolutionConnectionCommandEntityReader
   {
      public const string TypeString = @"ReleaseSolutionConnectionCommand";

      /// <summary>
      /// Constructs a new instance of the reader.
      /// </summary>
      /// <exception cref="System.ArgumentException">
      /// Thrown if the type of the specified reference doesn't match with the type which this class specializes in reading.
      ///</exception>
      public ReleaseSolutionConnectionCommandEntityReader(Melmedex.Core.DataModel.DataReference entityReference, IReadDataModel project)
      {
         if (entityReference.Type != TypeString)
         {
            throw new System.ArgumentException("Expected entity of type ReleaseSolutionConnectionCommand, got " + entityReference.DataIdentifier, nameof(entityReference));
         }
         _entity = entityReference;
         _project = project;
      }

      /// <summary>
      /// The underlying data entity.
      /// </summary>
      protected readonly Melmedex.Core.DataModel.DataReference _entity;
      private readonly IReadDataModel _project;
   }
}
