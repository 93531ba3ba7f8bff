/*
 * Declares three test commands that the command system finds through their Command attributes, all
 * with Sensitive exposure. Each takes its inputs as public fields marked with Parameter, and one
 * also declares an optional output field for a created container reference.
 */
using System;
using System.Collections.Generic;
using Melviren.Core.Commands;
using Melviren.Core.DataModel;
using Melviren.Core.DataSpecs;
using Melviren.Core.Scheduling;
using Melviren.Utilities;
using Melviren.Fluent.Common.Graphics.Particles;
using Melviren.Core.ProgressMonitoring;
using Melviren.Core.Data;

namespace Melviren.Fluent.Testing
{
    using Core = Melviren.Core.DataModel.ProjectSystem;

    /// <summary>
    /// The string passed to Command is the name this class is registered under, and here it matches
    /// the class name.
    /// </summary>
    [Command(
        "TestCreateFluentPostContainer",
        Exposure = ExposureLevel.Sensitive)]
    public class TestCreateFluentPostContainer : ICommand
    {
        [Parameter]
        public string Name;
        /// <summary>
        /// IsReturnValue marks this field as the command's result rather than an input, and
        /// Optional lets it go unset.
        /// </summary>
        [Parameter(IsReturnValue=true)]
        [Optional]
        public Output<Core.DataContainerReference> CreatedContainer;

        public void Execute(CommandContext context)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }
        
    }
    /// <summary>
    /// Commands for Testing purposes.
    /// </summary>
    [Command(
        "TestUpdateFluentPostCommand",
        Exposure = ExposureLevel.Sensitive)]
    public class TestUpdateFluentPostCommand : ICommand
    {
        [Parameter]
        public Core.DataContainerReference Container;

        public void Execute(CommandContext context)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }
    }
    [Command(
        "TestUpdateFluentPostSourcesCommand",
        Exposure = ExposureLevel.Sensitive)]
    public class TestUpdateFluentPostSourcesCommand : ICommand
    {
        [Parameter]
        public Core.DataContainerReference Container;
        /// <summary>
        /// Each string key maps to a list, so one key can hold several source container references.
        /// </summary>
        [Parameter]
        public Dictionary<String, List<Core.DataContainerReference>> SourceContainers;

        public void Execute(CommandContext context)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }
    }
}
