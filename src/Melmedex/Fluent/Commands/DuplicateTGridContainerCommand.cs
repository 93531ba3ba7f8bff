/*
 * Duplicates a TGrid container as a project command. Execute creates a new container, copies the
 * source container's data objects into it with a FluentDataObjectReplicator and, when the copy has
 * a TGrid object, duplicates its files, registers the source's update journal and may mark the
 * copy as refreshed. The static InvokeAsync and InvokeAndWait helpers and the Create factories
 * build a command, fill its parameters through the Set methods, and dispatch it or return it. The
 * waiting forms block and then read the CreatedContainer output that Execute fills. Each Set
 * method also records its parameter name in a list that _SpecifiedArguments_ exposes, which is the
 * state the setters and that property share.
 */
#pragma warning disable 1591
namespace Melmedex.Fluent.Commands
{
    [global::Melmedex.Core.Commands.Command("DuplicateTGridContainer")]
    public class DuplicateTGridContainerCommand: global::Melmedex.Core.Commands.ICommand
    {
        /// <summary>Name of the results duplicated object</summary>
        [global::Melmedex.Core.Commands.Parameter]
        public string Name { get; set; }
        /// <summary>A reference to the results</summary>
        [global::Melmedex.Core.Commands.Parameter]
        public global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container { get; set; }
        /// <summary>A reference to the duplicated dataobject</summary>
        [global::Melmedex.Core.Commands.Parameter(IsReturnValue = true)]
        public global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference> CreatedContainer { get; set; }
        /// <summary>A dictionary of the system properties</summary>
        [global::Melmedex.Core.Commands.Parameter]
        public global::Melmedex.ProjectSchematic.SystemPropertyDictionary AllSystemProperties { get; set; }
        /// <summary>Function called internally when the command is executed. </summary>
        public void Execute(global::Melmedex.Core.Commands.IFullContext context)
        {
            // The new container is created first because the data copy, the TGrid lookup, the file
            // duplication and the returned output all need its reference. Name is passed through
            // unchanged.
            var createdContainer = global::Melmedex.Fluent.Commands.CreateTGridContainerInvoker.InvokeAndWait(context, Name);
            // Both containers are fetched under the add-in's containerKey and cast to
            // DataObjectContainer. A stored object of another type makes the cast throw
            // InvalidCastException. The replicator below copies from the source object to the
            // created one.
            var createdDataContainer = (global::Melmedex.Core.DataModel.DataObjects.DataObjectContainer)context.Project.GetContainerObject(createdContainer, global::Melmedex.Fluent.Addin.containerKey);
            var sourceDataContainer = (global::Melmedex.Core.DataModel.DataObjects.DataObjectContainer)context.Project.GetContainerObject(Container, global::Melmedex.Fluent.Addin.containerKey);

            // Either TGrid lookup may yield null. The source result is checked before the journal
            // is read, and the created result guards the whole file and state block further down.
            var sourceTGrid = Utilities.GetFluentTGridObject(Container, context);

            var createdTGrid = Utilities.GetFluentTGridObject(createdContainer, context);

            // journal stays null unless the source has a TGrid object with an update journal
            // reference, and a null journal later skips RegisterUpdateJournalFile.
            string journal = null;
            // The read lock on the source is held only while the journal location is read, and it
            // is released when the using block ends, before replication starts.
            using (context.ContainerReadLock(Container))
            {
                if (sourceTGrid != null && sourceTGrid.UpdateJournalFileRef != null)
                {
                    // The journal path is taken from the Location property of the referenced
                    // entity and cast to string. A non-string value would throw
                    // InvalidCastException here.
                    journal = (string)global::Melmedex.Core.Commands.Standard.GetEntityPropertyQuery.InvokeAndWait(sourceTGrid.UpdateJournalFileRef, "Location");
                }
            }

            // The replicator is bound to the source data container, the created data container and
            // the project, and nothing is copied until LockAndReplicateAll is called.
            var replicator = new global::Melmedex.Fluent.Data.FluentDataObjectReplicator(sourceDataContainer, createdDataContainer, context.Project);

            // A new, empty mapping from container references to container references is built for
            // each execution, so no entries carry over from an earlier duplication.
            var containerMapping = new System.Collections.Generic.Dictionary<global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference, global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference>();

            // Replication runs before the TGrid file work, so the created container already holds
            // the copied data objects when DuplicateFiles and the status signals act on it.
            replicator.LockAndReplicateAll(context, containerMapping);

            // If no TGrid object was found for the copy, file duplication, journal registration,
            // upstream handling and state signalling are all skipped, and only the output is set.
            if (createdTGrid != null)
            {
                var sourceReference = Utilities.GetSystemReferenceFromContainerReference(Container, context);
                var createdReference = Utilities.GetSystemReferenceFromContainerReference(createdContainer, context);
                // Worked case: for a source system named Mesh, newName starts as "Copy of Mesh".
                // If a system reference is found for the created container, its name replaces that
                // default, so the fallback stays only when that lookup returns null.
                string newName = "Copy of " + sourceReference.Name;
                if (createdReference != null)
                {
                    newName = createdReference.Name;
                }

                // Only the first string listed under the UniqueSystemDirectoryName key of
                // AllSystemProperties is used, and any further entries under that key are ignored.
                string systemName = global::Melmedex.Utilities.ListOperations.First<string>(AllSystemProperties["UniqueSystemDirectoryName"]);
                // The files are duplicated from the source system's name to newName, with the
                // directory name from AllSystemProperties as the last argument.
                createdTGrid.DuplicateFiles(context, sourceReference.Name, newName, systemName);

                if (journal != null)
                {
                    // The copy is registered against the same journal location string the source
                    // used, and no separate journal path is made for it here.
                    createdTGrid.RegisterUpdateJournalFile(context, journal);
                }

                // The source data container, not the copy, is handed over for the upstream
                // handling.
                createdTGrid.HandleUpstreamForDuplicateMesh(context, sourceDataContainer);

                // The status is asked of the source container, not the copy. Only a source in the
                // UpToDate state leads to signals on the copy, and any other state leaves the copy
                // as replication and file duplication left it.
                var state = global::Melmedex.Fluent.Query.GetTGridStatusQuery.InvokeAndWait(context, sourceDataContainer.ContainerReference);
                if (state.State == global::Melmedex.ProjectSchematic.State.UpToDate)
                {
                    // The write lock on the created container is held while both signals are
                    // raised, with the refresh signal raised before the outputs-generated signal.
                    using (context.ContainerWriteLock(createdTGrid.Container.ContainerReference))
                    {
                        createdTGrid.Container.SignalRefreshed();
                        createdTGrid.Container.SignalOutputsGenerated();
                    }
                }
            }

            // The created container reference is handed to the CreatedContainer output through
            // SetIfNotNull. The InvokeAndWait helpers read this value back with Get after waiting.
            global::Melmedex.Core.Commands.Output.SetIfNotNull(CreatedContainer, createdContainer);
        }
        #region Generated Code
        /// <summary>Helper for executing this command asynchronously</summary>
        /// <param name="context">The Fluent context</param>
        /// <param name="Name">Name of the results duplicated object</param>
        /// <param name="Container">A reference to the results</param>
        /// <param name="CreatedContainer">A reference to the duplicated dataobject</param>
        /// <param name="AllSystemProperties">A dictionary of the system properties</param>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public static global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference> InvokeAsync(global::Melmedex.Core.Commands.IProtectedContext context, string Name, global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, global::Melmedex.ProjectSchematic.SystemPropertyDictionary AllSystemProperties)
        {
            // Each helper follows the same steps: a new command, each input set through its setter
            // so its name is recorded, a fresh Output created for CreatedContainer, and then
            // dispatch. This form returns the Output at once, before Execute has necessarily
            // filled it.
            var command = new global::Melmedex.Fluent.Commands.DuplicateTGridContainerCommand();
            command.SetName(Name);
            command.SetContainer(Container);
            var createdContainer = new global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference>();
            command.SetCreatedContainer(createdContainer);
            command.SetAllSystemProperties(AllSystemProperties);
            context.InvokeAsync(command);
            return createdContainer;
        }
        /// <summary>Helper for executing this command synchronously</summary>
        /// <param name="context">The Fluent context</param>
        /// <param name="Name">Name of the results duplicated object</param>
        /// <param name="Container">A reference to the results</param>
        /// <param name="CreatedContainer">A reference to the duplicated dataobject</param>
        /// <param name="AllSystemProperties">A dictionary of the system properties</param>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public static global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference InvokeAndWait(global::Melmedex.Core.Commands.IProtectedContext context, string Name, global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, global::Melmedex.ProjectSchematic.SystemPropertyDictionary AllSystemProperties)
        {
            // The waiting forms build the command the same way, but they return the container
            // reference itself rather than the Output object.
            var command = new global::Melmedex.Fluent.Commands.DuplicateTGridContainerCommand();
            command.SetName(Name);
            command.SetContainer(Container);
            var createdContainer = new global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference>();
            command.SetCreatedContainer(createdContainer);
            command.SetAllSystemProperties(AllSystemProperties);
            // A new configuration is marked WillBeWaitedFor, and the following Wait blocks until
            // the command finishes. After that, Get reads the reference that Execute stored.
            var invokeConfiguration = new global::Melmedex.Core.Commands.InvokeConfiguration();
            invokeConfiguration.WillBeWaitedFor = true;
            context.InvokeAsync(invokeConfiguration, command).Wait();
            return createdContainer.Get();
        }
        /// <summary>Helper for executing this command asynchronously</summary>
        /// <param name="context">The Fluent context</param>
        /// <param name="progressMonitor">Which will track the progress during the command invocation</param>
        /// <param name="Name">Name of the results duplicated object</param>
        /// <param name="Container">A reference to the results</param>
        /// <param name="CreatedContainer">A reference to the duplicated dataobject</param>
        /// <param name="AllSystemProperties">A dictionary of the system properties</param>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public static global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference> InvokeAsync(global::Melmedex.Core.Commands.IProtectedContext context, global::Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, string Name, global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, global::Melmedex.ProjectSchematic.SystemPropertyDictionary AllSystemProperties)
        {
            // Same as the plain asynchronous helper, except that the progress monitor is passed to
            // the context together with the command.
            var command = new global::Melmedex.Fluent.Commands.DuplicateTGridContainerCommand();
            command.SetName(Name);
            command.SetContainer(Container);
            var createdContainer = new global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference>();
            command.SetCreatedContainer(createdContainer);
            command.SetAllSystemProperties(AllSystemProperties);
            // The monitor goes straight to the context's InvokeAsync, and the unfilled Output is
            // returned without waiting.
            context.InvokeAsync(progressMonitor, command);
            return createdContainer;
        }
        /// <summary>Helper for executing this command synchronously</summary>
        /// <param name="context">The Fluent context</param>
        /// <param name="progressMonitor">Which will track the progress during the command invocation</param>
        /// <param name="Name">Name of the results duplicated object</param>
        /// <param name="Container">A reference to the results</param>
        /// <param name="CreatedContainer">A reference to the duplicated dataobject</param>
        /// <param name="AllSystemProperties">A dictionary of the system properties</param>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public static global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference InvokeAndWait(global::Melmedex.Core.Commands.IProtectedContext context, global::Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, string Name, global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, global::Melmedex.ProjectSchematic.SystemPropertyDictionary AllSystemProperties)
        {
            // Waiting form of the progress monitor helper.
            var command = new global::Melmedex.Fluent.Commands.DuplicateTGridContainerCommand();
            command.SetName(Name);
            command.SetContainer(Container);
            var createdContainer = new global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference>();
            command.SetCreatedContainer(createdContainer);
            command.SetAllSystemProperties(AllSystemProperties);
            var invokeConfiguration = new global::Melmedex.Core.Commands.InvokeConfiguration();
            invokeConfiguration.WillBeWaitedFor = true;
            // Here the monitor travels inside a new configuration next to WillBeWaitedFor, instead
            // of as a separate argument.
            invokeConfiguration.ProgressMonitor = progressMonitor;
            context.InvokeAsync(invokeConfiguration, command).Wait();
            return createdContainer.Get();
        }
        /// <summary>Helper for executing this command asynchronously</summary>
        /// <param name="context">The Fluent context</param>
        /// <param name="invokeConfiguration">The execution context</param>
        /// <param name="Name">Name of the results duplicated object</param>
        /// <param name="Container">A reference to the results</param>
        /// <param name="CreatedContainer">A reference to the duplicated dataobject</param>
        /// <param name="AllSystemProperties">A dictionary of the system properties</param>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public static global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference> InvokeAsync(global::Melmedex.Core.Commands.IProtectedContext context, global::Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration, string Name, global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, global::Melmedex.ProjectSchematic.SystemPropertyDictionary AllSystemProperties)
        {
            // Asynchronous form that takes a caller-supplied configuration.
            var command = new global::Melmedex.Fluent.Commands.DuplicateTGridContainerCommand();
            command.SetName(Name);
            command.SetContainer(Container);
            var createdContainer = new global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference>();
            command.SetCreatedContainer(createdContainer);
            command.SetAllSystemProperties(AllSystemProperties);
            // The caller's configuration is passed as it is, unlike in the waiting variant, which
            // works on a clone.
            context.InvokeAsync(invokeConfiguration, command);
            return createdContainer;
        }
        /// <summary>Helper for executing this command synchronously</summary>
        /// <param name="context">The Fluent context</param>
        /// <param name="invokeConfiguration">The execution context</param>
        /// <param name="Name">Name of the results duplicated object</param>
        /// <param name="Container">A reference to the results</param>
        /// <param name="CreatedContainer">A reference to the duplicated dataobject</param>
        /// <param name="AllSystemProperties">A dictionary of the system properties</param>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public static global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference InvokeAndWait(global::Melmedex.Core.Commands.IProtectedContext context, global::Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration, string Name, global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, global::Melmedex.ProjectSchematic.SystemPropertyDictionary AllSystemProperties)
        {
            // Waiting form that takes a caller-supplied configuration.
            var command = new global::Melmedex.Fluent.Commands.DuplicateTGridContainerCommand();
            command.SetName(Name);
            command.SetContainer(Container);
            var createdContainer = new global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference>();
            command.SetCreatedContainer(createdContainer);
            command.SetAllSystemProperties(AllSystemProperties);
            // The local variable is replaced by the clone before WillBeWaitedFor is set, so the
            // flag is set on the clone and not on the object the caller passed in.
            invokeConfiguration = invokeConfiguration.Clone();
            invokeConfiguration.WillBeWaitedFor = true;
            context.InvokeAsync(invokeConfiguration, command).Wait();
            return createdContainer.Get();
        }
        /// <summary>Helper for executing this command asynchronously in the current context</summary>
        /// <param name="Name">Name of the results duplicated object</param>
        /// <param name="Container">A reference to the results</param>
        /// <param name="CreatedContainer">A reference to the duplicated dataobject</param>
        /// <param name="AllSystemProperties">A dictionary of the system properties</param>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public static global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference> InvokeAsync(string Name, global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, global::Melmedex.ProjectSchematic.SystemPropertyDictionary AllSystemProperties)
        {
            // Like the helpers above, but without a context parameter.
            var command = new global::Melmedex.Fluent.Commands.DuplicateTGridContainerCommand();
            command.SetName(Name);
            command.SetContainer(Container);
            var createdContainer = new global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference>();
            command.SetCreatedContainer(createdContainer);
            command.SetAllSystemProperties(AllSystemProperties);
            // The command is dispatched through CurrentContext.AsCommandContext, so these forms
            // act on whatever context CurrentContext exposes when they are called.
            global::Melmedex.Core.Commands.CurrentContext.AsCommandContext.InvokeAsync(command);
            return createdContainer;
        }
        /// <summary>Helper for executing this command synchronously in the current context</summary>
        /// <param name="Name">Name of the results duplicated object</param>
        /// <param name="Container">A reference to the results</param>
        /// <param name="CreatedContainer">A reference to the duplicated dataobject</param>
        /// <param name="AllSystemProperties">A dictionary of the system properties</param>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public static global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference InvokeAndWait(string Name, global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, global::Melmedex.ProjectSchematic.SystemPropertyDictionary AllSystemProperties)
        {
            // Waiting form in the current context.
            var command = new global::Melmedex.Fluent.Commands.DuplicateTGridContainerCommand();
            command.SetName(Name);
            command.SetContainer(Container);
            var createdContainer = new global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference>();
            command.SetCreatedContainer(createdContainer);
            command.SetAllSystemProperties(AllSystemProperties);
            var invokeConfiguration = new global::Melmedex.Core.Commands.InvokeConfiguration();
            invokeConfiguration.WillBeWaitedFor = true;
            // Same waiting pattern as the context-taking helper: a new configuration marked
            // WillBeWaitedFor, then Wait, then Get.
            global::Melmedex.Core.Commands.CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, command).Wait();
            return createdContainer.Get();
        }
        /// <summary>Helper for executing this command asynchronously in the current context</summary>
        /// <param name="invokeConfiguration">The execution context</param>
        /// <param name="Name">Name of the results duplicated object</param>
        /// <param name="Container">A reference to the results</param>
        /// <param name="CreatedContainer">A reference to the duplicated dataobject</param>
        /// <param name="AllSystemProperties">A dictionary of the system properties</param>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public static global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference> InvokeAsync(global::Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration, string Name, global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, global::Melmedex.ProjectSchematic.SystemPropertyDictionary AllSystemProperties)
        {
            // Asynchronous form in the current context with a caller-supplied configuration.
            var command = new global::Melmedex.Fluent.Commands.DuplicateTGridContainerCommand();
            command.SetName(Name);
            command.SetContainer(Container);
            var createdContainer = new global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference>();
            command.SetCreatedContainer(createdContainer);
            command.SetAllSystemProperties(AllSystemProperties);
            // The configuration is passed unchanged, and the Output is returned before the command
            // has run.
            global::Melmedex.Core.Commands.CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, command);
            return createdContainer;
        }
        /// <summary>Helper for executing this command synchronously in the current context</summary>
        /// <param name="invokeConfiguration">The execution context</param>
        /// <param name="Name">Name of the results duplicated object</param>
        /// <param name="Container">A reference to the results</param>
        /// <param name="CreatedContainer">A reference to the duplicated dataobject</param>
        /// <param name="AllSystemProperties">A dictionary of the system properties</param>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public static global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference InvokeAndWait(global::Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration, string Name, global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, global::Melmedex.ProjectSchematic.SystemPropertyDictionary AllSystemProperties)
        {
            // Waiting form in the current context with a caller-supplied configuration.
            var command = new global::Melmedex.Fluent.Commands.DuplicateTGridContainerCommand();
            command.SetName(Name);
            command.SetContainer(Container);
            var createdContainer = new global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference>();
            command.SetCreatedContainer(createdContainer);
            command.SetAllSystemProperties(AllSystemProperties);
            // The configuration is cloned before WillBeWaitedFor is set, as in the context-taking
            // variant.
            invokeConfiguration = invokeConfiguration.Clone();
            invokeConfiguration.WillBeWaitedFor = true;
            global::Melmedex.Core.Commands.CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, command).Wait();
            return createdContainer.Get();
        }

        /// <summary>Command factory</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public static DuplicateTGridContainerCommand Create()
        {
            // The bare command has no recorded arguments and a null CreatedContainer until a
            // setter or an instance Invoke method supplies them.
            return new DuplicateTGridContainerCommand();
        }
        /// <summary>Command factory</summary>
        /// <param name="Name">Name of the results duplicated object</param>
        /// <param name="Container">A reference to the results</param>
        /// <param name="CreatedContainer">A reference to the duplicated dataobject</param>
        /// <param name="AllSystemProperties">A dictionary of the system properties</param>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public static DuplicateTGridContainerCommand Create(string Name, global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, global::Melmedex.ProjectSchematic.SystemPropertyDictionary AllSystemProperties)
        {
            // Builds a fully populated command without dispatching it. The caller runs it later
            // through the instance InvokeAsync or InvokeAndWait methods.
            var command = new DuplicateTGridContainerCommand();
            command.SetName(Name);
            command.SetContainer(Container);
            var createdContainer = new global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference>();
            command.SetCreatedContainer(createdContainer);
            command.SetAllSystemProperties(AllSystemProperties);
            return command;
        }

        /// <summary>Name of the results duplicated object</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public DuplicateTGridContainerCommand SetName(string new_Name)
        {
            // The cast is to the parameter's own type. Adding the name to _arguments_ marks Name
            // as supplied, and because a List allows duplicates, calling the setter twice records
            // the name twice.
            Name = (string)new_Name;
            _arguments_.Add("Name");
            return this;
        }
        /// <summary>A reference to the results</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public DuplicateTGridContainerCommand SetContainer(global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference new_Container)
        {
            // Stores the source container reference and records "Container" as a supplied
            // argument.
            Container = (global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference)new_Container;
            _arguments_.Add("Container");
            return this;
        }
        /// <summary>A reference to the duplicated dataobject</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public DuplicateTGridContainerCommand SetCreatedContainer(global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference> new_CreatedContainer)
        {
            // Stores the Output that Execute fills and records "CreatedContainer", so the output
            // parameter also appears in the argument list.
            CreatedContainer = (global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference>)new_CreatedContainer;
            _arguments_.Add("CreatedContainer");
            return this;
        }
        /// <summary>A dictionary of the system properties</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public DuplicateTGridContainerCommand SetAllSystemProperties(global::Melmedex.ProjectSchematic.SystemPropertyDictionary new_AllSystemProperties)
        {
            // Stores the system property dictionary that Execute reads UniqueSystemDirectoryName
            // from, and records "AllSystemProperties".
            AllSystemProperties = (global::Melmedex.ProjectSchematic.SystemPropertyDictionary)new_AllSystemProperties;
            _arguments_.Add("AllSystemProperties");
            return this;
        }

        /// <summary>Command execution synchronously</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference InvokeAndWait(global::Melmedex.Core.Commands.IProtectedContext context)
        {
            // A command built with the bare Create has no Output yet. Creating one here through
            // the setter also records its name, and it gives Get an object to read after Wait.
            if (CreatedContainer == null)
            {
                SetCreatedContainer(new global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference>());
            }
            // Unlike the static waiting helpers, this path passes no configuration, so
            // WillBeWaitedFor is not set before waiting.
            context.InvokeAsync(this).Wait();
            return CreatedContainer.Get();
        }
        /// <summary>Command execution asynchronously</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference> InvokeAsync(global::Melmedex.Core.Commands.IProtectedContext context)
        {
            // Ensures that the returned Output is never null even when the command was built
            // without one.
            if (CreatedContainer == null)
            {
                SetCreatedContainer(new global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference>());
            }
            // The command dispatches itself, and the caller receives the same Output instance that
            // Execute will fill.
            context.InvokeAsync(this);
            return CreatedContainer;
        }
        
        /// <summary>Command execution synchronously, reporting to a progress monitor</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference InvokeAndWait(global::Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, global::Melmedex.Core.Commands.IProtectedContext context)
        {
            // Same as the instance InvokeAndWait above, with the progress monitor given first and
            // passed to the context along with the command.
            if (CreatedContainer == null)
            {
                SetCreatedContainer(new global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference>());
            }
            context.InvokeAsync(progressMonitor, this).Wait();
            return CreatedContainer.Get();
        }
        /// <summary>Command execution asynchronously, reporting to a progress monitor</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference> InvokeAsync(global::Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, global::Melmedex.Core.Commands.IProtectedContext context)
        {
            // Asynchronous counterpart that reports to the monitor and returns the Output without
            // waiting.
            if (CreatedContainer == null)
            {
                SetCreatedContainer(new global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference>());
            }
            context.InvokeAsync(progressMonitor, this);
            return CreatedContainer;
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public bool _IsArgListProcessed_;
        /// <summary>Only set for output parameters</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        public System.Collections.Generic.IEnumerable<string> _SpecifiedArguments_
        {
            // Returns the backing list that the setters append to. It is null if no setter has run
            // and the list was never assigned or created.
            get
            {
                return _argumentsList_;
            }
            set
            {
                // Assignment copies the given sequence into a new list, which replaces every
                // recorded name, and later setter calls append to that copy. A null value makes
                // the List constructor throw ArgumentNullException.
                _argumentsList_ = new global::System.Collections.Generic.List<string>(value);
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1502:AvoidExcessiveComplexity", Justification = "Auto-generated file")]
        public static string _GetDocumentation_(string paramName)
        {
            // Returns null for every parameter name, including the four declared parameters.
            return null;
        }
        /// <summary>
        /// Backing field shared by _arguments_ and _SpecifiedArguments_. It stays null until a
        /// setter runs or a sequence is assigned.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
        private System.Collections.Generic.List<string> _argumentsList_;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0"), global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1502:AvoidExcessiveComplexity", Justification = "Auto-generated file")]
        private System.Collections.Generic.List<string> _arguments_
        {
            get
            {
                // The list is created lazily on the first setter call, so a command that never has
                // a parameter set never allocates one.
                if (_argumentsList_ == null)
                {
                    _argumentsList_ = new global::System.Collections.Generic.List<string>();
                }
                return _argumentsList_;
            }
        }

    #endregion
    }
}
#pragma warning restore 1591
