using System;
using System.Collections.Generic;
using Melmedex.Core.Commands;
using Melmedex.Core.ProgressMonitoring;
using Melmedex.Core.DataSpecs;

namespace Melmedex.Fluent.Query
{
    #region Generated Code for  GetDxRomFieldsNamesQuery

    /// <summary>
    /// Get names of reduced fields that must be written in snapshot files
    /// </summary>
    [QueryAttribute("GetDxRomFieldsNames", Exposure = ExposureLevel.Important)]
    public class GetDxRomFieldsNamesQuery : IQuery
    {
        /// <summary>
        /// Formated list of fields names
        /// </summary>
        [ParameterAttribute(IsReturnValue = true)]
        public Output<string> FieldNames;



        #region IQuery Members
        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public bool _IsArgListProcessed_;

        public void Execute(IQueryContext context)
        {
            var names = GetDxRomInfoFileInvoker.InvokeAndWait(context);
            Output.SetIfNotNull(FieldNames, names[0]);
        }
        #endregion

        #region Helper methods for synchronous/asynchronous execution

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Output<string> InvokeAsync(IQueryContext context)
        {
            var query = new GetDxRomFieldsNamesQuery();
            Output<string> fieldNames = new Output<string>();
            query.SetFieldNames(fieldNames);
            
            context.InvokeAsync(query);
                        
            return fieldNames;
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static string InvokeAndWait(IQueryContext context)
        {
            var query = new GetDxRomFieldsNamesQuery();
            Output<string> fieldNames = new Output<string>();
            query.SetFieldNames(fieldNames);
            
            var configuration = new InvokeConfiguration();
            configuration.WillBeWaitedFor = true;
            context.InvokeAsync(configuration, query).Wait();
            
            return fieldNames.Get();
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Output<string> InvokeAsync(IQueryContext context, IProgressMonitor progressMonitor)
        {
            var query = new GetDxRomFieldsNamesQuery();
            Output<string> fieldNames = new Output<string>();
            query.SetFieldNames(fieldNames);
            
            context.InvokeAsync(progressMonitor, query);
                        
            return fieldNames;
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static string InvokeAndWait(IQueryContext context, IProgressMonitor progressMonitor)
        {
            var query = new GetDxRomFieldsNamesQuery();
            Output<string> fieldNames = new Output<string>();
            query.SetFieldNames(fieldNames);
            
            var configuration = new InvokeConfiguration();
            configuration.WillBeWaitedFor = true;
            configuration.ProgressMonitor = progressMonitor;
            context.InvokeAsync(configuration, query).Wait();
            
            return fieldNames.Get();
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Output<string> InvokeAsync(IQueryContext context, InvokeConfiguration invokeConfiguration)
        {
            var query = new GetDxRomFieldsNamesQuery();
            Output<string> fieldNames = new Output<string>();
            query.SetFieldNames(fieldNames);
            
            context.InvokeAsync(invokeConfiguration, query);
                        
            return fieldNames;
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static string InvokeAndWait(IQueryContext context, InvokeConfiguration invokeConfiguration)
        {
            var query = new GetDxRomFieldsNamesQuery();
            Output<string> fieldNames = new Output<string>();
            query.SetFieldNames(fieldNames);
            
            invokeConfiguration = invokeConfiguration.Clone();
            invokeConfiguration.WillBeWaitedFor = true;
            context.InvokeAsync(invokeConfiguration, query).Wait();
            
            return fieldNames.Get();
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Output<string> InvokeAsync()
        {
            var query = new GetDxRomFieldsNamesQuery();
            Output<string> fieldNames = new Output<string>();
            query.SetFieldNames(fieldNames);
            
            Melmedex.Core.Commands.CurrentContext.AsQueryContext.InvokeAsync(query);
                        
            return fieldNames;
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static string InvokeAndWait()
        {
            var query = new GetDxRomFieldsNamesQuery();
            Output<string> fieldNames = new Output<string>();
            query.SetFieldNames(fieldNames);
            
            var configuration = new InvokeConfiguration();
            configuration.WillBeWaitedFor = true;
            Melmedex.Core.Commands.CurrentContext.AsQueryContext.InvokeAsync(configuration, query).Wait();
            
            return fieldNames.Get();
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Output<string> InvokeAsync(InvokeConfiguration invokeConfiguration)
        {
            var query = new GetDxRomFieldsNamesQuery();
            Output<string> fieldNames = new Output<string>();
            query.SetFieldNames(fieldNames);
            
            Melmedex.Core.Commands.CurrentContext.AsQueryContext.InvokeAsync(invokeConfiguration, query);
                        
            return fieldNames;
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static string InvokeAndWait(InvokeConfiguration invokeConfiguration)
        {
            var query = new GetDxRomFieldsNamesQuery();
            Output<string> fieldNames = new Output<string>();
            query.SetFieldNames(fieldNames);
            
            invokeConfiguration = invokeConfiguration.Clone();
            invokeConfiguration.WillBeWaitedFor = true;
            Melmedex.Core.Commands.CurrentContext.AsQueryContext.InvokeAsync(invokeConfiguration, query).Wait();
            
            return fieldNames.Get();
        }
        #endregion

        #region Helper properties and methods for command specifications and factory

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static GetDxRomFieldsNamesQuery Create()
        {
            return new GetDxRomFieldsNamesQuery();
        }
        #endregion

        #region Helper properties and methods for commands arguments
        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public GetDxRomFieldsNamesQuery SetFieldNames(Output<string> new_FieldNames)
        {
            FieldNames = new_FieldNames;
            _arguments_.Add("FieldNames");
            return this;
        }
        #endregion

        #region Facility methods for rules, constraints and process control

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        private IEnumerable<String> _argumentsList_;
        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public IEnumerable<String> _SpecifiedArguments_ {
            get { return _argumentsList_; }
            set { _argumentsList_ = new List<String>(value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static String _GetDocumentation_(String paramName) {
            if (paramName.Length == 0) return @"<summary>
 Get names of reduced fields that must be written in snapshot files
 </summary>";
            if (paramName == @"FieldNames") return @"Formated list of fields names";
            return null;
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        private List<string> _arguments_
        {
            get 
            { 
                if (_argumentsList_ == null)
                {
                    _argumentsList_ = new List<string>();
                }
                return _argumentsList_ as List<string>;
            }
        }
        #endregion
    }
    #endregion

    #region Generated Code for  GetDxRomZoneNamesQuery

    /// <summary>
    /// Get names of reduced fields supports in snapshot files
    /// </summary>
    [QueryAttribute("GetDxRomZoneNames", Exposure = ExposureLevel.Important)]
    public class GetDxRomZoneNamesQuery : IQuery
    {
        /// <summary>
        /// Formated list of zone names
        /// </summary>
        [ParameterAttribute(IsReturnValue = true)]
        public Output<string> ZoneNames;



        #region IQuery Members
        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public bool _IsArgListProcessed_;

        public void Execute(IQueryContext context)
        {
            var names = GetDxRomInfoFileInvoker.InvokeAndWait(context);

            Output.SetIfNotNull(ZoneNames, names[1]);

        }
        #endregion

        #region Helper methods for synchronous/asynchronous execution

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Output<string> InvokeAsync(IQueryContext context)
        {
            var query = new GetDxRomZoneNamesQuery();
            Output<string> zoneNames = new Output<string>();
            query.SetZoneNames(zoneNames);
            
            context.InvokeAsync(query);
                        
            return zoneNames;
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static string InvokeAndWait(IQueryContext context)
        {
            var query = new GetDxRomZoneNamesQuery();
            Output<string> zoneNames = new Output<string>();
            query.SetZoneNames(zoneNames);
            
            var configuration = new InvokeConfiguration();
            configuration.WillBeWaitedFor = true;
            context.InvokeAsync(configuration, query).Wait();
            
            return zoneNames.Get();
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Output<string> InvokeAsync(IQueryContext context, IProgressMonitor progressMonitor)
        {
            var query = new GetDxRomZoneNamesQuery();
            Output<string> zoneNames = new Output<string>();
            query.SetZoneNames(zoneNames);
            
            context.InvokeAsync(progressMonitor, query);
                        
            return zoneNames;
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static string InvokeAndWait(IQueryContext context, IProgressMonitor progressMonitor)
        {
            var query = new GetDxRomZoneNamesQuery();
            Output<string> zoneNames = new Output<string>();
            query.SetZoneNames(zoneNames);
            
            var configuration = new InvokeConfiguration();
            configuration.WillBeWaitedFor = true;
            configuration.ProgressMonitor = progressMonitor;
            context.InvokeAsync(configuration, query).Wait();
            
            return zoneNames.Get();
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Output<string> InvokeAsync(IQueryContext context, InvokeConfiguration invokeConfiguration)
        {
            var query = new GetDxRomZoneNamesQuery();
            Output<string> zoneNames = new Output<string>();
            query.SetZoneNames(zoneNames);
            
            context.InvokeAsync(invokeConfiguration, query);
                        
            return zoneNames;
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static string InvokeAndWait(IQueryContext context, InvokeConfiguration invokeConfiguration)
        {
            var query = new GetDxRomZoneNamesQuery();
            Output<string> zoneNames = new Output<string>();
            query.SetZoneNames(zoneNames);
            
            invokeConfiguration = invokeConfiguration.Clone();
            invokeConfiguration.WillBeWaitedFor = true;
            context.InvokeAsync(invokeConfiguration, query).Wait();
            
            return zoneNames.Get();
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Output<string> InvokeAsync()
        {
            var query = new GetDxRomZoneNamesQuery();
            Output<string> zoneNames = new Output<string>();
            query.SetZoneNames(zoneNames);
            
            Melmedex.Core.Commands.CurrentContext.AsQueryContext.InvokeAsync(query);
                        
            return zoneNames;
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static string InvokeAndWait()
        {
            var query = new GetDxRomZoneNamesQuery();
            Output<string> zoneNames = new Output<string>();
            query.SetZoneNames(zoneNames);
            
            var configuration = new InvokeConfiguration();
            configuration.WillBeWaitedFor = true;
            Melmedex.Core.Commands.CurrentContext.AsQueryContext.InvokeAsync(configuration, query).Wait();
            
            return zoneNames.Get();
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Output<string> InvokeAsync(InvokeConfiguration invokeConfiguration)
        {
            var query = new GetDxRomZoneNamesQuery();
            Output<string> zoneNames = new Output<string>();
            query.SetZoneNames(zoneNames);
            
            Melmedex.Core.Commands.CurrentContext.AsQueryContext.InvokeAsync(invokeConfiguration, query);
                        
            return zoneNames;
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static string InvokeAndWait(InvokeConfiguration invokeConfiguration)
        {
            var query = new GetDxRomZoneNamesQuery();
            Output<string> zoneNames = new Output<string>();
            query.SetZoneNames(zoneNames);
            
            invokeConfiguration = invokeConfiguration.Clone();
            invokeConfiguration.WillBeWaitedFor = true;
            Melmedex.Core.Commands.CurrentContext.AsQueryContext.InvokeAsync(invokeConfiguration, query).Wait();
            
            return zoneNames.Get();
        }
        #endregion

        #region Helper properties and methods for command specifications and factory

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static GetDxRomZoneNamesQuery Create()
        {
            return new GetDxRomZoneNamesQuery();
        }
        #endregion

        #region Helper properties and methods for commands arguments
        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public GetDxRomZoneNamesQuery SetZoneNames(Output<string> new_ZoneNames)
        {
            ZoneNames = new_ZoneNames;
            _arguments_.Add("ZoneNames");
            return this;
        }
        #endregion

        #region Facility methods for rules, constraints and process control

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        private IEnumerable<String> _argumentsList_;
        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public IEnumerable<String> _SpecifiedArguments_ {
            get { return _argumentsList_; }
            set { _argumentsList_ = new List<String>(value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static String _GetDocumentation_(String paramName) {
            if (paramName.Length == 0) return @"<summary>
 Get names of reduced fields supports in snapshot files
 </summary>";
            if (paramName == @"ZoneNames") return @"Formated list of zone names";
            return null;
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        private List<string> _arguments_
        {
            get 
            { 
                if (_argumentsList_ == null)
                {
                    _argumentsList_ = new List<string>();
                }
                return _argumentsList_ as List<string>;
            }
        }
        #endregion
    }
    #endregion
}
