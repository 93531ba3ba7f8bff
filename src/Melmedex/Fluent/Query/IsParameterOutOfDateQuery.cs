/*
 * Reports, for a setup container, whether its parameters need a refresh, and writes the answer
 * into the IsOutOfDate output. Execute finds the first SetupData reference under a read lock on
 * the container, loads the setup object for that reference's container, and returns whatever its
 * IsParamRefreshRequired check answers. A container with no SetupData gives false. The generated
 * members around it build the query and keep a list of which arguments were set. They run it
 * through a query context either without waiting, which hands back the Output, or by blocking
 * until the result can be read.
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
using Melmedex.Fluent.External;
using System.Collections.Generic;

namespace Melmedex.Fluent.Query
{
  /// <summary>
  /// Helper query to find if Parameter refresh is needed.
  /// </summary>
  [QueryAttribute("IsParameterOutOfDate")]
  public class IsParameterOutOfDateQuery : IQuery
  {
    /// <summary>
    /// Setup container to check; the generated helpers set it with SetContainer so that its name is
    /// added to the recorded arguments.
    /// </summary>
    [ParameterAttribute]
    public DataContainerReference Container {get; set;}


    /// <summary>
    /// Optional return slot; the instance invoke methods create one when it is still null, and
    /// Execute writes the answer through it.
    /// </summary>
    [ParameterAttribute(IsOptional=true, IsReturnValue=true)]
    public Output<bool> IsOutOfDate {get; set;}

    public void Execute(IQueryContext context)
    {
      // Remains null when no SetupData reference exists, which leaves the answer false.
      DataReference setupDataRef = null;

      using (context.ContainerReadLock(Container))
      {
        // Takes only the first matching reference and breaks out while the read lock on the
        // container is still held.
        foreach (DataReference reference in context.Project.GetDataReferencesByType(Container, typeof(SetupData).Name))
        {
          setupDataRef = reference;
          break;
        }
      }

      #region Code
      // False is the default, so a container without setup data is never reported as out of date.
      bool IsParamUpdateNeeded = false;
      if (setupDataRef != null)
      {
        // The setup object is fetched after the container lock is released, using the reference's
        // own container rather than the Container parameter.
        SetupData setupData = Utilities.GetFluentSetupObject(setupDataRef.Container, context);

        //CR 5288, 5289
        IsParamUpdateNeeded = setupData.IsParamRefreshRequired(context);
      }
      #endregion
     
      // Passes the local result to the optional IsOutOfDate output property.
      Output.SetIfNotNull(IsOutOfDate, IsParamUpdateNeeded);
    }
    
    
    #region Generated Code
    /// <summary>
    /// Returns the new Output without waiting, so its value is in place only after the context has
    /// run the query.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public static Output<bool> InvokeAsync(IQueryContext context, DataContainerReference _Container) {
      IsParameterOutOfDateQuery query = new IsParameterOutOfDateQuery();
      query.SetContainer(_Container);
      Output<bool> output = new Output<bool>();
      query.SetIsOutOfDate(output);
      context.InvokeAsync(query);
      return output;
    }
    
    /// <summary>
    /// Marks the configuration as waited for, blocks on Wait, then reads the value that Execute
    /// wrote.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public static bool InvokeAndWait(IQueryContext context, DataContainerReference _Container) {
      IsParameterOutOfDateQuery query = new IsParameterOutOfDateQuery();
      query.SetContainer(_Container);
      Output<bool> output = new Output<bool>();
      query.SetIsOutOfDate(output);
      InvokeConfiguration configuration = new InvokeConfiguration();
      configuration.WillBeWaitedFor = true;
      context.InvokeAsync(configuration, query).Wait();
      return output.Get();
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public static Output<bool> InvokeAsync(IQueryContext context, IProgressMonitor progressMonitor, DataContainerReference _Container) {
      IsParameterOutOfDateQuery query = new IsParameterOutOfDateQuery();
      query.SetContainer(_Container);
      Output<bool> output = new Output<bool>();
      query.SetIsOutOfDate(output);
      context.InvokeAsync(progressMonitor, query);
      return output;
    }
    
    /// <summary>
    /// Unlike the matching async overload, this carries the progress monitor inside a fresh
    /// configuration that also holds the wait flag.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public static bool InvokeAndWait(IQueryContext context, IProgressMonitor progressMonitor, DataContainerReference _Container) {
      IsParameterOutOfDateQuery query = new IsParameterOutOfDateQuery();
      query.SetContainer(_Container);
      Output<bool> output = new Output<bool>();
      query.SetIsOutOfDate(output);
      InvokeConfiguration configuration = new InvokeConfiguration();
      configuration.WillBeWaitedFor = true;
      configuration.ProgressMonitor = progressMonitor;
      context.InvokeAsync(configuration, query).Wait();
      return output.Get();
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public static Output<bool> InvokeAsync(IQueryContext context, InvokeConfiguration invokeConfiguration, DataContainerReference _Container) {
      IsParameterOutOfDateQuery query = new IsParameterOutOfDateQuery();
      query.SetContainer(_Container);
      Output<bool> output = new Output<bool>();
      query.SetIsOutOfDate(output);
      context.InvokeAsync(invokeConfiguration, query);
      return output;
    }
    
    /// <summary>
    /// Sets the wait flag on what Clone returns instead of on the configuration parameter as
    /// passed.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public static bool InvokeAndWait(IQueryContext context, InvokeConfiguration invokeConfiguration, DataContainerReference _Container) {
      IsParameterOutOfDateQuery query = new IsParameterOutOfDateQuery();
      query.SetContainer(_Container);
      Output<bool> output = new Output<bool>();
      query.SetIsOutOfDate(output);
      invokeConfiguration = invokeConfiguration.Clone();
      invokeConfiguration.WillBeWaitedFor = true;
      context.InvokeAsync(invokeConfiguration, query).Wait();
      return output.Get();
    }

    /// <summary>
    /// Overloads without a context argument route through CurrentContext.AsQueryContext and
    /// otherwise match the ones that take a context.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public static Output<bool> InvokeAsync(DataContainerReference _Container) {
      IsParameterOutOfDateQuery query = new IsParameterOutOfDateQuery();
      query.SetContainer(_Container);
      Output<bool> output = new Output<bool>();
      query.SetIsOutOfDate(output);
      CurrentContext.AsQueryContext.InvokeAsync(query);
      return output;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public static bool InvokeAndWait(DataContainerReference _Container) {
      IsParameterOutOfDateQuery query = new IsParameterOutOfDateQuery();
      query.SetContainer(_Container);
      Output<bool> output = new Output<bool>();
      query.SetIsOutOfDate(output);
      InvokeConfiguration configuration = new InvokeConfiguration();
      configuration.WillBeWaitedFor = true;
      CurrentContext.AsQueryContext.InvokeAsync(configuration, query).Wait();
      return output.Get();
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public static Output<bool> InvokeAsync(InvokeConfiguration invokeConfiguration, DataContainerReference _Container) {
      IsParameterOutOfDateQuery query = new IsParameterOutOfDateQuery();
      query.SetContainer(_Container);
      Output<bool> output = new Output<bool>();
      query.SetIsOutOfDate(output);
      CurrentContext.AsQueryContext.InvokeAsync(invokeConfiguration, query);
      return output;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public static bool InvokeAndWait(InvokeConfiguration invokeConfiguration, DataContainerReference _Container) {
      IsParameterOutOfDateQuery query = new IsParameterOutOfDateQuery();
      query.SetContainer(_Container);
      Output<bool> output = new Output<bool>();
      query.SetIsOutOfDate(output);
      invokeConfiguration = invokeConfiguration.Clone();
      invokeConfiguration.WillBeWaitedFor = true;
      CurrentContext.AsQueryContext.InvokeAsync(invokeConfiguration, query).Wait();
      return output.Get();
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public static IsParameterOutOfDateQuery Create() {
      return new IsParameterOutOfDateQuery();
    }

    /// <summary>
    /// Builds a query with Container set and recorded but no output; the instance invoke methods
    /// add one when needed.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public static IsParameterOutOfDateQuery Create(DataContainerReference _Container) {
      IsParameterOutOfDateQuery query = new IsParameterOutOfDateQuery();
      query.SetContainer(_Container);
      return query;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public bool _IsArgListProcessed_;
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    private global::System.Collections.Generic.List<global::System.String> _argumentsList_;
    
    /// <summary>
    /// Setters append the parameter name on every call, so setting Container twice lists it twice;
    /// each returns this for chaining.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public IsParameterOutOfDateQuery SetContainer(DataContainerReference new_Container) {
      Container = new_Container;
      _arguments_.Add("Container");
      return this;
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public IsParameterOutOfDateQuery SetIsOutOfDate(Output<bool> new_IsOutOfDate) {
      IsOutOfDate = new_IsOutOfDate;
      _arguments_.Add("IsOutOfDate");
      return this;
    }

    /// <summary>
    /// Creates an output if none was set, then blocks on the plain InvokeAsync, without the
    /// waited-for configuration that the static blocking helpers use.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public bool InvokeAndWait(IQueryContext context) {
      if (this.IsOutOfDate == null) {
        SetIsOutOfDate(new Output<bool>());
      }
      context.InvokeAsync(this).Wait();
      return IsOutOfDate.Get();
    }

    /// <summary>
    /// Returns the property's Output immediately, whether it was supplied earlier or created here.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public Output<bool> InvokeAsync(IQueryContext context) {
      if (this.IsOutOfDate == null) {
        SetIsOutOfDate(new Output<bool>());
      }
      context.InvokeAsync(this);
      return IsOutOfDate;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public bool InvokeAndWait(IProgressMonitor progressMonitor, IQueryContext context) {
      if (this.IsOutOfDate == null) {
        SetIsOutOfDate(new Output<bool>());
      }
      context.InvokeAsync(progressMonitor, this).Wait();
      return IsOutOfDate.Get();
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public Output<bool> InvokeAsync(IProgressMonitor progressMonitor, IQueryContext context) {
      if (this.IsOutOfDate == null) {
        SetIsOutOfDate(new Output<bool>());
      }
      context.InvokeAsync(progressMonitor, this);
      return IsOutOfDate;
    }
    
    /// <summary>
    /// Returns or sets an enumeration of argument names which were specified in an M Expression invoking this query.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public global::System.Collections.Generic.IEnumerable<global::System.String> _SpecifiedArguments_ {
      // Returns the backing field as is, which is null until a setter or this property's setter
      // has run.
      get { return _argumentsList_; }
      // Replaces the recorded names with a new list built from the given sequence.
      set { _argumentsList_ = new global::System.Collections.Generic.List<global::System.String>(value); }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public static global::System.String _GetDocumentation_(global::System.String paramName) {
      // An empty name returns the query summary; because Length is read first, a null name throws.
      if (paramName.Length == 0) {
        return @"<summary>
 Helper query to find if Parameter refresh is needed.
 </summary>";
      }
      if (paramName == "Container") {
        return "Setup Container Reference";
      }
      // Names other than Container, such as IsOutOfDate, have no documentation.
      return null;
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    private global::System.Collections.Generic.List<global::System.String> _arguments_ {
      get {
        // Lazily creates the list that the setters append to.
        if (_argumentsList_ == null) _argumentsList_ = new global::System.Collections.Generic.List<global::System.String>();
        return _argumentsList_;
      }
    }
    #endregion
  }
}
