// Stand-in for small host helpers the add-in calls: message publishing, update events, display
// names, launcher operations, expressions, command attributes and the UI manager. Not the real host.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.Messaging;
using Melmedex.ProjectSchematic;
using Melmedex.ProjectSchematic.Events;

namespace Melmedex.Addins.Infrastructure.StaticHelpers
{
    public static class ErrorHelper
    {
        public static void PublishInfoMessage(string message)
        {
            MessageLog.Publish(MessageType.Information, message, null);
        }
    }

    public static class ProjectSchematicHelper
    {
        public static ReadOnlyCollection<DataReference> GetDataReferencesByType(IQueryContext context, DataContainerReference container, string type)
        {
            return context.Project.GetDataReferencesByType(container, type);
        }
    }

    public static class UpdateEventHelper
    {
        /// <summary>A framework (project or design point) update handed to the remote solve manager is starting.</summary>
        public static bool IsFrameworkUpdateViaRsmStarting(UpdateEventArgs e)
        {
            return e.ActionState == ActionState.Starting && e.IsRsmUpdate && e.IsFrameworkUpdate;
        }
    }
}

namespace Melmedex.Addins.Infrastructure.Utilities
{
    using Melmedex.Core.Commands;

    /// <summary>Display names of components and systems as the schematic shows them.</summary>
    public static class FormatUtilities
    {
        public static string FormatComponentDisplayName(DataContainerReference container)
        {
            var schematic = Schematic.Of(CurrentContext.AsQueryContext.Project);
            var component = schematic.ComponentOf(container);
            var system = schematic.SystemOf(container);
            var componentName = component == null ? container.Name : component.DisplayText;
            return system == null ? componentName : componentName + " (" + system.UniqueSystemDirectoryName + ")";
        }

        public static string FormatSystemDisplayName(DataContainerReference container)
        {
            var system = Schematic.Of(CurrentContext.AsQueryContext.Project).SystemOf(container);
            return system == null ? container.Name : system.DisplayText + " (" + system.UniqueSystemDirectoryName + ")";
        }
    }
}

namespace Melmedex.Addins.Infrastructure.Launcher
{
    /// <summary>A long-running launcher operation.</summary>
    public class Operation
    {
    }
}

namespace Melmedex.Core.Expressions
{
    /// <summary>An expression with its evaluated value.</summary>
    public class ExpressionCore
    {
        public ExpressionCore(object value)
        {
            Value = value;
        }

        public object Value { get; }
    }
}

namespace Melmedex.Core.Attributes
{
    [AttributeUsage(AttributeTargets.All)]
    public class CategoryAttribute : Attribute
    {
        public CategoryAttribute(string category)
        {
            Category = category;
        }

        public string Category { get; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class CommandArgumentDocumentationAttribute : Attribute
    {
        public CommandArgumentDocumentationAttribute(string argument, string documentation)
        {
            Argument = argument;
            Documentation = documentation;
        }

        public string Argument { get; }
        public string Documentation { get; }
    }
}

namespace Melmedex.Core.DataModel.Attributes.ExtraDataAttributes
{
    /// <summary>The entities an event is about.</summary>
    public interface IDataReferenceSet : IEnumerable<DataReference>
    {
        int Count { get; }
    }
}

namespace Melmedex.UI
{
    /// <summary>Runs user-interface operations; the stand-in has no user interface and records them.</summary>
    public class UIManager
    {
        public static UIManager Instance { get; } = new UIManager();

        public List<Type> InvokedOperations { get; } = new List<Type>();

        public void InvokeOperation(Type operation)
        {
            InvokedOperations.Add(operation);
        }
    }

    public class Standard
    {
        public class SaveProjectOperation
        {
        }
    }
}
