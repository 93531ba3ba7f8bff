namespace Melmedex.Fluent.Query
{
    using Melmedex.Core.Commands;
    using Melmedex.Core.DataModel.ProjectSystem;
    using Melmedex.ProjectSchematic.Queries;
  
  /// <summary>
  /// The query is registered under this name. Changing it changes how callers find the query by
  /// name.
  /// </summary>
  [Query("GetTGridStatus")]
  public class GetTGridStatusQuery : global::Melmedex.Core.Commands.IQuery
  {  
      #region Parameters
      [Melmedex.Core.Commands.ParameterAttribute]
      public Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container { get; set; }
      #endregion
      
      #region Return Values
      /// <summary>
      /// Marked optional, so the query can be invoked without an output to receive the state.
      /// </summary>
      [Melmedex.Core.Commands.ParameterAttribute(IsReturnValue = true, IsOptional = true)]
      public Melmedex.Core.Commands.Output<Melmedex.ProjectSchematic.Queries.ComponentState> State { get; set; }
      #endregion

      public void Execute(global::Melmedex.Core.Commands.IQueryContext context)
      {  
         // The state starts as UpToDate and is only downgraded by the checks below.
         Melmedex.ProjectSchematic.State fl1State = Melmedex.ProjectSchematic.State.UpToDate;
         Melmedex.Core.DataModel.DataReference dataRef = null;
         // This is the default help topic, replaced only when the upstream component is not up to
         // date.
         string guiHelpFile = "wb2qh_uptodate";
         using (context.ContainerReadLock(Container))
         {
             // Only the first TGridData reference is kept. The lock covers just this enumeration
             // and is released before the data object is fetched below.
             foreach (Melmedex.Core.DataModel.DataReference df1 in context.Project.GetDataReferencesByType(Container, "TGridData"))
             {
                 dataRef = df1;
                 break;
             }
         }
         Melmedex.Fluent.Data.TGridData ore1 = Utilities.GetFluentTGridObject(Container, context);
         // When the container holds no TGridData reference, nothing below runs and State is never
         // set. Callers that wait on the output then get whatever an unset Output yields.
         if (dataRef != null)
         {
             // This is called for its effect before the import options are enumerated; its return
             // value is not used.
             ore1.GetSetupDataObject(context);
             foreach (Melmedex.Fluent.Data.TGridCADImportOptions ire1 in ore1.Container.GetDataObjectsByType("TGridCADImportOptions"))
             {
                 // One modified option is enough to mark the step NeedsUpdate. The loop never
                 // resets the state, so the order of the options and any unmodified ones after it
                 // make no difference.
                 if (ire1.propertyModified == true)
                     fl1State = ProjectSchematic.State.NeedsUpdate;
             }
             // Precedence rule: a modified import option always wins. The final-output check only
             // runs while the state is still UpToDate, so NeedsUpdate from the loop above is never
             // replaced by UpToDate, NeedsRefresh or FailedToUpdate. Swapping these two steps
             // would let a stale final output hide pending import changes.
             if (fl1State == Melmedex.ProjectSchematic.State.UpToDate && Utilities.IsFinalOutputGenerated(dataRef.Container, context))
             {
                 fl1State = Melmedex.ProjectSchematic.State.UpToDate;
             }
             else if (fl1State == Melmedex.ProjectSchematic.State.UpToDate)
             {
                // With no final output, the choice between NeedsRefresh and FailedToUpdate reads
                // the data object's journal reference and upstream connections, so it is made
                // under a read lock on the container. Both conditions must hold for NeedsRefresh.
                // For example, a journal reference with zero upstream connections gives
                // FailedToUpdate.
                using (context.ContainerReadLock(Container))
                {
                    if (ore1.UpdateJournalFileRef != null && ore1.UpstreamConnectionObjects.Count > 0)
                        fl1State = Melmedex.ProjectSchematic.State.NeedsRefresh;
                    else
                        fl1State = Melmedex.ProjectSchematic.State.FailedToUpdate;
                }
             }

             // The help topic depends only on the state of the component owning the data
             // container, not on the state computed above. A step can be UpToDate and still point
             // to the mesh help when that component is out of date.
             System.Collections.ObjectModel.ReadOnlyCollection<Melmedex.Core.DataModel.DataReference> ccmSysList = Melmedex.ProjectSchematic.Queries.GetComponentsForContainerQuery.InvokeAndWait(context, dataRef.Container, false);
             // Only the first component returned for the container is consulted.
             Melmedex.ProjectSchematic.State ccmState = Melmedex.ProjectSchematic.Queries.GetSystemComponentStateQuery.InvokeAndWait(context, ccmSysList[0]).State;
             if (ccmState !=  Melmedex.ProjectSchematic.State.UpToDate)
                 guiHelpFile = "wb2qh_fluent_mesh";

             // State is an optional return parameter; when the caller did not supply an output,
             // the result is computed but discarded.
             if (State != null) State.Set(new Melmedex.ProjectSchematic.Queries.ComponentState(fl1State, guiHelpFile));
         }
      }
  /// <summary>
  /// Execute the GetTGridStatus query.
  /// </summary>
  /// <param name="context">
  /// The context to use for invocation.
  /// </param>
  /// <param name="Container">
  /// Command argument giving the Fluent Setup Container
  /// </param>
  /// <returns>
  /// A <see cref="Melmedex.Core.Commands.Output{T}"/> that resolves to the status
  /// </returns>
  [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage",
    "CA2214:DoNotCallOverridableMethodsInConstructors")]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
  public static global::Melmedex.Core.Commands.Output<global::Melmedex.ProjectSchematic.Queries.ComponentState> InvokeAsync(global::Melmedex.Core.Commands.IQueryContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
  {
    GetTGridStatusQuery command = new GetTGridStatusQuery();
    command.SetContainer(Container);
    global::Melmedex.Core.Commands.Output<global::Melmedex.ProjectSchematic.Queries.ComponentState> output = new global::Melmedex.Core.Commands.Output<global::Melmedex.ProjectSchematic.Queries.ComponentState>();
    command.SetState(output);
    
    // This returns without waiting. The returned output resolves only once the query has executed.
    context.InvokeAsync(command);
    return output;
  }
  
  /// <summary>
  /// Execute the GetTGridStatus query and wait for it.
  /// </summary>
  /// <param name="context">
  /// The context to use for invocation.
  /// </param>
  /// <param name="Container">
  /// Command argument giving the Fluent Setup Container
  /// </param>
  /// <returns>
  /// A <see cref="Melmedex.ProjectSchematic.Queries.ComponentState"/> for the result
  /// </returns>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
  public static Melmedex.ProjectSchematic.Queries.ComponentState InvokeAndWait(global::Melmedex.Core.Commands.IQueryContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
  {
    GetTGridStatusQuery command = new GetTGridStatusQuery();
    command.SetContainer(Container);
    global::Melmedex.Core.Commands.Output<global::Melmedex.ProjectSchematic.Queries.ComponentState> output = new global::Melmedex.Core.Commands.Output<global::Melmedex.ProjectSchematic.Queries.ComponentState>();
    command.SetState(output);
    global::Melmedex.Core.Commands.InvokeConfiguration config = new global::Melmedex.Core.Commands.InvokeConfiguration();
    // This marks the invocation as one that will be waited on, to match the blocking Wait that
    // follows.
    config.WillBeWaitedFor = true;
    // This blocks until the query has run, so the output can be read directly afterward.
    context.InvokeAsync(config, command).Wait();
    return output.Get();
  }
  
  /// <summary>
  /// Execute the GetTGridStatus query.
  /// </summary>
  /// <param name="context">
  /// The context to use for invocation.
  /// </param>
  /// <param name="progressMonitor">
  /// The progress monitor for reporting progress on this task
  /// </param>
  /// <param name="Container">
  /// Command argument giving the Fluent Setup Container
  /// </param>
  /// <returns>
  /// A <see cref="Melmedex.Core.Commands.Output{T}"/> that resolves to the status
  /// </returns>
  [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage",
    "CA2214:DoNotCallOverridableMethodsInConstructors")]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
  public static global::Melmedex.Core.Commands.Output<global::Melmedex.ProjectSchematic.Queries.ComponentState> InvokeAsync(global::Melmedex.Core.Commands.IQueryContext context, global::Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
  {
    GetTGridStatusQuery command = new GetTGridStatusQuery();
    command.SetContainer(Container);
    global::Melmedex.Core.Commands.Output<global::Melmedex.ProjectSchematic.Queries.ComponentState> output = new global::Melmedex.Core.Commands.Output<global::Melmedex.ProjectSchematic.Queries.ComponentState>();
    command.SetState(output);
    
    context.InvokeAsync(progressMonitor, command);
    return output;
  }
  
  /// <summary>
  /// Execute the GetTGridStatus query and wait for it.
  /// </summary>
  /// <param name="context">
  /// The context to use for invocation.
  /// </param>
  /// <param name="progressMonitor">
  /// The progress monitor for reporting progress on this task
  /// </param>
  /// <param name="Container">
  /// Command argument giving the Fluent Setup Container
  /// </param>
  /// <returns>
  /// A <see cref="Melmedex.ProjectSchematic.Queries.ComponentState"/> for the result
  /// </returns>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
  public static Melmedex.ProjectSchematic.Queries.ComponentState InvokeAndWait(global::Melmedex.Core.Commands.IQueryContext context, global::Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
  {
    GetTGridStatusQuery command = new GetTGridStatusQuery();
    command.SetContainer(Container);
    global::Melmedex.Core.Commands.Output<global::Melmedex.ProjectSchematic.Queries.ComponentState> output = new global::Melmedex.Core.Commands.Output<global::Melmedex.ProjectSchematic.Queries.ComponentState>();
    command.SetState(output);
    global::Melmedex.Core.Commands.InvokeConfiguration config = new global::Melmedex.Core.Commands.InvokeConfiguration();
    config.WillBeWaitedFor = true;
    config.ProgressMonitor = progressMonitor;
    context.InvokeAsync(config, command).Wait();
    return output.Get();
  }
  
  /// <summary>
  /// Execute the GetTGridStatus query.
  /// </summary>
  /// <param name="context">
  /// The context to use for invocation.
  /// </param>
  /// <param name="invokeConfiguration">
  /// Extra configuration for command invocation, e.g. for controlling locking behavior
  /// </param>
  /// <param name="Container">
  /// Command argument giving the Fluent Setup Container
  /// </param>
  /// <returns>
  /// A <see cref="Melmedex.Core.Commands.Output{T}"/> that resolves to the status
  /// </returns>
  [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage",
    "CA2214:DoNotCallOverridableMethodsInConstructors")]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
  public static global::Melmedex.Core.Commands.Output<global::Melmedex.ProjectSchematic.Queries.ComponentState> InvokeAsync(global::Melmedex.Core.Commands.IQueryContext context, global::Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
  {
    GetTGridStatusQuery command = new GetTGridStatusQuery();
    command.SetContainer(Container);
    global::Melmedex.Core.Commands.Output<global::Melmedex.ProjectSchematic.Queries.ComponentState> output = new global::Melmedex.Core.Commands.Output<global::Melmedex.ProjectSchematic.Queries.ComponentState>();
    command.SetState(output);
    
    context.InvokeAsync(invokeConfiguration, command);
    return output;
  }
  
  /// <summary>
  /// Execute the GetTGridStatus query and wait for it.
  /// </summary>
  /// <param name="context">
  /// The context to use for invocation.
  /// </param>
  /// <param name="invokeConfiguration">
  /// Extra configuration for command invocation, e.g. for controlling locking behavior
  /// </param>
  /// <param name="Container">
  /// Command argument giving the Fluent Setup Container
  /// </param>
  /// <returns>
  /// A <see cref="Melmedex.ProjectSchematic.Queries.ComponentState"/> for the result
  /// </returns>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
  public static Melmedex.ProjectSchematic.Queries.ComponentState InvokeAndWait(global::Melmedex.Core.Commands.IQueryContext context, global::Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
  {
    GetTGridStatusQuery command = new GetTGridStatusQuery();
    command.SetContainer(Container);
    global::Melmedex.Core.Commands.Output<global::Melmedex.ProjectSchematic.Queries.ComponentState> output = new global::Melmedex.Core.Commands.Output<global::Melmedex.ProjectSchematic.Queries.ComponentState>();
    command.SetState(output);
    // The caller's configuration is cloned before WillBeWaitedFor is set, so the object passed in
    // is not altered by this call.
    invokeConfiguration = invokeConfiguration.Clone();
    invokeConfiguration.WillBeWaitedFor = true;
    context.InvokeAsync(invokeConfiguration, command).Wait();
    return output.Get();
  }
  
  /// <summary>
  /// Execute the GetTGridStatus query.
  /// </summary>
  /// <param name="Container">
  /// Command argument giving the Fluent Setup Container
  /// </param>
    /// <returns>
    /// A <see cref="Melmedex.Core.Commands.Output{T}"/> that resolves to the result of this query
    /// </returns>
  [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage",
    "CA2214:DoNotCallOverridableMethodsInConstructors")]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
  public static global::Melmedex.Core.Commands.Output<global::Melmedex.ProjectSchematic.Queries.ComponentState> InvokeAsync(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
  {
    GetTGridStatusQuery command = new GetTGridStatusQuery();
    command.SetContainer(Container);
    global::Melmedex.Core.Commands.Output<global::Melmedex.ProjectSchematic.Queries.ComponentState> output = new global::Melmedex.Core.Commands.Output<global::Melmedex.ProjectSchematic.Queries.ComponentState>();
    command.SetState(output);
    
    // This overload uses the ambient query context rather than one passed by the caller.
    global::Melmedex.Core.Commands.CurrentContext.AsQueryContext.InvokeAsync(command);
    return output;
  }
  
  /// <summary>
  /// Execute the GetTGridStatus query and wait for it.
  /// </summary>
  /// <param name="Container">
  /// Command argument giving the Fluent Setup Container
  /// </param>
    /// <returns>
    /// A <see cref="Melmedex.ProjectSchematic.Queries.ComponentState"/> for the result
    /// </returns>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
  public static Melmedex.ProjectSchematic.Queries.ComponentState InvokeAndWait(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
  {
    GetTGridStatusQuery command = new GetTGridStatusQuery();
    command.SetContainer(Container);
    global::Melmedex.Core.Commands.Output<global::Melmedex.ProjectSchematic.Queries.ComponentState> output = new global::Melmedex.Core.Commands.Output<global::Melmedex.ProjectSchematic.Queries.ComponentState>();
    command.SetState(output);
    global::Melmedex.Core.Commands.InvokeConfiguration config = new global::Melmedex.Core.Commands.InvokeConfiguration();
    config.WillBeWaitedFor = true;
    // This uses the ambient query context and blocks until the query completes.
    global::Melmedex.Core.Commands.CurrentContext.AsQueryContext.InvokeAsync(config, command).Wait();
    return output.Get();
  }
  
  /// <summary>
  /// Execute the GetTGridStatus query and wait for it.
  /// </summary>
  /// <param name="invokeConfiguration">
  /// Extra configuration for command invocation, e.g. for controlling locking behavior
  /// </param>
  /// <param name="Container">
  /// Command argument giving the Fluent Setup Container
  /// </param>
    /// <returns>
    /// A <see cref="Melmedex.Core.Commands.Output{T}"/> that resolves to the result of this query
    /// </returns>
  [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage",
    "CA2214:DoNotCallOverridableMethodsInConstructors")]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
  public static global::Melmedex.Core.Commands.Output<global::Melmedex.ProjectSchematic.Queries.ComponentState> InvokeAsync(Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
  {
    GetTGridStatusQuery command = new GetTGridStatusQuery();
    command.SetContainer(Container);
    global::Melmedex.Core.Commands.Output<global::Melmedex.ProjectSchematic.Queries.ComponentState> output = new global::Melmedex.Core.Commands.Output<global::Melmedex.ProjectSchematic.Queries.ComponentState>();
    command.SetState(output);
    global::Melmedex.Core.Commands.CurrentContext.AsQueryContext.InvokeAsync(invokeConfiguration, command);
    return output;
  }
  
  /// <summary>
  /// Execute the GetTGridStatus query and wait for it.
  /// </summary>
  /// <param name="invokeConfiguration">
  /// Extra configuration for command invocation, e.g. for controlling locking behavior
  /// </param>
  /// <param name="Container">
  /// Command argument giving the Fluent Setup Container
  /// </param>
  /// <returns>
  /// A <see cref="Melmedex.ProjectSchematic.Queries.ComponentState"/> for the result
  /// </returns>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
  public static Melmedex.ProjectSchematic.Queries.ComponentState InvokeAndWait(global::Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
  {
    GetTGridStatusQuery command = new GetTGridStatusQuery();
    command.SetContainer(Container);
    global::Melmedex.Core.Commands.Output<global::Melmedex.ProjectSchematic.Queries.ComponentState> output = new global::Melmedex.Core.Commands.Output<global::Melmedex.ProjectSchematic.Queries.ComponentState>();
    command.SetState(output);
    // The configuration is cloned so that setting WillBeWaitedFor does not change the caller's
    // instance.
    invokeConfiguration = invokeConfiguration.Clone();
    invokeConfiguration.WillBeWaitedFor = true;
    global::Melmedex.Core.Commands.CurrentContext.AsQueryContext.InvokeAsync(invokeConfiguration, command).Wait();
    return output.Get();
  }
  #region Generic setters
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
   public static GetTGridStatusQuery Create()
   {
    // The returned command has no arguments set; Container must be set before invoking.
    return new GetTGridStatusQuery();
   }
   
  /// <summary>
  /// A method to create a new command with required arguments
  /// </summary>
  /// <param name="Container">
  /// Command argument giving the Fluent Setup Container
  /// </param>
  /// <returns>
  /// A command with the required parameters set
  /// </returns>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
   public static GetTGridStatusQuery Create(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
   {
      // Only Container is set here; State stays null until an Invoke method or SetState supplies
      // an output.
      GetTGridStatusQuery command = new GetTGridStatusQuery();
      command.SetContainer(Container);
      return command;
   }
  
  /// <summary>
  /// A fluent setter for the Container parameter
  /// </summary>
  /// <param name="new_Container">
  /// Command argument giving the Fluent Setup Container
  /// </param>
  /// <returns>
  /// The query with the Container parameter set
  /// </returns>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
  public GetTGridStatusQuery SetContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference new_Container)
  {
    Container = new_Container;
    // The argument name is recorded so the command framework can tell which parameters were
    // specified. Calling the setter twice adds the name twice, because the list does not remove
    // duplicates.
    _arguments_.Add("Container");
    return this;
  }
  
  /// <summary>
  /// A fluent setter for the State parameter
  /// </summary>
  /// <param name="new_State">
  /// The return value must be stored in here
  /// </param>
  /// <returns>
  /// The query with the State parameter set
  /// </returns>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
  public GetTGridStatusQuery SetState(Melmedex.Core.Commands.Output<Melmedex.ProjectSchematic.Queries.ComponentState> new_State)
  {
    State = new_State;
    // This marks the return value as specified so the framework knows where to store the result.
    _arguments_.Add("State");
    return this;
  }
  
  /// <summary>
  /// Execute the GetTGridStatus query and wait for it.
  /// </summary>
  /// <param name="context">
  /// The context to use for invocation.
  /// </param>
  /// <returns>
  /// A <see cref="Melmedex.ProjectSchematic.Queries.ComponentState"/> for the result
  /// </returns>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
  public Melmedex.ProjectSchematic.Queries.ComponentState InvokeAndWait(global::Melmedex.Core.Commands.IQueryContext context)
  {
      // A fresh output is created when none was supplied, so State.Get below has something to
      // read. An output the caller set earlier is reused as is.
      if (State == null)
      {
        SetState(new global::Melmedex.Core.Commands.Output<global::Melmedex.ProjectSchematic.Queries.ComponentState>());
      }
      context.InvokeAsync(this).Wait();
      return State.Get();
  }
  /// <summary>
  /// Execute the GetTGridStatus query
  /// </summary>
  /// <param name="context">
  /// The context to use for invocation.
  /// </param>
  /// <returns>
  /// A <see cref="Melmedex.Core.Commands.Output{T}"/> that resolves to the status
  /// </returns>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
  public Melmedex.Core.Commands.Output<Melmedex.ProjectSchematic.Queries.ComponentState> InvokeAsync(global::Melmedex.Core.Commands.IQueryContext context)
  {
      // A fresh output is created only when none was set, so an output the caller supplied earlier
      // is the one returned.
      if (State == null)
      {
        SetState(new global::Melmedex.Core.Commands.Output<global::Melmedex.ProjectSchematic.Queries.ComponentState>());
      }
      context.InvokeAsync(this);
      return State;
  }
  /// <summary>
  /// Execute the GetTGridStatus query and wait for it.
  /// </summary>
  /// <param name="progressMonitor">
  /// The progress monitor for reporting progress on this task
  /// </param>
  /// <param name="context">
  /// The context to use for invocation.
  /// </param>
  /// <returns>
  /// A <see cref="Melmedex.ProjectSchematic.Queries.ComponentState"/> for the result
  /// </returns>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
  public Melmedex.ProjectSchematic.Queries.ComponentState InvokeAndWait(global::Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, global::Melmedex.Core.Commands.IQueryContext context)
  {
      if (State == null)
      {
        SetState(new global::Melmedex.Core.Commands.Output<global::Melmedex.ProjectSchematic.Queries.ComponentState>());
      }
      context.InvokeAsync(progressMonitor, this).Wait();
      return State.Get();
  }
  /// <summary>
  /// Execute the GetTGridStatus query
  /// </summary>
  /// <param name="progressMonitor">
  /// The progress monitor for reporting progress on this task
  /// </param>
  /// <param name="context">
  /// The context to use for invocation.
  /// </param>
  /// <returns>
  /// A <see cref="Melmedex.Core.Commands.Output{T}"/> that resolves to the status
  /// </returns>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
  public Melmedex.Core.Commands.Output<Melmedex.ProjectSchematic.Queries.ComponentState> InvokeAsync(global::Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, global::Melmedex.Core.Commands.IQueryContext context)
  {
      if (State == null)
      {
        SetState(new global::Melmedex.Core.Commands.Output<global::Melmedex.ProjectSchematic.Queries.ComponentState>());
      }
      context.InvokeAsync(progressMonitor, this);
      return State;
  }
  #endregion //Generic setters
  
  #region IQuery implementation
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
  public global::System.Collections.Generic.IEnumerable<string> _SpecifiedArguments_
  {
    get
    {
      // This exposes the backing list itself, which may be null if no argument has been set yet.
      return _argumentsList_;
    }
    set
    {
      // The incoming sequence is copied into a new list, so later changes to the source do not
      // affect this query. A null value throws from the List constructor.
      _argumentsList_ = new global::System.Collections.Generic.List<string>(value);
    }
  }
  #endregion // IQuery implementation
  
  
  #region Doc method and members
  /// <summary>
  /// Retrieves GetTGridStatus query documentation.
  /// </summary>
  /// <param name="paramName">Name of the parameter to access documentation for. If empty, will return query documentation instead.</param>
  /// <returns>The documentation string.</returns>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
  public static string _GetDocumentation_(string paramName)
  {
      // An empty name selects the query's own documentation. paramName must not be null, because
      // Length is read before any other check.
      if (paramName.Length == 0)
      {
          return @"<summary>
 Returns status of Fluent Setup Cell
 </summary>";
      }
    if (paramName == "Container")
    {
      return "Command argument giving the Fluent Setup Container";
    }
    // Any name other than Container yields null rather than an empty string.
    return null;
  }
  #endregion //Doc method and members

  #region Private members and functions
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
  private global::System.Collections.Generic.List<string> _arguments_
  {
      get 
      {
          // The list is created on first use, so the setters can add names without a prior
          // initialisation step.
          if (_argumentsList_ == null)
              _argumentsList_ = new global::System.Collections.Generic.List<string>();
          return _argumentsList_;
      }
  }  
  /// <summary>
  /// This flag is public and is not read or written anywhere in this class.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
  public bool _IsArgListProcessed_ = false;
  
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
  private global::System.Collections.Generic.List<string> _argumentsList_ = null;
  #endregion // Private members and functions

  }
}
