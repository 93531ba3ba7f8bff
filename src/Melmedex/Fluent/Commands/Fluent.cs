using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.CodeDom.Compiler;

using Melmedex.Core.Commands;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.DataSpecs;
using Melmedex.Fluent.Data;
using Exposure=Melmedex.Core.DataSpecs.ExposureLevel;
using Melmedex.Core.Commands;



namespace Melmedex.Fluent.Commands
{
    [CommandAttribute("ClearOldSolutionData")]
    [DataContainerMethodForJournaling("Melmedex.Fluent.Addin:SolutionContainer", "ClearOldSolutionData")]
    public class ClearOldSolutionDataCommand : ICommand
    {
        private DataContainerReference container;
        /// <summary>
        /// Flag showing if common processing for for command argument list is performed. This flag is internaly managed part of command implementation and should not be changed manually.
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public bool _IsArgListProcessed_ = false;
        
        public void Execute(IFullContext context)
        {
            SolutionData data = Utilities.GetFluentSolutionObject(Container, context);

            if (data != null)
                data.CleanOldSolution(context);
        }

                
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        private System.Collections.Generic.List<string> _argumentsList_ = null;

        
        [Melmedex.Core.Commands.Parameter]
        public Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container
        {
            get
            {
                return container;
            }
            set
            {
                container = value;
            }
        }
        
        
        /// <summary>
        /// This is a static convenience method for asynchronous invocation of this command. It can be used instead of <see cref="Create() ">Create</see> method and successive method call on <see cref="IProtectedContext">IProtectedContext</see> instance.
        /// </summary>
        /// <param name="context">Context through which the command will be invoked.</param>
        /// <param name="Container">.
        /// Fluent Container.
        /// <para></para>
        /// <b>This is reference to data container.</b>
        /// <para></para>
        ///         /** 
        ///         Property of type 'data container reference'. 
        ///          
        ///         Type of value is DataContainerReference
        ///         
        ///         
        ///          
        /// 
        ///   
        /// 
        ///  
        /// 
        ///         Fluent Container.
        /// 
        ///         
        /// 
        ///     
        ///         Internal name of field (for scripting language): Container
        ///         */
        ///          
        /// 
        /// </param>
        /// <returns>Result of command invocation. Through the result it is possible to wait for command execution to end or cancel the invocation.</returns>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            ClearOldSolutionDataCommand command = new ClearOldSolutionDataCommand();
            
            command.SetContainer(Container);
            
            return context.InvokeAsync(command);
        }
        /// <summary>
        /// This is a static convenience method for synchronous invocation of this command. It can be used instead of <see cref="Create() ">Create</see> method and successive method call on <see cref="IProtectedContext">IProtectedContext</see> instance.
        /// </summary>
        /// <param name="context">Context through which the command will be invoked.</param>/// <param name="Container">.
        /// Fluent Container.
        /// <para></para>
        /// <b>This is reference to data container.</b>
        /// <para></para>
        ///         /** 
        ///         Property of type 'data container reference'. 
        ///          
        ///         Type of value is DataContainerReference
        ///         
        ///         
        ///          
        /// 
        ///   
        /// 
        ///  
        /// 
        ///         Fluent Container.
        /// 
        ///         
        /// 
        ///     
        ///         Internal name of field (for scripting language): Container
        ///         */
        ///          
        /// 
        /// </param>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            ClearOldSolutionDataCommand command = new ClearOldSolutionDataCommand();
            
            command.SetContainer(Container);
            
            InvokeConfiguration invokeConfiguration = new InvokeConfiguration();
            
            invokeConfiguration.WillBeWaitedFor = true;
            
            context.InvokeAsync(invokeConfiguration, command).Wait();
        }
        /// <summary>
        /// This is a static convenience method for asynchronous invocation of this command. It can be used instead of <see cref="Create() ">Create</see> method and successive method call on <see cref="IProtectedContext">IProtectedContext</see> instance.
        /// </summary>
        /// <param name="context">Context through which the command will be invoked.</param>
        /// <param name="progressMonitor">Specifies progress monitor to which command output will be reported. If it is not specified, then command output will not be reported and some commands may not work well without this information</param>
        /// <param name="Container">.
        /// Fluent Container.
        /// <para></para>
        /// <b>This is reference to data container.</b>
        /// <para></para>
        ///         /** 
        ///         Property of type 'data container reference'. 
        ///          
        ///         Type of value is DataContainerReference
        ///         
        ///         
        ///          
        /// 
        ///   
        /// 
        ///  
        /// 
        ///         Fluent Container.
        /// 
        ///         
        /// 
        ///     
        ///         Internal name of field (for scripting language): Container
        ///         */
        ///          
        /// 
        /// </param>
        /// <returns>Result of command invocation. Through the result it is possible to wait for command execution to end or cancel the invocation.</returns>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            ClearOldSolutionDataCommand command = new ClearOldSolutionDataCommand();
            
            command.SetContainer(Container);
            
            return context.InvokeAsync(progressMonitor, command);
        }
        /// <summary>
        /// This is a static convenience method for synchronous invocation of this command. It can be used instead of <see cref="Create() ">Create</see> method and successive method call on <see cref="IProtectedContext">IProtectedContext</see> instance.
        /// </summary>
        /// <param name="context">Context through which the command will be invoked.</param>
        /// <param name="progressMonitor">Specifies progress monitor to which command output will be reported. If it is not specified, then command output will not be reported and some commands may not work well without this information</param>/// <param name="Container">.
        /// Fluent Container.
        /// <para></para>
        /// <b>This is reference to data container.</b>
        /// <para></para>
        ///         /** 
        ///         Property of type 'data container reference'. 
        ///          
        ///         Type of value is DataContainerReference
        ///         
        ///         
        ///          
        /// 
        ///   
        /// 
        ///  
        /// 
        ///         Fluent Container.
        /// 
        ///         
        /// 
        ///     
        ///         Internal name of field (for scripting language): Container
        ///         */
        ///          
        /// 
        /// </param>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            ClearOldSolutionDataCommand command = new ClearOldSolutionDataCommand();
            
            command.SetContainer(Container);
            
            InvokeConfiguration invokeConfiguration = new InvokeConfiguration();
            
            invokeConfiguration.WillBeWaitedFor = true;
            invokeConfiguration.ProgressMonitor = progressMonitor;
            
            context.InvokeAsync(invokeConfiguration, command).Wait();
        }
        /// <summary>
        /// This is a static convenience method for asynchronous invocation of this command. It can be used instead of <see cref="Create() ">Create</see> method and successive method call on <see cref="IProtectedContext">IProtectedContext</see> instance.
        /// </summary>
        /// <param name="context">Context through which the command will be invoked.</param>
        /// <param name="invokeConfiguration">Configuration object which specifies the way command is executed and where the command is executed.</param>
        /// <param name="Container">.
        /// Fluent Container.
        /// <para></para>
        /// <b>This is reference to data container.</b>
        /// <para></para>
        ///         /** 
        ///         Property of type 'data container reference'. 
        ///          
        ///         Type of value is DataContainerReference
        ///         
        ///         
        ///          
        /// 
        ///   
        /// 
        ///  
        /// 
        ///         Fluent Container.
        /// 
        ///         
        /// 
        ///     
        ///         Internal name of field (for scripting language): Container
        ///         */
        ///          
        /// 
        /// </param>
        /// <returns>Result of command invocation. Through the result it is possible to wait for command execution to end or cancel the invocation.</returns>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            ClearOldSolutionDataCommand command = new ClearOldSolutionDataCommand();
            
            command.SetContainer(Container);
            
            return context.InvokeAsync(invokeConfiguration, command);
        }
        /// <summary>
        /// This is a static convenience method for synchronous invocation of this command. It can be used instead of <see cref="Create() ">Create</see> method and successive method call on <see cref="IProtectedContext">IProtectedContext</see> instance.
        /// </summary>
        /// <param name="context">Context through which the command will be invoked.</param>
        /// <param name="invokeConfiguration">Configuration object which specifies the way command is executed and where the command is executed.</param>/// <param name="Container">.
        /// Fluent Container.
        /// <para></para>
        /// <b>This is reference to data container.</b>
        /// <para></para>
        ///         /** 
        ///         Property of type 'data container reference'. 
        ///          
        ///         Type of value is DataContainerReference
        ///         
        ///         
        ///          
        /// 
        ///   
        /// 
        ///  
        /// 
        ///         Fluent Container.
        /// 
        ///         
        /// 
        ///     
        ///         Internal name of field (for scripting language): Container
        ///         */
        ///          
        /// 
        /// </param>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            ClearOldSolutionDataCommand command = new ClearOldSolutionDataCommand();
            
            command.SetContainer(Container);
            
            invokeConfiguration = invokeConfiguration.Clone();
            
            invokeConfiguration.WillBeWaitedFor = true;
            
            context.InvokeAsync(invokeConfiguration, command).Wait();
        }
        /// <summary>
        /// This is a static convenience method for asynchronous invocation of this command. It can be used instead of <see cref="Create() ">Create</see> method and successive method call as this method invokes command in <see cref="CurrentContext">CurrentContext</see>.
        /// </summary>
        /// <param name="Container">.
        /// Fluent Container.
        /// <para></para>
        /// <b>This is reference to data container.</b>
        /// <para></para>
        ///         /** 
        ///         Property of type 'data container reference'. 
        ///          
        ///         Type of value is DataContainerReference
        ///         
        ///         
        ///          
        /// 
        ///   
        /// 
        ///  
        /// 
        ///         Fluent Container.
        /// 
        ///         
        /// 
        ///     
        ///         Internal name of field (for scripting language): Container
        ///         */
        ///          
        /// 
        /// </param>
        /// <returns>Result of command invocation. Through the result it is possible to wait for command execution to end or cancel the invocation.</returns>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            ClearOldSolutionDataCommand command = new ClearOldSolutionDataCommand();
            
            command.SetContainer(Container);
            
            return Melmedex.Core.Commands.CurrentContext.AsCommandContext.InvokeAsync(command);
        }
        /// <summary>
        /// This is a static convenience method for synchronous invocation of this command. It can be used instead of <see cref="Create() ">Create</see> method and successive method call as this method invokes command in <see cref="CurrentContext">CurrentContext</see>.
        /// </summary>
        /// <param name="Container">.
        /// Fluent Container.
        /// <para></para>
        /// <b>This is reference to data container.</b>
        /// <para></para>
        ///         /** 
        ///         Property of type 'data container reference'. 
        ///          
        ///         Type of value is DataContainerReference
        ///         
        ///         
        ///          
        /// 
        ///   
        /// 
        ///  
        /// 
        ///         Fluent Container.
        /// 
        ///         
        /// 
        ///     
        ///         Internal name of field (for scripting language): Container
        ///         */
        ///          
        /// 
        /// </param>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            ClearOldSolutionDataCommand command = new ClearOldSolutionDataCommand();
            
            command.SetContainer(Container);
            
            InvokeConfiguration invokeConfiguration = new InvokeConfiguration();
            
            invokeConfiguration.WillBeWaitedFor = true;
            
            Melmedex.Core.Commands.CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, command).Wait();
        }
        /// <summary>
        /// This is a static convenience method for asynchronous invocation of this command. It can be used instead of <see cref="Create() ">Create</see> method and successive method call as this method invokes command in <see cref="CurrentContext">CurrentContext</see>.
        /// </summary>
        /// <param name="invokeConfiguration">Configuration object which specifies the way command is executed and where the command is executed.</param>
        /// <param name="Container">.
        /// Fluent Container.
        /// <para></para>
        /// <b>This is reference to data container.</b>
        /// <para></para>
        ///         /** 
        ///         Property of type 'data container reference'. 
        ///          
        ///         Type of value is DataContainerReference
        ///         
        ///         
        ///          
        /// 
        ///   
        /// 
        ///  
        /// 
        ///         Fluent Container.
        /// 
        ///         
        /// 
        ///     
        ///         Internal name of field (for scripting language): Container
        ///         */
        ///          
        /// 
        /// </param>
        /// <returns>Result of command invocation. Through the result it is possible to wait for command execution to end or cancel the invocation.</returns>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            ClearOldSolutionDataCommand command = new ClearOldSolutionDataCommand();
            
            command.SetContainer(Container);
            
            return Melmedex.Core.Commands.CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, command);
        }
        /// <summary>
        /// This is a static convenience method for synchronous invocation of this command. It can be used instead of <see cref="Create() ">Create</see> method and successive method call as this method invokes command in <see cref="CurrentContext">CurrentContext</see>.
        /// </summary>
        /// <param name="invokeConfiguration">Configuration object which specifies the way command is executed and where the command is executed.</param>/// <param name="Container">.
        /// Fluent Container.
        /// <para></para>
        /// <b>This is reference to data container.</b>
        /// <para></para>
        ///         /** 
        ///         Property of type 'data container reference'. 
        ///          
        ///         Type of value is DataContainerReference
        ///         
        ///         
        ///          
        /// 
        ///   
        /// 
        ///  
        /// 
        ///         Fluent Container.
        /// 
        ///         
        /// 
        ///     
        ///         Internal name of field (for scripting language): Container
        ///         */
        ///          
        /// 
        /// </param>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            ClearOldSolutionDataCommand command = new ClearOldSolutionDataCommand();
            
            command.SetContainer(Container);
            
            invokeConfiguration = invokeConfiguration.Clone();
            
            invokeConfiguration.WillBeWaitedFor = true;
            
            Melmedex.Core.Commands.CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, command).Wait();
        }

        /// <summary>
        /// Create an instance of this command class which can be used for invocation or scheduling of this command
        /// </summary>
        /// <returns>Command instance.</returns>        
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static ClearOldSolutionDataCommand Create()
        {
            return new ClearOldSolutionDataCommand();
        }
        /// <summary>
        /// Create an instance of this command class which can be used for invocation or scheduling of this command
        /// </summary>/// <param name="Container">.
        /// Fluent Container.
        /// <para></para>
        /// <b>This is reference to data container.</b>
        /// <para></para>
        ///         /** 
        ///         Property of type 'data container reference'. 
        ///          
        ///         Type of value is DataContainerReference
        ///         
        ///         
        ///          
        /// 
        ///   
        /// 
        ///  
        /// 
        ///         Fluent Container.
        /// 
        ///         
        /// 
        ///     
        ///         Internal name of field (for scripting language): Container
        ///         */
        ///          
        /// 
        /// </param>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static ClearOldSolutionDataCommand Create(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            ClearOldSolutionDataCommand command = new ClearOldSolutionDataCommand();
            
            command.SetContainer(Container);
            
            return command;
        }
        
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public ClearOldSolutionDataCommand SetContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference new_Container)
        {
            Container = new_Container;
            
            _arguments_.Add("Container");
            
            return this;
        }

        /// <summary>
        /// Invokes this command synchronously in provided context.
        /// </summary>
        /// <param name="context">Context in which the command will be invoked.</param>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public void InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context)
        {
            context.InvokeAsync(this).Wait();
        }
        
        /// <summary>
        /// Invokes this command asynchronously in provided context.
        /// </summary>
        /// <param name="context">Context in which the command will be invoked.</param>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IProtectedContext context)
        {
            return context.InvokeAsync(this);
        }
        
        /// <summary>
        /// Invokes this command synchronously in provided context.
        /// </summary>
        /// <param name="progressMonitor">Specifies progress monitor to which command output will be reported. If it is not specified, then command output will not be reported and some commands may not work well without this information</param>
        /// <param name="context">Context in which the command will be invoked.</param>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public void InvokeAndWait(Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, Melmedex.Core.Commands.IProtectedContext context)
        {
            context.InvokeAsync(progressMonitor, this).Wait();
        }
        
        /// <summary>
        /// Invokes this command asynchronously in provided context.
        /// </summary>
        /// <param name="progressMonitor">Specifies progress monitor to which command output will be reported. If it is not specified, then command output will not be reported and some commands may not work well without this information</param>
        /// <param name="context">Context in which the command will be invoked.</param>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, Melmedex.Core.Commands.IProtectedContext context)
        {
            return context.InvokeAsync(progressMonitor, this);
        }
        
        /// <summary>
        /// Property.
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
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
        
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static string _GetDocumentation_(string paramName)
        {
            return null;
        }
        
        /// <summary>
        /// Property.
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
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
    [CommandAttribute("CleanSetup", Namespace = "Fluent", Exposure = Exposure.Advanced)]
    [DataContainerMethodForJournaling("Melmedex.Fluent.Addin:SetupContainer", "Clean")]
    public class CleanSetUpCommand : ICommand
    {
        private DataContainerReference container;
        /// <summary>
        /// Flag showing if common processing for for command argument list is performed. This flag is internaly managed part of command implementation and should not be changed manually.
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public bool _IsArgListProcessed_ = false;
        
        public void Execute(IFullContext context)
        {
            SetupData data = Utilities.GetFluentSetupObject(Container,context);
          
            data.CleanSetup(context);
        }

                
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        private System.Collections.Generic.List<string> _argumentsList_ = null;

        
        [Melmedex.Core.Commands.Parameter]
        public Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container
        {
            get
            {
                return container;
            }
            set
            {
                container = value;
            }
        }
        
        
        /// <summary>
        /// This is a static convenience method for asynchronous invocation of this command. It can be used instead of <see cref="Create() ">Create</see> method and successive method call on <see cref="IProtectedContext">IProtectedContext</see> instance.
        /// </summary>
        /// <param name="context">Context through which the command will be invoked.</param>
        /// <param name="Container">.
        /// Fluent Container.
        /// <para></para>
        /// <b>This is reference to data container.</b>
        /// <para></para>
        ///         /** 
        ///         Property of type 'data container reference'. 
        ///          
        ///         Type of value is DataContainerReference
        ///         
        ///         
        ///          
        /// 
        ///   
        /// 
        ///  
        /// 
        ///         Fluent Container.
        /// 
        ///         
        /// 
        ///     
        ///         Internal name of field (for scripting language): Container
        ///         */
        ///          
        /// 
        /// </param>
        /// <returns>Result of command invocation. Through the result it is possible to wait for command execution to end or cancel the invocation.</returns>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            CleanSetUpCommand command = new CleanSetUpCommand();
            
            command.SetContainer(Container);
            
            return context.InvokeAsync(command);
        }
        /// <summary>
        /// This is a static convenience method for synchronous invocation of this command. It can be used instead of <see cref="Create() ">Create</see> method and successive method call on <see cref="IProtectedContext">IProtectedContext</see> instance.
        /// </summary>
        /// <param name="context">Context through which the command will be invoked.</param>/// <param name="Container">.
        /// Fluent Container.
        /// <para></para>
        /// <b>This is reference to data container.</b>
        /// <para></para>
        ///         /** 
        ///         Property of type 'data container reference'. 
        ///          
        ///         Type of value is DataContainerReference
        ///         
        ///         
        ///          
        /// 
        ///   
        /// 
        ///  
        /// 
        ///         Fluent Container.
        /// 
        ///         
        /// 
        ///     
        ///         Internal name of field (for scripting language): Container
        ///         */
        ///          
        /// 
        /// </param>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            CleanSetUpCommand command = new CleanSetUpCommand();
            
            command.SetContainer(Container);
            
            InvokeConfiguration invokeConfiguration = new InvokeConfiguration();
            
            invokeConfiguration.WillBeWaitedFor = true;
            
            context.InvokeAsync(invokeConfiguration, command).Wait();
        }
        /// <summary>
        /// This is a static convenience method for asynchronous invocation of this command. It can be used instead of <see cref="Create() ">Create</see> method and successive method call on <see cref="IProtectedContext">IProtectedContext</see> instance.
        /// </summary>
        /// <param name="context">Context through which the command will be invoked.</param>
        /// <param name="progressMonitor">Specifies progress monitor to which command output will be reported. If it is not specified, then command output will not be reported and some commands may not work well without this information</param>
        /// <param name="Container">.
        /// Fluent Container.
        /// <para></para>
        /// <b>This is reference to data container.</b>
        /// <para></para>
        ///         /** 
        ///         Property of type 'data container reference'. 
        ///          
        ///         Type of value is DataContainerReference
        ///         
        ///         
        ///          
        /// 
        ///   
        /// 
        ///  
        /// 
        ///         Fluent Container.
        /// 
        ///         
        /// 
        ///     
        ///         Internal name of field (for scripting language): Container
        ///         */
        ///          
        /// 
        /// </param>
        /// <returns>Result of command invocation. Through the result it is possible to wait for command execution to end or cancel the invocation.</returns>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            CleanSetUpCommand command = new CleanSetUpCommand();
            
            command.SetContainer(Container);
            
            return context.InvokeAsync(progressMonitor, command);
        }
        /// <summary>
        /// This is a static convenience method for synchronous invocation of this command. It can be used instead of <see cref="Create() ">Create</see> method and successive method call on <see cref="IProtectedContext">IProtectedContext</see> instance.
        /// </summary>
        /// <param name="context">Context through which the command will be invoked.</param>
        /// <param name="progressMonitor">Specifies progress monitor to which command output will be reported. If it is not specified, then command output will not be reported and some commands may not work well without this information</param>/// <param name="Container">.
        /// Fluent Container.
        /// <para></para>
        /// <b>This is reference to data container.</b>
        /// <para></para>
        ///         /** 
        ///         Property of type 'data container reference'. 
        ///          
        ///         Type of value is DataContainerReference
        ///         
        ///         
        ///          
        /// 
        ///   
        /// 
        ///  
        /// 
        ///         Fluent Container.
        /// 
        ///         
        /// 
        ///     
        ///         Internal name of field (for scripting language): Container
        ///         */
        ///          
        /// 
        /// </param>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            CleanSetUpCommand command = new CleanSetUpCommand();
            
            command.SetContainer(Container);
            
            InvokeConfiguration invokeConfiguration = new InvokeConfiguration();
            
            invokeConfiguration.WillBeWaitedFor = true;
            invokeConfiguration.ProgressMonitor = progressMonitor;
            
            context.InvokeAsync(invokeConfiguration, command).Wait();
        }
        /// <summary>
        /// This is a static convenience method for asynchronous invocation of this command. It can be used instead of <see cref="Create() ">Create</see> method and successive method call on <see cref="IProtectedContext">IProtectedContext</see> instance.
        /// </summary>
        /// <param name="context">Context through which the command will be invoked.</param>
        /// <param name="invokeConfiguration">Configuration object which specifies the way command is executed and where the command is executed.</param>
        /// <param name="Container">.
        /// Fluent Container.
        /// <para></para>
        /// <b>This is reference to data container.</b>
        /// <para></para>
        ///         /** 
        ///         Property of type 'data container reference'. 
        ///          
        ///         Type of value is DataContainerReference
        ///         
        ///         
        ///          
        /// 
        ///   
        /// 
        ///  
        /// 
        ///         Fluent Container.
        /// 
        ///         
        /// 
        ///     
        ///         Internal name of field (for scripting language): Container
        ///         */
        ///          
        /// 
        /// </param>
        /// <returns>Result of command invocation. Through the result it is possible to wait for command execution to end or cancel the invocation.</returns>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            CleanSetUpCommand command = new CleanSetUpCommand();
            
            command.SetContainer(Container);
            
            return context.InvokeAsync(invokeConfiguration, command);
        }
        /// <summary>
        /// This is a static convenience method for synchronous invocation of this command. It can be used instead of <see cref="Create() ">Create</see> method and successive method call on <see cref="IProtectedContext">IProtectedContext</see> instance.
        /// </summary>
        /// <param name="context">Context through which the command will be invoked.</param>
        /// <param name="invokeConfiguration">Configuration object which specifies the way command is executed and where the command is executed.</param>/// <param name="Container">.
        /// Fluent Container.
        /// <para></para>
        /// <b>This is reference to data container.</b>
        /// <para></para>
        ///         /** 
        ///         Property of type 'data container reference'. 
        ///          
        ///         Type of value is DataContainerReference
        ///         
        ///         
        ///          
        /// 
        ///   
        /// 
        ///  
        /// 
        ///         Fluent Container.
        /// 
        ///         
        /// 
        ///     
        ///         Internal name of field (for scripting language): Container
        ///         */
        ///          
        /// 
        /// </param>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            CleanSetUpCommand command = new CleanSetUpCommand();
            
            command.SetContainer(Container);
            
            invokeConfiguration = invokeConfiguration.Clone();
            
            invokeConfiguration.WillBeWaitedFor = true;
            
            context.InvokeAsync(invokeConfiguration, command).Wait();
        }
        /// <summary>
        /// This is a static convenience method for asynchronous invocation of this command. It can be used instead of <see cref="Create() ">Create</see> method and successive method call as this method invokes command in <see cref="CurrentContext">CurrentContext</see>.
        /// </summary>
        /// <param name="Container">.
        /// Fluent Container.
        /// <para></para>
        /// <b>This is reference to data container.</b>
        /// <para></para>
        ///         /** 
        ///         Property of type 'data container reference'. 
        ///          
        ///         Type of value is DataContainerReference
        ///         
        ///         
        ///          
        /// 
        ///   
        /// 
        ///  
        /// 
        ///         Fluent Container.
        /// 
        ///         
        /// 
        ///     
        ///         Internal name of field (for scripting language): Container
        ///         */
        ///          
        /// 
        /// </param>
        /// <returns>Result of command invocation. Through the result it is possible to wait for command execution to end or cancel the invocation.</returns>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            CleanSetUpCommand command = new CleanSetUpCommand();
            
            command.SetContainer(Container);
            
            return Melmedex.Core.Commands.CurrentContext.AsCommandContext.InvokeAsync(command);
        }
        /// <summary>
        /// This is a static convenience method for synchronous invocation of this command. It can be used instead of <see cref="Create() ">Create</see> method and successive method call as this method invokes command in <see cref="CurrentContext">CurrentContext</see>.
        /// </summary>
        /// <param name="Container">.
        /// Fluent Container.
        /// <para></para>
        /// <b>This is reference to data container.</b>
        /// <para></para>
        ///         /** 
        ///         Property of type 'data container reference'. 
        ///          
        ///         Type of value is DataContainerReference
        ///         
        ///         
        ///          
        /// 
        ///   
        /// 
        ///  
        /// 
        ///         Fluent Container.
        /// 
        ///         
        /// 
        ///     
        ///         Internal name of field (for scripting language): Container
        ///         */
        ///          
        /// 
        /// </param>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            CleanSetUpCommand command = new CleanSetUpCommand();
            
            command.SetContainer(Container);
            
            InvokeConfiguration invokeConfiguration = new InvokeConfiguration();
            
            invokeConfiguration.WillBeWaitedFor = true;
            
            Melmedex.Core.Commands.CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, command).Wait();
        }
        /// <summary>
        /// This is a static convenience method for asynchronous invocation of this command. It can be used instead of <see cref="Create() ">Create</see> method and successive method call as this method invokes command in <see cref="CurrentContext">CurrentContext</see>.
        /// </summary>
        /// <param name="invokeConfiguration">Configuration object which specifies the way command is executed and where the command is executed.</param>
        /// <param name="Container">.
        /// Fluent Container.
        /// <para></para>
        /// <b>This is reference to data container.</b>
        /// <para></para>
        ///         /** 
        ///         Property of type 'data container reference'. 
        ///          
        ///         Type of value is DataContainerReference
        ///         
        ///         
        ///          
        /// 
        ///   
        /// 
        ///  
        /// 
        ///         Fluent Container.
        /// 
        ///         
        /// 
        ///     
        ///         Internal name of field (for scripting language): Container
        ///         */
        ///          
        /// 
        /// </param>
        /// <returns>Result of command invocation. Through the result it is possible to wait for command execution to end or cancel the invocation.</returns>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            CleanSetUpCommand command = new CleanSetUpCommand();
            
            command.SetContainer(Container);
            
            return Melmedex.Core.Commands.CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, command);
        }
        /// <summary>
        /// This is a static convenience method for synchronous invocation of this command. It can be used instead of <see cref="Create() ">Create</see> method and successive method call as this method invokes command in <see cref="CurrentContext">CurrentContext</see>.
        /// </summary>
        /// <param name="invokeConfiguration">Configuration object which specifies the way command is executed and where the command is executed.</param>/// <param name="Container">.
        /// Fluent Container.
        /// <para></para>
        /// <b>This is reference to data container.</b>
        /// <para></para>
        ///         /** 
        ///         Property of type 'data container reference'. 
        ///          
        ///         Type of value is DataContainerReference
        ///         
        ///         
        ///          
        /// 
        ///   
        /// 
        ///  
        /// 
        ///         Fluent Container.
        /// 
        ///         
        /// 
        ///     
        ///         Internal name of field (for scripting language): Container
        ///         */
        ///          
        /// 
        /// </param>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            CleanSetUpCommand command = new CleanSetUpCommand();
            
            command.SetContainer(Container);
            
            invokeConfiguration = invokeConfiguration.Clone();
            
            invokeConfiguration.WillBeWaitedFor = true;
            
            Melmedex.Core.Commands.CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, command).Wait();
        }

        /// <summary>
        /// Create an instance of this command class which can be used for invocation or scheduling of this command
        /// </summary>
        /// <returns>Command instance.</returns>        
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static CleanSetUpCommand Create()
        {
            return new CleanSetUpCommand();
        }
        /// <summary>
        /// Create an instance of this command class which can be used for invocation or scheduling of this command
        /// </summary>/// <param name="Container">.
        /// Fluent Container.
        /// <para></para>
        /// <b>This is reference to data container.</b>
        /// <para></para>
        ///         /** 
        ///         Property of type 'data container reference'. 
        ///          
        ///         Type of value is DataContainerReference
        ///         
        ///         
        ///          
        /// 
        ///   
        /// 
        ///  
        /// 
        ///         Fluent Container.
        /// 
        ///         
        /// 
        ///     
        ///         Internal name of field (for scripting language): Container
        ///         */
        ///          
        /// 
        /// </param>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static CleanSetUpCommand Create(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            CleanSetUpCommand command = new CleanSetUpCommand();
            
            command.SetContainer(Container);
            
            return command;
        }
        
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public CleanSetUpCommand SetContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference new_Container)
        {
            Container = new_Container;
            
            _arguments_.Add("Container");
            
            return this;
        }

        /// <summary>
        /// Invokes this command synchronously in provided context.
        /// </summary>
        /// <param name="context">Context in which the command will be invoked.</param>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public void InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context)
        {
            context.InvokeAsync(this).Wait();
        }
        
        /// <summary>
        /// Invokes this command asynchronously in provided context.
        /// </summary>
        /// <param name="context">Context in which the command will be invoked.</param>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IProtectedContext context)
        {
            return context.InvokeAsync(this);
        }
        
        /// <summary>
        /// Invokes this command synchronously in provided context.
        /// </summary>
        /// <param name="progressMonitor">Specifies progress monitor to which command output will be reported. If it is not specified, then command output will not be reported and some commands may not work well without this information</param>
        /// <param name="context">Context in which the command will be invoked.</param>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public void InvokeAndWait(Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, Melmedex.Core.Commands.IProtectedContext context)
        {
            context.InvokeAsync(progressMonitor, this).Wait();
        }
        
        /// <summary>
        /// Invokes this command asynchronously in provided context.
        /// </summary>
        /// <param name="progressMonitor">Specifies progress monitor to which command output will be reported. If it is not specified, then command output will not be reported and some commands may not work well without this information</param>
        /// <param name="context">Context in which the command will be invoked.</param>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, Melmedex.Core.Commands.IProtectedContext context)
        {
            return context.InvokeAsync(progressMonitor, this);
        }
        
        /// <summary>
        /// Property.
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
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
        
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static string _GetDocumentation_(string paramName)
        {
            return null;
        }
        
        /// <summary>
        /// Property.
        /// </summary>
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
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
}
