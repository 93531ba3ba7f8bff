// Stand-in for the host framework's command system (Melmedex.Core.Commands): attributes,
// command/query interfaces, contexts, outputs and invocation results. Not the real host.
using System;
using System.Collections;
using System.Collections.Generic;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.DataSpecs;
using Melmedex.Core.Events;
using Melmedex.Core.ProgressMonitoring;

namespace Melmedex.Core.Commands
{
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class CommandAttribute : Attribute
    {
        public CommandAttribute() { }
        public CommandAttribute(string name) { Name = name; }
        public string Name { get; set; }
        public string Namespace { get; set; }
        public ExposureLevel Exposure { get; set; }
        public string DeprecatedAlias { get; set; }
        public bool AutoStaticMethod { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class SessionCommandAttribute : CommandAttribute
    {
        public SessionCommandAttribute(string name) : base(name) { }
    }

    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class QueryAttribute : Attribute
    {
        public QueryAttribute() { }
        public QueryAttribute(string name) { Name = name; }
        public string Name { get; set; }
        public string Label { get; set; }
        public string Namespace { get; set; }
        public ExposureLevel Exposure { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class ParameterAttribute : Attribute
    {
        public ParameterAttribute() { }
        public ParameterAttribute(string label) { Label = label; }
        public string Label { get; set; }
        public bool IsOptional { get; set; }
        public bool IsReturnValue { get; set; }
        public object Default { get; set; }
        public string DeprecatedAlias { get; set; }
        public string ReturnValueVariableName { get; set; }
        public Type SpecType { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class OptionalAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All)]
    public class CommandDocumentationAttribute : Attribute
    {
        public CommandDocumentationAttribute(string text) { Text = text; }
        public string Text { get; }
    }

    public interface ICommandBase { }

    public interface ICommand : ICommandBase
    {
        void Execute(IFullContext context);
    }

    public interface IQuery : ICommandBase
    {
        void Execute(IQueryContext context);
    }

    public interface IReadLockContainer
    {
        IDisposable ContainerReadLock(DataContainerReference container);
    }

    public interface IExecutionContext
    {
        Project Project { get; }
    }

    public interface IQueryContext : IReadLockContainer, IExecutionContext
    {
        IProgressMonitor ProgressMonitor { get; }
        CommandAsyncResult InvokeAsync(IQuery query);
        CommandAsyncResult InvokeAsync(InvokeConfiguration configuration, IQuery query);
        CommandAsyncResult InvokeAsync(IProgressMonitor progressMonitor, IQuery query);
        CommandAsyncResult InvokeAsync(string name, ArgumentDictionary arguments);
    }

    public interface IProtectedContext : IQueryContext
    {
        bool AllowDataWrite { get; }
        CommandAsyncResult InvokeAsync(ICommandBase command);
        CommandAsyncResult InvokeAsync(InvokeConfiguration configuration, ICommandBase command);
        CommandAsyncResult InvokeAsync(IProgressMonitor progressMonitor, ICommandBase command);
        void PretendToInvoke(ICommandBase command);
    }

    public interface IFullContext : IProtectedContext, IWriteLockContainer
    {
        CommandCancellationStatus CancellationStatus { get; }
        event EventHandler<Melmedex.ProjectSchematic.Commands.CommandCancellationStatusChangedEventArgs> CommandCancellationStatusChanged;
        EventManager EventManager { get; }
        IDisposable SuspendContainerLock(DataContainerReference container);
        object InvokeMethodAndWait(DataReference entity, string methodName, ArgumentDictionary arguments);
        CommandAsyncResult InvokeOperationAsync(string name, Action operation);
        IFullContext CreateCallbackContext();
    }

    public enum CommandCancellationStatus
    {
        None,
        Interrupt,
        StopRequested,
        AbortRequested,
        Aborting,
        Aborted,
        Abort,
        Cancelling,
        Cancelled,
    }

    /// <summary>Named arguments of a command or query invoked by name.</summary>
    public class ArgumentDictionary : Dictionary<string, object>
    {
    }

    public class InvokeConfiguration
    {
        public bool WillBeWaitedFor { get; set; }
        public IProgressMonitor ProgressMonitor { get; set; }

        public InvokeConfiguration Clone()
        {
            return (InvokeConfiguration)MemberwiseClone();
        }
    }

    /// <summary>The result of an invocation: the stand-in runs it at once and keeps its failure for Wait.</summary>
    public class CommandAsyncResult
    {
        private readonly Exception _failure;

        public CommandAsyncResult(Exception failure)
        {
            _failure = failure;
        }

        public bool IsCompleted { get { return true; } }

        public void Wait()
        {
            if (_failure != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(_failure).Throw();
            }
        }

        public void WaitForSuspendOrComplete(object resumeOperation)
        {
            Wait();
        }

        public void WaitForSuspendOrComplete(object resumeOperation, int timeout, bool throwOnTimeout)
        {
            Wait();
        }
    }

    /// <summary>An output argument: the command sets it, the caller reads it.</summary>
    public class Output<T>
    {
        private T _value;

        public bool IsSet { get; private set; }

        public T Get()
        {
            return _value;
        }

        public void Set(T value)
        {
            _value = value;
            IsSet = true;
        }

        public void SetIfNotNull(T value)
        {
            Set(value);
        }

        public override string ToString()
        {
            return _value == null ? "" : _value.ToString();
        }
    }

    public static class Output
    {
        public static void SetIfNotNull<T>(Output<T> output, T value)
        {
            if (output != null)
            {
                output.Set(value);
            }
        }
    }

    public class CommandReference
    {
        public CommandReference(Type commandType)
        {
            CommandType = commandType;
        }

        public Type CommandType { get; }
    }

    public class UserReadableFailureException : Exception
    {
        public UserReadableFailureException() { }
        public UserReadableFailureException(string message) : base(message) { }
        public UserReadableFailureException(string message, Exception inner) : base(message, inner) { }

        public object Visibility { get; private set; }

        public void OverrideVisibility(object visibility)
        {
            Visibility = visibility;
        }
    }

    /// <summary>The context of the command or query that runs now, or the root context.</summary>
    public static class CurrentContext
    {
        [ThreadStatic]
        private static Stack<CommandContext> _stack;

        internal static CommandContext Root { get; set; }

        private static Stack<CommandContext> Stack
        {
            get { return _stack ?? (_stack = new Stack<CommandContext>()); }
        }

        internal static CommandContext Current
        {
            get { return Stack.Count > 0 ? Stack.Peek() : Root; }
        }

        public static IProtectedContext AsCommandContext { get { return Current; } }
        public static IQueryContext AsQueryContext { get { return Current; } }
        public static IFullContext AsWriteContext { get { return Current; } }
        public static bool IsCommandContext { get { return Current != null && !Current.IsQueryOnly; } }
        public static bool IsWriteContext { get { return Current != null && !Current.IsQueryOnly; } }

        public static IDisposable Use(IQueryContext context)
        {
            Stack.Push((CommandContext)context);
            return new Scope(() => Stack.Pop());
        }

        internal sealed class Scope : IDisposable
        {
            private Action _onDispose;

            public Scope(Action onDispose)
            {
                _onDispose = onDispose;
            }

            public void Dispose()
            {
                _onDispose?.Invoke();
                _onDispose = null;
            }
        }
    }
}
