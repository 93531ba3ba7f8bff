// Stand-in for the solver product's shared library (Melmedex.Fluent.Common): the base class of the
// add-in's cell data objects (file registration, upstream connections), the upstream connection
// record, standard messages and common names. Not the real library.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.DataSpecs;
using Melmedex.Core.Messaging;
using Melmedex.ProjectSchematic;

namespace Melmedex.Fluent.Common
{
    /// <summary>A command was cancelled by the user or by the solver.</summary>
    public class CommandCancelledException : Exception
    {
        public CommandCancelledException() { }
        public CommandCancelledException(string message) : base(message) { }
    }

    /// <summary>Names of the properties of registered files.</summary>
    public static class VisualName
    {
        public const string Location = "Location";
        public const string FileType = "FileType";
    }

    /// <summary>Publishes messages for the user through the host's message log.</summary>
    public static class CommonUtilities
    {
        public static void PublishStandardError(string source, string summary, string details)
        {
            MessageLog.Publish(MessageType.Error, summary, details);
        }

        public static void PublishStandardWarning(string source, string summary, string details)
        {
            MessageLog.Publish(MessageType.Warning, summary, details);
        }

        public static void PublishStandardMessage(MessageType type, string source, string name, string summary, string details,
            string extra1 = null, string extra2 = null, object extra3 = null)
        {
            MessageLog.Publish(type, string.IsNullOrEmpty(name) ? summary : name + ": " + summary, details);
        }
    }

    /// <summary>One connection from an upstream entity into a cell, and the file it brought.</summary>
    [Serializable]
    public class UpstreamObject
    {
        public UpstreamObject()
        {
            InputEntities = new Dictionary<string, DataReference>();
        }

        public DataReference UpstreamObjectReference { get; set; }
        public DataReference FileReference { get; set; }
        public string ConnectionType { get; set; }
        public Guid guid { get; set; }
        public Dictionary<string, DataReference> InputEntities { get; set; }

        /// <summary>The location of the file this connection brought, if any.</summary>
        public string GetFilePath(IQueryContext context)
        {
            return FileReference == null ? null : (string)context.Project.GetProperty(FileReference, VisualName.Location);
        }
    }

    /// <summary>Base of the cell data objects: files they register and the upstream data they take in.</summary>
    public abstract class SourceDataObject : DataObject
    {
        /// <summary>The upstream data types this cell accepts, with whether each needs a connection key.</summary>
        protected Dictionary<string, bool> sourceDataTypes = new Dictionary<string, bool>();

        protected SourceDataObject(string name, DataObjectContainer container) : base(name, container)
        {
            UpstreamConnectionObjects = new List<UpstreamObject>();
            InputRefsToBeRemoved = new List<UpstreamObject>();
        }

        [Spec(Usage = SpecUsage.Internal, Exposure = ExposureLevel.Hidden)]
        public List<UpstreamObject> UpstreamConnectionObjects { get; set; }

        [Spec(Usage = SpecUsage.Internal, Exposure = ExposureLevel.Hidden)]
        public List<UpstreamObject> InputRefsToBeRemoved { get; set; }

        [Spec(Usage = SpecUsage.Internal, Exposure = ExposureLevel.Hidden)]
        public int UpdateNumber { get; set; }

        [Spec(Usage = SpecUsage.Internal, Exposure = ExposureLevel.Hidden, IsPersistent = false)]
        public bool UnsavedChanges { get; set; }

        private int _fileNumber;

        /// <summary>Registers a file with the project and returns its reference.</summary>
        public static DataReference RegisterFile(IProtectedContext context, string filePath)
        {
            return RegisterFile(context, filePath, null, null);
        }

        /// <summary>Registers a file given by its path, or else a file of the repository.</summary>
        public static DataReference RegisterFile(IProtectedContext context, string filePath, DataReference repositoryFile, DataReference fileType)
        {
            return context.Project.FileManager.RegisterFile(filePath ?? (string)context.Project.GetProperty(repositoryFile, "LocalLocation"), fileType);
        }

        /// <summary>Unregisters a file; deleteFromDisk removes it from disk too, onlyIfUnused keeps a file other containers use.</summary>
        public static void UnRegisterFile(IProtectedContext context, DataReference file, bool deleteFromDisk, bool onlyIfUnused)
        {
            if (file == null || !file.IsAlive)
            {
                return;
            }
            var entity = context.Project.Bind<Melmedex.Core.FileManagement.FileReferenceEntity>(file);
            if (onlyIfUnused && entity.Containers.Count > 0)
            {
                return;
            }
            context.Project.FileManager.UnregisterFile(file, deleteFromDisk);
        }

        public static void AssociateFileRefWithcontainer(IProtectedContext context, DataReference file, DataContainerReference container)
        {
            if (file != null)
            {
                context.Project.FileManager.AssociateFile(file, container);
            }
        }

        public static void DisAssociateFileWithContainer(IProtectedContext context, DataReference file, DataContainerReference container)
        {
            if (file != null && file.IsAlive)
            {
                context.Project.FileManager.DisassociateFile(file, container);
            }
        }

        /// <summary>Registers a file and associates it with this cell's container.</summary>
        public DataReference RegisterAndAssociateFile(IProtectedContext context, string filePath, DataReference fileType)
        {
            var file = RegisterFile(context, filePath, null, fileType);
            AssociateFileRefWithcontainer(context, file, Container.ContainerReference);
            return file;
        }

        public void UnregisterAndDisassociateFile(IProtectedContext context, DataReference file)
        {
            UnregisterAndDisassociateFile(context, file, false, false);
        }

        /// <summary>Detaches a file from this cell and unregisters it once no container uses it.</summary>
        public void UnregisterAndDisassociateFile(IProtectedContext context, DataReference file, bool deleteFromDisk, bool keepIfUsedElsewhere)
        {
            if (file == null || !file.IsAlive)
            {
                return;
            }
            var stillUsed = context.Project.FileManager.DisassociateFile(file, Container.ContainerReference);
            if (!stillUsed || !keepIfUsedElsewhere)
            {
                context.Project.FileManager.UnregisterFile(file, deleteFromDisk);
            }
        }

        /// <summary>The next number for a file this cell writes.</summary>
        public int IncreaseFileNumberLocked(IProtectedContext context)
        {
            using (((Melmedex.Core.DataModel.IWriteLockContainer)context).ContainerWriteLock(Container.ContainerReference))
            {
                return ++_fileNumber;
            }
        }

        public static UpstreamObject GetUpstreamObject(DataReference upstreamReference, List<UpstreamObject> upstreamObjects)
        {
            return upstreamObjects == null ? null : upstreamObjects.FirstOrDefault(u => u.UpstreamObjectReference == upstreamReference
                || (upstreamReference != null && u.FileReference == upstreamReference));
        }

        public List<UpstreamObject> GetUpstreamObjectsOfType(IQueryContext context, string connectionType)
        {
            return (UpstreamConnectionObjects ?? new List<UpstreamObject>()).Where(u => u.ConnectionType == connectionType).ToList();
        }

        /// <summary>The data a connection gives this cell: what the upstream entity's RetrieveData hands back for the key, else the entity; null once it is gone.</summary>
        public DataReference RetrieveDataFromUpstream(IProtectedContext context, DataReference upstreamReference, Guid connectionKey)
        {
            if (upstreamReference == null || !upstreamReference.IsAlive)
            {
                return null;
            }
            var data = new Output<DataReference>();
            return InvokeDeclared(context, upstreamReference, "RetrieveData", new ArgumentDictionary { { "ConnectionKey", connectionKey }, { "Data", data } })
                ? data.Get() : upstreamReference;
        }

        /// <summary>Runs a data-transfer method the upstream entity declares ([DataEntityMethod]) through the host; false when it declares none.</summary>
        private static bool InvokeDeclared(IProtectedContext context, DataReference entity, string method, ArgumentDictionary arguments)
        {
            if (!context.Project.Bind<object>(entity).GetType().GetCustomAttributes(typeof(DataEntityMethodAttribute), true)
                .Cast<DataEntityMethodAttribute>().Any(m => m.Name == method))
            {
                return false;
            }
            ((IFullContext)context).InvokeMethodAndWait(entity, method, arguments);
            return true;
        }

        /// <summary>The connections the given sources make, for the accepted data types; known connections keep their key and file.</summary>
        public List<UpstreamObject> UpdateUpstreamConnection(IFullContext context, SourceContainerDictionary dataSources)
        {
            var connections = new List<UpstreamObject>();
            foreach (var type in sourceDataTypes)
            {
                List<DataContainerReference> containers;
                if (dataSources == null || !dataSources.TryGetValue(type.Key, out containers))
                {
                    continue;
                }
                foreach (var container in containers)
                {
                    foreach (var entity in context.Project.GetDataReferencesByType(container, type.Key))
                    {
                        // An entity that offers data connections hands out the connection's key.
                        var key = new Output<Guid>();
                        connections.Add(GetUpstreamObject(entity, UpstreamConnectionObjects) ?? new UpstreamObject
                        {
                            UpstreamObjectReference = entity,
                            ConnectionType = type.Key,
                            guid = InvokeDeclared(context, entity, "AcquireDataConnection", new ArgumentDictionary { { "ConnectionKey", key } })
                                ? key.Get() : type.Value ? Guid.NewGuid() : Guid.Empty,
                        });
                    }
                }
            }
            return connections;
        }

        /// <summary>Connections that are not in the new list are released; their files wait in InputRefsToBeRemoved.</summary>
        public void ReleaseUpstreamDataConnection(IFullContext context, List<UpstreamObject> newInputEntities)
        {
            foreach (var connection in (UpstreamConnectionObjects ?? new List<UpstreamObject>()).ToList())
            {
                if (newInputEntities == null || GetUpstreamObject(connection.UpstreamObjectReference, newInputEntities) == null)
                {
                    using (context.ContainerWriteLock(Container.ContainerReference))
                    {
                        if (GetUpstreamObject(connection.UpstreamObjectReference, InputRefsToBeRemoved) == null)
                        {
                            InputRefsToBeRemoved.Add(connection);
                        }
                    }
                }
            }
        }

        /// <summary>Drops connections whose upstream entity no longer exists.</summary>
        public void RemoveBrokenUpstreamObjectRefs(IFullContext context)
        {
            using (context.ContainerWriteLock(Container.ContainerReference))
            {
                UpstreamConnectionObjects = (UpstreamConnectionObjects ?? new List<UpstreamObject>())
                    .Where(u => u.UpstreamObjectReference != null && u.UpstreamObjectReference.IsAlive).ToList();
            }
        }

        /// <summary>The entities of the given types in this cell's source containers.</summary>
        public List<DataReference> GetSourceReferences(string[] entityTypes, IQueryContext context)
        {
            var sources = Melmedex.ProjectSchematic.Queries.GetSourcesForContainerQuery.InvokeAndWait(context, Container.ContainerReference);
            var result = new List<DataReference>();
            foreach (var containers in sources.Values)
            {
                foreach (var container in containers.Distinct())
                {
                    foreach (var type in entityTypes)
                    {
                        result.AddRange(context.Project.GetDataReferencesByType(container, type));
                    }
                }
            }
            return result.Distinct().ToList();
        }

        /// <summary>Whether an editor has been opened on this cell.</summary>
        public bool IsEditorOpened { get; private set; }

        public void EditorOpen()
        {
            IsEditorOpened = true;
        }

        public void SignalPropertyChanges(string propertyName)
        {
            SignalModified(propertyName);
        }

        public virtual void Clear(IFullContext context)
        {
        }

        public virtual void Reset(IFullContext context)
        {
        }

        public virtual void Reload(IFullContext context)
        {
        }

        public virtual void RefreshCell(IFullContext context, bool forceUpdate)
        {
        }

        public virtual void PopulateProviders(IProtectedContext context)
        {
        }
    }
}
