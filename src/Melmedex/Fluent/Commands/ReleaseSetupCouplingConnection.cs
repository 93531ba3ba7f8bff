using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Windows;
using Melmedex.Core;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.DataSpecs;
using Melmedex.Core.Locale;
using Melmedex.Core.ProgressMonitoring;
using Melmedex.Fluent.Data;
using Melmedex.ProjectSchematic.Commands;
using Melmedex.Utilities;

namespace Melmedex.Fluent.Commands;

[Command("ReleaseSetupCouplingConnection", Namespace = "Fluent", Exposure = ExposureLevel.ExposedPublic)]
[DataContainerMethodForJournaling("Melmedex.Fluent.Addin:SetupContainer", "ReleaseCouplingConnection")]
public class ReleaseSetupCouplingConnection : ICommand
{
    [Parameter]
    public DataContainerReference Container { get; set; }

    [Parameter]
    public DataContainerReference CouplingServerContainer { get; set; }

    [Parameter]
    public bool ShouldDeleteCouplingConnection { get; set; }

    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public bool _IsArgListProcessed_;

    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    private List<string> _argumentsList_;

    public void Execute(IFullContext context)
    {
        ValidateArguments(context);
        Melmedex.Core.DataModel.DataReference systemReferenceFromContainerReference = Utilities.GetSystemReferenceFromContainerReference(Container, context);
        if ((object)systemReferenceFromContainerReference != null)
        {
            DataContainerReference dataContainerReferenceByContainerType = AcquireSetupCouplingConnection.GetDataContainerReferenceByContainerType("Melmedex.Fluent.Addin:SolutionContainer", context, systemReferenceFromContainerReference);
            DataContainerReference dataContainerReferenceByContainerType2 = AcquireSetupCouplingConnection.GetDataContainerReferenceByContainerType("Melmedex.Fluent.Addin:SetupContainer", context, systemReferenceFromContainerReference);
            SetupData fluentSetupObject = Utilities.GetFluentSetupObject(dataContainerReferenceByContainerType2, context);
            if (ShouldDeleteCouplingConnection && dataContainerReferenceByContainerType != (Melmedex.Core.DataModel.ProjectSystem.DataContainerReference)null)
            {
                DeleteContainerCouplingCommand.InvokeAndWait(context, dataContainerReferenceByContainerType, CouplingServerContainer);
            }
            if (fluentSetupObject.IsEditorOpen(context))
            {
                fluentSetupObject.GetCommunicator(context).WbSetSystemCouplingEnabled(fluentSetupObject.IsConnectedToSC());
            }
        }
    }

    private void ValidateArguments(IFullContext context)
    {
        if (context.Project.GetContainerType(Container) != "Melmedex.Fluent.Addin:SetupContainer")
        {
            throw new ArgumentException(Message.Format("The Container parameter must be of type {0}.  It is of type {1}", "Melmedex.Fluent.Addin:SetupContainer", context.Project.GetContainerType(Container)));
        }
    }

    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public static CommandAsyncResult InvokeAsync(IProtectedContext context, DataContainerReference Container, DataContainerReference CouplingServerContainer, bool ShouldDeleteCouplingConnection)
    {
        ReleaseSetupCouplingConnection releaseSetupCouplingConnection = new ReleaseSetupCouplingConnection();
        releaseSetupCouplingConnection.SetContainer(Container);
        releaseSetupCouplingConnection.SetCouplingServerContainer(CouplingServerContainer);
        releaseSetupCouplingConnection.SetShouldDeleteCouplingConnection(ShouldDeleteCouplingConnection);
        return context.InvokeAsync(releaseSetupCouplingConnection);
    }

    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public static void InvokeAndWait(IProtectedContext context, DataContainerReference Container, DataContainerReference CouplingServerContainer, bool ShouldDeleteCouplingConnection)
    {
        ReleaseSetupCouplingConnection releaseSetupCouplingConnection = new ReleaseSetupCouplingConnection();
        releaseSetupCouplingConnection.SetContainer(Container);
        releaseSetupCouplingConnection.SetCouplingServerContainer(CouplingServerContainer);
        releaseSetupCouplingConnection.SetShouldDeleteCouplingConnection(ShouldDeleteCouplingConnection);
        context.InvokeAsync(new InvokeConfiguration
        {
            WillBeWaitedFor = true
        }, releaseSetupCouplingConnection).Wait();
    }

    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public static CommandAsyncResult InvokeAsync(IProtectedContext context, IProgressMonitor progressMonitor, DataContainerReference Container, DataContainerReference CouplingServerContainer, bool ShouldDeleteCouplingConnection)
    {
        ReleaseSetupCouplingConnection releaseSetupCouplingConnection = new ReleaseSetupCouplingConnection();
        releaseSetupCouplingConnection.SetContainer(Container);
        releaseSetupCouplingConnection.SetCouplingServerContainer(CouplingServerContainer);
        releaseSetupCouplingConnection.SetShouldDeleteCouplingConnection(ShouldDeleteCouplingConnection);
        return context.InvokeAsync(progressMonitor, releaseSetupCouplingConnection);
    }

    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public static void InvokeAndWait(IProtectedContext context, IProgressMonitor progressMonitor, DataContainerReference Container, DataContainerReference CouplingServerContainer, bool ShouldDeleteCouplingConnection)
    {
        ReleaseSetupCouplingConnection releaseSetupCouplingConnection = new ReleaseSetupCouplingConnection();
        releaseSetupCouplingConnection.SetContainer(Container);
        releaseSetupCouplingConnection.SetCouplingServerContainer(CouplingServerContainer);
        releaseSetupCouplingConnection.SetShouldDeleteCouplingConnection(ShouldDeleteCouplingConnection);
        context.InvokeAsync(new InvokeConfiguration
        {
            WillBeWaitedFor = true,
            ProgressMonitor = progressMonitor
        }, releaseSetupCouplingConnection).Wait();
    }

    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public static CommandAsyncResult InvokeAsync(IProtectedContext context, InvokeConfiguration invokeConfiguration, DataContainerReference Container, DataContainerReference CouplingServerContainer, bool ShouldDeleteCouplingConnection)
    {
        ReleaseSetupCouplingConnection releaseSetupCouplingConnection = new ReleaseSetupCouplingConnection();
        releaseSetupCouplingConnection.SetContainer(Container);
        releaseSetupCouplingConnection.SetCouplingServerContainer(CouplingServerContainer);
        releaseSetupCouplingConnection.SetShouldDeleteCouplingConnection(ShouldDeleteCouplingConnection);
        return context.InvokeAsync(invokeConfiguration, releaseSetupCouplingConnection);
    }

    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public static void InvokeAndWait(IProtectedContext context, InvokeConfiguration invokeConfiguration, DataContainerReference Container, DataContainerReference CouplingServerContainer, bool ShouldDeleteCouplingConnection)
    {
        ReleaseSetupCouplingConnection releaseSetupCouplingConnection = new ReleaseSetupCouplingConnection();
        releaseSetupCouplingConnection.SetContainer(Container);
        releaseSetupCouplingConnection.SetCouplingServerContainer(CouplingServerContainer);
        releaseSetupCouplingConnection.SetShouldDeleteCouplingConnection(ShouldDeleteCouplingConnection);
        invokeConfiguration = invokeConfiguration.Clone();
        invokeConfiguration.WillBeWaitedFor = true;
        context.InvokeAsync(invokeConfiguration, releaseSetupCouplingConnection).Wait();
    }

    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public static CommandAsyncResult InvokeAsync(DataContainerReference Container, DataContainerReference CouplingServerContainer, bool ShouldDeleteCouplingConnection)
    {
        ReleaseSetupCouplingConnection releaseSetupCouplingConnection = new ReleaseSetupCouplingConnection();
        releaseSetupCouplingConnection.SetContainer(Container);
        releaseSetupCouplingConnection.SetCouplingServerContainer(CouplingServerContainer);
        releaseSetupCouplingConnection.SetShouldDeleteCouplingConnection(ShouldDeleteCouplingConnection);
        return CurrentContext.AsCommandContext.InvokeAsync(releaseSetupCouplingConnection);
    }

    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public static void InvokeAndWait(DataContainerReference Container, DataContainerReference CouplingServerContainer, bool ShouldDeleteCouplingConnection)
    {
        ReleaseSetupCouplingConnection releaseSetupCouplingConnection = new ReleaseSetupCouplingConnection();
        releaseSetupCouplingConnection.SetContainer(Container);
        releaseSetupCouplingConnection.SetCouplingServerContainer(CouplingServerContainer);
        releaseSetupCouplingConnection.SetShouldDeleteCouplingConnection(ShouldDeleteCouplingConnection);
        CurrentContext.AsCommandContext.InvokeAsync(new InvokeConfiguration
        {
            WillBeWaitedFor = true
        }, releaseSetupCouplingConnection).Wait();
    }

    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public static CommandAsyncResult InvokeAsync(InvokeConfiguration invokeConfiguration, DataContainerReference Container, DataContainerReference CouplingServerContainer, bool ShouldDeleteCouplingConnection)
    {
        ReleaseSetupCouplingConnection releaseSetupCouplingConnection = new ReleaseSetupCouplingConnection();
        releaseSetupCouplingConnection.SetContainer(Container);
        releaseSetupCouplingConnection.SetCouplingServerContainer(CouplingServerContainer);
        releaseSetupCouplingConnection.SetShouldDeleteCouplingConnection(ShouldDeleteCouplingConnection);
        return CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, releaseSetupCouplingConnection);
    }

    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public static void InvokeAndWait(InvokeConfiguration invokeConfiguration, DataContainerReference Container, DataContainerReference CouplingServerContainer, bool ShouldDeleteCouplingConnection)
    {
        ReleaseSetupCouplingConnection releaseSetupCouplingConnection = new ReleaseSetupCouplingConnection();
        releaseSetupCouplingConnection.SetContainer(Container);
        releaseSetupCouplingConnection.SetCouplingServerContainer(CouplingServerContainer);
        releaseSetupCouplingConnection.SetShouldDeleteCouplingConnection(ShouldDeleteCouplingConnection);
        invokeConfiguration = invokeConfiguration.Clone();
        invokeConfiguration.WillBeWaitedFor = true;
        CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, releaseSetupCouplingConnection).Wait();
    }

    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public static ReleaseSetupCouplingConnection Create()
    {
        return new ReleaseSetupCouplingConnection();
    }

    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public static ReleaseSetupCouplingConnection Create(DataContainerReference Container, DataContainerReference CouplingServerContainer, bool ShouldDeleteCouplingConnection)
    {
        ReleaseSetupCouplingConnection releaseSetupCouplingConnection = new ReleaseSetupCouplingConnection();
        releaseSetupCouplingConnection.SetContainer(Container);
        releaseSetupCouplingConnection.SetCouplingServerContainer(CouplingServerContainer);
        releaseSetupCouplingConnection.SetShouldDeleteCouplingConnection(ShouldDeleteCouplingConnection);
        return releaseSetupCouplingConnection;
    }

    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public ReleaseSetupCouplingConnection SetContainer(DataContainerReference new_Container)
    {
        Container = new_Container;
        _arguments_.Add("Container");
        return this;
    }

    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public ReleaseSetupCouplingConnection SetCouplingServerContainer(DataContainerReference new_CouplingServerContainer)
    {
        CouplingServerContainer = new_CouplingServerContainer;
        _arguments_.Add("CouplingServerContainer");
        return this;
    }

    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public ReleaseSetupCouplingConnection SetShouldDeleteCouplingConnection(bool new_ShouldDeleteCouplingConnection)
    {
        ShouldDeleteCouplingConnection = new_ShouldDeleteCouplingConnection;
        _arguments_.Add("ShouldDeleteCouplingConnection");
        return this;
    }

    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public void InvokeAndWait(IProtectedContext context)
    {
        context.InvokeAsync(this).Wait();
    }

    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public CommandAsyncResult InvokeAsync(IProtectedContext context)
    {
        return context.InvokeAsync(this);
    }

    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public void InvokeAndWait(IProgressMonitor progressMonitor, IProtectedContext context)
    {
        context.InvokeAsync(progressMonitor, this).Wait();
    }

    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public CommandAsyncResult InvokeAsync(IProgressMonitor progressMonitor, IProtectedContext context)
    {
        return context.InvokeAsync(progressMonitor, this);
    }

    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public IEnumerable<string> _SpecifiedArguments_
    {
        get
        {
            return _argumentsList_;
        }
        set
        {
            _argumentsList_ = new List<string>(value);
        }
    }

    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public static string _GetDocumentation_(string paramName)
    {
        if (paramName.Length == 0)
        {
            return "<summary>\r\n \r\n </summary>";
        }
        return null;
    }

    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    private List<string> _arguments_
    {
        get
        {
            if (_argumentsList_ == null)
            {
                _argumentsList_ = new List<string>();
            }
            return _argumentsList_;
        }
    }
}
