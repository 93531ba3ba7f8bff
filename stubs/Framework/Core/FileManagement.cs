// Stand-in for the host framework's file management (Melmedex.Core.FileManagement): the project
// folder layout, registered project files and file types, and the file queries and commands the
// add-in calls. Files are real files under the project folder. Not the real host.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataModel.ProjectSystem;

namespace Melmedex.Core.FileManagement
{
    public enum FileCategory
    {
        All,
        CaseData,
        Results,
    }

    /// <summary>A file type registered by an add-in.</summary>
    [DataEntity("FileType")]
    public class FileTypeEntity : DataObject
    {
        public FileTypeEntity(string name, DataObjectContainer container) : base(name, container)
        {
        }

        public string Description { get; set; }
        public string Icon { get; set; }
        public string[] Extensions { get; set; }
    }

    /// <summary>A file registered with the project.</summary>
    [DataEntity("FileReference")]
    public class FileReferenceEntity : DataObject
    {
        public FileReferenceEntity(string name, DataObjectContainer container) : base(name, container)
        {
            Containers = new List<DataContainerReference>();
            Dependencies = new List<DataReference>();
        }

        public string Location { get; set; }
        public string LocalLocation { get { return Location; } set { Location = value; } }
        public string FileName { get { return Path.GetFileName(Location); } }
        public DataReference FileType { get; set; }
        public List<DataContainerReference> Containers { get; set; }
        public List<DataReference> Dependencies { get; set; }
        public bool Deletable { get; set; }
        public bool SkipForDesignPointDuplication { get; set; }

        /// <summary>How many registrations hold the file; it leaves the project when the last is undone.</summary>
        public long ReferenceCount { get; set; }
    }

    /// <summary>The project's folders and its registered files.</summary>
    public class FileManager
    {
        internal const string FilesContainerId = "Files";
        internal const string FileTypesContainerId = "FileTypes";
        private readonly Project _project;
        private readonly Dictionary<string, string> _managedDirectories = new Dictionary<string, string>();

        internal FileManager(Project project, string directory, string name)
        {
            _project = project;
            ProjectDirectory = Path.GetFullPath(directory);
            ProjectFilesDirectoryPath = Path.Combine(ProjectDirectory, name + "_files");
        }

        public string ProjectDirectory { get; }
        public string ProjectFilesDirectoryPath { get; }
        public string BaseDesignPointName { get { return "DP0"; } }
        public string BaseDesignPointDirectoryName { get { return "dp0"; } }
        public string DesignPointWorkDirectoryName { get; set; } = "dp0";

        public string GetProjectDirectoryPath()
        {
            return ProjectDirectory;
        }

        public string GetActiveDesignPointDirectoryPath()
        {
            return GetDesignPointDirectoryPath(null, true);
        }

        public string GetDesignPointDirectoryPath(string designPointDirectoryName, bool create)
        {
            var path = Path.Combine(ProjectFilesDirectoryPath, designPointDirectoryName ?? DesignPointWorkDirectoryName);
            if (create)
            {
                Directory.CreateDirectory(path);
            }
            return path;
        }

        public string GetSystemDirectoryPath(string designPointDirectoryName, string systemDirectoryName, bool create)
        {
            var path = Path.Combine(GetDesignPointDirectoryPath(designPointDirectoryName, create), systemDirectoryName);
            if (create)
            {
                Directory.CreateDirectory(path);
            }
            return path;
        }

        public string GetActiveAddinDirectoryPath(string systemDirectoryName, string addinName)
        {
            return Path.Combine(GetSystemDirectoryPath(null, systemDirectoryName, false), addinName);
        }

        public void RegisterManagedDirectory(string key, string path)
        {
            _managedDirectories[key] = path;
        }

        /// <summary>The folder kept for a container's managed files of one kind (e.g. "progress").</summary>
        public string GetContainerManagedDirectory(string key, DataContainerReference container, string addinName, bool create)
        {
            var systemDirectory = Melmedex.ProjectSchematic.Schematic.Of(_project).SystemDirectoryName(container);
            // Progress files are kept apart, under <project>_files/progress_files/<design point>/<system>/<add-in>.
            var path = key == "progress"
                ? Path.Combine(ProjectFilesDirectoryPath, "progress_files", DesignPointWorkDirectoryName, systemDirectory, addinName ?? "")
                : Path.Combine(GetActiveAddinDirectoryPath(systemDirectory, addinName ?? ""), key);
            if (create)
            {
                Directory.CreateDirectory(path);
            }
            return path;
        }

        /// <summary>Copies files into the backup folder of an add-in.</summary>
        public void BackupAddinFiles(string directory, string addinName, IEnumerable<string> fileNames)
        {
            var backup = Path.Combine(ProjectFilesDirectoryPath, "backup", addinName);
            Directory.CreateDirectory(backup);
            foreach (var fileName in fileNames)
            {
                var source = Path.IsPathRooted(fileName) ? fileName : Path.Combine(directory, fileName);
                if (File.Exists(source))
                {
                    File.Copy(source, Path.Combine(backup, Path.GetFileName(source)), true);
                }
            }
        }

        public void BackupFile(string path)
        {
            BackupAddinFiles(Path.GetDirectoryName(path), "", new[] { path });
        }

        private DataObjectContainer Files
        {
            get { return _project.GetStaticContainerObject(FilesContainerId); }
        }

        internal DataObjectContainer FileTypes
        {
            get { return _project.GetStaticContainerObject(FileTypesContainerId); }
        }

        private static string Normalize(string path)
        {
            return Path.GetFullPath(path);
        }

        public IEnumerable<FileReferenceEntity> RegisteredFiles
        {
            get { return Files.GetDataObjectsByType<FileReferenceEntity>(); }
        }

        public DataReference FindRegisteredFile(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return null;
            }
            var full = Normalize(path);
            var file = RegisteredFiles.FirstOrDefault(f => f.Location == full);
            return file == null ? null : file.GetDataReference();
        }

        /// <summary>Registers a file with the project and returns its reference; a file registered again counts one more reference.</summary>
        public DataReference RegisterFile(string path, DataReference fileType)
        {
            var existing = FindRegisteredFile(path);
            if (existing != null)
            {
                var entity = _project.Bind<FileReferenceEntity>(existing);
                entity.ReferenceCount++;
                if (fileType != null)
                {
                    entity.FileType = fileType;
                }
                return existing;
            }
            var full = Normalize(path);
            var file = new FileReferenceEntity(Path.GetFileName(full), Files)
            {
                Location = full,
                FileType = fileType ?? FindFileType(full),
                ReferenceCount = 1,
            };
            return file.GetDataReference();
        }

        /// <summary>Takes one reference from a file; with the last, removes it from the project, and from disk when asked and the file lies in the project folder.</summary>
        public void UnregisterFile(DataReference file, bool deleteFromDisk)
        {
            var entity = _project.TryBind<FileReferenceEntity>(file);
            if (entity == null)
            {
                return;
            }
            if (--entity.ReferenceCount > 0)
            {
                return;
            }
            if (deleteFromDisk && File.Exists(entity.Location) && entity.Location.StartsWith(ProjectDirectory + Path.DirectorySeparatorChar, StringComparison.Ordinal))
            {
                File.Delete(entity.Location);
            }
            Files.DeleteDataObject(entity);
        }

        public void AssociateFile(DataReference file, DataContainerReference container)
        {
            var entity = _project.Bind<FileReferenceEntity>(file);
            if (!entity.Containers.Contains(container))
            {
                entity.Containers.Add(container);
            }
        }

        /// <summary>Detaches a file from a container; returns whether any container still uses it.</summary>
        public bool DisassociateFile(DataReference file, DataContainerReference container)
        {
            var entity = _project.TryBind<FileReferenceEntity>(file);
            if (entity == null)
            {
                return false;
            }
            entity.Containers.Remove(container);
            return entity.Containers.Count > 0;
        }

        public DataReferenceSet GetFilesForContainer(DataContainerReference container)
        {
            return new DataReferenceSet(RegisteredFiles.Where(f => f.Containers.Contains(container)).Select(f => f.GetDataReference()).ToList());
        }

        public DataReferenceSet GetFilesForDirectory(string directory)
        {
            var full = Normalize(directory).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return new DataReferenceSet(RegisteredFiles.Where(f => f.Location.StartsWith(full, StringComparison.Ordinal)).Select(f => f.GetDataReference()).ToList());
        }

        public DataReference RegisterFileType(string name, string description, string icon, string[] extensions)
        {
            var entity = FileTypes.GetAllDataObjects().OfType<FileTypeEntity>().FirstOrDefault(t => t.Name == name)
                         ?? new FileTypeEntity(name, FileTypes);
            entity.Description = description;
            entity.Icon = icon;
            entity.Extensions = extensions ?? new string[0];
            return entity.GetDataReference();
        }

        /// <summary>A file type by its template name, else the first whose extension ends the path.</summary>
        public DataReference FindFileType(string nameOrPath)
        {
            var types = FileTypes.GetAllDataObjects().OfType<FileTypeEntity>().ToList();
            var byName = types.FirstOrDefault(t => t.Name == nameOrPath);
            if (byName != null)
            {
                return byName.GetDataReference();
            }
            var lower = nameOrPath.ToLowerInvariant();
            var byExtension = types.FirstOrDefault(t => t.Extensions.Any(e => e.Trim('.').Length > 0 && lower.EndsWith("." + e.Trim('.').ToLowerInvariant(), StringComparison.Ordinal)));
            return byExtension == null ? null : byExtension.GetDataReference();
        }

        /// <summary>The same file in another design point's folder, registered there.</summary>
        public DataReference GetDesignPointFile(DataReference file, string designPointDirectoryName)
        {
            var entity = _project.TryBind<FileReferenceEntity>(file);
            if (entity == null)
            {
                return null;
            }
            var active = GetDesignPointDirectoryPath(null, false) + Path.DirectorySeparatorChar;
            if (!entity.Location.StartsWith(active, StringComparison.Ordinal))
            {
                return file;
            }
            var target = Path.Combine(GetDesignPointDirectoryPath(designPointDirectoryName, false), entity.Location.Substring(active.Length));
            var copy = RegisterFile(target, entity.FileType);
            foreach (var container in entity.Containers)
            {
                AssociateFile(copy, container);
            }
            return copy;
        }
    }
}

namespace Melmedex.Core.FileManagement.Queries
{
    internal static class Host
    {
        internal static FileManager Files(IQueryContext context)
        {
            return (context ?? CurrentContext.AsQueryContext).Project.FileManager;
        }
    }

    public static class GetDesignPointFileQuery
    {
        public static DataReference InvokeAndWait(IQueryContext context, DataReference file, string designPointDirectoryName)
        {
            return Host.Files(context).GetDesignPointFile(file, designPointDirectoryName);
        }
    }

    public static class IsFileRegisteredQuery
    {
        public static bool InvokeAndWait(IQueryContext context, DataReference file)
        {
            return InvokeAndWait(context, file, null);
        }

        public static bool InvokeAndWait(IQueryContext context, DataReference file, string path)
        {
            if (file != null)
            {
                return Host.Files(context).RegisteredFiles.Any(f => f.GetDataReference() == file);
            }
            return path != null && Host.Files(context).FindRegisteredFile(path) != null;
        }

        public static bool InvokeAndWait(DataReference file, string path)
        {
            return InvokeAndWait(null, file, path);
        }

        public static bool InvokeAndWait(DataReference file)
        {
            return InvokeAndWait(null, file, null);
        }
    }

    public static class GetCurrentRegisteredFilesQuery
    {
        public static DataReferenceSet InvokeAndWait(IQueryContext context)
        {
            return new DataReferenceSet(Host.Files(context).RegisteredFiles.Select(f => f.GetDataReference()).ToList());
        }
    }

    public static class GetFilesForContainerQuery
    {
        public static DataReferenceSet InvokeAndWait(IQueryContext context, DataContainerReference container)
        {
            return Host.Files(context).GetFilesForContainer(container);
        }

        public static DataReferenceSet InvokeAndWait(DataContainerReference container)
        {
            return InvokeAndWait(null, container);
        }
    }

    public static class GetFilesForDirectoryQuery
    {
        public static DataReferenceSet InvokeAndWait(IQueryContext context, string directory)
        {
            return Host.Files(context).GetFilesForDirectory(directory);
        }
    }

    public static class GetRegisteredFileQuery
    {
        public static DataReference InvokeAndWait(IQueryContext context, string path)
        {
            return Host.Files(context).FindRegisteredFile(path);
        }
    }

    public static class GetFileTypeQuery
    {
        public static DataReference InvokeAndWait(IQueryContext context, string nameOrPath)
        {
            return Host.Files(context).FindFileType(nameOrPath);
        }
    }

    /// <summary>The folder the host keeps for a container's files of one kind.</summary>
    public class GetContainerManagedDirectoryQuery
    {
        private string _key;
        private DataContainerReference _container;
        private string _addinName;
        private bool _create;

        public static GetContainerManagedDirectoryQuery Create(string key, DataContainerReference container)
        {
            return Create(key, container, null, null, false);
        }

        public static GetContainerManagedDirectoryQuery Create(string key, DataContainerReference container, string addinName, string subDirectory, bool create)
        {
            return new GetContainerManagedDirectoryQuery { _key = key, _container = container, _addinName = addinName ?? "Fluent", _create = create };
        }

        public string InvokeAndWait(IQueryContext context)
        {
            return Host.Files(context).GetContainerManagedDirectory(_key, _container, _addinName, _create);
        }

        public static string InvokeAndWait(string key, DataContainerReference container, string addinName)
        {
            return Create(key, container, addinName, null, false).InvokeAndWait(null);
        }

        public static string InvokeAndWait(string key, DataContainerReference container, string addinName, string subDirectory, bool create)
        {
            return Create(key, container, addinName, subDirectory, create).InvokeAndWait(null);
        }
    }
}

namespace Melmedex.Core.FileManagement.Commands
{
    using Melmedex.Core.FileManagement.Queries;

    internal static class Host
    {
        internal static FileManager Files(IQueryContext context)
        {
            return (context ?? CurrentContext.AsQueryContext).Project.FileManager;
        }
    }

    public static class ClearContainerManagedDirectoryCommand
    {
        public static void InvokeAndWait(string key, DataContainerReference container, string addinName)
        {
            var directory = GetContainerManagedDirectoryQuery.InvokeAndWait(key, container, addinName);
            if (Directory.Exists(directory))
            {
                Directory.Delete(directory, true);
            }
        }
    }

    public static class CreateFileDependencyCommand
    {
        public static void InvokeAndWait(IProtectedContext context, DataReference file, DataReference dependentFile)
        {
            var entity = context.Project.Bind<FileReferenceEntity>(file);
            if (dependentFile != null && !entity.Dependencies.Contains(dependentFile))
            {
                entity.Dependencies.Add(dependentFile);
            }
        }
    }

    public static class DeleteFileDependencyCommand
    {
        public static void InvokeAndWait(IProtectedContext context, DataReference file, DataReference dependentFile)
        {
            var entity = context.Project.TryBind<FileReferenceEntity>(file);
            if (entity != null)
            {
                entity.Dependencies.Remove(dependentFile);
            }
        }
    }

    /// <summary>Renames a registered file on disk and in the project.</summary>
    public static class RenameFileCommand
    {
        public static void InvokeAndWait(IProtectedContext context, DataReference file, string oldLocation, string newName, bool keepOld)
        {
            var entity = context.Project.Bind<FileReferenceEntity>(file);
            var target = Path.Combine(Path.GetDirectoryName(entity.Location), Path.GetFileName(newName));
            if (File.Exists(entity.Location))
            {
                if (keepOld)
                {
                    File.Copy(entity.Location, target, true);
                }
                else
                {
                    File.Move(entity.Location, target);
                }
            }
            entity.Location = target;
            entity.Name = Path.GetFileName(target);
        }
    }

    public static class SetFileDeletableCommand
    {
        public static void InvokeAndWait(IProtectedContext context, DataReference file, bool deletable)
        {
            var entity = (context ?? CurrentContext.AsCommandContext).Project.TryBind<FileReferenceEntity>(file);
            if (entity != null)
            {
                entity.Deletable = deletable;
            }
        }

        public static void InvokeAndWait(DataReference file, bool deletable)
        {
            InvokeAndWait(null, file, deletable);
        }
    }

    public static class SkipFileForDesignPointDuplicationCommand
    {
        public static void InvokeAndWait(IProtectedContext context, DataReference file)
        {
            var entity = context.Project.TryBind<FileReferenceEntity>(file);
            if (entity != null)
            {
                entity.SkipForDesignPointDuplication = true;
            }
        }
    }
}

namespace Melmedex.Core.FileManagement
{
    /// <summary>Names of the properties of a registered file.</summary>
    public enum EntityProperty
    {
        Location,
        FileType,
        FileName,
    }
}

namespace Melmedex.Core.FileManagement.Queries
{
    /// <summary>The locations of all files registered with the project.</summary>
    public static class GetAllFilesQuery
    {
        public static ReadOnlyCollection<string> InvokeAndWait(IQueryContext context)
        {
            return Host.Files(context).RegisteredFiles.Select(f => f.Location).ToList().AsReadOnly();
        }
    }

    /// <summary>The path of the project file.</summary>
    public static class GetProjectFileQuery
    {
        public static string InvokeAndWait()
        {
            var files = Host.Files(null);
            return Path.Combine(files.ProjectDirectory, Path.GetFileName(files.ProjectFilesDirectoryPath).Replace("_files", ".wbpj"));
        }
    }
}

namespace Melmedex.Core.FileManagement.Commands
{
    /// <summary>Deletes a file from disk and unregisters it when it is registered.</summary>
    public static class DeleteFileCommand
    {
        public static void InvokeAndWait(IProtectedContext context, string path, bool unregister, bool deleteFromDisk, bool ignoreMissing)
        {
            var files = Host.Files(context);
            var registered = files.FindRegisteredFile(path);
            if (registered != null && unregister)
            {
                files.UnregisterFile(registered, deleteFromDisk);
            }
            else if (deleteFromDisk && File.Exists(path))
            {
                File.Delete(path);
            }
            else if (!ignoreMissing && !File.Exists(path))
            {
                throw new FileNotFoundException("There is no file " + path, path);
            }
        }
    }
}
