namespace Melmedex.Fluent.Migration
{
  using Melmedex.Core.Commands;
  using Melmedex.Core.DataModel.DataObjects;
  using Melmedex.Core.DataModel;
  using Melmedex.Core.DataModel.ProjectSystem;
  using Melmedex.Core.Persistence;
  using Melmedex.Fluent.Common;
  using Melmedex.Fluent.Data;
  using System;
  using System.IO;

  /// <summary>
  /// The class which handles the conversion of nondata files during migration.
  /// </summary>
  internal class NonDataSolutionFilesMigrate
  {
    /// <summary>
    /// Intialises the migration process for n-1 and n-2 with status file and other non data files.
    /// </summary>
    /// <param name="context">Persistence context.</param>
    /// <param name="addin">Addin information.</param>
    internal static void Migrate(PersistenceContext context, Addin addin)
    {
      Version migrationVersion = new Version("17.0.0.0");
      if (addin.PersistedVersion > migrationVersion)
      {
        return;
      }

      foreach (DataContainerReference dref in context.CommandContext.Project.GetContainersByType("Melmedex.Fluent.Addin:SolutionContainer"))
      {
        ManageNonDataSolutionFiles(context.CommandContext, dref);
      }
    }

    /// <summary>
    /// Registers the transcript file and handles the progress files of the solution.
    /// </summary>
    /// <param name="context">Command context.</param>
    /// <param name="dref">Data container.</param>
    private static void ManageNonDataSolutionFiles(IFullContext context, DataContainerReference dref)
    {
      var solutionData = Utilities.GetFluentSolutionObject(dref, context);
      if (solutionData == null)
      {
        return;
      }

      SetupData setupData = solutionData.GetSetupObject(context);
      if (setupData == null)
      {
        return;
      }

      DataReference transcriptFileReference = null;
      string workingDirectory = setupData.GetWorkingDirectory(context);
      DirectoryInfo directoryInfo = new DirectoryInfo(workingDirectory);
      // Only the top directory is searched, and the names are matched exactly.
      FileInfo[] transcriptfiles = directoryInfo.GetFiles("Solution.trn", SearchOption.TopDirectoryOnly);
      FileInfo[] progressFiles = directoryInfo.GetFiles("SolutionMonitor.gz", SearchOption.TopDirectoryOnly);

      // If neither file exists, the transcript reference is left as it is; without this check it
      // would be overwritten.
      if (transcriptfiles.Length == 0 && progressFiles.Length == 0)
      {
        return;
      }

      using (context.ContainerReadLock(solutionData.Container.ContainerReference))
      {
        transcriptFileReference = solutionData.SolutionTranscript;
      }

      // An existing transcript reference is kept, and the file is registered only when no
      // reference exists yet.
      if (transcriptFileReference == null)
      {
        var transcriptfile = Path.Combine(workingDirectory, "Solution.trn");
        if (File.Exists(transcriptfile))
        {
          transcriptFileReference = SourceDataObject.RegisterFile(context, transcriptfile);
        }
      }

      using (context.ContainerWriteLock(solutionData.Container.ContainerReference))
      {
        // This can write null when the transcript reference was empty and no file was found.
        solutionData.SolutionTranscript = transcriptFileReference;
      }

      // This runs only when at least one of the two files was found.
      solutionData.HandleProgressFiles(context, true, false);
    }
  }
}
