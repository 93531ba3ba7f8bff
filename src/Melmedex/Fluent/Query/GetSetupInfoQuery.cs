#pragma warning disable 1591

namespace Melmedex.Fluent.Query
{
    [Melmedex.Core.Commands.Query("GetSetupInfo")]
    #region DataModel registration
    [Melmedex.Core.DataModel.ProjectSystem.DataContainerMethodForJournalingAttribute
    (
        "Melmedex.Fluent.Addin:SetupContainer",
        "GetInfo"
    )]
    #endregion
    public class GetSetupInfoQuery : Melmedex.Core.Commands.IQuery 
    {
        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public bool _IsArgListProcessed_ = false;

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        private System.Collections.Generic.List<string> _argumentsList_ = null;
        [Melmedex.Core.Commands.Parameter()]
        public Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container { get; set; }
        [Melmedex.Core.Commands.Parameter(IsOptional = true, IsReturnValue = true)]
        public Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SetupInfoData> SetupInfo { get; set; }

        public void Execute(Melmedex.Core.Commands.IQueryContext context)
        {
            Melmedex.Fluent.Data.SetupData setupContainer = Utilities.GetFluentSetupObject(Container, context);
            Melmedex.Fluent.Data.SetupInfoData setupInfo = null;
            using (((Melmedex.Core.Commands.IReadLockContainer)context).ContainerReadLock(Container))
            {
                setupInfo = new Melmedex.Fluent.Data.SetupInfoData(setupContainer.SetupInfo);
            }

            if (SetupInfo != null)
            {
                SetupInfo.Set(setupInfo);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SetupInfoData> InvokeAsync
        (
            Melmedex.Core.Commands.IQueryContext context,
            Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container
        )
        {
            GetSetupInfoQuery GetSetupInfoQueryInst = new GetSetupInfoQuery();
            GetSetupInfoQueryInst.SetContainer(Container);
            Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SetupInfoData> outputVar_SetupInfo = new Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SetupInfoData>();
            GetSetupInfoQueryInst.SetSetupInfo(outputVar_SetupInfo);
            context.InvokeAsync(GetSetupInfoQueryInst);
            return outputVar_SetupInfo;
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Fluent.Data.SetupInfoData InvokeAndWait
        (
            Melmedex.Core.Commands.IQueryContext context,
            Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container
        )
        {
            GetSetupInfoQuery GetSetupInfoQueryInst = new GetSetupInfoQuery();
            GetSetupInfoQueryInst.SetContainer(Container);
            Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SetupInfoData> outputVar_SetupInfo = new Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SetupInfoData>();
            GetSetupInfoQueryInst.SetSetupInfo(outputVar_SetupInfo);
            Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration = new Melmedex.Core.Commands.InvokeConfiguration();
            invokeConfiguration.WillBeWaitedFor = true;
            context.InvokeAsync(invokeConfiguration, GetSetupInfoQueryInst).Wait();
            return outputVar_SetupInfo.Get();
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SetupInfoData> InvokeAsync
        (
            Melmedex.Core.Commands.IQueryContext context,
            Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor,
            Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container
        )
        {
            GetSetupInfoQuery GetSetupInfoQueryInst = new GetSetupInfoQuery();
            GetSetupInfoQueryInst.SetContainer(Container);
            Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SetupInfoData> outputVar_SetupInfo = new Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SetupInfoData>();
            GetSetupInfoQueryInst.SetSetupInfo(outputVar_SetupInfo);
            context.InvokeAsync(progressMonitor, GetSetupInfoQueryInst);
            return outputVar_SetupInfo;
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Fluent.Data.SetupInfoData InvokeAndWait
        (
            Melmedex.Core.Commands.IQueryContext context,
            Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor,
            Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container
        )
        {
            GetSetupInfoQuery GetSetupInfoQueryInst = new GetSetupInfoQuery();
            GetSetupInfoQueryInst.SetContainer(Container);
            Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SetupInfoData> outputVar_SetupInfo = new Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SetupInfoData>();
            GetSetupInfoQueryInst.SetSetupInfo(outputVar_SetupInfo);
            Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration = new Melmedex.Core.Commands.InvokeConfiguration();
            invokeConfiguration.WillBeWaitedFor = true;
            invokeConfiguration.ProgressMonitor = progressMonitor;
            context.InvokeAsync(invokeConfiguration, GetSetupInfoQueryInst).Wait();
            return outputVar_SetupInfo.Get();
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SetupInfoData> InvokeAsync
        (
            Melmedex.Core.Commands.IQueryContext context,
            Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration,
            Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container
        )
        {
            GetSetupInfoQuery GetSetupInfoQueryInst = new GetSetupInfoQuery();
            GetSetupInfoQueryInst.SetContainer(Container);
            Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SetupInfoData> outputVar_SetupInfo = new Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SetupInfoData>();
            GetSetupInfoQueryInst.SetSetupInfo(outputVar_SetupInfo);
            context.InvokeAsync(invokeConfiguration, GetSetupInfoQueryInst);
            return outputVar_SetupInfo;
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Fluent.Data.SetupInfoData InvokeAndWait
        (
            Melmedex.Core.Commands.IQueryContext context,
            Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration,
            Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container
        )
        {
            GetSetupInfoQuery GetSetupInfoQueryInst = new GetSetupInfoQuery();
            GetSetupInfoQueryInst.SetContainer(Container);
            Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SetupInfoData> outputVar_SetupInfo = new Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SetupInfoData>();
            GetSetupInfoQueryInst.SetSetupInfo(outputVar_SetupInfo);
            invokeConfiguration = invokeConfiguration.Clone();
            invokeConfiguration.WillBeWaitedFor = true;
            context.InvokeAsync(invokeConfiguration, GetSetupInfoQueryInst).Wait();
            return outputVar_SetupInfo.Get();
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SetupInfoData> InvokeAsync
        (
            Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container
        )
        {
            GetSetupInfoQuery GetSetupInfoQueryInst = new GetSetupInfoQuery();
            GetSetupInfoQueryInst.SetContainer(Container);
            Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SetupInfoData> outputVar_SetupInfo = new Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SetupInfoData>();
            GetSetupInfoQueryInst.SetSetupInfo(outputVar_SetupInfo);
            Melmedex.Core.Commands.CurrentContext.AsQueryContext.InvokeAsync(GetSetupInfoQueryInst);
            return outputVar_SetupInfo;
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Fluent.Data.SetupInfoData InvokeAndWait
        (
            Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container
        )
        {
            GetSetupInfoQuery GetSetupInfoQueryInst = new GetSetupInfoQuery();
            GetSetupInfoQueryInst.SetContainer(Container);
            Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SetupInfoData> outputVar_SetupInfo = new Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SetupInfoData>();
            GetSetupInfoQueryInst.SetSetupInfo(outputVar_SetupInfo);
            Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration = new Melmedex.Core.Commands.InvokeConfiguration();
            invokeConfiguration.WillBeWaitedFor = true;
            Melmedex.Core.Commands.CurrentContext.AsQueryContext.InvokeAsync(invokeConfiguration, GetSetupInfoQueryInst).Wait();
            return outputVar_SetupInfo.Get();
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SetupInfoData> InvokeAsync
        (
            Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration,
            Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container
        )
        {
            GetSetupInfoQuery GetSetupInfoQueryInst = new GetSetupInfoQuery();
            GetSetupInfoQueryInst.SetContainer(Container);
            Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SetupInfoData> outputVar_SetupInfo = new Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SetupInfoData>();
            GetSetupInfoQueryInst.SetSetupInfo(outputVar_SetupInfo);
            Melmedex.Core.Commands.CurrentContext.AsQueryContext.InvokeAsync(invokeConfiguration, GetSetupInfoQueryInst);
            return outputVar_SetupInfo;
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Fluent.Data.SetupInfoData InvokeAndWait
        (
            Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration,
            Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container
        )
        {
            GetSetupInfoQuery GetSetupInfoQueryInst = new GetSetupInfoQuery();
            GetSetupInfoQueryInst.SetContainer(Container);
            Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SetupInfoData> outputVar_SetupInfo = new Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SetupInfoData>();
            GetSetupInfoQueryInst.SetSetupInfo(outputVar_SetupInfo);
            invokeConfiguration = invokeConfiguration.Clone();
            invokeConfiguration.WillBeWaitedFor = true;
            Melmedex.Core.Commands.CurrentContext.AsQueryContext.InvokeAsync(invokeConfiguration, GetSetupInfoQueryInst).Wait();
            return outputVar_SetupInfo.Get();
        }

        /// <summary>
        /// Create empty query with no arguments, that can be invoked later.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static GetSetupInfoQuery Create()
        {
            return new GetSetupInfoQuery();
        }

        /// <summary>
        /// Create query with specified arguments, that can be invoked later.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static GetSetupInfoQuery Create
        (
            Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container
        )
        {
            GetSetupInfoQuery GetSetupInfoQueryInst = new GetSetupInfoQuery();
            GetSetupInfoQueryInst.SetContainer(Container);
            return GetSetupInfoQueryInst;
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public GetSetupInfoQuery SetContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference new_Container)
        {
            Container = new_Container;
            _arguments_.Add("Container");
            return this;
        }
        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public GetSetupInfoQuery SetSetupInfo(Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SetupInfoData> new_SetupInfo)
        {
            SetupInfo = new_SetupInfo;
            _arguments_.Add("SetupInfo");
            return this;
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public Melmedex.Fluent.Data.SetupInfoData InvokeAndWait(Melmedex.Core.Commands.IQueryContext context)
        {
            if (SetupInfo == null)
            {
                SetSetupInfo(new Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SetupInfoData>());
            }
            context.InvokeAsync(this).Wait();
            return SetupInfo.Get();
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SetupInfoData> InvokeAsync(Melmedex.Core.Commands.IQueryContext context)
        {
            if (SetupInfo == null)
            {
                SetSetupInfo(new Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SetupInfoData>());
            }
            context.InvokeAsync(this);
            return SetupInfo;
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public Melmedex.Fluent.Data.SetupInfoData InvokeAndWait(Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, Melmedex.Core.Commands.IQueryContext context)
        {
            if (SetupInfo == null)
            {
                SetSetupInfo(new Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SetupInfoData>());
            }
            context.InvokeAsync(progressMonitor, this).Wait();
            return SetupInfo.Get();
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SetupInfoData> InvokeAsync(Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, Melmedex.Core.Commands.IQueryContext context)
        {
            if (SetupInfo == null)
            {
                SetSetupInfo(new Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SetupInfoData>());
            }
            context.InvokeAsync(progressMonitor, this);
            return SetupInfo;
        }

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

        #region Documentation method

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static string _GetDocumentation_(string paramName)
        {

            if (paramName.Length == 0)
            {
                return "<summary>\r\n" +
                " Returns an object containing Setup Information Details\r\n" +
                " Available Quantities are\r\n" +
                " Dictionary&lt;string,bool&gt; ModelInfo\r\n" +
                "     ModelInfo : Dictionary of boolean rp/sg-vars \r\n" +
                "     MeshInfo  : Contains Mesh details. (Node count, number of face/cell zones etc)\r\n" +
                " \r\n" +
                " </summary>";
            }

            if (paramName == "Container")
            {
                return "Setup Container whose status is needed";
            }
            if (paramName == "SetupInfo")
            {
                return "Output is a dictionary of quantities like CurrentIteration, Residuals etc.";
            }
            return null;
        }
        #endregion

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
    }
};

#pragma warning restore 1591
