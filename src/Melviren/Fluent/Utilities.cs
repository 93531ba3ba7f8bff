/*
 * Static helpers for the Fluent add-in. They find data objects and references in project
 * containers, answer yes-or-no questions about container types and solver state, and handle file
 * copy and rename, unit mapping, platform naming, parameter specs and progress monitors. Many
 * lookups hold a read lock on the container they query and return the first match, or null when
 * there is none. Several turn exceptions into null or false. IsFluentRunning and
 * IsFluentInBatchMode chain these lookups: they find the setup either directly in a setup
 * container or through the solution object's link to its setup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melviren.Core.Commands;
using Melviren.Core.Commands.Standard;
using Melviren.Core.DataModel;
using Melviren.Core.DataModel.DataObjects;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.FileManagement;
using Melviren.Core.FileManagement.Commands;
using Melviren.Core.ProgressMonitoring;
using Melviren.Core.Units;
using Melviren.Core.DataSpecs;
using Melviren.ProjectSchematic.Commands;

namespace Melviren.Fluent
{
	public class Utilities
	{
		/// <summary>
		/// Gets the first data object of the given type from the container
		/// </summary>
		static private Melviren.Core.DataModel.DataObjects.DataObject GetMyObject(Melviren.Core.DataModel.ProjectSystem.DataContainerReference containerRef, string type, Melviren.Core.Commands.IQueryContext context, string containerType)
		{
			// Stays null when the container type does not match, which leads to the null return
			// below.
			Melviren.Core.DataModel.DataObjects.DataObjectContainer objectContainer = null;

			// A null container reference returns before any lock is taken.
			if (containerRef == null)
			{
				return null;
			}

			// The read lock is held across both the type check and the enumeration of objects.
			using (context.ContainerReadLock(containerRef))
			{
				try
				{
					// A null containerType skips the type check. Otherwise the container must
					// report exactly that type string. The as-cast turns a container object that
					// is not a DataObjectContainer into null.
					if ((containerType == null) || (containerType == context.Project.GetContainerType(containerRef)))
					objectContainer = context.Project.GetContainerObject(containerRef, Addin.containerKey) as DataObjectContainer;
				}
				catch (Exception)
				{
					// Any failure while reading the container type or object counts as not found
					// and is not propagated.
					return null;
				}

				if (objectContainer == null)
					return null;

				// The loop returns on its first element, so only the first object of the type is
				// used. An empty sequence falls through to null.
				foreach (var refERenceObject in objectContainer.GetDataObjectsByType(type))
				{
					return refERenceObject;
				}
			}

			return null;
		}

		/// <summary>
		/// The explicit cast passes null through but throws InvalidCastException if the first
		/// FluentImportable object is not an ImportedFile; the getters below work the same way.
		/// </summary>
		internal static Melviren.Fluent.Data.ImportedFile GetImportedFileObject(Melviren.Core.DataModel.ProjectSystem.DataContainerReference containerRef, Melviren.Core.Commands.IQueryContext context)
		{
			return (Melviren.Fluent.Data.ImportedFile)GetMyObject(containerRef, "FluentImportable", context, "Melviren.Fluent.Addin:SetupContainer");
		}

		internal static Melviren.Fluent.Data.SetupData GetFluentSetupObject(Melviren.Core.DataModel.ProjectSystem.DataContainerReference containerRef, Melviren.Core.Commands.IQueryContext context)
		{			
			return (Melviren.Fluent.Data.SetupData)GetMyObject(containerRef, "SetupData", context,"Melviren.Fluent.Addin:SetupContainer");
		}

		internal static Melviren.Fluent.Data.SolutionData GetFluentSolutionObject(Melviren.Core.DataModel.ProjectSystem.DataContainerReference containerRef, Melviren.Core.Commands.IQueryContext context)
		{
			return (Melviren.Fluent.Data.SolutionData)GetMyObject(containerRef, "FluentSolutionProperties", context, "Melviren.Fluent.Addin:SolutionContainer");
		}

		internal static Melviren.Fluent.Data.RunSettings GetRunSettings(DataContainerReference containerRef, IQueryContext context)
		{
			// Passing null as the container type lets run settings be found in a container of any
			// type.
			return (Melviren.Fluent.Data.RunSettings)GetMyObject(containerRef, "FluentLauncherSettings", context, null);
		}

		internal static Melviren.Fluent.Data.FluentSetupProvider GetFluentSetupProviderObject(Melviren.Core.DataModel.ProjectSystem.DataContainerReference containerRef,Core.Commands.IQueryContext context)
		{
			return (Melviren.Fluent.Data.FluentSetupProvider)GetMyObject(containerRef, "FluentSetup", context,"Melviren.Fluent.Addin:SetupContainer");
		}
	
		internal static Melviren.Core.DataModel.DataReference GetSystemReferenceFromContainerReference(Melviren.Core.DataModel.ProjectSystem.DataContainerReference cont,Core.Commands.IQueryContext context)
		{
			// Systems are found by scanning the static schematic container.
			Melviren.Core.DataModel.ProjectSystem.DataContainerReference schematicContainer = context.Project.GetStaticContainer(CreateSchematicCommand.c_StaticID);
			IEnumerable<Melviren.Core.DataModel.DataReference> systems = null;
			// The lock covers only fetching the sequence; the sequence is enumerated after the
			// lock is released.
			using (context.ContainerReadLock(schematicContainer))
			{
				systems = context.Project.GetDataReferencesByType(schematicContainer, "System");
			}

			foreach (var sys in systems)
			{
				using (context.ContainerReadLock(sys.Container))
				{

					List<Melviren.Core.DataModel.DataReference> components = (List<Melviren.Core.DataModel.DataReference>)context.Project.GetProperty(sys, "Components");
					// Each component's DataContainer is checked. The first component whose
					// container matches returns its owning system. If no system matches, the
					// result is null.
					foreach (var comp in components)
					{
						Melviren.Core.DataModel.ProjectSystem.DataContainerReference tempCont = (Melviren.Core.DataModel.ProjectSystem.DataContainerReference)context.Project.GetProperty(comp, "DataContainer");
						// Containers are matched by Name rather than by reference identity.
						if (tempCont.Name == cont.Name)
						{
							return sys;
						}
					}
				}
			}

			return null;
		}

		public static void RenameFile(ICommandContext context, DataReference fileRef, string oldBaseName, string newBaseName)
		{
            string fileName = (string)GetEntityPropertyQuery.InvokeAndWait(context,fileRef,"FileName");
            string location = (string)GetEntityPropertyQuery.InvokeAndWait(context, fileRef, "Location");

			// Replace swaps every occurrence, not just the prefix. With old "runA" and new "runB",
			// "runA_runA.cas" becomes "runB_runB.cas".
			if (fileName.StartsWith(oldBaseName))
			{
                string newFileName = fileName.Replace(oldBaseName, newBaseName);

				// The current location is passed along with the new name.
				RenameFileCommand.InvokeAndWait(context, fileRef, location, newFileName, false);
			}
		}

		public static bool IsImportedFileContainer(DataContainerReference dref, IQueryContext context)
		{
			try
			{
				// Both a different type and a throwing lookup give false, so an invalid reference
				// reads as not an imported file container.
				return context.Project.GetContainerType(dref) == "Melviren.Fluent.Addin:ImportedFileContainer";
			}
			catch (Exception)
			{
			}
			return false;
		}

		public static bool IsFluentSetupContainer(DataContainerReference dref, Core.Commands.IQueryContext context)
		{
			try
			{
				return context.Project.GetContainerType(dref) == "Melviren.Fluent.Addin:SetupContainer";
			}
			catch (Exception)
			{
			}
			return false;
		}

		public static bool IsFluentSolutionContainer(DataContainerReference dref, Core.Commands.IQueryContext context)
		{
			try
			{
				return context.Project.GetContainerType(dref) == "Melviren.Fluent.Addin:SolutionContainer";
			}
			catch (Exception)
			{
			}
			return false;
		}

		public static Melviren.Fluent.Data.SolutionStatus GetFluentSolutionStatus(Melviren.Core.DataModel.ProjectSystem.DataContainerReference dcref, Melviren.Core.Commands.IQueryContext context)
		{
			Melviren.Core.DataModel.DataReference solutionData = null;
			using (context.ContainerReadLock(dcref))
			{
				// Only the first FluentSolutionProperties entity is used. If the container has
				// none, the status is NotStarted.
				foreach (var data in context.Project.GetDataReferencesByType(dcref, "FluentSolutionProperties"))
				{
					solutionData = data;
					break;
				}
			}

			if (solutionData == null)
				return Melviren.Fluent.Data.SolutionStatus.NotStarted;

			// This property query runs after the read lock above is released. Its value is cast
			// directly to SolutionStatus.
			return (Melviren.Fluent.Data.SolutionStatus)GetEntityPropertyQuery.InvokeAndWait(context, solutionData, "solutionStatus");
		}

		public static Melviren.Core.DataModel.DataReference GetCellTemplateReference(Melviren.Core.Commands.IQueryContext context, string templateName)
		{
			Melviren.Core.DataModel.ProjectSystem.DataContainerReference schematicContainer = context.Project.GetStaticContainer(CreateSchematicCommand.c_StaticID);
			using (context.ContainerReadLock(schematicContainer))
			{
				// A linear search by exact name; null when no ComponentTemplate matches.
				foreach (var refData in context.Project.GetDataReferencesByType(schematicContainer, "ComponentTemplate"))
				{
					if (refData.Name == templateName)
					{
						return refData;
					}

				}
			}
			return null;
		}

		public static Melviren.Core.DataModel.DataReference GetSystemTemplateReference(Melviren.Core.Commands.IQueryContext context, string templateName)
		{
			Melviren.Core.DataModel.ProjectSystem.DataContainerReference schematicContainer = context.Project.GetStaticContainer(CreateSchematicCommand.c_StaticID);
			using (context.ContainerReadLock(schematicContainer))
			{
				// Same search as GetCellTemplateReference, but over "Template" entities.
				foreach (var refData in context.Project.GetDataReferencesByType(schematicContainer, "Template"))
				{
					if (refData.Name == templateName)
					{
						return refData;
					}

				}
			}
			return null;
		}

		public static Melviren.Core.DataModel.DataReference GetCellInSystemByTemplateName(Melviren.Core.Commands.IQueryContext context, Melviren.Core.DataModel.DataReference system, string templateName)
		{
			// Reads through GetEntityPropertyQuery instead of taking container locks directly. The
			// first component whose template has the given name wins.
			List<Melviren.Core.DataModel.DataReference> components = (List<Melviren.Core.DataModel.DataReference>)(GetEntityPropertyQuery.InvokeAndWait(context, system, "Components"));
			foreach (var comp in components)
			{
				Melviren.Core.DataModel.DataReference template = (Melviren.Core.DataModel.DataReference)(GetEntityPropertyQuery.InvokeAndWait(context, comp, "Template"));
				if (template.Name == templateName)
				{
					return comp;
				}
			}
			return null;
		}

		public static Melviren.Core.DataModel.DataReference GetReferenceByType(Melviren.Core.Commands.IQueryContext context, Melviren.Core.DataModel.ProjectSystem.DataContainerReference dcref, string name)
		{
			// Any failure, including one while taking the lock, yields null.
			try
			{
				using (context.ContainerReadLock(dcref))
				{
					foreach (var r in context.Project.GetDataReferencesByType(dcref, name))
					{
						return r;
					}
				}
			}
			catch (Exception)
			{
			}
			return null;
		}

		public static bool IsFluentRunning(Core.Commands.IQueryContext iQueryContext, DataContainerReference sel)
		{
			Melviren.Core.DataModel.DataReference setupData = null;
			// A setup container supplies its SetupData reference directly. Any other container is
			// treated as a possible solution container, whose properties object supplies the
			// linked setup reference.
			if (Melviren.Fluent.Utilities.IsFluentSetupContainer(sel, iQueryContext))
			{
				setupData = Utilities.GetReferenceByType(iQueryContext, sel, "SetupData");
			}
			else
			{
				Melviren.Core.DataModel.DataReference dr = Utilities.GetReferenceByType(iQueryContext, sel, "FluentSolutionProperties");
				if (dr != null)
				{
					Melviren.Fluent.Data.SolutionData solData = Utilities.GetFluentSolutionObject(dr.Container, iQueryContext);

					setupData = solData.GetSetupReference(iQueryContext);
				}
			}

			if (setupData != null)
			{
				// The setup object is fetched from the setup reference's own container, which may
				// differ from sel. Running means the setup's editor is open.
				Melviren.Fluent.Data.SetupData setData = Utilities.GetFluentSetupObject(setupData.Container, iQueryContext);

				if (setData != null)
				{
					return setData.IsEditorOpen(iQueryContext);
				}
			}
			return false;
		}

		public static bool IsFluentInBatchMode(IQueryContext context, Melviren.Core.DataModel.ProjectSystem.DataContainerReference sel)
		{
			// This is a helper method, used whenever a cmd (like edit geometry, pre,etc) is used
			// to determine whether it's in batch mode.
			Melviren.Fluent.Data.SetupData setup = Utilities.GetFluentSetupObject(sel, context);

			if (setup == null)
			{
				// Reached when sel holds no setup object. The solution object, if present,
				// supplies its setup object instead.
				Melviren.Fluent.Data.SolutionData solution = Utilities.GetFluentSolutionObject(sel, context);
				if (solution != null)
					setup = solution.GetSetupObject(context);
			}

			if (setup != null)
			{
				// The flag is read under the setup's own container lock, not sel's.
				using (context.ContainerReadLock(setup.Container.ContainerReference))
					{
					return setup.inBatchMode;
				}
			}

			return false;
		}

		public static bool HasEntityOfType(IQueryContext context, DataContainerReference dcref, string type)
			{
			using (context.ContainerReadLock(dcref))
			{
				// Returns true as soon as one entity of the type is seen, without enumerating
				// further.
				foreach (var r in context.Project.GetDataReferencesByType(dcref, type))
		{
					return true;
		}
        }
			return false;
        }


		// Returns the file info associated with the passed in URI
		public static System.IO.FileInfo GetFileInfo(string path)
		{
			try
			{
				System.IO.FileInfo info = new System.IO.FileInfo(path);

				return info;
			}
			catch (Exception)
			{
				// Reached when the string is not accepted as a plain path. A file URI gives its
				// local path, and a non-file URI gives null. A string that is not a valid URI
				// makes the Uri constructor throw out of this method.
				Uri uri = new Uri(path);
				if (uri.IsFile)
					return new System.IO.FileInfo(uri.LocalPath);
			}

			return null;
		}

		public static DataReference CopyFile(Melviren.Core.Commands.ICommandContext context, Melviren.Core.DataModel.DataReference fileRef, string oldBaseName, string newBaseName, string workDir)
		{
			// Defaults overwrite to true.
			return CopyFile(context, fileRef, oldBaseName, newBaseName, workDir, true);
		}

		public static DataReference CopyFile(Melviren.Core.Commands.ICommandContext context, Melviren.Core.DataModel.DataReference fileRef, string oldBaseName, string newBaseName, string workDir, bool overwrite)
		{
			string fileName =null, path=null;
            Melviren.Core.DataModel.DataReference ftRef = null;
			using (context.ContainerReadLock(fileRef.Container))
			{
				fileName = (string)context.Project.GetProperty(fileRef, "FileName");
				path = (string)context.Project.GetProperty(fileRef, "Location");
                ftRef = (Melviren.Core.DataModel.DataReference)context.Project.GetProperty(fileRef, "FileType");
			}
			// The copy keeps the source file name but goes into workDir.
			string newPath = System.IO.Path.Combine(workDir, fileName);

			// With overwrite false and the target already present, nothing is copied, a message
			// goes to the console, and null is returned.
			if (overwrite || !System.IO.File.Exists(newPath))
			{
				System.IO.File.Copy(path, newPath, true);

                // The new file is registered with the source file's type, and the new reference is
                // returned.
                return Melviren.Core.FileManagement.Commands.RegisterFileCommand.InvokeAndWait(context, newPath,ftRef);
			}

			System.Console.WriteLine(" File not copied to location {0} ", newPath);
			return null;
		}

		public static string FluentToWBUnits(string units)
		{
			// Null or empty input gives null, not an empty string.
			if (units == null || units == "")
				return null;

			try
			{
				// The unit maps to the SI unit of its first listed quantity. A unit with no
				// quantities gives null. A unit the units manager rejects is returned unchanged.
				string[] quantities = UnitsManager.GetQuantityNamesForUnit(units);
				if (quantities.Length > 0)
					return UnitsManager.GetQuantityUnitForUnitSystem("SI", quantities[0]);
				else
					return null;
			}
			catch (UnitsManagerException)
			{
			}

			return units;
		}

		public static string  GetFluentArch()
		{
			// A set FLUENT_ARCH variable overrides the detection below.
			string fluentArch = Environment.GetEnvironmentVariable("FLUENT_ARCH");
			
			if (fluentArch != null)
				return fluentArch;

			if (System.Environment.OSVersion.Platform == PlatformID.Unix)
			{
				// IntPtr.Size reflects the bitness of this process rather than the OS. A 64-bit
				// process on Unix gives "lnamd64", and on anything else gives "win64".
				if (IntPtr.Size == 8)
				{
					return "lnamd64";
				}
				else
				{
					return "lnx86";
				}
			}
			else
			{
				if (IntPtr.Size == 8)
				{
					return "win64";
				}
				else
				{
					return "ntx86";
				}
			}
		}

		static public ParameterAdapterTypeSpec CreateParameterTypeSpec(DataObjectContainer container, string QuantityName)
		{
			// Builds a spec for a Quantity-valued parameter tied to the given quantity name. The
			// adapter properties add Fluent units, identity, access, a cached quantity and an
			// output flag.
			ParameterAdapterTypeSpec spec = new ParameterAdapterTypeSpec(typeof(Quantity), container);

			spec.SetValueSpecProperty("QuantityName", QuantityName);
			spec.DefineAdapterProperty("FluentUnits", new StringSpec());
			spec.DefineAdapterProperty("ParameterId", new StringSpec());
			spec.DefineAdapterProperty("ParameterName", new StringSpec());
			spec.DefineAdapterProperty("Access", new StringSpec());
			spec.DefineAdapterProperty("CachedValue", new QuantitySpec());
            spec.DefineAdapterProperty("IsOutput", new BooleanSpec());

			return spec;
		}

		public static IProgressMonitor GetChildProgressMonitor(IProgressMonitor parentMonitor, bool canCancel, bool canInterrupt, double workUnit)
		{
			// The child takes workUnit of the parent's work. Its cancel and interrupt permissions
			// are set per child rather than inherited here.
			IProgressMonitor childMonitor = parentMonitor.CreateSubProgressMonitor(workUnit);
			childMonitor.CanCancel = canCancel;
			childMonitor.CanInterrupt = canInterrupt;
			return childMonitor;
		}

		public static void ForceViewRefreshAsync(CommandContext context, string debugMessage)
		{
			// This is somewhat kludgey.  This empty async operation is used to make sure the 
			// invocation of the operation (on the client) is complete (and thus the update messages)
			// for the view are sent before we return the update messages for the processing.
			context.InvokeOperationAsync("Start Calculation", new Operation(delegate
			{
			}));
		}
	}
}
