using System.IO;
using Melmedex.Core.Commands;
using Melmedex.Core.Commands.Standard;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataSpecs;
using Melmedex.Fluent.Common;
using Melmedex.Fluent.Cortex;
using Melmedex.Fluent.Data;
using Melmedex.Fluent.Query;
using Melmedex.Addins.Infrastructure.StaticHelpers;

namespace Melmedex.Fluent.Data
{
    /// <summary>
    /// Attributes for dataentity that identifies this class as the one that defines the schema
    /// </summary>
    [DataEntity("FluentImportable")]
    internal class ImportedFile : DataObject
    {
        /// <summary>
        /// The name of the entity.
        /// </summary>
        public const string EntityName = "FluentImportable";
        /// <summary>
        /// MeshFile points to the file as it is registered in the repository; SetFile replaces it
        /// and keeps the old one from being reused.
        /// </summary>
        DataReference _meshFileReference;

        string _fileType;

        int _dimension;

        bool _isOwner = false;

        private bool _isCaseFile = false;

        /// <summary>
        /// Mesh file
        /// </summary>
        [Spec(Usage = SpecUsage.ReadOnly)]
        public DataReference MeshFile
        {
            get { return _meshFileReference; }
            set { _meshFileReference = value; }
        }

        /// <summary>
        /// dimension property
        /// </summary>
        [Spec(Usage = SpecUsage.Internal)]
        public int Dimension
        {
            get { return _dimension; }
            set { _dimension = value; }
        }

        /// <summary>
        ///  confirms that this object and the related mesh file is created from this entity 
        ///  and can be safely deleted when this entity is delereted
        /// </summary>
        [Spec(Usage = SpecUsage.Internal)]
        public bool IsOwner
        {
            get { return _isOwner; }
            set { _isOwner = value; }
        }

        /// <summary>
        /// A Bool value to check whether the BC and Mat are to be loaded
        /// </summary>
        [Spec(Usage = SpecUsage.Internal)]
        public bool IsCaseFile
        {
            get { return _isCaseFile; }
            set { _isCaseFile = value; }
        }

        /// <summary>
        /// file type property 
        /// </summary>
        [Spec(Usage = SpecUsage.Internal, IsOptional = true, Default = "Mesh")]
        public string FileType
        {
            get { return _fileType; }
            set { _fileType = value; }
        }

        /// <summary>
        /// This returns null when no mesh file is set; otherwise the context is cast to a query
        /// context, which it has to support.
        /// </summary>
        string getFileName(IProtectedContext context)
        {
            if (MeshFile != null)
                return (string)GetEntityPropertyQuery.InvokeAndWait((IQueryContext)context, MeshFile, "Location");

            return null;
        }

        /// <summary>
        /// constructor
        /// </summary>
        public ImportedFile(string name, DataObjectContainer container)
            : base(name, container)
        {
            _isOwner = false;
        }

        /// <summary>
        /// Function to set the file name and type.
        /// </summary>
        /// <param name="context">Command context object</param>
        /// <param name="localFile">local file path</param>
        /// <param name="repoFile">data reference object</param>
        /// <param name="fileType">file type</param>
        /// <param name="loadModelInfo">loadModelInfo</param>
        public FluentFileScanner SetFile(IFullContext context, string localFile, DataReference repoFile, FileType fileType, bool loadModelInfo)
        {
            FluentFileScanner newFileInfo = null;

            // A repository reference takes precedence: its LocalLocation is used and localFile is
            // ignored.
            string fileName = repoFile == null ? localFile :
                DataModelHelper.GetProperty<string>(CurrentContext.AsQueryContext, repoFile, "LocalLocation");
            FileInfo fileInfo = Utilities.GetFileInfo(fileName);

            SetupData setup = Utilities.GetFluentSetupObject(Container.ContainerReference, context);

            DataReference meshFile = null;
            bool isOwner = false;
            // MeshFile and IsOwner are read together under one read lock, and IsOwner is written
            // back unchanged later on.
            using (context.ContainerReadLock(Container.ContainerReference))
            {
                meshFile = (DataReference)GetProperty("MeshFile");
                isOwner = IsOwner;
            }
            // When the file matches the one already registered, the method returns before any
            // registration and gives back null even for a case file, so nothing is scanned.
            if (meshFile != null)
            {
                var existingFile = "";
                using (context.ContainerReadLock(meshFile.Container))
                {
                    existingFile = (string)context.Project.GetProperty(meshFile, "Location");
                }
                FileInfo existingFileInfo = Utilities.GetFileInfo(existingFile);
                // The two files are compared by their full paths, and fileInfo cannot be null here
                // or this call throws.
                if (existingFileInfo != null && string.Equals(fileInfo.FullName, existingFileInfo.FullName, System.StringComparison.OrdinalIgnoreCase))
                {
                    // same file, donot re-register
                    return newFileInfo;
                }
                // disassociate the previously registered file from the container.
                // this is required before we register new file (otherwise were are
                // breaking the logic in Registration class).
                //old file should be deleted later when deleting the container
                SourceDataObject.DisAssociateFileWithContainer(context, meshFile, this.Container.ContainerReference);
                //Fix for CFD Post case not loading properly
                SourceDataObject.UnRegisterFile(context, meshFile, false, false);

            }

            // register with the data repository, in any case (hence this is not within the
            // if-else with File comparision
            FileType fileTypeReference = FileTypeManager.Instance.GetFileType(context, fileName);
            // Registration always happens, for a new file and for a replacement alike; only the
            // way the file is supplied changes.
            DataReference sourceReference = repoFile == null ?
                SourceDataObject.RegisterFile(context, fileName, null, FileTypeManager.Instance.GetFileTypeReference(fileTypeReference, context)) :
                SourceDataObject.RegisterFile(context, null, repoFile, FileTypeManager.Instance.GetFileTypeReference(fileTypeReference, context));

            // This stays Undefined when neither branch yields 2D or 3D, and then the stored
            // Dimension is left unchanged.
            CaseDimension newFileCaseDimension = CaseDimension.Undefined;

            //This has to happen before we disectorate the existing mesh file,
            //BCMat reads information directly from input control item
            //this way it will always be same to what is launched
            if (fileType == Melmedex.Fluent.FileType.Case || fileType == Melmedex.Fluent.FileType.TransientCase)
            {
                // Only case files are scanned, so only they return a non-null FluentFileScanner; a
                // mesh takes its dimension from the setup instead.
                newFileInfo = new FluentFileScanner(fileName);
                newFileCaseDimension = newFileInfo.Dimension;
            }
            else
            {
                newFileCaseDimension = setup.GetDimension(context);
            }
            // Every property is written under a single write lock, so readers see all the new
            // values or none of them.
            using (context.ContainerWriteLock(this.Container.ContainerReference))
            {
                this.IsOwner = isOwner;
                // IsCaseFile follows loadModelInfo and not the file type, so a case file can still
                // be stored with false.
                IsCaseFile = false;
                //Update the BC and Mat, fix for 517660
                if (loadModelInfo == true)
                    IsCaseFile = true;
                SetProperty("MeshFile", sourceReference);
                SetProperty("FileType", fileType.ToString());

                if (newFileCaseDimension == CaseDimension.TwoD)
                    SetProperty("Dimension", 2);
                else if (newFileCaseDimension == CaseDimension.ThreeD)
                    SetProperty("Dimension", 3);
            }
            //hook up to repository and make sure to clean up when the container object is deleted...
            SourceDataObject.AssociateFileRefWithcontainer(context, sourceReference, Container.ContainerReference);
            return newFileInfo;
        }

    }

}
