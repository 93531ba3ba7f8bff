using System;
using Melviren.Core;
using Melviren.Core.DataModel;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.EntityDefinition;

namespace Melviren.Fluent.Testing
{
   // Entity Class
   
  /// <summary>
  ///   Provides read access to a FluentPostData entity
  /// </summary>
  /// <remarks>Instances of this class are constructed internally by the Cortex framework to provide a <br/>
  /// strongly-typed interface to the standard API method which accesses <br/>
  /// a high-level Cortex data model object of type FluentPostData. <br/>
  /// </remarks>
  [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
  public class FluentPostDataEntityReader
  {
    
    public FluentPostDataEntityReader(DataReference entityReference, IReadDataModel project)
    {
      if(entityReference.Type != TypeString)
      {
        throw new ArgumentException("Expected entity of type FluentPostData, got " + entityReference.DataIdentifier, "entityReference");
      }
      _entity = entityReference;
      _project = project;
    }
    
    public const string TypeString = "FluentPostData";
    
    protected readonly DataReference _entity;
    private readonly IReadDataModel _project;
    
  }
  
  /// <summary>
  ///  Provides write access to a FluentPostData entity
  /// </summary>
  /// <remarks>Instances of this class are constructed internally by the Cortex framework to provide a <br/>
  /// strongly-typed interface to the standard API method which accesses <br/>
  /// a high-level Cortex data model object of type FluentPostData. <br/>
  /// </remarks>
  [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
  public class FluentPostDataEntityWriter : FluentPostDataEntityReader
  {
    public FluentPostDataEntityWriter(DataReference entityReference, Project project)
      : base(entityReference, project)
    {
      _project = project;
    }
    
    private readonly Project _project;
  }
  
}
