// Stand-in for the host framework's standard services: locale (Message.Format, translation
// files), messages, preferences and the standard entity property commands and queries.
// Not the real host.
using System;
using System.Collections.Generic;
using System.Globalization;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;

namespace Melmedex.Core.Locale
{
    public static class Message
    {
        /// <summary>Formats a message with its arguments; the stand-in has no translations.</summary>
        public static string Format(string format, params object[] arguments)
        {
            if (format == null)
            {
                return null;
            }
            return arguments == null || arguments.Length == 0 ? format : string.Format(CultureInfo.InvariantCulture, format, arguments);
        }
    }

    public static class TranslationFile
    {
        public static void LoadTranslation(string path)
        {
        }
    }
}

namespace Melmedex.Core.Messaging
{
    public enum MessageType
    {
        Information,
        Warning,
        Error,
    }

    /// <summary>A message the add-in published for the user.</summary>
    public class PublishedMessage
    {
        public MessageType Type { get; set; }
        public string Summary { get; set; }
        public string Details { get; set; }

        public override string ToString()
        {
            return Type + ": " + Summary + (string.IsNullOrEmpty(Details) ? "" : " (" + Details + ")");
        }
    }

    /// <summary>The messages published so far; the host prints them.</summary>
    public static class MessageLog
    {
        public static event Action<PublishedMessage> Published;

        public static void Publish(MessageType type, string summary, string details)
        {
            Published?.Invoke(new PublishedMessage { Type = type, Summary = summary, Details = details });
        }
    }
}

namespace Melmedex.Core.Preference.Queries
{
    /// <summary>The host's preferences, with the values a new installation has.</summary>
    public static class Preferences
    {
        private static readonly Dictionary<string, object> Values = new Dictionary<string, object>
        {
            { "ClearOldSolutions", false },
            { "DisplayMesh", true },
            { "DisplayMeshAfterReading", true },
            { "EmbedGraphicsWindows", false },
            { "EnableConvergenceChart", true },
            { "EnableSetupOutputData", false },
            { "ReuseFluentSessionForDP", false },
            { "SetupCompilationEnvironment", false },
            { "SetupCompilationEnvironmentForUDF", false },
            { "ShowAdvancedSolverOptions", false },
            { "ShowBetaOptions", false },
            { "ShowLauncher", true },
            { "ShowLauncherAtStartup", true },
            { "SingleOrDoubleCasePrecision", new[] { "Double" } },
            { "UseWorkbenchColorScheme", true },
            { "WorkbenchColorScheme", true },
        };

        public static void Set(string name, object value)
        {
            Values[name] = value;
        }

        internal static bool Exists(string name)
        {
            return Values.ContainsKey(name);
        }

        internal static object Get(string name)
        {
            object value;
            if (!Values.TryGetValue(name, out value))
            {
                throw new ArgumentException("There is no preference " + name, "name");
            }
            return value;
        }
    }

    public static class GetPreferenceValueQuery
    {
        public static object InvokeAndWait(IQueryContext context, string name)
        {
            return Preferences.Get(name);
        }
    }

    public static class DoesPreferenceExistQuery
    {
        public static bool InvokeAndWait(IQueryContext context, string name)
        {
            return Preferences.Exists(name);
        }
    }
}

namespace Melmedex.Core.Commands.Standard
{
    public static class GetEntityPropertyQuery
    {
        public static dynamic InvokeAndWait(IQueryContext context, DataReference entity, string propertyName)
        {
            return (context ?? CurrentContext.AsQueryContext).Project.GetProperty(entity, propertyName);
        }

        public static dynamic InvokeAndWait(DataReference entity, string propertyName)
        {
            return InvokeAndWait(null, entity, propertyName);
        }
    }

    public static class SetEntityPropertyCommand
    {
        public static void InvokeAndWait(IProtectedContext context, DataReference entity, string propertyName, object value)
        {
            (context ?? CurrentContext.AsCommandContext).Project.SetProperty(entity, propertyName, value);
        }

        public static void InvokeAndWait(DataReference entity, string propertyName, object value)
        {
            InvokeAndWait(null, entity, propertyName, value);
        }
    }

    public static class SetEntityPropertiesCommand
    {
        public static void InvokeAndWait(IProtectedContext context, DataReference entity, IDictionary<string, object> properties)
        {
            (context ?? CurrentContext.AsCommandContext).Project.SetProperties(entity, properties);
        }
    }
}
