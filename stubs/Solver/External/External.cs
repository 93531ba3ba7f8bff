// Stand-in for the solver's shared interfaces (Melmedex.Fluent.External): the interfaces the
// add-in's data objects implement, and the busy exception. Not the real solver library.
using System;
using Melmedex.Core.DataModel;

namespace Melmedex.Fluent.External
{
    /// <summary>Marks the data object that holds a solution's results.</summary>
    public interface IFluentResults
    {
    }

    /// <summary>Marks the data object that provides a setup.</summary>
    public interface IFluentSetup
    {
    }

    /// <summary>Marks the data object that provides a mesh from the mesher.</summary>
    public interface IFluenttgMesh
    {
    }

    /// <summary>A source of a case: its case file and model information file.</summary>
    public interface IFluentCase
    {
        DataReference CaseFile { get; }

        DataReference ModelInfoFile { get; }
    }

    /// <summary>The solver is busy with another request.</summary>
    public class ApplicationBusyException : Exception
    {
        public ApplicationBusyException(string message) : base(message)
        {
        }
    }
}
