using System;
using System.Collections.Generic;
using System.Linq;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Fluent.Data;

namespace Melmedex.Fluent.Query
{
    /// <summary>
    /// Returns a list of Setup Containers that have open sessions
    /// </summary>
    [QueryAttribute("GetOpenFluentSessions")] 
    public class GetOpenFluentSessionsQuery : IQuery
    {
        #region Query Documentation

        /// <summary>
        /// An empty parameter name asks for the documentation of the query itself. A null name
        /// would throw on Length, so callers must pass a string.
        /// </summary>
        public static string _GetDocumentation_(string paramName)
        {
            if (paramName.Length == 0)
            {
                return @"<summary>
 Returns a list of FLUENT Setup Containers with Open Fluent sessions    
 </summary>";
            }
            // Null tells the caller that no documentation exists for this parameter. This query's
            // only parameter is its return value.
            return null; // If no documentation for a parameter
        }

        #endregion

        #region Functions
        #endregion

        #region Query Code
        /// <summary>
        /// The result maps a container name to a small detail map. Containers without an open
        /// editor are left out, so a project with none gives an empty map.
        /// </summary>
        public void Execute(IQueryContext context)
        {
            var returnedSessions = new Dictionary<string,Dictionary<string,string>>();
            // Only containers of this exact type name are examined. A container of any other type
            // never appears in the result.
            var containers = context.Project.GetContainersByType("Melmedex.Fluent.Addin:SetupContainer");
           
            foreach (DataContainerReference containerRef in containers)
            {
                
                // The result is used without a null check. A container whose setup object cannot
                // be resolved would make the next line throw, and the whole query would fail.
                SetupData researcher = Utilities.GetFluentSetupObject(containerRef, context);
              
                // Batch mode is only looked up for containers whose editor is open. The open check
                // therefore decides membership in the result.
                if (researcher.IsEditorOpen(context))
                {
                    Dictionary<string, string> sessionDetails = new Dictionary<string, string>(); 
                    // The flag is stored as the text of a bool, either "True" or "False". Callers
                    // must compare it as a string rather than parse a typed value.
                    sessionDetails["BatchMode"]=(researcher.IsInBatchMode(context).ToString());
                    // The indexer overwrites rather than throws on a repeated key. If two
                    // containers share a name, the later one in enumeration order wins.
                    returnedSessions[containerRef.Name]=sessionDetails;
                    
                }
            }

            // The output is written only when a caller supplied one. This is because
            // SessionDetails is optional and may still be null when Execute runs.
            Output.SetIfNotNull(SessionDetails, returnedSessions);

            return;   
              
        }

        #endregion



        #region FrameworkCode
		// THIS REGION CONTAINS CODE FOR EXECUTABLE INFRASTRUCTURE ONLY. DO NOT MODIFY THIS CODE.
		
        public bool _IsArgListProcessed_ = false;

		/// <summary>
		/// The parameter is optional, so Execute must tolerate it being absent. That is why the
		/// write above goes through SetIfNotNull.
		/// </summary>
		[ParameterAttribute(IsOptional = true, IsReturnValue = true)]
        public Output<Dictionary<String,Dictionary<String,string>>> SessionDetails { get; set; }

        private List<string> _argumentsList_ = null;
        public IEnumerable<string> _SpecifiedArguments_
        {
            get
            {
                return _argumentsList_;
            }
            set
            {
                // The incoming sequence is copied into a new list. Later Set calls then add to
                // this copy and not to the caller's sequence.
                List<string> arglist = new List<string>(value);
                _argumentsList_ = arglist;
            }
        }
		
        #region FunctionGenerators
        // EXECUTION FUNCTIONS
        /// <summary>
        /// Invokes a query on the server context. This function will return immediately with any return values in the Output<T> parameters in the query. 
        /// If this object contains a valid value in its Output<T> return values, calling this function will cause those Output<T> to return deferred values
        /// instead. Return the Results() value from the query to get these parameters. The function will return a QueryResult object that will
        /// provide a return value if this object contains no Output<T> parameters or if every Output<T> parameter in this object has a value specified.
        /// </summary>
        public static Output<Dictionary<String,Dictionary<String,string>>> InvokeAsync(IQueryContext context)
        {
            // Each call builds a fresh query instance and a fresh output. Nothing is shared
            // between invocations.
            GetOpenFluentSessionsQuery obj = new GetOpenFluentSessionsQuery();
            Output<Dictionary<String,Dictionary<String,string>>> retval_0 = new Output<Dictionary<String,Dictionary<String,string>>>();
            obj.SetSessionDetails(retval_0);
            // This returns before the query has run. The output may hold no value until the
            // invocation completes.
            context.InvokeAsync(obj);
            return retval_0;
        }

        /// <summary>
        /// Invokes a query on the server context and waits for the operation to complete. This function will block until the operation is complete and
        /// will return the Results() object upon its completion.
        /// </summary>
        public static Dictionary<String,Dictionary<String,string>> InvokeAndWait(IQueryContext context)
        {
            GetOpenFluentSessionsQuery obj = new GetOpenFluentSessionsQuery();
            Output<Dictionary<String,Dictionary<String,string>>> retval_0 = new Output<Dictionary<String,Dictionary<String,string>>>();
            obj.SetSessionDetails(retval_0);
            InvokeConfiguration info = new InvokeConfiguration();
            // Marking the call as waited for tells the context that the caller blocks on it.
            info.WillBeWaitedFor = true;
            context.InvokeAsync(info, obj).Wait();
            // Get is only called after Wait, so the value read here is the one Execute stored.
            return retval_0.Get();
        }

        /// <summary>
        /// Invokes a query on the server context. This function will return immediately with any return values in the Output<T> parameters in the query. 
        /// If this object contains a valid value in its Output<T> return values, calling this function will cause those Output<T> to return deferred values
        /// instead. Return the Results() value from the query to get these parameters. The function will return a QueryResult object that will
        /// provide a return value if this object contains no Output<T> parameters or if every Output<T> parameter in this object has a value specified.
        /// </summary>
        public static Output<Dictionary<String,Dictionary<String,string>>> InvokeAsync(IQueryContext context, Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor)
        {
            GetOpenFluentSessionsQuery obj = new GetOpenFluentSessionsQuery();
            Output<Dictionary<String,Dictionary<String,string>>> retval_0 = new Output<Dictionary<String,Dictionary<String,string>>>();
            obj.SetSessionDetails(retval_0);
            context.InvokeAsync(progressMonitor, obj);
            return retval_0;
        }

        /// <summary>
        /// Invokes a query on the server context and waits for the operation to complete. This function will block until the operation is complete and
        /// will return the Results() object upon its completion.
        /// </summary>
        public static Dictionary<String,Dictionary<String,string>> InvokeAndWait(IQueryContext context, Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor)
        {
            GetOpenFluentSessionsQuery obj = new GetOpenFluentSessionsQuery();
            Output<Dictionary<String,Dictionary<String,string>>> retval_0 = new Output<Dictionary<String,Dictionary<String,string>>>();
            obj.SetSessionDetails(retval_0);
            InvokeConfiguration info = new InvokeConfiguration();
            info.WillBeWaitedFor = true;
            info.ProgressMonitor = progressMonitor;
            context.InvokeAsync(info, obj).Wait();
            return retval_0.Get();
        }

        /// <summary>
        /// Invokes a query on the server context. This function will return immediately with any return values in the Output<T> parameters in the query. 
        /// If this object contains a valid value in its Output<T> return values, calling this function will cause those Output<T> to return deferred values
        /// instead. Return the Results() value from the query to get these parameters. The function will return a QueryResult object that will
        /// provide a return value if this object contains no Output<T> parameters or if every Output<T> parameter in this object has a value specified.
        /// </summary>
        public static Output<Dictionary<String,Dictionary<String,string>>> InvokeAsync(IQueryContext context, InvokeConfiguration invokeConfiguration)
        {
            GetOpenFluentSessionsQuery obj = new GetOpenFluentSessionsQuery();
            Output<Dictionary<String,Dictionary<String,string>>> retval_0 = new Output<Dictionary<String,Dictionary<String,string>>>();
            obj.SetSessionDetails(retval_0);
            context.InvokeAsync(invokeConfiguration, obj);
            return retval_0;
        }

        /// <summary>
        /// Invokes a query on the server context and waits for the operation to complete. This function will block until the operation is complete and
        /// will return the Results() object upon its completion.
        /// </summary>
        public static Dictionary<String,Dictionary<String,string>> InvokeAndWait(IQueryContext context, InvokeConfiguration invokeConfiguration)
        {
            GetOpenFluentSessionsQuery obj = new GetOpenFluentSessionsQuery();
            Output<Dictionary<String,Dictionary<String,string>>> retval_0 = new Output<Dictionary<String,Dictionary<String,string>>>();
            obj.SetSessionDetails(retval_0);
            // The caller's configuration is cloned before WillBeWaitedFor is set. The caller's
            // object is left unchanged for reuse.
            invokeConfiguration = invokeConfiguration.Clone();
            invokeConfiguration.WillBeWaitedFor = true;
            context.InvokeAsync(invokeConfiguration, obj).Wait();
            return retval_0.Get();
        }


        // NORMAL INVOCATION FUNCTIONS
        /// <summary>
        /// Invokes a query on the instance returned by CurrentContext. This function will return immediately with any return values in the Output<T> parameters in the query. 
        /// If this object contains a valid value in its Output<T> return values, calling this function will cause those Output<T> to return deferred values
        /// instead. Return the value that you are looking for with normal .NET. The function will return a QueryResult object that will
        /// provide a return value if this object contains no Output<T> parameters or if every Output<T> parameter in this object has a value specified.
        /// </summary>
        public static Output<Dictionary<String,Dictionary<String,string>>> InvokeAsync()
        {
            GetOpenFluentSessionsQuery obj = new GetOpenFluentSessionsQuery();
            Output<Dictionary<String,Dictionary<String,string>>> retval_0 = new Output<Dictionary<String,Dictionary<String,string>>>();
            obj.SetSessionDetails(retval_0);
            // CurrentContext.AsQueryContext stands in for an explicit context. These overloads
            // depend on an ambient context being available.
            CurrentContext.AsQueryContext.InvokeAsync(obj);
            return retval_0;
        }

        /// <summary>
        /// Invokes a query on the instance returned by CurrentContext and waits for the operation to complete. This function will block until the operation is complete and
        /// will return the Results() object upon its completion.
        /// </summary>
        public static Dictionary<String,Dictionary<String,string>> InvokeAndWait()
        {
            GetOpenFluentSessionsQuery obj = new GetOpenFluentSessionsQuery();
            Output<Dictionary<String,Dictionary<String,string>>> retval_0 = new Output<Dictionary<String,Dictionary<String,string>>>();
            obj.SetSessionDetails(retval_0);
            InvokeConfiguration info = new InvokeConfiguration();
            info.WillBeWaitedFor = true;
            CurrentContext.AsQueryContext.InvokeAsync(info, obj).Wait();
            return retval_0.Get();
        }

        /// <summary>
        /// Invokes a query on the instance returned by CurrentContext. This function will return immediately with any return values in the Output<T> parameters in the query. 
        /// If this object contains a valid value in its Output<T> return values, calling this function will cause those Output<T> to return deferred values
        /// instead. Return the value that you are looking for with normal .NET. The function will return a QueryResult object that will
        /// provide a return value if this object contains no Output<T> parameters or if every Output<T> parameter in this object has a value specified.
        /// </summary>
        public static Output<Dictionary<String,Dictionary<String,string>>> InvokeAsync(InvokeConfiguration invokeConfiguration)
        {
            GetOpenFluentSessionsQuery obj = new GetOpenFluentSessionsQuery();
            Output<Dictionary<String,Dictionary<String,string>>> retval_0 = new Output<Dictionary<String,Dictionary<String,string>>>();
            obj.SetSessionDetails(retval_0);
            CurrentContext.AsQueryContext.InvokeAsync(invokeConfiguration, obj);
            return retval_0;
        }

        /// <summary>
        /// Invokes a query on the instance returned by CurrentContext and waits for the operation to complete. This function will block until the operation is complete and
        /// will return the Results() object upon its completion.
        /// </summary>
        public static Dictionary<String,Dictionary<String,string>> InvokeAndWait(InvokeConfiguration invokeConfiguration)
        {
            GetOpenFluentSessionsQuery obj = new GetOpenFluentSessionsQuery();
            Output<Dictionary<String,Dictionary<String,string>>> retval_0 = new Output<Dictionary<String,Dictionary<String,string>>>();
            obj.SetSessionDetails(retval_0);
            // The caller's configuration is cloned so that setting the wait flag does not alter
            // it.
            invokeConfiguration = invokeConfiguration.Clone();
            invokeConfiguration.WillBeWaitedFor = true;
            CurrentContext.AsQueryContext.InvokeAsync(invokeConfiguration, obj).Wait();
            return retval_0.Get();
        }

        public static GetOpenFluentSessionsQuery Create()
        {
            GetOpenFluentSessionsQuery obj = new GetOpenFluentSessionsQuery();
            return obj;
        }

        // EXPLICIT PARAMETER SETTERS

        public GetOpenFluentSessionsQuery SetSessionDetails(Output<Dictionary<String,Dictionary<String,string>>> new_SessionDetails)
        {
            this.SessionDetails = new_SessionDetails;
        	// Each setter call appends the name again, so calling a setter twice lists that
        	// argument twice.
        	_arguments_.Add("SessionDetails");
        	return this;
        }


        #region _argumentsList_
        private System.Collections.Generic.List<string> _arguments_
        {
            get
            {
                // The list is created on first use. This lets the setters work before any argument
                // list has been assigned.
                if (_argumentsList_ == null)
                {
                    _argumentsList_ = new System.Collections.Generic.List<string>();
                }
                return _argumentsList_;
            }
        }
        #endregion
        #endregion

        #endregion
    }
} // Melmedex.Fluent.Query
