namespace Melmedex.Fluent.Commands
{
    using Melmedex.Core.Commands;
    using Melmedex.Core.DataModel.ProjectSystem;
    using System.CodeDom.Compiler;

    /// <summary>
    /// Command to resume a solution after acquiring a connection
    /// </summary>
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class ResumeSolutionInvoker
    {
        /// <summary>
        /// Name of the command used with an IQueryContext
        /// </summary>
        public static string Name = "ResumeSolution";

        /// <summary>Create and invoke the command asynchronously in a single method.
        /// </summary>
        public static CommandAsyncResult InvokeAsync(IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SolutionContainer)
        {
            var invoker = new ResumeSolutionInvoker();
            invoker.SetSolutionContainer(SolutionContainer);
            return context.InvokeAsync(Name, invoker._args);
        }

        /// <summary>Create and invoke the command in a single method.
        /// This method will wait until the command has completed.
        /// </summary>
        public static void InvokeAndWait(IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SolutionContainer)
        {
            var invoker = new ResumeSolutionInvoker();
            invoker.SetSolutionContainer(SolutionContainer);
            context.InvokeAsync(Name, invoker._args).Wait();
        }

        /// <summary>Create a ResumeSolution command that you invoke 
        /// later using the InvokeAndWait or InvokeAsync methods.
        /// </summary>
        public static ResumeSolutionInvoker Create()
        {
            return new ResumeSolutionInvoker();
        }

        ArgumentDictionary _args = new ArgumentDictionary();

        /// <summary>
        /// Set the SolutionContainer input for the command.
        /// </summary>
        public ResumeSolutionInvoker SetSolutionContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SolutionContainer)
        {
            (_args as System.Collections.Generic.IDictionary<string, object>)["SolutionContainer"] = SolutionContainer;
            return this;
        }


        /// <summary>
        /// Invoke the command and wait for it to complete.
        /// </summary>
        public void InvokeAndWait(IProtectedContext context)
        {
            context.InvokeAsync(Name, _args).Wait();
        }

        /// <summary>
        /// Invoke the command asynchronously
        /// </summary>
        public CommandAsyncResult InvokeAsync(IProtectedContext context)
        {
            return context.InvokeAsync(Name, _args);
        }

    }
    /// <summary>
    /// Command to copy the launcher settings from a "from" container to a "to" container.
    /// The "from" and "to" containers are expected to be a container of type "FluentLauncher",
    /// however only the Version and LicenseMode parameters of such a container are used by this command.
    /// </summary>
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class CopyLauncherSettingsInvoker
    {
        /// <summary>
        /// Name of the command used with an IQueryContext
        /// </summary>
        public static string Name = "CopyLauncherSettings";

        /// <summary>Create and invoke the command asynchronously in a single method.
        /// </summary>
        public static CommandAsyncResult InvokeAsync(IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference FromContainer, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference ToContainer)
        {
            var invoker = new CopyLauncherSettingsInvoker();
            invoker.SetFromContainer(FromContainer);
            invoker.SetToContainer(ToContainer);
            return context.InvokeAsync(Name, invoker._args);
        }

        /// <summary>Create and invoke the command in a single method.
        /// This method will wait until the command has completed.
        /// </summary>
        public static void InvokeAndWait(IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference FromContainer, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference ToContainer)
        {
            var invoker = new CopyLauncherSettingsInvoker();
            invoker.SetFromContainer(FromContainer);
            invoker.SetToContainer(ToContainer);
            context.InvokeAsync(Name, invoker._args).Wait();
        }

        /// <summary>Create a CopyLauncherSettings command that you invoke 
        /// later using the InvokeAndWait or InvokeAsync methods.
        /// </summary>
        public static CopyLauncherSettingsInvoker Create()
        {
            return new CopyLauncherSettingsInvoker();
        }

        ArgumentDictionary _args = new ArgumentDictionary();

        /// <summary>
        /// Set the FromContainer input for the command.
        /// </summary>
        public CopyLauncherSettingsInvoker SetFromContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference FromContainer)
        {
            (_args as System.Collections.Generic.IDictionary<string, object>)["FromContainer"] = FromContainer;
            return this;
        }

        /// <summary>
        /// Set the ToContainer input for the command.
        /// </summary>
        public CopyLauncherSettingsInvoker SetToContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference ToContainer)
        {
            (_args as System.Collections.Generic.IDictionary<string, object>)["ToContainer"] = ToContainer;
            return this;
        }


        /// <summary>
        /// Invoke the command and wait for it to complete.
        /// </summary>
        public void InvokeAndWait(IProtectedContext context)
        {
            context.InvokeAsync(Name, _args).Wait();
        }

        /// <summary>
        /// Invoke the command asynchronously
        /// </summary>
        public CommandAsyncResult InvokeAsync(IProtectedContext context)
        {
            return context.InvokeAsync(Name, _args);
        }

    }
    /// <summary>
    /// Command to acquire a connection to the coupling server to coordinate coupled updates between the setup and solver machines.
    /// The connection is acquired by the "setup" machine in order to inform the coupling server of the solution
    /// for which we will be performing a coupled update.
    /// </summary>
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class AcquireSetupCouplingConnectionInvoker
    {
        /// <summary>
        /// Name of the command used with an IQueryContext
        /// </summary>
        public static string Name = "AcquireSetupCouplingConnection";

        /// <summary>Create and invoke the command asynchronously in a single method.
        /// </summary>
        public static CommandAsyncResult InvokeAsync(IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference CouplingServerContainer)
        {
            var invoker = new AcquireSetupCouplingConnectionInvoker();
            invoker.SetContainer(Container);
            invoker.SetCouplingServerContainer(CouplingServerContainer);
            return context.InvokeAsync(Name, invoker._args);
        }

        /// <summary>Create and invoke the command in a single method.
        /// This method will wait until the command has completed.
        /// </summary>
        public static void InvokeAndWait(IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference CouplingServerContainer)
        {
            var invoker = new AcquireSetupCouplingConnectionInvoker();
            invoker.SetContainer(Container);
            invoker.SetCouplingServerContainer(CouplingServerContainer);
            context.InvokeAsync(Name, invoker._args).Wait();
        }

        /// <summary>Create a AcquireSetupCouplingConnection command that you invoke 
        /// later using the InvokeAndWait or InvokeAsync methods.
        /// </summary>
        public static AcquireSetupCouplingConnectionInvoker Create()
        {
            return new AcquireSetupCouplingConnectionInvoker();
        }

        ArgumentDictionary _args = new ArgumentDictionary();

        /// <summary>
        /// Set the Container input for the command.
        /// </summary>
        public AcquireSetupCouplingConnectionInvoker SetContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            (_args as System.Collections.Generic.IDictionary<string, object>)["Container"] = Container;
            return this;
        }

        /// <summary>
        /// Set the CouplingServerContainer input for the command.
        /// </summary>
        public AcquireSetupCouplingConnectionInvoker SetCouplingServerContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference CouplingServerContainer)
        {
            (_args as System.Collections.Generic.IDictionary<string, object>)["CouplingServerContainer"] = CouplingServerContainer;
            return this;
        }


        /// <summary>
        /// Invoke the command and wait for it to complete.
        /// </summary>
        public void InvokeAndWait(IProtectedContext context)
        {
            context.InvokeAsync(Name, _args).Wait();
        }

        /// <summary>
        /// Invoke the command asynchronously
        /// </summary>
        public CommandAsyncResult InvokeAsync(IProtectedContext context)
        {
            return context.InvokeAsync(Name, _args);
        }

    }
    /// <summary>
    /// Command invalidates the coupled update state on a container which has previously performed a coupled update.
    /// After invoking this command, the next time that the container performs a coupled update, the calculate_unsteady
    /// routine will re-acquire the connection to the coupling server, even if one already may exist.
    /// </summary>
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class InvalidateCoupledUpdateInvoker
    {
        /// <summary>
        /// Name of the command used with an IQueryContext
        /// </summary>
        public static string Name = "InvalidateCoupledUpdate";

        /// <summary>Create and invoke the command asynchronously in a single method.
        /// </summary>
        public static CommandAsyncResult InvokeAsync(IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            var invoker = new InvalidateCoupledUpdateInvoker();
            invoker.SetContainer(Container);
            return context.InvokeAsync(Name, invoker._args);
        }

        /// <summary>Create and invoke the command in a single method.
        /// This method will wait until the command has completed.
        /// </summary>
        public static void InvokeAndWait(IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            var invoker = new InvalidateCoupledUpdateInvoker();
            invoker.SetContainer(Container);
            context.InvokeAsync(Name, invoker._args).Wait();
        }

        /// <summary>Create a InvalidateCoupledUpdate command that you invoke 
        /// later using the InvokeAndWait or InvokeAsync methods.
        /// </summary>
        public static InvalidateCoupledUpdateInvoker Create()
        {
            return new InvalidateCoupledUpdateInvoker();
        }

        ArgumentDictionary _args = new ArgumentDictionary();

        /// <summary>
        /// Set the Container input for the command.
        /// </summary>
        public InvalidateCoupledUpdateInvoker SetContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            (_args as System.Collections.Generic.IDictionary<string, object>)["Container"] = Container;
            return this;
        }


        /// <summary>
        /// Invoke the command and wait for it to complete.
        /// </summary>
        public void InvokeAndWait(IProtectedContext context)
        {
            context.InvokeAsync(Name, _args).Wait();
        }

        /// <summary>
        /// Invoke the command asynchronously
        /// </summary>
        public CommandAsyncResult InvokeAsync(IProtectedContext context)
        {
            return context.InvokeAsync(Name, _args);
        }

    }
    /// <summary>
    /// Command to release the connection which was previously acquired to the coupling server.
    /// This command releases the connection that the "setup" machine acquired to inform the coupling server of the
    /// solution for which we would be performing a coupled update.
    /// </summary>
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class ReleaseSetupCouplingConnectionInvoker
    {
        /// <summary>
        /// Name of the command used with an IQueryContext
        /// </summary>
        public static string Name = "ReleaseSetupCouplingConnection";

        /// <summary>Create and invoke the command asynchronously in a single method.
        /// </summary>
        public static CommandAsyncResult InvokeAsync(IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference CouplingServerContainer, bool ShouldDeleteCouplingConnection)
        {
            var invoker = new ReleaseSetupCouplingConnectionInvoker();
            invoker.SetContainer(Container);
            invoker.SetCouplingServerContainer(CouplingServerContainer);
            invoker.SetShouldDeleteCouplingConnection(ShouldDeleteCouplingConnection);
            return context.InvokeAsync(Name, invoker._args);
        }

        /// <summary>Create and invoke the command in a single method.
        /// This method will wait until the command has completed.
        /// </summary>
        public static void InvokeAndWait(IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference CouplingServerContainer, bool ShouldDeleteCouplingConnection)
        {
            var invoker = new ReleaseSetupCouplingConnectionInvoker();
            invoker.SetContainer(Container);
            invoker.SetCouplingServerContainer(CouplingServerContainer);
            invoker.SetShouldDeleteCouplingConnection(ShouldDeleteCouplingConnection);
            context.InvokeAsync(Name, invoker._args).Wait();
        }

        /// <summary>Create a ReleaseSetupCouplingConnection command that you invoke 
        /// later using the InvokeAndWait or InvokeAsync methods.
        /// </summary>
        public static ReleaseSetupCouplingConnectionInvoker Create()
        {
            return new ReleaseSetupCouplingConnectionInvoker();
        }

        ArgumentDictionary _args = new ArgumentDictionary();

        /// <summary>
        /// Set the Container input for the command.
        /// </summary>
        public ReleaseSetupCouplingConnectionInvoker SetContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            (_args as System.Collections.Generic.IDictionary<string, object>)["Container"] = Container;
            return this;
        }

        /// <summary>
        /// Set the CouplingServerContainer input for the command.
        /// </summary>
        public ReleaseSetupCouplingConnectionInvoker SetCouplingServerContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference CouplingServerContainer)
        {
            (_args as System.Collections.Generic.IDictionary<string, object>)["CouplingServerContainer"] = CouplingServerContainer;
            return this;
        }

        /// <summary>
        /// Set the ShouldDeleteCouplingConnection input for the command.
        /// </summary>
        public ReleaseSetupCouplingConnectionInvoker SetShouldDeleteCouplingConnection(bool ShouldDeleteCouplingConnection)
        {
            (_args as System.Collections.Generic.IDictionary<string, object>)["ShouldDeleteCouplingConnection"] = ShouldDeleteCouplingConnection;
            return this;
        }


        /// <summary>
        /// Invoke the command and wait for it to complete.
        /// </summary>
        public void InvokeAndWait(IProtectedContext context)
        {
            context.InvokeAsync(Name, _args).Wait();
        }

        /// <summary>
        /// Invoke the command asynchronously
        /// </summary>
        public CommandAsyncResult InvokeAsync(IProtectedContext context)
        {
            return context.InvokeAsync(Name, _args);
        }

    }
    /// <summary>
    /// Command to create a parameter in a container
    /// </summary>
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class CreateParameterInvoker
    {
        /// <summary>
        /// Name of the command used with an IQueryContext
        /// </summary>
        public static string Name = "CreateParameter";

        /// <summary>Create and invoke the command asynchronously in a single method.
        /// </summary>
        public static CommandAsyncResult InvokeAsync(IProtectedContext context, string Name, string ParameterID, string Access, object Type, object Value, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            var invoker = new CreateParameterInvoker();
            invoker.SetName(Name);
            invoker.SetParameterID(ParameterID);
            invoker.SetAccess(Access);
            invoker.SetType(Type);
            invoker.SetValue(Value);
            invoker.SetContainer(Container);
            return context.InvokeAsync(CreateParameterInvoker.Name, invoker._args);
        }

        /// <summary>Create and invoke the command in a single method.
        /// This method will wait until the command has completed.
        /// </summary>
        public static void InvokeAndWait(IProtectedContext context, string Name, string ParameterID, string Access, object Type, object Value, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            var invoker = new CreateParameterInvoker();
            invoker.SetName(Name);
            invoker.SetParameterID(ParameterID);
            invoker.SetAccess(Access);
            invoker.SetType(Type);
            invoker.SetValue(Value);
            invoker.SetContainer(Container);
            context.InvokeAsync(CreateParameterInvoker.Name, invoker._args).Wait();
        }

        /// <summary>Create a CreateParameter command that you invoke 
        /// later using the InvokeAndWait or InvokeAsync methods.
        /// </summary>
        public static CreateParameterInvoker Create()
        {
            return new CreateParameterInvoker();
        }

        ArgumentDictionary _args = new ArgumentDictionary();

        /// <summary>
        /// Set the Name input for the command.
        /// </summary>
        public CreateParameterInvoker SetName(string Name)
        {
            (_args as System.Collections.Generic.IDictionary<string, object>)["Name"] = Name;
            return this;
        }

        /// <summary>
        /// Set the ParameterID input for the command.
        /// </summary>
        public CreateParameterInvoker SetParameterID(string ParameterID)
        {
            (_args as System.Collections.Generic.IDictionary<string, object>)["ParameterID"] = ParameterID;
            return this;
        }

        /// <summary>
        /// Set the Access input for the command.
        /// </summary>
        public CreateParameterInvoker SetAccess(string Access)
        {
            (_args as System.Collections.Generic.IDictionary<string, object>)["Access"] = Access;
            return this;
        }

        /// <summary>
        /// Set the Type input for the command.
        /// </summary>
        public CreateParameterInvoker SetType(object Type)
        {
            (_args as System.Collections.Generic.IDictionary<string, object>)["Type"] = Type;
            return this;
        }

        /// <summary>
        /// Set the Value input for the command.
        /// </summary>
        public CreateParameterInvoker SetValue(object Value)
        {
            (_args as System.Collections.Generic.IDictionary<string, object>)["Value"] = Value;
            return this;
        }

        /// <summary>
        /// Set the Container input for the command.
        /// </summary>
        public CreateParameterInvoker SetContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            (_args as System.Collections.Generic.IDictionary<string, object>)["Container"] = Container;
            return this;
        }


        /// <summary>
        /// Invoke the command and wait for it to complete.
        /// </summary>
        public void InvokeAndWait(IProtectedContext context)
        {
            context.InvokeAsync(Name, _args).Wait();
        }

        /// <summary>
        /// Invoke the command asynchronously
        /// </summary>
        public CommandAsyncResult InvokeAsync(IProtectedContext context)
        {
            return context.InvokeAsync(Name, _args);
        }

    }
    /// <summary>
    /// Command for deleting all parameters defined on the container
    /// </summary>
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class DeleteAllParametersInvoker
    {
        /// <summary>
        /// Name of the command used with an IQueryContext
        /// </summary>
        public static string Name = "DeleteAllParameters";

        /// <summary>Create and invoke the command asynchronously in a single method.
        /// </summary>
        public static CommandAsyncResult InvokeAsync(IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            var invoker = new DeleteAllParametersInvoker();
            invoker.SetContainer(Container);
            return context.InvokeAsync(Name, invoker._args);
        }

        /// <summary>Create and invoke the command in a single method.
        /// This method will wait until the command has completed.
        /// </summary>
        public static void InvokeAndWait(IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            var invoker = new DeleteAllParametersInvoker();
            invoker.SetContainer(Container);
            context.InvokeAsync(Name, invoker._args).Wait();
        }

        /// <summary>Create a DeleteAllParameters command that you invoke 
        /// later using the InvokeAndWait or InvokeAsync methods.
        /// </summary>
        public static DeleteAllParametersInvoker Create()
        {
            return new DeleteAllParametersInvoker();
        }

        ArgumentDictionary _args = new ArgumentDictionary();

        /// <summary>
        /// Set the Container input for the command.
        /// </summary>
        public DeleteAllParametersInvoker SetContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            (_args as System.Collections.Generic.IDictionary<string, object>)["Container"] = Container;
            return this;
        }


        /// <summary>
        /// Invoke the command and wait for it to complete.
        /// </summary>
        public void InvokeAndWait(IProtectedContext context)
        {
            context.InvokeAsync(Name, _args).Wait();
        }

        /// <summary>
        /// Invoke the command asynchronously
        /// </summary>
        public CommandAsyncResult InvokeAsync(IProtectedContext context)
        {
            return context.InvokeAsync(Name, _args);
        }

    }
}
namespace Melmedex.Fluent.Test
{
    using Melmedex.Core.Commands;
    using Melmedex.Core.DataModel.ProjectSystem;
    using System.CodeDom.Compiler;

    /// <summary>
    /// Command to create a new FLUENT settings container in the schematic
    /// </summary>
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class CreateFluentPreferencesInvoker
    {
        /// <summary>
        /// Name of the command used with an IQueryContext
        /// </summary>
        public static string Name = "CreateFluentPreferences";

        /// <summary>Create and invoke the command asynchronously in a single method.
        /// </summary>
        public static CommandAsyncResult InvokeAsync(IProtectedContext context)
        {
            var invoker = new CreateFluentPreferencesInvoker();
            return context.InvokeAsync(Name, invoker._args);
        }

        /// <summary>Create and invoke the command in a single method.
        /// This method will wait until the command has completed.
        /// </summary>
        public static void InvokeAndWait(IProtectedContext context)
        {
            var invoker = new CreateFluentPreferencesInvoker();
            context.InvokeAsync(Name, invoker._args).Wait();
        }

        /// <summary>Create a CreateFluentPreferences command that you invoke 
        /// later using the InvokeAndWait or InvokeAsync methods.
        /// </summary>
        public static CreateFluentPreferencesInvoker Create()
        {
            return new CreateFluentPreferencesInvoker();
        }

        ArgumentDictionary _args = new ArgumentDictionary();
    }
}
namespace Melmedex.Fluent.Commands
{
    using Melmedex.Core.Commands;
    using Melmedex.Core.DataModel.ProjectSystem;
    using System.CodeDom.Compiler;

    /// <summary>
    /// Command for creating a setup container
    /// </summary>
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class CreateSetupContainerInvoker
    {
        /// <summary>
        /// Name of the command used with an IQueryContext
        /// </summary>
        public static string Name = "CreateSetupContainer";

        /// <summary>Create and invoke the command asynchronously in a single method.
        /// </summary>
        public static Output<DataContainerReference> InvokeAsync(IProtectedContext context, string Name)
        {
            var invoker = new CreateSetupContainerInvoker();
            invoker.SetName(Name);
            var _createdContainer = new Output<DataContainerReference>();
            invoker.SetCreatedContainer(_createdContainer);
            context.InvokeAsync(CreateSetupContainerInvoker.Name, invoker._args);
            return _createdContainer;
        }

        /// <summary>Create and invoke the command in a single method.
        /// This method will wait until the command has completed.
        /// </summary>
        public static DataContainerReference InvokeAndWait(IProtectedContext context, string Name)
        {
            var invoker = new CreateSetupContainerInvoker();
            invoker.SetName(Name);
            var _createdContainer = new Output<DataContainerReference>();
            invoker.SetCreatedContainer(_createdContainer);
            context.InvokeAsync(CreateSetupContainerInvoker.Name, invoker._args).Wait();
            return _createdContainer.Get();
        }

        /// <summary>Create a CreateSetupContainer command that you invoke 
        /// later using the InvokeAndWait or InvokeAsync methods.
        /// </summary>
        public static CreateSetupContainerInvoker Create()
        {
            return new CreateSetupContainerInvoker();
        }

        ArgumentDictionary _args = new ArgumentDictionary();

        /// <summary>
        /// Set the Name input for the command.
        /// </summary>
        public CreateSetupContainerInvoker SetName(string Name)
        {
            (_args as System.Collections.Generic.IDictionary<string, object>)["Name"] = Name;
            return this;
        }

        /// <summary>
        /// Set the CreatedContainer input for the command.
        /// </summary>
        public CreateSetupContainerInvoker SetCreatedContainer(Output<DataContainerReference> CreatedContainer)
        {
            (_args as System.Collections.Generic.IDictionary<string, object>)["CreatedContainer"] = CreatedContainer;
            return this;
        }


        /// <summary>
        /// Invoke the command and wait for it to complete.
        /// </summary>
        public void InvokeAndWait(IProtectedContext context)
        {
            context.InvokeAsync(Name, _args).Wait();
        }

        /// <summary>
        /// Invoke the command asynchronously
        /// </summary>
        public CommandAsyncResult InvokeAsync(IProtectedContext context)
        {
            return context.InvokeAsync(Name, _args);
        }

    }
    /// <summary>
    /// Command for creating a solution container
    /// </summary>
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class CreateSolutionContainerInvoker
    {
        /// <summary>
        /// Name of the command used with an IQueryContext
        /// </summary>
        public static string Name = "CreateSolutionContainer";

        /// <summary>Create and invoke the command asynchronously in a single method.
        /// </summary>
        public static Output<DataContainerReference> InvokeAsync(IProtectedContext context, string Name)
        {
            var invoker = new CreateSolutionContainerInvoker();
            invoker.SetName(Name);
            var _createdContainer = new Output<DataContainerReference>();
            invoker.SetCreatedContainer(_createdContainer);
            context.InvokeAsync(CreateSolutionContainerInvoker.Name, invoker._args);
            return _createdContainer;
        }

        /// <summary>Create and invoke the command in a single method.
        /// This method will wait until the command has completed.
        /// </summary>
        public static DataContainerReference InvokeAndWait(IProtectedContext context, string Name)
        {
            var invoker = new CreateSolutionContainerInvoker();
            invoker.SetName(Name);
            var _createdContainer = new Output<DataContainerReference>();
            invoker.SetCreatedContainer(_createdContainer);
            context.InvokeAsync(CreateSolutionContainerInvoker.Name, invoker._args).Wait();
            return _createdContainer.Get();
        }

        /// <summary>Create a CreateSolutionContainer command that you invoke 
        /// later using the InvokeAndWait or InvokeAsync methods.
        /// </summary>
        public static CreateSolutionContainerInvoker Create()
        {
            return new CreateSolutionContainerInvoker();
        }

        ArgumentDictionary _args = new ArgumentDictionary();

        /// <summary>
        /// Set the Name input for the command.
        /// </summary>
        public CreateSolutionContainerInvoker SetName(string Name)
        {
            (_args as System.Collections.Generic.IDictionary<string, object>)["Name"] = Name;
            return this;
        }

        /// <summary>
        /// Set the CreatedContainer input for the command.
        /// </summary>
        public CreateSolutionContainerInvoker SetCreatedContainer(Output<DataContainerReference> CreatedContainer)
        {
            (_args as System.Collections.Generic.IDictionary<string, object>)["CreatedContainer"] = CreatedContainer;
            return this;
        }


        /// <summary>
        /// Invoke the command and wait for it to complete.
        /// </summary>
        public void InvokeAndWait(IProtectedContext context)
        {
            context.InvokeAsync(Name, _args).Wait();
        }

        /// <summary>
        /// Invoke the command asynchronously
        /// </summary>
        public CommandAsyncResult InvokeAsync(IProtectedContext context)
        {
            return context.InvokeAsync(Name, _args);
        }

    }
    /// <summary>
    /// Command for creating a container for TGrid files
    /// </summary>
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class CreateTGridContainerInvoker
    {
        /// <summary>
        /// Name of the command used with an IQueryContext
        /// </summary>
        public static string Name = "CreateTGridContainer";

        /// <summary>Create and invoke the command asynchronously in a single method.
        /// </summary>
        public static Output<DataContainerReference> InvokeAsync(IProtectedContext context, string Name)
        {
            var invoker = new CreateTGridContainerInvoker();
            invoker.SetName(Name);
            var _createdContainer = new Output<DataContainerReference>();
            invoker.SetCreatedContainer(_createdContainer);
            context.InvokeAsync(CreateTGridContainerInvoker.Name, invoker._args);
            return _createdContainer;
        }

        /// <summary>Create and invoke the command in a single method.
        /// This method will wait until the command has completed.
        /// </summary>
        public static DataContainerReference InvokeAndWait(IProtectedContext context, string Name)
        {
            var invoker = new CreateTGridContainerInvoker();
            invoker.SetName(Name);
            var _createdContainer = new Output<DataContainerReference>();
            invoker.SetCreatedContainer(_createdContainer);
            context.InvokeAsync(CreateTGridContainerInvoker.Name, invoker._args).Wait();
            return _createdContainer.Get();
        }

        /// <summary>Create a CreateTGridContainer command that you invoke 
        /// later using the InvokeAndWait or InvokeAsync methods.
        /// </summary>
        public static CreateTGridContainerInvoker Create()
        {
            return new CreateTGridContainerInvoker();
        }

        ArgumentDictionary _args = new ArgumentDictionary();

        /// <summary>
        /// Set the Name input for the command.
        /// </summary>
        public CreateTGridContainerInvoker SetName(string Name)
        {
            (_args as System.Collections.Generic.IDictionary<string, object>)["Name"] = Name;
            return this;
        }

        /// <summary>
        /// Set the CreatedContainer input for the command.
        /// </summary>
        public CreateTGridContainerInvoker SetCreatedContainer(Output<DataContainerReference> CreatedContainer)
        {
            (_args as System.Collections.Generic.IDictionary<string, object>)["CreatedContainer"] = CreatedContainer;
            return this;
        }


        /// <summary>
        /// Invoke the command and wait for it to complete.
        /// </summary>
        public void InvokeAndWait(IProtectedContext context)
        {
            context.InvokeAsync(Name, _args).Wait();
        }

        /// <summary>
        /// Invoke the command asynchronously
        /// </summary>
        public CommandAsyncResult InvokeAsync(IProtectedContext context)
        {
            return context.InvokeAsync(Name, _args);
        }

    }
    /// <summary>
    /// Command to register a file into a particular schematic container.
    /// This command is specifically for the use of testing file registering scenarios.
    /// Prefer use of the RegisterFile command for general purpose FLUENT needs.
    /// </summary>
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class CustomRegisterFileInvoker
    {
        /// <summary>
        /// Name of the command used with an IQueryContext
        /// </summary>
        public static string Name = "CustomRegisterFile";

        /// <summary>Create and invoke the command asynchronously in a single method.
        /// </summary>
        public static Output<Melmedex.Core.DataModel.DataReference> InvokeAsync(IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, string FilePath, Melmedex.Core.DataModel.DataReference FileType)
        {
            var invoker = new CustomRegisterFileInvoker();
            invoker.SetContainer(Container);
            invoker.SetFilePath(FilePath);
            invoker.SetFileType(FileType);
            var _fileReference = new Output<Melmedex.Core.DataModel.DataReference>();
            invoker.SetFileReference(_fileReference);
            context.InvokeAsync(Name, invoker._args);
            return _fileReference;
        }

        /// <summary>Create and invoke the command in a single method.
        /// This method will wait until the command has completed.
        /// </summary>
        public static Melmedex.Core.DataModel.DataReference InvokeAndWait(IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, string FilePath, Melmedex.Core.DataModel.DataReference FileType)
        {
            var invoker = new CustomRegisterFileInvoker();
            invoker.SetContainer(Container);
            invoker.SetFilePath(FilePath);
            invoker.SetFileType(FileType);
            var _fileReference = new Output<Melmedex.Core.DataModel.DataReference>();
            invoker.SetFileReference(_fileReference);
            context.InvokeAsync(Name, invoker._args).Wait();
            return _fileReference.Get();
        }

        /// <summary>Create a CustomRegisterFile command that you invoke 
        /// later using the InvokeAndWait or InvokeAsync methods.
        /// </summary>
        public static CustomRegisterFileInvoker Create()
        {
            return new CustomRegisterFileInvoker();
        }

        ArgumentDictionary _args = new ArgumentDictionary();

        /// <summary>
        /// Set the Container input for the command.
        /// </summary>
        public CustomRegisterFileInvoker SetContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            (_args as System.Collections.Generic.IDictionary<string, object>)["Container"] = Container;
            return this;
        }

        /// <summary>
        /// Set the FilePath input for the command.
        /// </summary>
        public CustomRegisterFileInvoker SetFilePath(string FilePath)
        {
            (_args as System.Collections.Generic.IDictionary<string, object>)["FilePath"] = FilePath;
            return this;
        }

        /// <summary>
        /// Set the FileType input for the command.
        /// </summary>
        public CustomRegisterFileInvoker SetFileType(Melmedex.Core.DataModel.DataReference FileType)
        {
            (_args as System.Collections.Generic.IDictionary<string, object>)["FileType"] = FileType;
            return this;
        }

        /// <summary>
        /// Set the FileReference input for the command.
        /// </summary>
        public CustomRegisterFileInvoker SetFileReference(Output<Melmedex.Core.DataModel.DataReference> FileReference)
        {
            (_args as System.Collections.Generic.IDictionary<string, object>)["FileReference"] = FileReference;
            return this;
        }


        /// <summary>
        /// Invoke the command and wait for it to complete.
        /// </summary>
        public void InvokeAndWait(IProtectedContext context)
        {
            context.InvokeAsync(Name, _args).Wait();
        }

        /// <summary>
        /// Invoke the command asynchronously
        /// </summary>
        public CommandAsyncResult InvokeAsync(IProtectedContext context)
        {
            return context.InvokeAsync(Name, _args);
        }

    }
}
