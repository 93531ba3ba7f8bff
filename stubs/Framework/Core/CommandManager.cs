// Stand-in for the host framework's command manager and command contexts: registers the
// [Command]/[Query] classes of an assembly by name, binds their [Parameter] members and runs them.
// Not the real host.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.Events;
using Melmedex.Core.ProgressMonitoring;
using Melmedex.ProjectSchematic.Commands;

namespace Melmedex.Core.Commands
{
    /// <summary>A registered command or query: its name and class.</summary>
    public class CommandRegistration
    {
        internal CommandRegistration(string name, Type type)
        {
            Name = name;
            Type = type;
        }

        public string Name { get; }
        public Type Type { get; }
        public bool IsQuery { get { return typeof(IQuery).IsAssignableFrom(Type); } }
    }

    public class CommandManager
    {
        private readonly Dictionary<string, CommandRegistration> _registrations = new Dictionary<string, CommandRegistration>(StringComparer.Ordinal);

        public CommandManager(Project project)
        {
            Project = project;
            RootContext = new CommandContext(this, project, false);
            CurrentContext.Root = RootContext;
        }

        public Project Project { get; }

        public CommandContext RootContext { get; }

        public IEnumerable<CommandRegistration> Registrations { get { return _registrations.Values.Distinct(); } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RegisterAllFromExecutingAssembly()
        {
            RegisterAll(Assembly.GetCallingAssembly());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UnregisterAllFromExecutingAssembly()
        {
            var assembly = Assembly.GetCallingAssembly();
            foreach (var name in _registrations.Where(r => r.Value.Type.Assembly == assembly).Select(r => r.Key).ToList())
            {
                _registrations.Remove(name);
            }
        }

        public void RegisterAll(Assembly assembly)
        {
            foreach (var type in assembly.GetTypes())
            {
                if (type.IsAbstract || !typeof(ICommandBase).IsAssignableFrom(type))
                {
                    continue;
                }
                var command = (CommandAttribute)Attribute.GetCustomAttribute(type, typeof(CommandAttribute), false);
                var query = (QueryAttribute)Attribute.GetCustomAttribute(type, typeof(QueryAttribute), false);
                if (command != null)
                {
                    Register(command.Name ?? type.Name, type);
                    if (!string.IsNullOrEmpty(command.DeprecatedAlias))
                    {
                        Register(command.DeprecatedAlias, type);
                    }
                }
                else if (query != null)
                {
                    Register(query.Name ?? type.Name, type);
                }
            }
        }

        private void Register(string name, Type type)
        {
            if (_registrations.ContainsKey(name))
            {
                throw new InvalidOperationException("The name " + name + " is registered twice: " + _registrations[name].Type + " and " + type);
            }
            _registrations[name] = new CommandRegistration(name, type);
        }

        public CommandRegistration Find(string name)
        {
            CommandRegistration registration;
            return _registrations.TryGetValue(name, out registration) ? registration : null;
        }

        /// <summary>Creates the named command or query and binds the arguments to its parameters.</summary>
        public ICommandBase Create(string name, IDictionary<string, object> arguments)
        {
            var registration = Find(name);
            if (registration == null)
            {
                throw new ArgumentException("No command or query is registered as " + name, "name");
            }
            return Create(registration.Type, arguments);
        }

        /// <summary>Creates a command or query of the given class and binds the arguments to its parameters.</summary>
        public ICommandBase Create(Type type, IDictionary<string, object> arguments)
        {
            var command = (ICommandBase)Activator.CreateInstance(type, true);
            Bind(command, arguments ?? new Dictionary<string, object>());
            return command;
        }

        /// <summary>The [Parameter] members of a command class.</summary>
        public static IEnumerable<MemberInfo> Parameters(Type type)
        {
            const BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
            return type.GetMembers(flags)
                .Where(m => (m is PropertyInfo || m is FieldInfo) && Attribute.IsDefined(m, typeof(ParameterAttribute)));
        }

        internal static Type MemberType(MemberInfo member)
        {
            return member is PropertyInfo ? ((PropertyInfo)member).PropertyType : ((FieldInfo)member).FieldType;
        }

        internal static object GetMember(object target, MemberInfo member)
        {
            return member is PropertyInfo ? ((PropertyInfo)member).GetValue(target, null) : ((FieldInfo)member).GetValue(target);
        }

        internal static void SetMember(object target, MemberInfo member, object value)
        {
            if (member is PropertyInfo)
            {
                ((PropertyInfo)member).SetValue(target, value, null);
            }
            else
            {
                ((FieldInfo)member).SetValue(target, value);
            }
        }

        private void Bind(ICommandBase command, IDictionary<string, object> arguments)
        {
            var given = new Dictionary<string, object>(arguments, StringComparer.OrdinalIgnoreCase);
            foreach (var member in Parameters(command.GetType()))
            {
                var attribute = (ParameterAttribute)Attribute.GetCustomAttribute(member, typeof(ParameterAttribute));
                var type = MemberType(member);
                object value;
                if (given.TryGetValue(member.Name, out value) || (attribute.DeprecatedAlias != null && given.TryGetValue(attribute.DeprecatedAlias, out value)))
                {
                    if (IsOutput(type) && (value == null || !type.IsInstanceOfType(value)))
                    {
                        value = Activator.CreateInstance(type);
                    }
                    SetMember(command, member, ValueConverter.Convert(value, type, Project));
                }
                else if (IsOutput(type))
                {
                    if (GetMember(command, member) == null)
                    {
                        SetMember(command, member, Activator.CreateInstance(type));
                    }
                }
                else if (attribute.Default != null)
                {
                    SetMember(command, member, ValueConverter.Convert(attribute.Default, type, Project));
                }
                else if (!attribute.IsOptional && !attribute.IsReturnValue && !Attribute.IsDefined(member, typeof(OptionalAttribute)))
                {
                    throw new ArgumentException("The argument " + member.Name + " of " + command.GetType().Name + " is missing.");
                }
            }
        }

        internal static bool IsOutput(Type type)
        {
            return type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Output<>);
        }

        /// <summary>The values of the command's output parameters once it has run.</summary>
        public static IDictionary<string, object> Outputs(ICommandBase command)
        {
            var result = new Dictionary<string, object>();
            foreach (var member in Parameters(command.GetType()))
            {
                if (!IsOutput(MemberType(member)))
                {
                    continue;
                }
                var output = GetMember(command, member);
                if (output != null && (bool)output.GetType().GetProperty("IsSet").GetValue(output, null))
                {
                    result[member.Name] = output.GetType().GetMethod("Get").Invoke(output, null);
                }
            }
            return result;
        }

        internal CommandAsyncResult Run(CommandContext parent, ICommandBase command, IProgressMonitor progressMonitor)
        {
            var asQuery = command is IQuery && !(command is ICommand);
            var context = new CommandContext(this, Project, asQuery, progressMonitor ?? parent.ProgressMonitor, command);
            try
            {
                using (CurrentContext.Use(context))
                {
                    if (command is ICommand)
                    {
                        ((ICommand)command).Execute(context);
                    }
                    else
                    {
                        ((IQuery)command).Execute(context);
                    }
                }
                return new CommandAsyncResult(null);
            }
            catch (Exception e)
            {
                return new CommandAsyncResult(e);
            }
        }
    }

    /// <summary>The context a command or query runs in; the stand-in's locks do nothing.</summary>
    public class CommandContext : IFullContext
    {
        private readonly CommandManager _manager;

        internal CommandContext(CommandManager manager, Project project, bool isQueryOnly, IProgressMonitor progressMonitor = null, ICommandBase command = null)
        {
            _manager = manager;
            Project = project;
            IsQueryOnly = isQueryOnly;
            ProgressMonitor = progressMonitor ?? new Melmedex.UI.ProgressMonitor();
            Command = command;
        }

        public Project Project { get; }
        public IProgressMonitor ProgressMonitor { get; }
        public ICommandBase Command { get; }
        internal bool IsQueryOnly { get; }
        public bool AllowDataWrite { get { return !IsQueryOnly; } }
        public CommandManager CommandManager { get { return _manager; } }
        public CommandCancellationStatus CancellationStatus { get; private set; }
        public EventManager EventManager { get { return EventManager.FrameworkInstance; } }

        public event EventHandler<CommandCancellationStatusChangedEventArgs> CommandCancellationStatusChanged;

        /// <summary>Requests cancellation of the running command, as a user's interrupt or abort does.</summary>
        public void RequestCancellation(CommandCancellationStatus status)
        {
            CancellationStatus = status;
            CommandCancellationStatusChanged?.Invoke(this, new CommandCancellationStatusChangedEventArgs(status));
        }

        public IDisposable ContainerReadLock(DataContainerReference container)
        {
            return new CurrentContext.Scope(null);
        }

        public IDisposable ContainerWriteLock(DataContainerReference container)
        {
            return new CurrentContext.Scope(null);
        }

        public IDisposable SuspendContainerLock(DataContainerReference container)
        {
            return new CurrentContext.Scope(null);
        }

        public CommandAsyncResult InvokeAsync(IQuery query)
        {
            return _manager.Run(this, query, null);
        }

        public CommandAsyncResult InvokeAsync(InvokeConfiguration configuration, IQuery query)
        {
            return _manager.Run(this, query, configuration == null ? null : configuration.ProgressMonitor);
        }

        public CommandAsyncResult InvokeAsync(IProgressMonitor progressMonitor, IQuery query)
        {
            return _manager.Run(this, query, progressMonitor);
        }

        public CommandAsyncResult InvokeAsync(ICommandBase command)
        {
            return _manager.Run(this, command, null);
        }

        public CommandAsyncResult InvokeAsync(InvokeConfiguration configuration, ICommandBase command)
        {
            return _manager.Run(this, command, configuration == null ? null : configuration.ProgressMonitor);
        }

        public CommandAsyncResult InvokeAsync(IProgressMonitor progressMonitor, ICommandBase command)
        {
            return _manager.Run(this, command, progressMonitor);
        }

        public CommandAsyncResult InvokeAsync(string name, ArgumentDictionary arguments)
        {
            ICommandBase command;
            try
            {
                command = _manager.Create(name, arguments);
            }
            catch (Exception e)
            {
                return new CommandAsyncResult(e);
            }
            return _manager.Run(this, command, null);
        }

        /// <summary>Runs a command as if invoked, without journaling it (the stand-in keeps no journal).</summary>
        public void PretendToInvoke(ICommandBase command)
        {
            _manager.Run(this, command, null).Wait();
        }

        /// <summary>Calls a method of an entity by name: the command its class declares for it ([DataEntityMethod]) with the entity and the arguments, else its own method with the arguments as its parameters.</summary>
        public object InvokeMethodAndWait(DataReference entity, string methodName, ArgumentDictionary arguments)
        {
            var target = Project.Bind<object>(entity);
            var declared = target.GetType().GetCustomAttributes(typeof(Melmedex.Core.DataModel.DataObjects.DataEntityMethodAttribute), true)
                .Cast<Melmedex.Core.DataModel.DataObjects.DataEntityMethodAttribute>().FirstOrDefault(m => m.Name == methodName);
            if (declared != null)
            {
                var bound = new Dictionary<string, object>(arguments ?? new ArgumentDictionary());
                bound["Entity"] = entity;
                InvokeAsync(_manager.Create(declared.CommandType, bound)).Wait();
                return null;
            }
            var method = target.GetType().GetMethod(methodName);
            if (method == null)
            {
                throw new MissingMethodException(target.GetType().Name, methodName);
            }
            var parameters = method.GetParameters();
            var values = new object[parameters.Length];
            for (int i = 0; i < parameters.Length; i++)
            {
                object value;
                if (parameters[i].ParameterType.IsAssignableFrom(typeof(CommandContext)))
                {
                    values[i] = this;
                }
                else if (arguments != null && arguments.TryGetValue(parameters[i].Name, out value))
                {
                    values[i] = ValueConverter.Convert(value, parameters[i].ParameterType, Project);
                }
            }
            return method.Invoke(target, values);
        }

        public CommandAsyncResult InvokeOperationAsync(string name, Action operation)
        {
            try
            {
                operation();
                return new CommandAsyncResult(null);
            }
            catch (Exception e)
            {
                return new CommandAsyncResult(e);
            }
        }

        public IFullContext CreateCallbackContext()
        {
            return new CommandContext(_manager, Project, false, ProgressMonitor, Command);
        }
    }
}
