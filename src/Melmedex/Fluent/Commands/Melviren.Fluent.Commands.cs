namespace Melmedex.Fluent.Commands
{
    using System;
    using System.Linq;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using Melmedex.Utilities;
    using Melmedex.Core.Commands;
    using Melmedex.Core.DataModel;
    using Melmedex.Core.DataModel.DataObjects;
    using Melmedex.Core.DataModel.ProjectSystem;
    using Melmedex.Core.ProgressMonitoring;
    using SystemCouplingDataTransfer = Melmedex.Addins.Infrastructure.SystemCouplingDataTransfer;
    
    /// This is a type declaration of DuplicateSetupContainerCommand
    /// This command is used to duplicate a setup container from fluent  
    ///
    [CommandAttribute("DuplicateSetupContainer")]
    public class DuplicateSetupContainerCommand : ICommand
    {
        #region Class Members
        ///
        /// Parameter variable Name represents name of the setup container
        ///
        [ParameterAttribute]
        public string Name { get; set; }
        
        ///
        /// Parameter variable Container represents Setup container
        ///
        [ParameterAttribute]
        public DataContainerReference Container { get; set; }
        
        [ParameterAttribute]
        public Dictionary<DataContainerReference, DataContainerReference> UpstreamContainerMap { get; set; }
        
        [ParameterAttribute(IsReturnValue = true)]
        public Output<DataContainerReference> CreatedContainer { get; set; }
        
        ///
        /// Parameter variable AllSystemProperties represents contains name and project scratch
        /// dir as the values
        ///
        [ParameterAttribute]
        public ProjectSchematic.SystemPropertyDictionary AllSystemProperties { get; set; }
        
        #endregion
        #region ICommand Members
        #region Generated Members
        ///
        /// Interface implementation.
        /// The command will invoke this method when it is run to do what it was designed to do.
        ///
        public void Execute(IFullContext context)
        {
            // Create the Setup System
            DataContainerReference newSetupContainer = CreateSetupContainerCommand.InvokeAndWait(context, Name);

            DataObjectContainer newContainer = (DataObjectContainer)context.Project.GetContainerObject(newSetupContainer, Addin.containerKey);
            DataObjectContainer oldContainer = (DataObjectContainer)context.Project.GetContainerObject(Container, Addin.containerKey);

            Fluent.Data.SetupData newSetup = Utilities.GetFluentSetupObject(newSetupContainer, context);
            Fluent.Data.SetupData oldSetup = Utilities.GetFluentSetupObject(oldContainer.ContainerReference, context);

            // Save the existing project
            if (oldSetup.IsEditorOpen(context)) oldSetup.Save(context);

            // Copy over the data objects from the current system.
            Fluent.Data.FluentDataObjectReplicator replicator = new Data.FluentDataObjectReplicator(oldContainer, newContainer, context.Project);
            replicator.LockAndReplicateAll(context, UpstreamContainerMap);

            if (newSetup != null)
            {
                // Clean the setup to ensure a valid state.
                using (((IWriteLockContainer)context).ContainerWriteLock(newSetup.Container.ContainerReference))
                {
                    newSetup.ConnectionKey = Guid.Empty;
                    newSetup.MeshEntity = null;
                    newSetup.UpstreamConnectionObjects.Clear();
                }

                DataReference sourceSetupReference = Utilities.GetSystemReferenceFromContainerReference(this.Container, context);

                DataReference newSetupReference = Utilities.GetSystemReferenceFromContainerReference(newSetupContainer, context);

                string ScratchDir = "Copy of " + sourceSetupReference.Name;
                if (newSetupReference != null)
                    ScratchDir = newSetupReference.Name;

                var fluentSetupSystemIdDirectory = Melmedex.Utilities.ListOperations.First(AllSystemProperties["UniqueSystemDirectoryName"]);
                newSetup.SystemId = fluentSetupSystemIdDirectory;
                newSetup.DuplicateFiles(context, sourceSetupReference.Name, ScratchDir);

                //Parameter manager command is called to copy the settings over from the
                // Original system to the duplicated system.
                ParameterManager.Commands.DuplicateParametersForContainerCommand.InvokeAndWait(context, this.Container, newSetupContainer);

                // Prevent duplication of SC objects by clearing out anything that might have been replicated.
                List<DataObject> couplingObjects = new List<DataObject>();
                couplingObjects.AddRange(Array.ConvertAll(newContainer.GetDataObjectsByType<SystemCouplingDataTransfer.Participants.BaseClasses.SystemCouplingParticipant>().ToArray(), new Converter<SystemCouplingDataTransfer.Participants.BaseClasses.SystemCouplingParticipant, DataObject>(delegate(SystemCouplingDataTransfer.Participants.BaseClasses.SystemCouplingParticipant couplingObject) { return couplingObject; })));
                couplingObjects.AddRange(Array.ConvertAll(newContainer.GetDataObjectsByType<SystemCouplingDataTransfer.Participants.ConcreteClasses.SystemCouplingRegion>().ToArray(), new Converter<SystemCouplingDataTransfer.Participants.ConcreteClasses.SystemCouplingRegion, DataObject>(delegate(SystemCouplingDataTransfer.Participants.ConcreteClasses.SystemCouplingRegion couplingObject) { return couplingObject; })));
                couplingObjects.AddRange(Array.ConvertAll(newContainer.GetDataObjectsByType<SystemCouplingDataTransfer.Participants.ConcreteClasses.SystemCouplingVariable>().ToArray(), new Converter<SystemCouplingDataTransfer.Participants.ConcreteClasses.SystemCouplingVariable, DataObject>(delegate(SystemCouplingDataTransfer.Participants.ConcreteClasses.SystemCouplingVariable couplingObject) { return couplingObject; })));

                using (((IWriteLockContainer)context).ContainerWriteLock(newSetupContainer)) couplingObjects.ForEach(dataObject => newContainer.DeleteDataObject(dataObject));

                List<DataObject> transferProviders = new List<DataObject>();
                transferProviders.AddRange(Array.ConvertAll(newContainer.GetDataObjectsByType<SystemCouplingDataTransfer.SystemCouplingDataTransferProvider.SystemCouplingSetupDataTransferProvider>().ToArray(), new Converter<SystemCouplingDataTransfer.SystemCouplingDataTransferProvider.SystemCouplingSetupDataTransferProvider, DataObject>(delegate(SystemCouplingDataTransfer.SystemCouplingDataTransferProvider.SystemCouplingSetupDataTransferProvider couplingObject) { return couplingObject; })));

                using (((IWriteLockContainer)context).ContainerWriteLock(newSetupContainer))
                {
                    transferProviders.ForEach(dataObject => ((SystemCouplingDataTransfer.SystemCouplingDataTransferProvider.SystemCouplingSetupDataTransferProvider)dataObject).DataConnections.Clear());
                    transferProviders.ForEach(dataObject => ((SystemCouplingDataTransfer.SystemCouplingDataTransferProvider.SystemCouplingSetupDataTransferProvider)dataObject).TransferDataObject = null);
                }
                var oldContainerState = Query.GetSetupStatusQuery.InvokeAndWait(context, oldContainer.ContainerReference);
                // Mark the new setup as up-to-date when the old setup already was
                if (oldContainerState.State == ProjectSchematic.State.Refreshed)
                {
                    using (((IWriteLockContainer)context).ContainerWriteLock(newSetup.Container.ContainerReference))
                    {
                        newSetup.Container.SignalRefreshed();
                        newSetup.Container.SignalOutputsGenerated();
                    }
                }
            }
            
            // Prepare output variables to be sent back to client.
            Output.SetIfNotNull(CreatedContainer, newSetupContainer);
        }
        #endregion
        #endregion
        #region Generated Code
    
        ///
        /// Invokes command asynchronously. 
        /// This should not be used within the .NET plugin. It is an artifact of building. 
        ///

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Output<DataContainerReference> InvokeAsync(IProtectedContext context,
            string Name,
            DataContainerReference Container,
            Dictionary<DataContainerReference, DataContainerReference> UpstreamContainerMap,
            ProjectSchematic.SystemPropertyDictionary AllSystemProperties)
        {
            DuplicateSetupContainerCommand command = new DuplicateSetupContainerCommand();
            command.SetName(Name);
            command.SetContainer(Container);
            command.SetUpstreamContainerMap(UpstreamContainerMap);
            Output<DataContainerReference> CreatedContainerReturn = new Output<DataContainerReference>();
            command.SetCreatedContainer(CreatedContainerReturn);
            command.SetAllSystemProperties(AllSystemProperties);

            context.InvokeAsync(command);

            return CreatedContainerReturn;
        }
    
        ///
        /// Invokes the command synchronously. 
        /// This should not be used within the .NET plugin. It is an artifact of building.
        ///

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static DataContainerReference InvokeAndWait(IProtectedContext context,
            string Name,
            DataContainerReference Container,
            Dictionary<DataContainerReference, DataContainerReference> UpstreamContainerMap,
            ProjectSchematic.SystemPropertyDictionary AllSystemProperties)
        {
            DuplicateSetupContainerCommand command = new DuplicateSetupContainerCommand();
            command.SetName(Name);
            command.SetContainer(Container);
            command.SetUpstreamContainerMap(UpstreamContainerMap);
            Output<DataContainerReference> CreatedContainerReturn = new Output<DataContainerReference>();
            command.SetCreatedContainer(CreatedContainerReturn);
            command.SetAllSystemProperties(AllSystemProperties);

            InvokeConfiguration invokeConfiguration = new InvokeConfiguration();
            invokeConfiguration.WillBeWaitedFor = true;
            context.InvokeAsync(invokeConfiguration, command).Wait();
            return CreatedContainerReturn.Get();
        }
    
        ///
        /// Invokes command asynchronously with a ProgressMonitor. 
        /// This should not be used within the .NET plugin. It is an artifact of building. 
        ///

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Output<DataContainerReference> InvokeAsync(IProtectedContext context,IProgressMonitor progressMonitor,
            string Name,
            DataContainerReference Container,
            Dictionary<DataContainerReference, DataContainerReference> UpstreamContainerMap,
            ProjectSchematic.SystemPropertyDictionary AllSystemProperties)
        {
            DuplicateSetupContainerCommand command = new DuplicateSetupContainerCommand();
            command.SetName(Name);
            command.SetContainer(Container);
            command.SetUpstreamContainerMap(UpstreamContainerMap);
            Output<DataContainerReference> CreatedContainerReturn = new Output<DataContainerReference>();
            command.SetCreatedContainer(CreatedContainerReturn);
            command.SetAllSystemProperties(AllSystemProperties);

            context.InvokeAsync(progressMonitor, command);

            return CreatedContainerReturn;
        }
    
        ///
        /// Invokes the command synchronously with a ProgressMonitor. 
        /// This should not be used within the .NET plugin. It is an artifact of building.
        ///

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static DataContainerReference InvokeAndWait(IProtectedContext context, IProgressMonitor progressMonitor,
            string Name,
            DataContainerReference Container,
            Dictionary<DataContainerReference, DataContainerReference> UpstreamContainerMap,
            ProjectSchematic.SystemPropertyDictionary AllSystemProperties)
        {
            DuplicateSetupContainerCommand command = new DuplicateSetupContainerCommand();
            command.SetName(Name);
            command.SetContainer(Container);
            command.SetUpstreamContainerMap(UpstreamContainerMap);
            Output<DataContainerReference> CreatedContainerReturn = new Output<DataContainerReference>();
            command.SetCreatedContainer(CreatedContainerReturn);
            command.SetAllSystemProperties(AllSystemProperties);

            InvokeConfiguration invokeConfiguration = new InvokeConfiguration();
            invokeConfiguration.WillBeWaitedFor = true;
            invokeConfiguration.ProgressMonitor = progressMonitor;
            context.InvokeAsync(invokeConfiguration, command).Wait();
            return CreatedContainerReturn.Get();
        }
    
        ///
        /// Invokes the command asynchronously with a custom InvokeConfiguration.
        /// This should not be used within the .NET plugin. It is an artifact of building. 
        ///

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Output<DataContainerReference> InvokeAsync(IProtectedContext context, InvokeConfiguration invokeConfiguration,
            string Name,
            DataContainerReference Container,
            Dictionary<DataContainerReference, DataContainerReference> UpstreamContainerMap,
            ProjectSchematic.SystemPropertyDictionary AllSystemProperties)
        {
            DuplicateSetupContainerCommand command = new DuplicateSetupContainerCommand();
            command.SetName(Name);
            command.SetContainer(Container);
            command.SetUpstreamContainerMap(UpstreamContainerMap);
            Output<DataContainerReference> CreatedContainerReturn = new Output<DataContainerReference>();
            command.SetCreatedContainer(CreatedContainerReturn);
            command.SetAllSystemProperties(AllSystemProperties);

            context.InvokeAsync(invokeConfiguration, command);

            return CreatedContainerReturn;
        }

        ///
        /// Invokes the command synchronously with a custom InvokeConfiguration.
        /// This should not be used within the .NET plugin. It is an artifact of building. 
        ///

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static DataContainerReference InvokeAndWait(IProtectedContext context, InvokeConfiguration invokeConfiguration,
            string Name,
            DataContainerReference Container,
            Dictionary<DataContainerReference, DataContainerReference> UpstreamContainerMap,
            ProjectSchematic.SystemPropertyDictionary AllSystemProperties)
        {
            DuplicateSetupContainerCommand command = new DuplicateSetupContainerCommand();
            command.SetName(Name);
            command.SetContainer(Container);
            command.SetUpstreamContainerMap(UpstreamContainerMap);
            Output<DataContainerReference> CreatedContainerReturn = new Output<DataContainerReference>();
            command.SetCreatedContainer(CreatedContainerReturn);
            command.SetAllSystemProperties(AllSystemProperties);

            invokeConfiguration = invokeConfiguration.Clone();
            invokeConfiguration.WillBeWaitedFor = true;
            context.InvokeAsync(invokeConfiguration, command).Wait();
            return CreatedContainerReturn.Get();
        }
    
        ///
        /// Invokes command asynchronously using CurrentContext.AsCommandContext. 
        /// This should not be used within the .NET plugin. It is an artifact of building. 
        ///

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Output<DataContainerReference> InvokeAsync(
            string Name,
            DataContainerReference Container,
            Dictionary<DataContainerReference, DataContainerReference> UpstreamContainerMap,
            ProjectSchematic.SystemPropertyDictionary AllSystemProperties)
        {
            DuplicateSetupContainerCommand command = new DuplicateSetupContainerCommand();
            command.SetName(Name);
            command.SetContainer(Container);
            command.SetUpstreamContainerMap(UpstreamContainerMap);
            Output<DataContainerReference> CreatedContainerReturn = new Output<DataContainerReference>();
            command.SetCreatedContainer(CreatedContainerReturn);
            command.SetAllSystemProperties(AllSystemProperties);

            CurrentContext.AsCommandContext.InvokeAsync(command);

            return CreatedContainerReturn;
        }

        ///
        /// Invokes the command synchronously using CurrentContext.AsCommandContext. 
        /// This should not be used within the .NET plugin. It is an artifact of building.
        ///

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static DataContainerReference InvokeAndWait(
            string Name,
            DataContainerReference Container,
            Dictionary<DataContainerReference, DataContainerReference> UpstreamContainerMap,
            ProjectSchematic.SystemPropertyDictionary AllSystemProperties)
        {
            DuplicateSetupContainerCommand command = new DuplicateSetupContainerCommand();
            command.SetName(Name);
            command.SetContainer(Container);
            command.SetUpstreamContainerMap(UpstreamContainerMap);
            Output<DataContainerReference> CreatedContainerReturn = new Output<DataContainerReference>();
            command.SetCreatedContainer(CreatedContainerReturn);
            command.SetAllSystemProperties(AllSystemProperties);

            InvokeConfiguration invokeConfiguration = new InvokeConfiguration();
            invokeConfiguration.WillBeWaitedFor = true;
            CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, command).Wait();
            return CreatedContainerReturn.Get();
        }

        ///
        /// Invokes the command asynchronously using OperationMode.CurrentContext with a custom InvokeConfiguration.
        /// This should not be used within the .NET plugin. It is an artifact of building. 
        ///

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Output<DataContainerReference> InvokeAsync(InvokeConfiguration invokeConfiguration,
            string Name,
            DataContainerReference Container,
            Dictionary<DataContainerReference, DataContainerReference> UpstreamContainerMap,
            ProjectSchematic.SystemPropertyDictionary AllSystemProperties)
        {
            DuplicateSetupContainerCommand command = new DuplicateSetupContainerCommand();
            command.SetName(Name);
            command.SetContainer(Container);
            command.SetUpstreamContainerMap(UpstreamContainerMap);
            Output<DataContainerReference> CreatedContainerReturn = new Output<DataContainerReference>();
            command.SetCreatedContainer(CreatedContainerReturn);
            command.SetAllSystemProperties(AllSystemProperties);

            CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, command);

            return CreatedContainerReturn;
        }

        ///
        /// Invokes the command synchronously using OperationMode.CurrentContext with a custom InvokeConfiguration.
        /// This should not be used within the .NET plugin. It is an artifact of building. 
        ///

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static DataContainerReference InvokeAndWait(InvokeConfiguration invokeConfiguration,
            string Name,
            DataContainerReference Container,
            Dictionary<DataContainerReference, DataContainerReference> UpstreamContainerMap,
            ProjectSchematic.SystemPropertyDictionary AllSystemProperties)
        {
            DuplicateSetupContainerCommand command = new DuplicateSetupContainerCommand();
            command.SetName(Name);
            command.SetContainer(Container);
            command.SetUpstreamContainerMap(UpstreamContainerMap);
            Output<DataContainerReference> CreatedContainerReturn = new Output<DataContainerReference>();
            command.SetCreatedContainer(CreatedContainerReturn);
            command.SetAllSystemProperties(AllSystemProperties);

            invokeConfiguration = invokeConfiguration.Clone();
            invokeConfiguration.WillBeWaitedFor = true;
            CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, command).Wait();
            return CreatedContainerReturn.Get();
        }

        ///
        /// Creates a new copy of this command so that it can be executed asynchronously.
        /// This should not be used within the .NET plugin. It is an artifact of building.
        ///

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static DuplicateSetupContainerCommand Create()
        {
            return new DuplicateSetupContainerCommand();
        }
        
        ///
        /// Creates a new copy of this command so that it can be executed asynchronously.
        /// This should not be used within the .NET plugin. It is an artifact of building.
        ///
        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static DuplicateSetupContainerCommand Create(
            string Name,
            DataContainerReference Container,
            Dictionary<DataContainerReference, DataContainerReference> UpstreamContainerMap,
            ProjectSchematic.SystemPropertyDictionary AllSystemProperties)
        {
            DuplicateSetupContainerCommand command = new DuplicateSetupContainerCommand();
            command.SetName(Name);
            command.SetContainer(Container);
            command.SetUpstreamContainerMap(UpstreamContainerMap);
            Output<DataContainerReference> CreatedContainerReturn = new Output<DataContainerReference>();
            command.SetCreatedContainer(CreatedContainerReturn);
            command.SetAllSystemProperties(AllSystemProperties);
            return command;
        }
        
        /// Sets the value of Name to the passed in value.
        /// This is so the command can be hosted in a CommandList.

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public DuplicateSetupContainerCommand SetName(string new_Name)
        {
            Name = new_Name;
            _arguments_.Add("Name");
            return this;
        }
        
        /// Sets the value of Container to the passed in value.
        /// This is so the command can be hosted in a CommandList.

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public DuplicateSetupContainerCommand SetContainer(DataContainerReference new_Container)
        {
            Container = new_Container;
            _arguments_.Add("Container");
            return this;
        }
        
        /// Sets the value of UpstreamContainerMap to the passed in value.
        /// This is so the command can be hosted in a CommandList.

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public DuplicateSetupContainerCommand SetUpstreamContainerMap(Dictionary<DataContainerReference, DataContainerReference> new_UpstreamContainerMap)
        {
            UpstreamContainerMap = new_UpstreamContainerMap;
            _arguments_.Add("UpstreamContainerMap");
            return this;
        }
        
        /// Sets the value of CreatedContainer to the passed in value.
        /// This is so the command can be hosted in a CommandList.

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public DuplicateSetupContainerCommand SetCreatedContainer(Output<DataContainerReference> new_CreatedContainer)
        {
            CreatedContainer = new_CreatedContainer;
            _arguments_.Add("CreatedContainer");
            return this;
        }
        
        /// Sets the value of AllSystemProperties to the passed in value.
        /// This is so the command can be hosted in a CommandList.

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public DuplicateSetupContainerCommand SetAllSystemProperties(ProjectSchematic.SystemPropertyDictionary new_AllSystemProperties)
        {
            AllSystemProperties = new_AllSystemProperties;
            _arguments_.Add("AllSystemProperties");
            return this;
        }
        /// This method invokes the command synchronously . It also returns its output parameters
        /// This is so the command can be hosted in a CommandList.

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public DataContainerReference InvokeAndWait(IProtectedContext context)
        {
            if (CreatedContainer == null)
            {
                SetCreatedContainer(new Output<DataContainerReference>());
            }
            context.InvokeAsync(this).Wait();
            return CreatedContainer.Get();
        }
        /// This method invokes the command Asynchronously . It also returns its output parameters
        /// This is so the command can be hosted in a CommandList.

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public Output<DataContainerReference> InvokeAsync(IProtectedContext context)
        {
            if (CreatedContainer == null)
            {
                SetCreatedContainer(new Output<DataContainerReference>());
            }
            context.InvokeAsync(this);
            return CreatedContainer;
        }
        /// This method invokes the command synchronously with a progress monitor. It also returns its output parameters
        /// This is so the command can be hosted in a CommandList.

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public DataContainerReference InvokeAndWait(IProgressMonitor progressMonitor, IProtectedContext context)
        {
            if (CreatedContainer == null)
            {
                SetCreatedContainer(new Output<DataContainerReference>());
            }
            context.InvokeAsync(progressMonitor, this).Wait();
            return CreatedContainer.Get();
        }
        /// This method invokes the command Asynchronously with a progress monitor. It also returns its output parameters
        /// This is so the command can be hosted in a CommandList.

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public Output<DataContainerReference> InvokeAsync(IProgressMonitor progressMonitor, IProtectedContext context)
        {
            if (CreatedContainer == null)
            {
                SetCreatedContainer(new Output<DataContainerReference>());
            }
            context.InvokeAsync(progressMonitor, this);
            return CreatedContainer;
        }
        /// This property gets or sets flag for the parameters that were set.
        /// This should not be used within the .NET plugin. It is an artifact of building.

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public System.Collections.Generic.IEnumerable<string> _SpecifiedArguments_
        {
            get 
            { 
                return _argumentsList_; 
            }
            set 
            { 
                _argumentsList_ = new System.Collections.Generic.List<string>(value); 
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static String _GetDocumentation_(string paramName)
        {
            return null;
        }
        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        private System.Collections.Generic.List<string> _arguments_
        {
            get
            {
                if (_argumentsList_ == null)
                {
                    _argumentsList_ = new System.Collections.Generic.List<string>();
                }
                return _argumentsList_;
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public bool _IsArgListProcessed_;
        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        private System.Collections.Generic.List<string> _argumentsList_;
        #endregion
    }
}
