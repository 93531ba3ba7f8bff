/*
 * Declares an internal contract to copy run settings into a destination RunSettings object.
 */
namespace Melmedex.Fluent
{
    internal interface ICopyRunSettings
    {
        void CopyToSolution(Melmedex.Fluent.Data.RunSettings runSettingsDest, bool includeUseUpstreamLauncherSettings);
    }
}
