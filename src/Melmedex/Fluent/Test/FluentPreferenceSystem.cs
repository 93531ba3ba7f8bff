/*
 * A debug-level command builds a preference system named "FluentPreferences" and writes it to the
 * process's temporary directory. Execute creates a FluentPreferenceSystem and calls
 * ExportFluentPreferenceSystem. That method opens a PreferenceSystemCreation in a using block,
 * fills it through DefinePreferenceSystem with one FLUENT branch category holding a single boolean
 * preference, then exports it before the creation object is disposed.
 */
using System;
using System.IO;
using Melmedex.Core.Locale;
using Melmedex.Core.Commands;
using Melmedex.Core.Preference;
using Melmedex.Core.DataSpecs;

namespace Melmedex.Fluent.Test
{
    /// <summary>
    /// Command to create Fluent Preference system
    /// </summary>
    [Command("CreateFluentPreferences", Exposure = ExposureLevel.Debug)]
    public class CreateFluentPreferences : ICommand
    {
        public void Execute(IFullContext context)
        {
            FluentPreferenceSystem def = new FluentPreferenceSystem();
            def.ExportFluentPreferenceSystem(context);
        }
    }

    class FluentPreferenceSystem
    {
        public static readonly String PreferenceSystemName = "FluentPreferences";

        public FluentPreferenceSystem()
        {
        }

        void DefinePreferenceSystem(PreferenceSystemCreation def)
        {
            var fluentCat = def.AddCategory(null, "FLUENT", "FLUENT");
            fluentCat.IsBranch=true;

            var promptFlag = new BooleanSpec();
            // Defaults to true, so the Setup-edit warning is shown unless a user turns it off.
            promptFlag.Default = true;
            def.AddPreference(fluentCat, "PromptOnSetupEdit",
            Message.Format("Show warning on editing Setup if Solution has current or initial data"),
            promptFlag);    
        }

        public void ExportFluentPreferenceSystem(IFullContext context)
        {
            using (PreferenceSystemCreation def = new PreferenceSystemCreation(PreferenceSystemName))
            {
                DefinePreferenceSystem(def);

                // The export location is whatever temporary path the current environment reports.
                String MelvirenTemp = System.IO.Path.GetTempPath();
                def.Export(MelvirenTemp);
             }
        }
    }
}
