/*
 * Represents an imported Fluent mesh or case file as a data entity that records the file
 * reference, its type name, mesh dimension, and owner and case-file flags. SetFile replaces the
 * current file in stages. It returns early if the new path names the same file; otherwise it
 * detaches and unregisters the old file and registers the new one. It then works out the
 * dimension, writes the new properties under a container write lock, and finally associates the
 * file with the container.
 */
using System;
using System.IO;
using Melviren.Core.Commands;
using Melviren.Core.Commands.Standard;
using Melviren.Core.DataModel;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.DataModel.DataObjects;
using Melviren.Core.DataModel.Description;
using Melviren.Core.DataSpecs;
using Melviren.Core.Persistence;
using Melviren.Core.FileManagement.Commands;
using Melviren.Core.UI;
using Melviren.Fluent.Commands;
using Melviren.Fluent.External;

namespace Melviren.Fluent.Data
{
    [DataEntity(EntityName)]
    class ImportedFile : DataObject
    {
        #region Constants
        public const string EntityName = "FluentImportable";
        #endregion

        #region Properties
        [Spec(Usage=SpecUsage.Both)]
        public DataReference MeshFile
        {
            get { return _meshFileReference; }
            set { _meshFileReference = value; }
        }

        [Spec(Usage = SpecUsage.Detail)]
        public int Dimension
        {
            get { return _dimension; }
            set { _dimension = value; }
        }

        [Spec(Usage = SpecUsage.Detail)]
        public bool IsOwner
        {
            get { return _isOwner; }
            set { _isOwner = value; }
        }

        [Spec(Usage = SpecUsage.Detail)]
        public bool IsCaseFile
        {
            get { return _isCaseFile; }
            set { _isCaseFile = value; }
        }
        /// <summary>
        /// Optional spec that defaults to "Mesh"; SetFile stores the FileType enum's ToString here.
        /// </summary>
        [Spec(Usage = SpecUsage.Detail, IsOptional = true, Default = "Mesh")]
        public String FileType
        {
            get { return _fileType; }
            set { _fileType = value; }
        }
        #endregion

        #region Member Variables
        private DataReference _meshFileReference;
        private string _fileType;
        private int _dimension;
        private bool _isOwner;
        private bool _isCaseFile;
        #endregion

        #region Constructor
        public ImportedFile(string name, DataObjectContainer container)
            : base(name, container)
        {
            _isOwner = false;
        }

        #endregion

        #region Private Functions
        /// <summary>
        /// Returns the Location of the referenced file, or null when no file is set.
        /// </summary>
        private string getFileName(ICommandContext context)
        {
            if (MeshFile != null)
                return (string)GetEntityPropertyQuery.InvokeAndWait(context, MeshFile, "Location");
            else
                return null;
        }
        #endregion

        #region API
        public void SetFile(CommandContext context, string fileName, FileType fileType, bool loadModelInfo)
        {
            //STEP 1: unregister and remove old file.
            FileInfo fileInfo = Utilities.GetFileInfo(fileName);
            SetupData setupData = Utilities.GetFluentSetupObject(Container.ContainerReference, context);
            DataReference oldMeshFile = null;
            bool isOwner = false;
            // The old reference and owner flag are captured under a read lock so that the later
            // write can put IsOwner back unchanged.
            using (context.ContainerReadLock(Container.ContainerReference))
            {
                oldMeshFile = (DataReference)GetProperty("MeshFile");
                isOwner = IsOwner;
            }
            if (oldMeshFile != null)
            {
                string location = "";
                using (context.ContainerReadLock(oldMeshFile.Container))
                {
                    location = (string)context.Project.GetProperty(oldMeshFile, "Location");
                }

                FileInfo oldMeshFileInfo = Utilities.GetFileInfo(location);
                // Full paths are compared ignoring case, so setting the same file again, even with
                // different capitalisation, returns early and leaves every property as it was.
                if (string.Equals(fileInfo.FullName, oldMeshFileInfo.FullName, StringComparison.OrdinalIgnoreCase))
                    return;
                // The old file is detached from this container before it is unregistered.
                DisassociateFileWithContainerCommand.InvokeAndWait(context, oldMeshFile, Container.ContainerReference);
                UnregisterFileCommand.InvokeAndWait(context, oldMeshFile, false, false);
            }
            //STEP2: Register and associate with the new file.
            FileType type = FileTypeManager.Instance.GetFileType(context, fileName);
            // The registered file type comes from FileTypeManager's detection on the path, not
            // from the fileType argument; that argument only decides scanning and the stored
            // FileType string.
            DataReference newMeshFile = RegisterFileCommand.InvokeAndWait(context, fileName, FileTypeManager.Instance.GetFileTypeReference(type, context));
            CaseDimension cd = CaseDimension.Undefined;
            // Case files are scanned directly for their dimension; every other type takes the
            // dimension from this container's setup data.
            if (fileType == Melviren.Fluent.FileType.Case || fileType == Melviren.Fluent.FileType.CaseBinary) //Binary file, scan using C++ Plugin
                cd = (CaseDimension)(new FluentFileScanner(fileName).Dimension);
            else
                cd = (CaseDimension)setupData.GetDimension(context);

            using (context.ContainerWriteLock(Container.ContainerReference))
            {
                IsOwner = isOwner;
                IsCaseFile = false;
                // After this, IsCaseFile always equals loadModelInfo.
                if (loadModelInfo == true)
                {
                    IsCaseFile = true;
                }
                SetProperty("MeshFile", newMeshFile);
                SetProperty("FileType", fileType.ToString());
                // Dimension is written only for two- or three-dimensional results; an undefined
                // dimension leaves the previous value in place.
                if (cd == CaseDimension.TwoD)
                    SetProperty("Dimension", 2);
                else if (cd == CaseDimension.ThreeD)
                    SetProperty("Dimension", 3);
            }
            // Association runs after the write lock is released, by which time MeshFile already
            // points at the new file.
            AssociateFileWithContainerCommand.InvokeAndWait(context, newMeshFile, Container.ContainerReference);
        }
        #endregion
    }
}
