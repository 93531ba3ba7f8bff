using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace Melmedex.Fluent.Query
{
    /// <summary>
    /// <summary>
    /// This query is used to obtain the ExpertProperties object for Journaling and Scripting
    /// </summary>
    /// </summary> 
    [Melmedex.Core.Commands.Query("GetExpertProperties",
        Exposure = Melmedex.Core.DataSpecs.ExposureLevel.Expert, Namespace = "Fluent")]
    [Melmedex.Core.DataModel.ProjectSystem.DataContainerMethodForJournaling(@"Melmedex.Fluent.Addin:SolutionContainer", "GetExpertProperties")]    
    public class GetExpertPropertiesQuery : Melmedex.Addins.Infrastructure.Solving.Queries.BaseGetExpertPropertiesQuery
    {
        #region IQueryMembers
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public bool _IsArgListProcessed_ = false;

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        private List<string> _argumentsList_;
        #endregion

        #region IQueryHelperMethods
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IQueryContext context)
        {
            GetExpertPropertiesQuery command = new GetExpertPropertiesQuery();
            return context.InvokeAsync(command);
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(Melmedex.Core.Commands.IQueryContext context)
        {
            GetExpertPropertiesQuery command = new GetExpertPropertiesQuery();
            Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration = new Melmedex.Core.Commands.InvokeConfiguration();
            invokeConfiguration.WillBeWaitedFor = true;
            context.InvokeAsync(invokeConfiguration, command).Wait();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IQueryContext context, 
                                                            Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor)
        {
            GetExpertPropertiesQuery command = new GetExpertPropertiesQuery();
            return context.InvokeAsync(progressMonitor, command);
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(Melmedex.Core.Commands.IQueryContext context, 
                                                            Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor)
        {
            GetExpertPropertiesQuery command = new GetExpertPropertiesQuery();
            Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration = new Melmedex.Core.Commands.InvokeConfiguration();
            invokeConfiguration.WillBeWaitedFor = true;
            invokeConfiguration.ProgressMonitor = progressMonitor;
            context.InvokeAsync(invokeConfiguration, command).Wait();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IQueryContext context, 
                                                            Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration)
        {
            GetExpertPropertiesQuery command = new GetExpertPropertiesQuery();
            return context.InvokeAsync(invokeConfiguration, command);
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(Melmedex.Core.Commands.IQueryContext context, 
                                                            Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration)
        {
            GetExpertPropertiesQuery command = new GetExpertPropertiesQuery();
            invokeConfiguration = invokeConfiguration.Clone();
            invokeConfiguration.WillBeWaitedFor = true;
            context.InvokeAsync(invokeConfiguration, command).Wait();
        }


        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync()
        {
            GetExpertPropertiesQuery command = new GetExpertPropertiesQuery();
            return Melmedex.Core.Commands.CurrentContext.AsQueryContext.InvokeAsync(command);
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait()
        {
            GetExpertPropertiesQuery command = new GetExpertPropertiesQuery();
            Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration = new Melmedex.Core.Commands.InvokeConfiguration();
            invokeConfiguration.WillBeWaitedFor = true;
            Melmedex.Core.Commands.CurrentContext.AsQueryContext.InvokeAsync(invokeConfiguration, command).Wait();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(
                                                            Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration)
        {
            GetExpertPropertiesQuery command = new GetExpertPropertiesQuery();
            return Melmedex.Core.Commands.CurrentContext.AsQueryContext.InvokeAsync(invokeConfiguration, command);
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration)
        {
            GetExpertPropertiesQuery command = new GetExpertPropertiesQuery();
            invokeConfiguration = invokeConfiguration.Clone();
            invokeConfiguration.WillBeWaitedFor = true;
            Melmedex.Core.Commands.CurrentContext.AsQueryContext.InvokeAsync(invokeConfiguration, command).Wait();
        }

        /// <summary>
        /// Creates a GetExpertPropertiesQuery Command.
        /// This command can be queried using a IQueryContext.
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static GetExpertPropertiesQuery Create()
        {
            return new GetExpertPropertiesQuery();
        }

        #endregion

        #region GeneratedCodeSupport
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public IEnumerable<string> _SpecifiedArguments_
        {
            get { return _argumentsList_; }
            set { _argumentsList_ = new List<string>(value); }
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static string _GetDocumentation_(string paramName)
        {
            if (paramName.Length == 0)
                return "<summary>\r\n This query is used to obtain the ExpertProperties object for Journaling and Scripting\r\n </summary>";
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
        #endregion
    }
}
