/*
 * Answers, for a setup container, whether its upstream mesh should be treated as available, and
 * writes a bool into the IsMeshAvailable output. Execute finds the first SetupData reference in
 * the container and reads the setup object's connection key and mesh reference under a read lock.
 * If the stored key is empty, it asks the setup object for the key. It then walks the container's
 * sources to a simulation model and reads the state of that model's first component. The result is
 * false only when a key exists, no mesh reference is set and that state is Modified; every other
 * path leaves it true. The generated members build the query, record which arguments were set, and
 * run it through a query context, either without waiting or by blocking.
 */
using System;
using Melmedex.Utilities;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.ProgressMonitoring;
using Melmedex.ProjectSchematic.Queries;
using Melmedex.ProjectSchematic;
using Melmedex.Fluent.Data;
using Melmedex.Core;
using System.Collections.Generic;

namespace Melmedex.Fluent.Query
{
  /// <summary>
  /// Helper query to show warning dialog upon Setup->Edit. Returns true, 
  /// if upstream mesh is connected to setup cell with state as Modified 
  /// and Setup's MeshReference is null
  /// </summary>
  [QueryAttribute("IsMeshConnectedAndAvailable")]
  public class IsMeshConnectedAndAvailableQuery : IQuery
  {
    /// <summary>
    /// Setup container to inspect; the generated helpers set it through SetContainer so that its
    /// name is recorded as a specified argument.
    /// </summary>
    [ParameterAttribute]
    public DataContainerReference Container {get; set;}


    /// <summary>
    /// Optional return slot; the instance invoke methods create one when it is still null, and
    /// Execute writes its answer through it.
    /// </summary>
    [ParameterAttribute(IsOptional=true, IsReturnValue=true)]
    public Output<bool> IsMeshAvailable {get; set;}

    public void Execute(IQueryContext context)
    {
      // Stays null when the container holds no SetupData reference, which skips the whole check
      // and yields true.
      DataReference setupDataRef = null;

      using (context.ContainerReadLock(Container))
      {
        // Only the first matching reference is used; the loop just pulls one item out of the
        // enumeration while the container read lock is held.
        foreach (DataReference reference in context.Project.GetDataReferencesByType(Container, typeof(SetupData).Name))
        {
          setupDataRef = reference;
          break;
        }
      }

      #region Code
      // This local has the same name as the output property and shadows it for the rest of
      // Execute, which is why the final write qualifies the property with this. Starting at true
      // means every early exit reports the mesh as available.
      bool IsMeshAvailable = true;
      // The UpToDate default stands when no simulation model is found, so the Modified test below
      // then fails and the result stays true.
      State componentState = State.UpToDate;
      Guid connKey = Guid.Empty;
      DataReference meshRef = null;
      if (setupDataRef != null)
      {
        SetupData setupData = Utilities.GetFluentSetupObject(setupDataRef.Container, context);
        DataContainerReference simulationModel = null;
          // Both fields are read while the setup object's own container is read-locked, which is a
          // different lock from the one on Container above.
          using (context.ContainerReadLock(((DataObject)setupData).Container.ContainerReference))
          {
            connKey = setupData.ConnectionKey;
            meshRef = setupData.MeshReference;
          }
          // Mesh connection key is never set in Setup Data that was loaded. This is because
          // setup data was loaded before component connection was established with Solution Data Sync.
          if (connKey == Guid.Empty)
          {
            // The fallback lookup runs outside the read lock; if it also yields an empty key, the
            // source walk is skipped and the result stays true.
            connKey = setupData.GetMeshConnectionKey(context);
          }
          if (connKey != Guid.Empty)
          {
            // Each entry holds a group of source containers; only containers whose Type string
            // equals the meshing simulation model type matter here.
            var containers = GetSourcesForContainerQuery.InvokeAndWait(context, Container);
            foreach (var kvp in containers)
            {
              foreach (var container in kvp.Value)
              {
                if (container.Type == "Melmedex.Meshing.Core.Addin:SimulationModel")
                {
                  simulationModel = container;
                  // This break leaves only the inner loop, so the outer loop keeps going and a
                  // match in a later entry replaces an earlier one; with matches in two entries,
                  // the second entry's container is kept.
                  break;
                }
              }
            }

            if (simulationModel != null)
            {
              // Only the first component returned for the simulation model is examined, so this
              // relies on that list holding at least one entry.
              var queries = GetComponentsForContainerQuery.InvokeAndWait(context, simulationModel, false);
              componentState = GetSystemComponentStateQuery.InvokeAndWait(context, queries[0]).State;
            }
          }
        // In case of no outage, when setup data is initialized for the first time, its
        // initialzation was done with previous mesh system state. This helps us cover that
        // specific case, where initialized state shows unnecessary out of date message. 
        if (connKey != Guid.Empty && meshRef == null && componentState == State.Modified)
        {
          // Example: the stored key is empty, the fallback returns a non-empty key, MeshReference
          // is null and the model's first component is Modified, so the answer is false; the same
          // setup with a MeshReference set, or with the component UpToDate, stays true.
          IsMeshAvailable = false;
        }
      }
      #endregion

      // Qualified with this because the local bool of the same name would otherwise be picked; the
      // local is passed as the value.
      Output.SetIfNotNull(this.IsMeshAvailable, IsMeshAvailable);
    }
    
    
    #region Generated Code
    /// <summary>
    /// Returns the new Output without waiting, so its value is in place only after the context has
    /// run the query.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public static Output<bool> InvokeAsync(IQueryContext context, DataContainerReference _Container) {
      IsMeshConnectedAndAvailableQuery query = new IsMeshConnectedAndAvailableQuery();
      query.SetContainer(_Container);
      Output<bool> output = new Output<bool>();
      query.SetIsMeshAvailable(output);
      context.InvokeAsync(query);
      return output;
    }
    
    /// <summary>
    /// Marks the configuration as waited for, blocks on the invocation's Wait, then reads the value
    /// that Execute placed in the output.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public static bool InvokeAndWait(IQueryContext context, DataContainerReference _Container) {
      IsMeshConnectedAndAvailableQuery query = new IsMeshConnectedAndAvailableQuery();
      query.SetContainer(_Container);
      Output<bool> output = new Output<bool>();
      query.SetIsMeshAvailable(output);
      InvokeConfiguration configuration = new InvokeConfiguration();
      configuration.WillBeWaitedFor = true;
      context.InvokeAsync(configuration, query).Wait();
      return output.Get();
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public static Output<bool> InvokeAsync(IQueryContext context, IProgressMonitor progressMonitor, DataContainerReference _Container) {
      IsMeshConnectedAndAvailableQuery query = new IsMeshConnectedAndAvailableQuery();
      query.SetContainer(_Container);
      Output<bool> output = new Output<bool>();
      query.SetIsMeshAvailable(output);
      context.InvokeAsync(progressMonitor, query);
      return output;
    }
    
    /// <summary>
    /// Unlike the matching async overload, this passes the progress monitor inside a fresh
    /// configuration that also carries the wait flag.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public static bool InvokeAndWait(IQueryContext context, IProgressMonitor progressMonitor, DataContainerReference _Container) {
      IsMeshConnectedAndAvailableQuery query = new IsMeshConnectedAndAvailableQuery();
      query.SetContainer(_Container);
      Output<bool> output = new Output<bool>();
      query.SetIsMeshAvailable(output);
      InvokeConfiguration configuration = new InvokeConfiguration();
      configuration.WillBeWaitedFor = true;
      configuration.ProgressMonitor = progressMonitor;
      context.InvokeAsync(configuration, query).Wait();
      return output.Get();
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public static Output<bool> InvokeAsync(IQueryContext context, InvokeConfiguration invokeConfiguration, DataContainerReference _Container) {
      IsMeshConnectedAndAvailableQuery query = new IsMeshConnectedAndAvailableQuery();
      query.SetContainer(_Container);
      Output<bool> output = new Output<bool>();
      query.SetIsMeshAvailable(output);
      context.InvokeAsync(invokeConfiguration, query);
      return output;
    }
    
    /// <summary>
    /// Sets the wait flag on what Clone returns instead of on the configuration parameter as
    /// passed.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public static bool InvokeAndWait(IQueryContext context, InvokeConfiguration invokeConfiguration, DataContainerReference _Container) {
      IsMeshConnectedAndAvailableQuery query = new IsMeshConnectedAndAvailableQuery();
      query.SetContainer(_Container);
      Output<bool> output = new Output<bool>();
      query.SetIsMeshAvailable(output);
      invokeConfiguration = invokeConfiguration.Clone();
      invokeConfiguration.WillBeWaitedFor = true;
      context.InvokeAsync(invokeConfiguration, query).Wait();
      return output.Get();
    }

    /// <summary>
    /// Overloads without a context argument run the query on CurrentContext.AsQueryContext and
    /// otherwise mirror the ones that take a context.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public static Output<bool> InvokeAsync(DataContainerReference _Container) {
      IsMeshConnectedAndAvailableQuery query = new IsMeshConnectedAndAvailableQuery();
      query.SetContainer(_Container);
      Output<bool> output = new Output<bool>();
      query.SetIsMeshAvailable(output);
      CurrentContext.AsQueryContext.InvokeAsync(query);
      return output;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public static bool InvokeAndWait(DataContainerReference _Container) {
      IsMeshConnectedAndAvailableQuery query = new IsMeshConnectedAndAvailableQuery();
      query.SetContainer(_Container);
      Output<bool> output = new Output<bool>();
      query.SetIsMeshAvailable(output);
      InvokeConfiguration configuration = new InvokeConfiguration();
      configuration.WillBeWaitedFor = true;
      CurrentContext.AsQueryContext.InvokeAsync(configuration, query).Wait();
      return output.Get();
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public static Output<bool> InvokeAsync(InvokeConfiguration invokeConfiguration, DataContainerReference _Container) {
      IsMeshConnectedAndAvailableQuery query = new IsMeshConnectedAndAvailableQuery();
      query.SetContainer(_Container);
      Output<bool> output = new Output<bool>();
      query.SetIsMeshAvailable(output);
      CurrentContext.AsQueryContext.InvokeAsync(invokeConfiguration, query);
      return output;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public static bool InvokeAndWait(InvokeConfiguration invokeConfiguration, DataContainerReference _Container) {
      IsMeshConnectedAndAvailableQuery query = new IsMeshConnectedAndAvailableQuery();
      query.SetContainer(_Container);
      Output<bool> output = new Output<bool>();
      query.SetIsMeshAvailable(output);
      invokeConfiguration = invokeConfiguration.Clone();
      invokeConfiguration.WillBeWaitedFor = true;
      CurrentContext.AsQueryContext.InvokeAsync(invokeConfiguration, query).Wait();
      return output.Get();
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public static IsMeshConnectedAndAvailableQuery Create() {
      return new IsMeshConnectedAndAvailableQuery();
    }

    /// <summary>
    /// Builds a query that has not run, with only Container set and recorded; the instance invoke
    /// methods add an output later when none is present.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public static IsMeshConnectedAndAvailableQuery Create(DataContainerReference _Container) {
      IsMeshConnectedAndAvailableQuery query = new IsMeshConnectedAndAvailableQuery();
      query.SetContainer(_Container);
      return query;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public bool _IsArgListProcessed_;
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    private global::System.Collections.Generic.List<global::System.String> _argumentsList_;
    
    /// <summary>
    /// Each setter also appends the parameter's name to the argument list, so calling it twice
    /// records the name twice; it returns this for chaining.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public IsMeshConnectedAndAvailableQuery SetContainer(DataContainerReference new_Container) {
      Container = new_Container;
      _arguments_.Add("Container");
      return this;
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public IsMeshConnectedAndAvailableQuery SetIsMeshAvailable(Output<bool> new_IsMeshAvailable) {
      IsMeshAvailable = new_IsMeshAvailable;
      _arguments_.Add("IsMeshAvailable");
      return this;
    }

    /// <summary>
    /// Supplies an output when none was set, then blocks on the plain InvokeAsync, without the
    /// waited-for configuration that the static blocking helpers use.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public bool InvokeAndWait(IQueryContext context) {
      if (this.IsMeshAvailable == null) {
        SetIsMeshAvailable(new Output<bool>());
      }
      context.InvokeAsync(this).Wait();
      return IsMeshAvailable.Get();
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public Output<bool> InvokeAsync(IQueryContext context) {
      if (this.IsMeshAvailable == null) {
        SetIsMeshAvailable(new Output<bool>());
      }
      context.InvokeAsync(this);
      return IsMeshAvailable;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public bool InvokeAndWait(IProgressMonitor progressMonitor, IQueryContext context) {
      if (this.IsMeshAvailable == null) {
        SetIsMeshAvailable(new Output<bool>());
      }
      context.InvokeAsync(progressMonitor, this).Wait();
      return IsMeshAvailable.Get();
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public Output<bool> InvokeAsync(IProgressMonitor progressMonitor, IQueryContext context) {
      if (this.IsMeshAvailable == null) {
        SetIsMeshAvailable(new Output<bool>());
      }
      context.InvokeAsync(progressMonitor, this);
      return IsMeshAvailable;
    }
    
    /// <summary>
    /// Returns or sets an enumeration of argument names which were specified in an M Expression invoking this query.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public global::System.Collections.Generic.IEnumerable<global::System.String> _SpecifiedArguments_ {
      // Returns the backing list as is, which is still null if no setter has run and nothing was
      // assigned here.
      get { return _argumentsList_; }
      // Builds a fresh list from the given names, replacing anything the setters recorded.
      set { _argumentsList_ = new global::System.Collections.Generic.List<global::System.String>(value); }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public static global::System.String _GetDocumentation_(global::System.String paramName) {
      // An empty name asks for the query's own summary; Length is read directly, so a null name
      // throws.
      if (paramName.Length == 0) {
        return @"<summary>
 Helper query to show warning dialog upon Setup->Edit. Returns true, 
 if upstream mesh is connected to setup cell with state as Modified 
 and Setup's MeshReference is null
 </summary>";
      }
      if (paramName == "Container") {
        return "Setup Container Reference";
      }
      // Any other name, including that of the output parameter, has no documentation text.
      return null;
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    private global::System.Collections.Generic.List<global::System.String> _arguments_ {
      get {
        // Created lazily, the first time a setter needs it.
        if (_argumentsList_ == null) _argumentsList_ = new global::System.Collections.Generic.List<global::System.String>();
        return _argumentsList_;
      }
    }
    #endregion
  }
}
