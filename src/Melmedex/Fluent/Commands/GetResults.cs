using System;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.Units;
namespace Melmedex.Fluent.Commands 
{
    [Melmedex.Core.Commands.Command("GetResults")]
    [Melmedex.Core.DataModel.ProjectSystem.DataContainerMethodForJournaling("Melmedex.Fluent.Addin:SolutionContainer", "GetResults")]
    public class GetResults : Melmedex.Core.Commands.ICommand
    {
        #region Parameters
		private Melmedex.Core.DataModel.ProjectSystem.DataContainerReference solutioncontainer;
        [Melmedex.Core.Commands.ParameterAttribute()]
        public Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SolutionContainer
		{
			get
			{
				return solutioncontainer;
			}
			set
			{
				solutioncontainer = value;
			}
		}
		private Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference> results;
        [Melmedex.Core.Commands.ParameterAttribute(IsReturnValue=true)]
        public Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference> Results
		{
			get
			{
				return results;
			}
			set
			{
				results = value;
			}
		}
        #endregion
        #region CodeEntry
        public void Execute(Melmedex.Core.Commands.IFullContext context)
        {
            if (Utilities.IsFluentRunning(context, this.SolutionContainer))
            {
                Melmedex.Fluent.Data.SolutionData solution = Utilities.GetFluentSolutionObject(this.SolutionContainer, context);
                Melmedex.Fluent.Data.SolutionStatus status = solution.GetSolutionStatus(context);
                if (status == Melmedex.Fluent.Data.SolutionStatus.Finished)
                {
                    //The Save() command on the setup object requires that the solution be finished

                    Melmedex.Fluent.Data.SetupData setup = solution.GetSetupObject(context);

                    //lock the application for writing, before calling the Save()
                    using (setup.GetApplicationLock(context))
                    {
                        setup.Save(context);
                    }
                }
                else if (status == Melmedex.Fluent.Data.SolutionStatus.Iterating)
                {
                    //Display a user readable message that the solution is iterating and the command has been called
                    //before iterations have been finished
                    throw new Melmedex.Core.Commands.UserReadableFailureException("FLUENT is iterating. Please wait for it to finish before calling this command"
                        , new System.InvalidOperationException("FLUENT is iterating. Please wait for it to finish before calling this command"));
                }
                else if (status == Melmedex.Fluent.Data.SolutionStatus.NotStarted)
                {
                    throw new Melmedex.Core.Commands.UserReadableFailureException("No solution is available in FLUENT session"
                        , new System.InvalidOperationException("No solution is available in FLUENT session"));
                }
                else if (status == Melmedex.Fluent.Data.SolutionStatus.Interrupted)
                {
                    throw new Melmedex.Core.Commands.UserReadableFailureException("FLUENT solution has been interrupted. Please " +
                        "save FLUENT results from within FLUENT session before calling this command"
                        , new System.InvalidOperationException("FLUENT solution has been interrupted. Please " +
                        "save FLUENT results from within FLUENT session before calling this command"));
                }
                else
                {
                    throw new Melmedex.Core.Commands.UserReadableFailureException("Unknown solution status"
                        , new System.InvalidOperationException("Unknown solution status"));
                }

                solution.PopulateProviders((IProtectedContext)context);
            }

            Melmedex.Core.DataModel.DataReference results;
            using(((IReadLockContainer)context).ContainerReadLock(SolutionContainer))
            {
                results = null;
                foreach (var dr in context.Project.GetDataReferencesByType(SolutionContainer, "FluentSolution"))
                {
                    results = dr;
                    break;
                }
                if (results is null)
                {
                    throw new System.InvalidOperationException("The FluentResults object has not been created");
                }
                Results.Set(results);
            }
        }
        #endregion
        #region AsynchronousInvokes
        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference> InvokeAsync(Melmedex.Core.Commands.IProtectedContext context
          , Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SolutionContainer)
        {

            var instance = new GetResults();
            instance.SetSolutionContainer(SolutionContainer);
            Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference> results = new Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference>();
            instance.SetResults(results);
            context.InvokeAsync(instance);
            return results;
        }
        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.DataModel.DataReference InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context
          , Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SolutionContainer)
        {

            var instance = new GetResults();
            instance.SetSolutionContainer(SolutionContainer);
            Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference> results = new Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference>();
            instance.SetResults(results);
            Melmedex.Core.Commands.InvokeConfiguration configuration = new Melmedex.Core.Commands.InvokeConfiguration();
            configuration.WillBeWaitedFor = true;
            context.InvokeAsync(configuration, instance).Wait();
            return results.Get();
        }
        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference> InvokeAsync(Melmedex.Core.Commands.IProtectedContext context
            , Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor
          , Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SolutionContainer)
        {

            var instance = new GetResults();
            instance.SetSolutionContainer(SolutionContainer);
            Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference> results = new Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference>();
            instance.SetResults(results);
            context.InvokeAsync(progressMonitor, instance);
            return results;
        }
        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.DataModel.DataReference InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context
            , Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor
          , Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SolutionContainer)
        {

            var instance = new GetResults();
            instance.SetSolutionContainer(SolutionContainer);
            Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference> results = new Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference>();
            instance.SetResults(results);
            Melmedex.Core.Commands.InvokeConfiguration configuration = new Melmedex.Core.Commands.InvokeConfiguration();
            configuration.WillBeWaitedFor = true;
            configuration.ProgressMonitor = progressMonitor;
            context.InvokeAsync(configuration, instance).Wait();
            return results.Get();
        }
        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference> InvokeAsync(Melmedex.Core.Commands.IProtectedContext context
            , Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration
          , Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SolutionContainer)
        {

            var instance = new GetResults();
            instance.SetSolutionContainer(SolutionContainer);
            Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference> results = new Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference>();
            instance.SetResults(results);
            context.InvokeAsync(invokeConfiguration, instance);
            return results;
        }
        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.DataModel.DataReference InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context
            , Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration
          , Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SolutionContainer)
        {

            var instance = new GetResults();
            instance.SetSolutionContainer(SolutionContainer);
            Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference> results = new Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference>();
            instance.SetResults(results);
            invokeConfiguration = invokeConfiguration.Clone();
            invokeConfiguration.WillBeWaitedFor = true;
            context.InvokeAsync(invokeConfiguration, instance).Wait();
            return results.Get();
        }
        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference> InvokeAsync(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SolutionContainer
        )
        {

            var instance = new GetResults();
            instance.SetSolutionContainer(SolutionContainer);
            Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference> results = new Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference>();
            instance.SetResults(results);
            Melmedex.Core.Commands.CurrentContext.AsCommandContext.InvokeAsync(instance);
            return results;
        }
        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.DataModel.DataReference InvokeAndWait(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SolutionContainer
        )
        {

            var instance = new GetResults();
            instance.SetSolutionContainer(SolutionContainer);
            Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference> results = new Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference>();
            instance.SetResults(results);
            Melmedex.Core.Commands.InvokeConfiguration configuration = new Melmedex.Core.Commands.InvokeConfiguration();
            configuration.WillBeWaitedFor = true;
            Melmedex.Core.Commands.CurrentContext.AsCommandContext.InvokeAsync(configuration, instance).Wait();
            return results.Get();
        }
        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference> InvokeAsync(Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration
          , Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SolutionContainer)
        {

            var instance = new GetResults();
            instance.SetSolutionContainer(SolutionContainer);
            Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference> results = new Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference>();
            instance.SetResults(results);
            Melmedex.Core.Commands.CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, instance);
            return results;
        }
        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.DataModel.DataReference InvokeAndWait(Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration
          , Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SolutionContainer)
        {

            var instance = new GetResults();
            instance.SetSolutionContainer(SolutionContainer);
            Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference> results = new Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference>();
            instance.SetResults(results);
            invokeConfiguration = invokeConfiguration.Clone();
            invokeConfiguration.WillBeWaitedFor = true;
            Melmedex.Core.Commands.CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, instance).Wait();
            return results.Get();
        }
        #endregion
        #region Factories
        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static GetResults Create()
        {
			return new GetResults();
        }
        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static GetResults Create(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SolutionContainer)
        {
			var instance = new GetResults();
			instance.SetSolutionContainer(SolutionContainer);
			Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference> results = new Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference>();
			instance.SetResults(results);
			return instance;
        }
		#endregion
		#region Setters
        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public GetResults SetSolutionContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference new_SolutionContainer)
		{
			SolutionContainer = new_SolutionContainer;
			_arguments_.Add("SolutionContainer");
			return this;
		}
        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public GetResults SetResults(Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference> new_Results)
		{
			Results = new_Results;
			_arguments_.Add("Results");
			return this;
		}
		#endregion
		#region Synchronous Invokes
        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public Melmedex.Core.DataModel.DataReference InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context)
        {
            if(Results is null)
            {
                this.SetResults(new Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference>());
            }
            context.InvokeAsync(this).Wait();
            return Results.Get();
        }
        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference> InvokeAsync(Melmedex.Core.Commands.IProtectedContext context)
        {
            if(Results is null)
            {
                this.SetResults(new Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference>());
            }
            context.InvokeAsync(this);
            return Results;
        }
        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public Melmedex.Core.DataModel.DataReference InvokeAndWait(Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, Melmedex.Core.Commands.IProtectedContext context)
        {
            if(Results is null)
            {
                this.SetResults(new Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference>());
            }
            context.InvokeAsync(progressMonitor, this).Wait();
            return Results.Get();
        }
        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference> InvokeAsync(Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, Melmedex.Core.Commands.IProtectedContext context)
        {
            if(Results is null)
            {
                this.SetResults(new Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference>());
            }
            context.InvokeAsync(progressMonitor, this);
            return Results;
        }
		#endregion
		#region Checkers
        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public bool _IsArgListProcessed_ = false;
        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		private System.Collections.Generic.List<string> _argumentsList_;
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
        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		private System.Collections.Generic.List<string> _arguments_
        {
			get
            {
				if(_argumentsList_ is null)
				{
					_argumentsList_ = new System.Collections.Generic.List<string>();
				}
				return _argumentsList_;				
			}
		}
        #endregion
        #region Documentation
        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static string _GetDocumentation_(string paramName)
        {
            switch (paramName)
            {
                default:
                    return null;
            }
        }
        #endregion
    }
}
