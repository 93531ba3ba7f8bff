/*
 * Declares the "FluentSetup" provider object, whose case-file and model-info references come from
 * its data source when that source implements IFluentCase, and are null otherwise. Both are
 * read-only, recomputed on each read and not persisted. GetCaseFileName reads the case file's
 * "Location" property through the project under a read lock on that file's container.
 */
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataSpecs;
using Melmedex.Fluent.Common;
using Melmedex.Fluent.External;

namespace Melmedex.Fluent.Data
{
	[DataEntity("FluentSetup")]
	public class FluentSetupProvider : ProviderDataObject, IFluentSetup
	{
		public const string EntityName = "FluentSetup";

		[Spec(Access = SpecAccess.ReadOnly, IsPersistent = false)]
		public DataReference CaseFile
		{
			get
			{
				IFluentCase sourceCase = DataSource as IFluentCase;
				if (sourceCase != null)
					return sourceCase.CaseFile;

				return null;
			}
		}

		public string GetCaseFileName(IProtectedContext context)
		{
			if (CaseFile != null)
			{
				string result;
				// The lock is released when the using block ends, before the result is returned.
				using (((IReadLockContainer)context).ContainerReadLock(CaseFile.Container))
				{
					result = (string)context.Project.GetProperty(this.CaseFile, "Location");
				}
				return result;
			}

			return null;
		}

		[Spec(Access = SpecAccess.ReadOnly, IsPersistent = false)]
		public DataReference ModelInfoFile
		{
			get
			{
				IFluentCase sourceCase = DataSource as IFluentCase;
				if (sourceCase != null)
					return sourceCase.ModelInfoFile;

				return null;
			}
		}

		public FluentSetupProvider(DataReference sourceRef, DataObjectContainer container) : base(sourceRef, container)
		{
		}

		public FluentSetupProvider(string name, DataObjectContainer container) : base(name, container)
		{
		}
	}
}
