using System;
using System.Collections.Generic;
using System.Linq;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem; // Used for container type

namespace Melmedex.Fluent.Query
{
    ///<summary>
    /// This Query returns a Dictionary listing of all the parameters
    /// currently defined in the given container. 
    /// Key = Fluent Parameter Id
    /// </summary>
    [QueryAttribute("GetParameters", Exposure = Melmedex.Core.DataSpecs.ExposureLevel.Test)]
    public class GetParametersQuery : IQuery
    {
        #region Query Documentation

        public static string _GetDocumentation_(string paramName)
        {
            if (paramName.Length == 0)
            {
                return @"<summary>
 This Query returns a Dictionary listing of all the parameters
 currently defined in the given container. 
 Key = Fluent Parameter Id
 </summary>";
            }
            return null; // If no documentation for a parameter
        }

        #endregion

        #region Functions
        #endregion

        #region Query Code
        /// <summary>
        /// The output is keyed by the ParameterId property of each parameter adapter in Container.
        /// An empty container yields an empty dictionary.
        /// </summary>
        public void Execute(IQueryContext context)
        {
            var ParameterList = new Dictionary<string, DataReference>();
            
            // The read lock is held only while the data references are listed and their ids are
            // read. The output is set after the lock is released.
            using (context.ContainerReadLock(this.Container))
            {
                // Only references of the type "ParameterAdapter" are collected. Other data in the
                // container is ignored.
                IEnumerable<DataReference> data = context.Project.GetDataReferencesByType(this.Container, "ParameterAdapter");

                foreach (DataReference dataReference in data)
                {
                    // Add throws on a duplicate key, so two adapters with the same ParameterId
                    // make the query fail. A missing ParameterId would throw on ToString.
                    ParameterList.Add(context.Project.GetProperty(dataReference, "ParameterId").ToString(), dataReference);
                }
            }

            // Set is called without a null check, because Parameters is a required return value.
            // Execute expects the caller to supply an output.
            Parameters.Set(ParameterList);

            return;
        }

        #endregion



        #region FrameworkCode
		// THIS REGION CONTAINS CODE FOR EXECUTABLE INFRASTRUCTURE ONLY. DO NOT MODIFY THIS CODE.
		
        public bool _IsArgListProcessed_ = false;

		/// <summary>
		/// Container is not marked optional, so every invocation must set it before Execute reads
		/// it.
		/// </summary>
		[ParameterAttribute]
        public Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container { get; set; }

		/// <summary>
		/// This return value is required, unlike the optional one in the sessions query, which is
		/// why Execute calls Set directly.
		/// </summary>
		[ParameterAttribute(IsReturnValue = true)]
        public Output<Dictionary<String,Melmedex.Core.DataModel.DataReference>> Parameters { get; set; }

        private List<string> _argumentsList_ = null;
        public IEnumerable<string> _SpecifiedArguments_
        {
            get
            {
                return _argumentsList_;
            }
            set
            {
                // The incoming sequence is copied into a new list, so later setter calls do not
                // touch the caller's sequence.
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
        public static Output<Dictionary<String,Melmedex.Core.DataModel.DataReference>> InvokeAsync(IQueryContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            GetParametersQuery obj = new GetParametersQuery();
            // The container is set before the output, so the argument list records "Container"
            // first and then "Parameters".
            obj.SetContainer(Container);
            Output<Dictionary<String,Melmedex.Core.DataModel.DataReference>> retval_0 = new Output<Dictionary<String,Melmedex.Core.DataModel.DataReference>>();
            obj.SetParameters(retval_0);
            // This returns before the query completes. retval_0 may have no value until the
            // invocation finishes.
            context.InvokeAsync(obj);
            return retval_0;
        }

        /// <summary>
        /// Invokes a query on the server context and waits for the operation to complete. This function will block until the operation is complete and
        /// will return the Results() object upon its completion.
        /// </summary>
        public static Dictionary<String,Melmedex.Core.DataModel.DataReference> InvokeAndWait(IQueryContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            GetParametersQuery obj = new GetParametersQuery();
            obj.SetContainer(Container);
            Output<Dictionary<String,Melmedex.Core.DataModel.DataReference>> retval_0 = new Output<Dictionary<String,Melmedex.Core.DataModel.DataReference>>();
            obj.SetParameters(retval_0);
            InvokeConfiguration info = new InvokeConfiguration();
            // Marking the call as waited for tells the context that this thread will block on the
            // returned task.
            info.WillBeWaitedFor = true;
            context.InvokeAsync(info, obj).Wait();
            // Get is only read after Wait, so it returns the dictionary stored by Execute.
            return retval_0.Get();
        }

        /// <summary>
        /// Invokes a query on the server context. This function will return immediately with any return values in the Output<T> parameters in the query. 
        /// If this object contains a valid value in its Output<T> return values, calling this function will cause those Output<T> to return deferred values
        /// instead. Return the Results() value from the query to get these parameters. The function will return a QueryResult object that will
        /// provide a return value if this object contains no Output<T> parameters or if every Output<T> parameter in this object has a value specified.
        /// </summary>
        public static Output<Dictionary<String,Melmedex.Core.DataModel.DataReference>> InvokeAsync(IQueryContext context, Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            GetParametersQuery obj = new GetParametersQuery();
            obj.SetContainer(Container);
            Output<Dictionary<String,Melmedex.Core.DataModel.DataReference>> retval_0 = new Output<Dictionary<String,Melmedex.Core.DataModel.DataReference>>();
            obj.SetParameters(retval_0);
            context.InvokeAsync(progressMonitor, obj);
            return retval_0;
        }

        /// <summary>
        /// Invokes a query on the server context and waits for the operation to complete. This function will block until the operation is complete and
        /// will return the Results() object upon its completion.
        /// </summary>
        public static Dictionary<String,Melmedex.Core.DataModel.DataReference> InvokeAndWait(IQueryContext context, Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            GetParametersQuery obj = new GetParametersQuery();
            obj.SetContainer(Container);
            Output<Dictionary<String,Melmedex.Core.DataModel.DataReference>> retval_0 = new Output<Dictionary<String,Melmedex.Core.DataModel.DataReference>>();
            obj.SetParameters(retval_0);
            InvokeConfiguration info = new InvokeConfiguration();
            info.WillBeWaitedFor = true;
            // The progress monitor travels inside the configuration here. The async overload
            // passes it directly instead.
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
        public static Output<Dictionary<String,Melmedex.Core.DataModel.DataReference>> InvokeAsync(IQueryContext context, InvokeConfiguration invokeConfiguration, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            GetParametersQuery obj = new GetParametersQuery();
            obj.SetContainer(Container);
            Output<Dictionary<String,Melmedex.Core.DataModel.DataReference>> retval_0 = new Output<Dictionary<String,Melmedex.Core.DataModel.DataReference>>();
            obj.SetParameters(retval_0);
            context.InvokeAsync(invokeConfiguration, obj);
            return retval_0;
        }

        /// <summary>
        /// Invokes a query on the server context and waits for the operation to complete. This function will block until the operation is complete and
        /// will return the Results() object upon its completion.
        /// </summary>
        public static Dictionary<String,Melmedex.Core.DataModel.DataReference> InvokeAndWait(IQueryContext context, InvokeConfiguration invokeConfiguration, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            GetParametersQuery obj = new GetParametersQuery();
            obj.SetContainer(Container);
            Output<Dictionary<String,Melmedex.Core.DataModel.DataReference>> retval_0 = new Output<Dictionary<String,Melmedex.Core.DataModel.DataReference>>();
            obj.SetParameters(retval_0);
            // The caller's configuration is cloned so that forcing WillBeWaitedFor does not change
            // the object the caller passed in.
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
        public static Output<Dictionary<String,Melmedex.Core.DataModel.DataReference>> InvokeAsync(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            GetParametersQuery obj = new GetParametersQuery();
            obj.SetContainer(Container);
            Output<Dictionary<String,Melmedex.Core.DataModel.DataReference>> retval_0 = new Output<Dictionary<String,Melmedex.Core.DataModel.DataReference>>();
            obj.SetParameters(retval_0);
            // This resolves the context through CurrentContext, so an ambient context must be
            // present.
            CurrentContext.AsQueryContext.InvokeAsync(obj);
            return retval_0;
        }

        /// <summary>
        /// Invokes a query on the instance returned by CurrentContext and waits for the operation to complete. This function will block until the operation is complete and
        /// will return the Results() object upon its completion.
        /// </summary>
        public static Dictionary<String,Melmedex.Core.DataModel.DataReference> InvokeAndWait(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            GetParametersQuery obj = new GetParametersQuery();
            obj.SetContainer(Container);
            Output<Dictionary<String,Melmedex.Core.DataModel.DataReference>> retval_0 = new Output<Dictionary<String,Melmedex.Core.DataModel.DataReference>>();
            obj.SetParameters(retval_0);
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
        public static Output<Dictionary<String,Melmedex.Core.DataModel.DataReference>> InvokeAsync(InvokeConfiguration invokeConfiguration, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            GetParametersQuery obj = new GetParametersQuery();
            obj.SetContainer(Container);
            Output<Dictionary<String,Melmedex.Core.DataModel.DataReference>> retval_0 = new Output<Dictionary<String,Melmedex.Core.DataModel.DataReference>>();
            obj.SetParameters(retval_0);
            CurrentContext.AsQueryContext.InvokeAsync(invokeConfiguration, obj);
            return retval_0;
        }

        /// <summary>
        /// Invokes a query on the instance returned by CurrentContext and waits for the operation to complete. This function will block until the operation is complete and
        /// will return the Results() object upon its completion.
        /// </summary>
        public static Dictionary<String,Melmedex.Core.DataModel.DataReference> InvokeAndWait(InvokeConfiguration invokeConfiguration, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            GetParametersQuery obj = new GetParametersQuery();
            obj.SetContainer(Container);
            Output<Dictionary<String,Melmedex.Core.DataModel.DataReference>> retval_0 = new Output<Dictionary<String,Melmedex.Core.DataModel.DataReference>>();
            obj.SetParameters(retval_0);
            // The caller's configuration is cloned before the wait flag is set, so the caller's
            // object stays unchanged.
            invokeConfiguration = invokeConfiguration.Clone();
            invokeConfiguration.WillBeWaitedFor = true;
            CurrentContext.AsQueryContext.InvokeAsync(invokeConfiguration, obj).Wait();
            return retval_0.Get();
        }

        /// <summary>
        /// This returns a query with neither Container nor an output set. Both must be supplied
        /// through the setters before it is invoked.
        /// </summary>
        public static GetParametersQuery Create()
        {
            GetParametersQuery obj = new GetParametersQuery();
            return obj;
        }

        /// <summary>
        /// This prepares a query with its container and a fresh output, ready for the instance
        /// Invoke methods.
        /// </summary>
        public static GetParametersQuery Create(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            GetParametersQuery obj = new GetParametersQuery();
            obj.SetContainer(Container);
            Output<Dictionary<String,Melmedex.Core.DataModel.DataReference>> retval_0 = new Output<Dictionary<String,Melmedex.Core.DataModel.DataReference>>();
            obj.SetParameters(retval_0);
            return obj;
        }

        // EXPLICIT PARAMETER SETTERS

        public GetParametersQuery SetContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference new_Container)
        {
            this.Container = new_Container;
        	// The name is appended again on every call, so repeated setter calls produce duplicate
        	// entries.
        	_arguments_.Add("Container");
        	return this;
        }

        public GetParametersQuery SetParameters(Output<Dictionary<String,Melmedex.Core.DataModel.DataReference>> new_Parameters)
        {
            this.Parameters = new_Parameters;
        	_arguments_.Add("Parameters");
        	return this;
        }

        // PER EXPECTED QUERY SIGNATURE SPEC COMPLIANT EXECUTION FUNCTIONS

        /// <summary>
        /// Invokes a query on the server context and waits for the operation to complete. This function will block until the operation is complete and
        /// will return the Results() object upon its completion.
        /// </summary>
        public Dictionary<String,Melmedex.Core.DataModel.DataReference> InvokeAndWait(IQueryContext context)
        {
            // An output is only created when none was set. An existing output, such as one from
            // Create(Container), is reused.
            if (this.Parameters == null) 
            {
                this.SetParameters(new Output<Dictionary<String,Melmedex.Core.DataModel.DataReference>>());
            }
            // Wait blocks until Execute has finished, so the Get that follows sees the stored
            // dictionary.
            context.InvokeAsync(this).Wait();
            return this.Parameters.Get();
        }

        /// <summary>
        /// Invokes a query on the server context. This function will return immediately with any return values in the Output<T> parameters in the query. 
        /// If this object contains a valid value in its Output<T> return values, calling this function will cause those Output<T> to return deferred values
        /// instead. Return the Results() value from the query to get these parameters. The function will return a QueryResult object that will
        /// provide a return value if this object contains no Output<T> parameters or if every Output<T> parameter in this object has a value specified.
        /// </summary>
        public Output<Dictionary<String,Melmedex.Core.DataModel.DataReference>> InvokeAsync(IQueryContext context)
        {
            // An output is created on demand so that the returned Output is never null.
            if (this.Parameters == null) 
            {
                this.SetParameters(new Output<Dictionary<String,Melmedex.Core.DataModel.DataReference>>());
            }
            // This returns before the query has run. The returned Output may have no value yet.
            context.InvokeAsync(this);
            return this.Parameters;
        }

        /// <summary>
        /// Invokes a query on the server context and waits for the operation to complete. This function will block until the operation is complete and
        /// will return the Results() object upon its completion.
        /// </summary>
        public Dictionary<String,Melmedex.Core.DataModel.DataReference> InvokeAndWait(Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor,IQueryContext context)
        {
            if (this.Parameters == null) 
            {
                this.SetParameters(new Output<Dictionary<String,Melmedex.Core.DataModel.DataReference>>());
            }
            // The progress monitor is passed straight to the context here, rather than through an
            // InvokeConfiguration.
            context.InvokeAsync(progressMonitor, this).Wait();
            return this.Parameters.Get();
        }

        /// <summary>
        /// Invokes a query on the server context. This function will return immediately with any return values in the Output<T> parameters in the query. 
        /// If this object contains a valid value in its Output<T> return values, calling this function will cause those Output<T> to return deferred values
        /// instead. Return the Results() value from the query to get these parameters. The function will return a QueryResult object that will
        /// provide a return value if this object contains no Output<T> parameters or if every Output<T> parameter in this object has a value specified.
        /// </summary>
        public Output<Dictionary<String,Melmedex.Core.DataModel.DataReference>> InvokeAsync(Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor,IQueryContext context)
        {
            if (this.Parameters == null) 
            {
                this.SetParameters(new Output<Dictionary<String,Melmedex.Core.DataModel.DataReference>>());
            }
            context.InvokeAsync(progressMonitor, this);
            return this.Parameters;
        }


        #region _argumentsList_
        private System.Collections.Generic.List<string> _arguments_
        {
            get
            {
                // The list is created lazily so that setters work even when _SpecifiedArguments_
                // was never assigned.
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
