using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Melmedex.Addins.Infrastructure.AddinModel.DataTransfer;
using Melmedex.Core.Addins;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.ProjectSchematic;
using Xunit;

// The host keeps its event manager, preferences and current context in statics, so sessions run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Melmedex.Fluent.Tests
{
    /// <summary>A project with the add-in loaded, the way the host loads it; commands run by name.</summary>
    public sealed class Session : IDisposable
    {
        public Session() : this(Path.Combine(Path.GetTempPath(), "melmedex-test-" + Guid.NewGuid().ToString("N").Substring(0, 8)))
        {
        }

        /// <summary>A new project in a given folder (e.g. to open the project saved there).</summary>
        public Session(string folder)
        {
            Folder = folder;
            Project = new Project("Project", Folder);
            Manager = new CommandManager(Project);
            Addin = new Addin();
            Addin.PersistedVersion = Addin.Version;
            LoadContext = new AddinLoadContext(Manager);
            Addin.Load(LoadContext);
        }

        public string Folder { get; }
        public Project Project { get; }
        public CommandManager Manager { get; }
        public Addin Addin { get; }
        public AddinLoadContext LoadContext { get; }
        public CommandContext Context { get { return Manager.RootContext; } }

        /// <summary>Runs a registered command or query with Name=value arguments and returns its outputs.</summary>
        public IDictionary<string, object> Run(string name, params string[] arguments)
        {
            var values = arguments.Select(a => a.Split(new[] { '=' }, 2)).ToDictionary(a => a[0], a => (object)a[1]);
            var command = Manager.Create(name, values);
            Context.InvokeAsync(command).Wait();
            return CommandManager.Outputs(command);
        }

        public DataContainerReference Container(string name)
        {
            return Project.GetContainers().Single(c => c.Name == name);
        }

        /// <summary>The first entity of a type in a container.</summary>
        public DataReference Entity(string container, string type)
        {
            return Project.GetDataReferencesByType(Container(container), type).First();
        }

        /// <summary>A Fluent system with a connected setup and solution.</summary>
        public void CreateFluentSystem()
        {
            Schematic.Of(Project).CreateSystem("Fluent", "FLU");
            Run("CreateSetupContainer", "Name=Setup");
            Run("CreateSolutionContainer", "Name=Solution");
            Schematic.Of(Project).Connect(Context, Container("Setup"), Container("Solution"));
        }

        public void Dispose()
        {
            Addin.Unload(new AddinUnloadContext(Manager));
            if (Directory.Exists(Folder))
            {
                Directory.Delete(Folder, true);
            }
        }
    }
}
