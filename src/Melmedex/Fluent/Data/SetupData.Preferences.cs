/*
 * Pushes stored launcher preferences into the launcher settings entity, refreshes state when a
 * container loads, and turns one boundary-condition dictionary into a flat map of zone variables.
 * SetPreferencesForLauncher reads each preference with a blocking query, turns the precision text
 * into a CasePrecision, and writes every value to the FluentLauncherSettings entity in one
 * command. OnContainerLoad first updates the EM loss flag when connected, then copies the parallel
 * settings into the TGrid data object under container locks. GetZoneVarMAP stores its input in a
 * static field that the nested AimToFluentConverter reads, and the converter's overloaded
 * operators compare values at slash paths so that each zone variable comes out as a string or
 * null.
 */
using System;
using System.Collections.Generic;
using Melmedex.Core.Commands;
using Melmedex.Core.Commands.Standard;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataSpecs;
using Melmedex.Core.Preference.Queries;
using System.IO;
using Melmedex.Fluent.Common;
using Melmedex.Fluent.Cortex;
using Melmedex.Utilities;

namespace Melmedex.Fluent.Data
{
    public partial class SetupData : SourceDataObject, IFluentApp, ICortexDrivenApp
    {
        /// <summary>
        /// Collects six launcher settings and applies them with a single SetEntityPropertiesCommand
        /// call. Each InvokeAndWait blocks until its query returns. The dictionary keys are the
        /// target names, and these differ from the preference names they are read from: for
        /// example, ShowLauncherAtStartup is stored under ShowLauncher.
        /// </summary>
        public void SetPreferencesForLauncher(IProtectedContext context)
        {
            var settingsDict = new Dictionary<string, object>();
            settingsDict["ShowLauncher"] = GetPreferenceValueQuery.InvokeAndWait(context, "ShowLauncherAtStartup");
            settingsDict["DisplayMesh"] = GetPreferenceValueQuery.InvokeAndWait(context, "DisplayMeshAfterReading");
            settingsDict["EmbedGraphicsWindows"] = GetPreferenceValueQuery.InvokeAndWait(context, "EmbedGraphicsWindows");
            settingsDict["WorkbenchColorScheme"] = GetPreferenceValueQuery.InvokeAndWait(context, "UseWorkbenchColorScheme");
            settingsDict["SetupCompilationEnvironment"] = GetPreferenceValueQuery.InvokeAndWait(context, "SetupCompilationEnvironmentForUDF");

            // The precision preference must come back as a string array with at least one element,
            // or the cast or the index throws. Only an exact, case-sensitive "Double" in the first
            // element selects CasePrecision.Double. Any other text, such as "double" or "Single",
            // gives CasePrecision.Single.
            var singleOrDouble = GetPreferenceValueQuery.InvokeAndWait(context, "SingleOrDoubleCasePrecision");
            string[] preference = (string[])singleOrDouble;
            if (preference[0] == "Double")
            {
                settingsDict["Precision"] = CasePrecision.Double;
            }
            else
            {
                settingsDict["Precision"] = CasePrecision.Single;
            }

            // The settings entity is found by type under this container's reference. All entries
            // are written together, after every query has finished.
            var fluentLauncherSettingsRef = Utilities.GetReferenceByType(context, Container.ContainerReference, "FluentLauncherSettings");
            SetEntityPropertiesCommand.InvokeAndWait(context, fluentLauncherSettingsRef, settingsDict);
        }

        /// <summary>
        /// Sets _appHasUpdatedEMLossData to true as soon as one path returned by
        /// get_loss_files_in_dir for the working directory exists on disk, and to false otherwise.
        /// When PrirezaXmlString is null, no directory is scanned and the flag becomes false. An
        /// empty string is not null, so it still leads to a scan.
        /// </summary>
        private void SetAppHasGeneratedEmLoss(IFullContext context)
        {
            string prirezaXmlFilePath = string.Empty;
            // PrirezaXmlString is read under the container read lock. The file checks below run
            // after the lock is released.
            using (context.ContainerReadLock(Container.ContainerReference))
            {
                prirezaXmlFilePath = PrirezaXmlString;
            }
            if (null != prirezaXmlFilePath)
            {
                foreach (var lossFile in get_loss_files_in_dir(GetWorkingDirectory(context)))
                {
                    if (File.Exists(lossFile))
                    {
                        _appHasUpdatedEMLossData = true;
                        // Returning here skips the false assignment below, because one existing
                        // file is enough.
                        return;
                    }
                }
            }
            _appHasUpdatedEMLossData = false;
        }
        
        /// <summary>
        /// Runs on container load. It refreshes the EM loss flag, then aligns the TGrid data
        /// object's parallel settings with the run settings.
        /// </summary>
        public void OnContainerLoad(IFullContext context)
        {
            try
            {
                // Any exception from the connection check or the loss scan is swallowed, so the
                // rest of the load still runs. If the exception is thrown before the flag is
                // assigned, _appHasUpdatedEMLossData keeps its earlier value.
                if (IsConnectedToEM(context))
                {
                    SetAppHasGeneratedEmLoss(context);
                }
            }
            catch
            {
            }
            var runSettings = Utilities.GetRunSettings(Container.ContainerReference, context);
            var tgridData = GetTGridDataObject(context);
            // Nothing is copied when there is no TGrid data object. The run-settings read lock is
            // released before the TGrid write lock is taken, so this method never holds the two
            // locks at once.
            if (tgridData != null)
            {
                int numberOfProcessorsMeshing;
                using (context.ContainerReadLock(runSettings.Container.ContainerReference))
                {
                    numberOfProcessorsMeshing = runSettings.NumberOfProcessorsMeshing;
                }
                using (context.ContainerWriteLock(tgridData.Container.ContainerReference))
                {
                    tgridData.RunParallel = runSettings.RunParallel;
                    tgridData.NumberOfProcs = runSettings.NumberOfProcessorsMeshing;
                }
            }

        }
       


        /// <summary>
        /// Maps AIM quantity names to a quantity kind, and several names can share one kind. For
        /// example, RadiationTemperature and TotalTemperature both give temperature, and Magnitude
        /// and both velocity-component names give velocity. Keys are matched case-sensitively.
        /// </summary>
        public static Dictionary<string, string> AimQuantity = new Dictionary<string, string>() {
    {"Temperature", "temperature"},
    {"RadiationTemperature", "temperature"},
    {"ConvectionTemperature", "temperature"},
    {"TotalTemperature", "temperature"},
    {"HeatFlux", "heat-flux"},
    {"HeatTransferCoefficient", "heat-transfer-coefficient"},
    {"Magnitude", "velocity"},
    {"CartesianVelocityComponents", "velocity"},
    {"CylindricalVelocityComponents", "velocity"},
    {"GaugeTotalPressure", "pressure"},
};
        /// <summary>
        /// Gives the default unit text for each quantity kind that appears as a value in
        /// AimQuantity, so the two lookups chain: HeatFlux gives heat-flux, which gives W m^-2. All
        /// five kinds used in AimQuantity have an entry here.
        /// </summary>
        public static Dictionary<string, string> FluentDefaultUnits = new Dictionary<string, string>() {
     {"temperature", "K"},
     {"heat-flux", "W m^-2"},
     {"heat-transfer-coefficient", "W m^-2 K^-1"},
     {"velocity", "m s^-1"},
     {"pressure", "Pa"},
 };



        /// <summary>
        /// Flattens one boundary-condition dictionary into zone variables. The input is first
        /// stored in the static AimToFluentConverter.aimDict, which every converter below reads
        /// when it is compared, so that assignment must come first. Each key is added exactly once
        /// and holds either a string or null when the boundary type or option makes it
        /// inapplicable. Add throws on a repeated key, so a new variable needs a new name.
        /// </summary>
        public Dictionary<string, string> GetZoneVarMAP(Dictionary<string, object> aimDict)
        {
            AimToFluentConverter.aimDict = aimDict;

            // The thermal-bc code is set only for walls and solids and follows Energy/Option.
            // Temperature gives 0; HeatFlux, Insulated or HeatFlow give 1; Convection gives 2;
            // Radiation gives 4; ConvectionAndRadiation gives 5. Any other option, or any other
            // boundary type, gives null.
            Dictionary<string, string> svars = new Dictionary<string, string>();

            // Thermal Boundary Condition start here

            svars.Add("thermal-bc",
                     (new AimToFluentConverter("BoundaryType") == "Wall" | 
                      new AimToFluentConverter("BoundaryType") == "Solid") ? 
                           ((GetValueOfPath("Energy/Option", aimDict)) == "Temperature") ? "0" :
                           ((GetValueOfPath("Energy/Option", aimDict)) == "HeatFlux" || 
                            (GetValueOfPath("Energy/Option", aimDict)) == "Insulated" || 
                            (GetValueOfPath("Energy/Option", aimDict)) == "HeatFlow") ? "1" :
                           ((GetValueOfPath("Energy/Option", aimDict)) == "Convection") ? "2" :
                           ((GetValueOfPath("Energy/Option", aimDict)) == "Radiation") ? "4" :
                           ((GetValueOfPath("Energy/Option", aimDict)) == "ConvectionAndRadiation") ? "5" : null : null);

            // For walls and solids, t is the plain Energy/Temperature. For an inlet whose
            // Flow/Option is Velocity, Energy/Option chooses between the total and the static
            // temperature. Every other boundary gives null.
            svars.Add("t",
                    ((new AimToFluentConverter("BoundaryType") == "Wall" | new AimToFluentConverter("BoundaryType") == "Solid") ?
                            GetValueOfPath("Energy/Temperature", aimDict) :
                        (new AimToFluentConverter("BoundaryType", "Inlet") & new AimToFluentConverter("Flow/Option", "Velocity")) ?
                            ((GetValueOfPath("Energy/Option", aimDict)) == "TotalTemperature") ? (GetValueOfPath("Energy/TotalTemperature", aimDict)) :
                            (GetValueOfPath("Energy/Temperature", aimDict)) : null));

            // t0 applies only to inlets and outlets. Pressure flow takes the total temperature,
            // MassFlow flow picks total or static temperature by Energy/Option, and any other flow
            // option gives null. Example: an outlet with MassFlow and Energy/Option Temperature
            // gets Energy/Temperature.
            svars.Add("t0",
                        (new AimToFluentConverter("BoundaryType") == "Inlet" | new AimToFluentConverter("BoundaryType") == "Outlet") ?
                        new AimToFluentConverter("Flow/Option") == "Pressure" ? (GetValueOfPath("Energy/TotalTemperature", aimDict)) :
                        new AimToFluentConverter("Flow/Option") == "MassFlow" ?
                        ((GetValueOfPath("Energy/Option", aimDict)) == "TotalTemperature") ? (GetValueOfPath("Energy/TotalTemperature", aimDict)) :
                        (GetValueOfPath("Energy/Temperature", aimDict)) : null : null
                        );

            // q, h, tinf, ex-emiss and trad are each read straight from their Energy path for
            // walls and solids, whatever the thermal option is. They are null for every other
            // boundary type.
            svars.Add("q", (new AimToFluentConverter("BoundaryType") == "Wall" | new AimToFluentConverter("BoundaryType") == "Solid") ?
                            GetValueOfPath("Energy/HeatFlux", aimDict) : null);

            svars.Add("h", (new AimToFluentConverter("BoundaryType") == "Wall" | new AimToFluentConverter("BoundaryType") == "Solid") ?
                            GetValueOfPath("Energy/HeatTransferCoefficient", aimDict) : null);

            svars.Add("tinf", (new AimToFluentConverter("BoundaryType") == "Wall" | new AimToFluentConverter("BoundaryType") == "Solid") ?
                            GetValueOfPath("Energy/ConvectionTemperature", aimDict) : null);

            svars.Add("ex-emiss", (new AimToFluentConverter("BoundaryType") == "Wall" | new AimToFluentConverter("BoundaryType") == "Solid") ?
                            GetValueOfPath("Energy/Emissivity", aimDict) : null);

            svars.Add("trad", (new AimToFluentConverter("BoundaryType") == "Wall" | new AimToFluentConverter("BoundaryType") == "Solid") ?
                            GetValueOfPath("Energy/RadiationTemperature", aimDict) : null);

            // Thermal Boundary Condition ends here 
            // Mechanical Boundary Condition start here 

            svars.Add("motion-bc",
                        (new AimToFluentConverter("BoundaryType") == "Wall") ?
                        (new AimToFluentConverter("Flow/WallVelocity/Option") == "Moving") ? "1" : "0" : null);

            // As with motion-bc, components? and rotating? are set only for walls, as #t or #f by
            // the moving-wall option. They are null elsewhere, and since one option value is
            // compared, at most one of them is #t.
            svars.Add("components?",
                        (new AimToFluentConverter("BoundaryType") == "Wall") ?
                        (new AimToFluentConverter("Flow/WallVelocity/MovingWall/Option") == "Components") ? "#t" : "#f" : null);

            svars.Add("rotating?",
                        (new AimToFluentConverter("BoundaryType") == "Wall") ?
                        (new AimToFluentConverter("Flow/WallVelocity/MovingWall/Option") == "Rotating") ? "#t" : "#f" : null);

            // vmag and omega have no boundary-type test. vmag takes the first non-null of the flow
            // magnitude and the moving-wall magnitude, so the flow magnitude wins when both exist.
            svars.Add("vmag", GetFirstAvailable(new List<string>() {
                GetValueOfPath("Flow/Velocity/Magnitude",aimDict),
                GetValueOfPath("Flow/WallVelocity/MovingWall/Magnitude",aimDict)
                }));

            svars.Add("omega",
                        GetValueOfPath("Flow/WallVelocity/MovingWall/AngularSpeed", aimDict));


            // relative? stays null for a wall whose reference-frame option is neither
            // RelativeToPhysicsRegion nor Absolute.
            svars.Add("relative?",
                        (new AimToFluentConverter("BoundaryType") == "Wall") ?
                        (new AimToFluentConverter("Flow/ReferenceFrame/Option") == "RelativeToPhysicsRegion") ? "#t" :
                        (new AimToFluentConverter("Flow/ReferenceFrame/Option") == "Absolute") ? "#f" : null : null);

            // p0 takes the first non-null of the gauge, stationary-frame and rotating-frame total
            // pressures, in that order.
            svars.Add("p0", GetFirstAvailable(new List<string>() {
                GetValueOfPath("Flow/Pressure/GaugeTotalPressure", aimDict),
                GetValueOfPath("Flow/Pressure/StationaryFrameTotalPressure", aimDict),
                GetValueOfPath("Flow/Pressure/RotatingFrameTotalPressure", aimDict)
        }));

            // ni, nj and nk take components 0, 1 and 2 from the same five direction paths. The
            // order of precedence is moving-wall direction, Cartesian backflow, Cartesian flow
            // direction, cylindrical flow direction, then cylindrical backflow. Each component is
            // resolved on its own by GetFirstAvailable.
            var ni = new List<string>() {
                GetValueOfPath("Flow/WallVelocity/MovingWall/Direction/CartesianVectorComponents", aimDict , 0),
                GetValueOfPath("Flow/AllowReverseFlow/BackflowDirection/CartesianDirectionComponents", aimDict , 0),
                GetValueOfPath("Flow/FlowDirection/CartesianDirectionComponents", aimDict , 0),
                GetValueOfPath("Flow/FlowDirection/CylindricalDirectionComponents", aimDict , 0),
                GetValueOfPath("Flow/AllowReverseFlow/BackflowDirection/CylindricalDirectionComponents", aimDict , 0)

            };

            var nj = new List<string>() {
                GetValueOfPath("Flow/WallVelocity/MovingWall/Direction/CartesianVectorComponents", aimDict , 1),
                GetValueOfPath("Flow/AllowReverseFlow/BackflowDirection/CartesianDirectionComponents", aimDict , 1),
                GetValueOfPath("Flow/FlowDirection/CartesianDirectionComponents", aimDict , 1),
                GetValueOfPath("Flow/FlowDirection/CylindricalDirectionComponents", aimDict , 1),
                GetValueOfPath("Flow/AllowReverseFlow/BackflowDirection/CylindricalDirectionComponents", aimDict , 1)

            };

            var nk = new List<string>() {
                GetValueOfPath("Flow/WallVelocity/MovingWall/Direction/CartesianVectorComponents", aimDict , 2),
                GetValueOfPath("Flow/AllowReverseFlow/BackflowDirection/CartesianDirectionComponents", aimDict , 2),
                GetValueOfPath("Flow/FlowDirection/CartesianDirectionComponents", aimDict , 2),
                GetValueOfPath("Flow/FlowDirection/CylindricalDirectionComponents", aimDict , 2),
                GetValueOfPath("Flow/AllowReverseFlow/BackflowDirection/CylindricalDirectionComponents", aimDict , 2)

            };
            svars.Add("ni", GetFirstAvailable(ni));
            svars.Add("nj", GetFirstAvailable(nj));
            svars.Add("nk", GetFirstAvailable(nk));

            // u, v and w are filled only for an inlet whose velocity is given as Components. Each
            // takes index 0, 1 or 2 of the Cartesian or cylindrical component list chosen by
            // Velocity/Components/Option. Any other components option gives null.
            var u = (new AimToFluentConverter("BoundaryType", "Inlet") & new AimToFluentConverter("Flow/Velocity/Option", "Components")) ?
                    (new AimToFluentConverter("Flow/Velocity/Components/Option")) == "Cartesian" ?
                        GetValueOfPath("Flow/Velocity/Components/CartesianVelocityComponents", aimDict, 0) :
                    (new AimToFluentConverter("Flow/Velocity/Components/Option")) == "Cylindrical" ?
                        GetValueOfPath("Flow/Velocity/Components/CylindricalVelocityComponents", aimDict, 0) : null : null;

            var v = (new AimToFluentConverter("BoundaryType", "Inlet") & new AimToFluentConverter("Flow/Velocity/Option", "Components")) ?
                    (new AimToFluentConverter("Flow/Velocity/Components/Option")) == "Cartesian" ?
                        (GetValueOfPath("Flow/Velocity/Components/CartesianVelocityComponents", aimDict, 1)) :
                    (new AimToFluentConverter("Flow/Velocity/Components/Option")) == "Cylindrical" ?
                        (GetValueOfPath("Flow/Velocity/Components/CylindricalVelocityComponents", aimDict, 1)) : null : null;

            var w = (new AimToFluentConverter("BoundaryType", "Inlet") & new AimToFluentConverter("Flow/Velocity/Option", "Components")) ?
                    (new AimToFluentConverter("Flow/Velocity/Components/Option")) == "Cartesian" ?
                        (GetValueOfPath("Flow/Velocity/Components/CartesianVelocityComponents", aimDict, 2)) :
                    (new AimToFluentConverter("Flow/Velocity/Components/Option")) == "Cylindrical" ?
                        (GetValueOfPath("Flow/Velocity/Components/CylindricalVelocityComponents", aimDict, 2)) : null : null;


            svars.Add("u", u); svars.Add("v", v); svars.Add("w", w);

            // mass-flow applies only to an outlet whose Flow/Option is MassFlow.
            var massFlow = (new AimToFluentConverter("BoundaryType", "Outlet") & new AimToFluentConverter("Flow/Option", "MassFlow")) ?
                GetValueOfPath("Flow/MassFlow/MassFlowRate", aimDict) : null;
            svars.Add("mass-flow", massFlow);

            // k and o are read only for an inlet whose turbulence option is TransportVariables.
            var k = (new AimToFluentConverter("BoundaryType", "Inlet") & new AimToFluentConverter("Turbulence/Option", "TransportVariables")) ?
                GetValueOfPath("Turbulence/TurbulenceKineticEnergy", aimDict) : null;
            svars.Add("k", k);

            var o = (new AimToFluentConverter("BoundaryType", "Inlet") & new AimToFluentConverter("Turbulence/Option", "TransportVariables")) ?
                GetValueOfPath("Turbulence/TurbulenceEddyFrequency", aimDict) : null;
            svars.Add("o", o);

            // Both operands reach each overloaded operator already evaluated, so every option
            // lookup runs, and the chain of | is true when any intensity option matches. Example:
            // an inlet with IntensityAndViscosityRatio gets turb-intensity here and
            // turb-viscosity-ratio below, but no length scale and no hydraulic diameter.
            var turb_intensity = (new AimToFluentConverter("BoundaryType", "Inlet") &
                         (
                         new AimToFluentConverter("Turbulence/Option", "IntensityAndLengthScale") |
                         new AimToFluentConverter("Turbulence/Option", "IntensityAndHydraulicDiameter") |
                         new AimToFluentConverter("Turbulence/Option", "IntensityAndViscosityRatio"))) ?
                         GetValueOfPath("Turbulence/TurbulenceIntensity", aimDict) : null;
            svars.Add("turb-intensity", turb_intensity);

            var turb_lengthScale = (new AimToFluentConverter("BoundaryType", "Inlet") &
                         new AimToFluentConverter("Turbulence/Option", "IntensityAndLengthScale")) ?
                         GetValueOfPath("Turbulence/TurbulenceLengthScale", aimDict) : null;

            svars.Add("turb-length-scale", turb_lengthScale);


            var turb_viscosityRation = (new AimToFluentConverter("BoundaryType", "Inlet") &
                         new AimToFluentConverter("Turbulence/Option", "IntensityAndViscosityRatio")) ?
                         GetValueOfPath("Turbulence/TurbulenceViscosityRatio", aimDict) : null;
            svars.Add("turb-viscosity-ratio", turb_viscosityRation);

            var turb_hydraulicDiameter = (new AimToFluentConverter("BoundaryType", "Inlet") &
                         new AimToFluentConverter("Turbulence/Option", "IntensityAndHydraulicDiameter")) ?
                         GetValueOfPath("Turbulence/HydraulicDiameter", aimDict) : null;
            svars.Add("turb-hydraulic-diam", turb_hydraulicDiameter);

            // p takes the first non-null static pressure: at minimum radius, then gauge static,
            // then entrainment. Like p0, it has no boundary-type test.
            var p = GetFirstAvailable(new List<string>() {
            GetValueOfPath("Flow/Pressure/GaugeStaticPressureAtMinimumRadius", aimDict),
            GetValueOfPath("Flow/Pressure/GaugeStaticPressure",aimDict) ,
            GetValueOfPath("Flow/Pressure/GaugeEntrainmentPressure",aimDict)
            });
            svars.Add("p", p);

            // velocity-spec applies to inlets, outlets and openings whose Flow/Option is Velocity.
            // A NormalToBoundary flow direction gives 2 before the velocity option is checked.
            // Otherwise Components gives 1 and anything else gives 0.
            var velocityspec = ((new AimToFluentConverter("BoundaryType", "Inlet") |
                new AimToFluentConverter("BoundaryType", "Outlet") |
                new AimToFluentConverter("BoundaryType", "Opening")) &
                new AimToFluentConverter("Flow/Option", "Velocity")) ?

                    new AimToFluentConverter("Flow/FlowDirection/Option") == "NormalToBoundary" ? "2" :
                    new AimToFluentConverter("Flow/Velocity/Option") == "Components" ? "1" : "0" : null;
            svars.Add("velocity-spec", velocityspec);

            // ke-spec numbers the inlet turbulence options 0 to 3, in a different order from the
            // intensity tests above: TransportVariables 0, LengthScale 1, ViscosityRatio 2,
            // HydraulicDiameter 3. An unlisted option or a non-inlet boundary gives null.
            var kespec = new AimToFluentConverter("BoundaryType") == "Inlet" ?
                    new AimToFluentConverter("Turbulence/Option") == "TransportVariables" ? "0" :
                    new AimToFluentConverter("Turbulence/Option") == "IntensityAndLengthScale" ? "1" :
                    new AimToFluentConverter("Turbulence/Option") == "IntensityAndViscosityRatio" ? "2" :
                    new AimToFluentConverter("Turbulence/Option") == "IntensityAndHydraulicDiameter" ? "3" : null : null;
            svars.Add("ke-spec", kespec);

            // The flow-direction option is tried first, so whenever it is non-null the
            // velocity-components option is not consulted. For instance, NormalToBoundary there
            // makes the coordinate system null even if the components option is Cartesian.
            var cSys = GetFirstAvailable(new List<string>() {
                GetValueOfPath("Flow/FlowDirection/Option",aimDict),
                GetValueOfPath("Flow/Velocity/Components/Option",aimDict)
                }) == "Cartesian" ? "0" :
               GetFirstAvailable(new List<string>() {
                GetValueOfPath("Flow/FlowDirection/Option",aimDict),
                GetValueOfPath("Flow/Velocity/Components/Option",aimDict)
                }) == "Cylindrical" ? "1" :
               GetFirstAvailable(new List<string>() {
                GetValueOfPath("Flow/FlowDirection/Option",aimDict),
                GetValueOfPath("Flow/Velocity/Components/Option",aimDict)
                }) == "CylindricalWithTangentialVelocity" ? "2" : null;
            svars.Add("coordinate-system", cSys);

            // direction-spec is worked out for every Flow/Option text except Velocity, and a null
            // text also differs from Velocity. NormalToBoundary gives 1, a FromNeighboringCell
            // backflow direction gives 2, an explicit Cartesian or cylindrical direction gives 0,
            // and anything else gives null.
            var dspec = new AimToFluentConverter("Flow/Option") != "Velocity" ?
                new AimToFluentConverter("Flow/FlowDirection/Option", "NormalToBoundary").isValueEqual() ? "1" :
                new AimToFluentConverter("Flow/AllowReverseFlow/BackflowDirection/Option", "FromNeighboringCell").isValueEqual() ? "2" :
                        (new AimToFluentConverter("Flow/FlowDirection/Option", "Cylindrical") |
                        new AimToFluentConverter("Flow/FlowDirection/Option", "Cartesian") |
                        new AimToFluentConverter("Flow/FlowDirection/Option", "CylindricalWithTangentialVelocity")) ? "0" : null : null;

            svars.Add("direction-spec", dspec);

            // radial? and avg-press-spec? apply only to outlets whose Flow/Option is Pressure. The
            // comparisons are exact, so only "True" and "Average" give #t; any other text,
            // including "true", gives #f.
            var radialq = (new AimToFluentConverter("BoundaryType") == "Outlet" & new AimToFluentConverter("Flow/Option") == "Pressure") ?
                    new AimToFluentConverter("Flow/Pressure/RadialEquilibrium") == "True" ? "#t" : "#f" : null;

            svars.Add("radial?", radialq);

            var avgquestion = (new AimToFluentConverter("BoundaryType") == "Outlet" & new AimToFluentConverter("Flow/Option") == "Pressure") ?
                    new AimToFluentConverter("Flow/Pressure/PressureAveraging/Option") == "Average" ? "#t" :
                     "#f" : null;
            svars.Add("avg-press-spec?", avgquestion);

            return svars;
        }

        /// <summary>
        /// Returns the first non-null entry, or null for an empty or all-null list. An empty string
        /// is not null, so it is returned.
        /// </summary>
        public string GetFirstAvailable(List<string> rvalList)
        {
            foreach (var str in rvalList)
            {
                if (str != null) return str;
            }
            return null;
        }

        /// <summary>
        /// Refers to one slash path in the shared static dictionary, optionally with an expected
        /// value. == and != test the looked-up text against a given string, while &amp;, | and !
        /// test it against the value passed to the constructor. Nothing is cached, so every
        /// comparison repeats the lookup.
        /// </summary>
        private class AimToFluentConverter
        {
            string value;
            string path;

            /// <summary>
            /// Static, so every instance and every GetZoneVarMAP call share one dictionary. All
            /// lookups see the value set by the latest call.
            /// </summary>
            public static Dictionary<string, object> aimDict;

            /// <summary>
            /// When v is omitted the expected value is null, so isValueEqual is true only when the
            /// path yields null.
            /// </summary>
            public AimToFluentConverter(string p, string v = null)
            {
                this.path = p;
                this.value = v;
            }

            public string GetValue()
            {
                return GetValueOfPath(path, aimDict);
            }

            /// <summary>
            /// String == is ordinal and case-sensitive, and two nulls count as equal.
            /// </summary>
            public bool isValueEqual()
            {
                var kval = (GetValueOfPath(path, aimDict));
                if (kval == value)
                    return true;
                else return false;
            }

            /// <summary>
            /// Both operands arrive already evaluated, so both path lookups run even when the first
            /// does not match.
            /// </summary>
            public static bool operator &(AimToFluentConverter ob1, AimToFluentConverter ob2)
            {
                if (ob1.isValueEqual() && ob2.isValueEqual())
                    return true;
                else
                    return false;
            }

            public static bool operator |(AimToFluentConverter ob1, AimToFluentConverter ob2)
            {
                if (ob1.isValueEqual() || ob2.isValueEqual())
                    return true;
                else
                    return false;
            }

            /// <summary>
            /// The mixed bool overloads let one comparison's result combine with another converter,
            /// as in (a | b) &amp; c.
            /// </summary>
            public static bool operator &(bool ob1, AimToFluentConverter ob2)
            {
                if (ob1 == true && ob2.isValueEqual())
                    return true;
                else
                    return false;
            }

            public static bool operator |(bool ob1, AimToFluentConverter ob2)
            {
                if (ob1 == true || ob2.isValueEqual())
                    return true;
                else
                    return false;
            }

            /// <summary>
            /// Gives the same result as the other &amp; forms: true only when the converter matches
            /// and the bool is true.
            /// </summary>
            public static bool operator &(AimToFluentConverter ob1, bool ob2)
            {
                if (ob1.isValueEqual() == true)
                    if (ob2 == true)
                        return true;
                return false;

            }

            public static bool operator |(AimToFluentConverter ob1, bool ob2)
            {
                if (ob1.isValueEqual() == true || ob2 == true)
                    return true;
                else
                    return false;
            }

            /// <summary>
            /// Negates the match against the constructor value.
            /// </summary>
            public static bool operator !(AimToFluentConverter ob1)
            {
                if (ob1.isValueEqual())
                    return false;
                else
                    return true;
            }

            /// <summary>
            /// Ignores the constructor value and compares the looked-up text with val. A null val
            /// matches when the lookup yields null.
            /// </summary>
            public static bool operator ==(AimToFluentConverter ob1, string val)
            {
                var kval = ob1.GetValue();
                if (kval == val)
                    return true;
                else return false;
            }

            /// <summary>
            /// Always the exact inverse of ==.
            /// </summary>
            public static bool operator !=(AimToFluentConverter ob1, string val)
            {
                var kval = ob1.GetValue();
                if (kval != val)
                    return true;
                else return false;
            }
        }

        /// <summary>
        /// Static, so one flag is shared by every SetupData instance. It starts false.
        /// </summary>
        public static bool IsDPRSMUpdateInProgress = false;
    }
}
