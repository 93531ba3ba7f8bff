using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.ProgressMonitoring;

namespace Melmedex.Fluent.Query
{
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public partial class GetSettingsForRunQuery : IQuery
    {
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public bool _IsArgListProcessed_ = false;
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        List<String> _argumentsList_ = null;

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        static public Output<Dictionary<String, Object>> InvokeAsync(
     IQueryContext context
    , DataContainerReference Container
    , Cortex.LauncherEditMode EditMode)
        {
var _command_ =  new GetSettingsForRunQuery();
_command_.SetContainer(Container);
_command_.SetEditMode(EditMode);
var settings = new Output<Dictionary<String, Object>>();
_command_.SetSettings(settings);
context.InvokeAsync(_command_);
return settings;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        static public Dictionary<String, Object> InvokeAndWait(
     IQueryContext context
    , DataContainerReference Container
    , Cortex.LauncherEditMode EditMode)
        {
var _command_ =  new GetSettingsForRunQuery();
_command_.SetContainer(Container);
_command_.SetEditMode(EditMode);
var settings = new Output<Dictionary<String, Object>>();
_command_.SetSettings(settings);
var invokeConfiguration = new InvokeConfiguration();
invokeConfiguration.WillBeWaitedFor = true;
context.InvokeAsync(invokeConfiguration, _command_).Wait();
return settings.Get();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        static public Output<Dictionary<String, Object>> InvokeAsync(
     IQueryContext context
    , IProgressMonitor progressMonitor
    , DataContainerReference Container
    , Cortex.LauncherEditMode EditMode)
        {
var _command_ =  new GetSettingsForRunQuery();
_command_.SetContainer(Container);
_command_.SetEditMode(EditMode);
var settings = new Output<Dictionary<String, Object>>();
_command_.SetSettings(settings);
context.InvokeAsync(progressMonitor, _command_);
return settings;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        static public Dictionary<String, Object> InvokeAndWait(
     IQueryContext context
    , IProgressMonitor progressMonitor
    , DataContainerReference Container
    , Cortex.LauncherEditMode EditMode)
        {
var _command_ =  new GetSettingsForRunQuery();
_command_.SetContainer(Container);
_command_.SetEditMode(EditMode);
var settings = new Output<Dictionary<String, Object>>();
_command_.SetSettings(settings);
var invokeConfiguration = new InvokeConfiguration();
invokeConfiguration.WillBeWaitedFor = true;
invokeConfiguration.ProgressMonitor = progressMonitor;
context.InvokeAsync(invokeConfiguration, _command_).Wait();
return settings.Get();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        static public Output<Dictionary<String, Object>> InvokeAsync(
     IQueryContext context
    , InvokeConfiguration invokeConfiguration
    , DataContainerReference Container
    , Cortex.LauncherEditMode EditMode)
        {
var _command_ =  new GetSettingsForRunQuery();
_command_.SetContainer(Container);
_command_.SetEditMode(EditMode);
var settings = new Output<Dictionary<String, Object>>();
_command_.SetSettings(settings);
context.InvokeAsync(invokeConfiguration, _command_);
return settings;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        static public Dictionary<String, Object> InvokeAndWait(
     IQueryContext context
    , InvokeConfiguration invokeConfiguration
    , DataContainerReference Container
    , Cortex.LauncherEditMode EditMode)
        {
var _command_ =  new GetSettingsForRunQuery();
_command_.SetContainer(Container);
_command_.SetEditMode(EditMode);
var settings = new Output<Dictionary<String, Object>>();
_command_.SetSettings(settings);
invokeConfiguration = invokeConfiguration.Clone();
invokeConfiguration.WillBeWaitedFor = true;
context.InvokeAsync(invokeConfiguration, _command_).Wait();
return settings.Get();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        static public Output<Dictionary<String, Object>> InvokeAsync(
     DataContainerReference Container
    , Cortex.LauncherEditMode EditMode)
        {
var _command_ =  new GetSettingsForRunQuery();
_command_.SetContainer(Container);
_command_.SetEditMode(EditMode);
var settings = new Output<Dictionary<String, Object>>();
_command_.SetSettings(settings);
CurrentContext.AsQueryContext.InvokeAsync(_command_);
return settings;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        static public Dictionary<String, Object> InvokeAndWait(
     DataContainerReference Container
    , Cortex.LauncherEditMode EditMode)
        {
var _command_ =  new GetSettingsForRunQuery();
_command_.SetContainer(Container);
_command_.SetEditMode(EditMode);
var settings = new Output<Dictionary<String, Object>>();
_command_.SetSettings(settings);
var invokeConfiguration = new InvokeConfiguration();
invokeConfiguration.WillBeWaitedFor = true;
CurrentContext.AsQueryContext.InvokeAsync(invokeConfiguration, _command_).Wait();
return settings.Get();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        static public Output<Dictionary<String, Object>> InvokeAsync(
     InvokeConfiguration invokeConfiguration
    , DataContainerReference Container
    , Cortex.LauncherEditMode EditMode)
        {
var _command_ =  new GetSettingsForRunQuery();
_command_.SetContainer(Container);
_command_.SetEditMode(EditMode);
var settings = new Output<Dictionary<String, Object>>();
_command_.SetSettings(settings);
CurrentContext.AsQueryContext.InvokeAsync(invokeConfiguration, _command_);
return settings;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        static public Dictionary<String, Object> InvokeAndWait(
     InvokeConfiguration invokeConfiguration
    , DataContainerReference Container
    , Cortex.LauncherEditMode EditMode)
        {
var _command_ =  new GetSettingsForRunQuery();
_command_.SetContainer(Container);
_command_.SetEditMode(EditMode);
var settings = new Output<Dictionary<String, Object>>();
_command_.SetSettings(settings);
invokeConfiguration = invokeConfiguration.Clone();
invokeConfiguration.WillBeWaitedFor = true;
CurrentContext.AsQueryContext.InvokeAsync(invokeConfiguration, _command_).Wait();
return settings.Get();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        static public GetSettingsForRunQuery Create()
        {
            return new GetSettingsForRunQuery();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        static public GetSettingsForRunQuery Create(
     DataContainerReference Container
    , Cortex.LauncherEditMode EditMode)
        {
var _command_ =  new GetSettingsForRunQuery();
_command_.SetContainer(Container);
_command_.SetEditMode(EditMode);
var settings = new Output<Dictionary<String, Object>>();
_command_.SetSettings(settings);
            return _command_;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public GetSettingsForRunQuery SetContainer(DataContainerReference new_Container) {
            Container = new_Container;
            _arguments_.Add("Container");
            return this;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public GetSettingsForRunQuery SetEditMode(Cortex.LauncherEditMode new_EditMode) {
            EditMode = new_EditMode;
            _arguments_.Add("EditMode");
            return this;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public GetSettingsForRunQuery SetSettings(Output<Dictionary<String, Object>> new_Settings) {
            Settings = new_Settings;
            _arguments_.Add("Settings");
            return this;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public Dictionary<String, Object> InvokeAndWait(IQueryContext context)
        {
if (Settings == null) SetSettings(new Output<Dictionary<String, Object>>());
context.InvokeAsync(this).Wait();
return Settings.Get();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public Output<Dictionary<String, Object>> InvokeAsync(IQueryContext context)
        {
if (Settings == null) SetSettings(new Output<Dictionary<String, Object>>());
context.InvokeAsync(this);
return Settings;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public Dictionary<String, Object> InvokeAndWait(IProgressMonitor progressMonitor, IQueryContext context)
        {
if (Settings == null) SetSettings(new Output<Dictionary<String, Object>>());
context.InvokeAsync(progressMonitor, this).Wait();
return Settings.Get();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public Output<Dictionary<String, Object>> InvokeAsync(IProgressMonitor progressMonitor, IQueryContext context)
        {
if (Settings == null) SetSettings(new Output<Dictionary<String, Object>>());
context.InvokeAsync(progressMonitor, this);
return Settings;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public IEnumerable<String> _SpecifiedArguments_
        {
            get 
            {
                return _argumentsList_;
            }
            set
            {
                _argumentsList_ = new List<String>(value);
            }
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static String _GetDocumentation_(String paramName)
        {
            if (paramName == "")
            {
                return "<summary>\r\n Query to Get Launcher Settings\r\n It also shows Launcher window if required.\r\n </summary>";
            }
            return null;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        List<String> _arguments_
        {
            get 
            {
                if (_argumentsList_ == null) _argumentsList_ = new List<String>();
                return _argumentsList_;
            }
        }
    } // class GetSettingsForRunQuery
} // Melmedex.Fluent.Query
