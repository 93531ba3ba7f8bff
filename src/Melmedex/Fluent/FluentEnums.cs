/*
 * Declares plain enums for case dimension and precision, cell kind, file type, network
 * interconnect and MPI type.
 */
namespace Melmedex.Fluent
{
    public enum CaseDimension
    {
        /// <summary>
        /// Undefined is member 0, so an unset CaseDimension field reads as Undefined.
        /// </summary>
        Undefined,
        TwoD,
        ThreeD
    }

    public enum CasePrecision
    {
        /// <summary>
        /// Single is member 0, so an unset CasePrecision defaults to Single rather than Double.
        /// </summary>
        Single,
        Double
    }

    public enum CellType
    {
        TGrid,
        Setup,
        Solution
    }

    /// <summary>
    /// Values are implicit and follow member order, so inserting or reordering members changes
    /// every later number wherever these values are stored or compared.
    /// </summary>
    public enum FileType
    {
        Mesh,
        Case,
        Data,
        Bc,
        Pdf,
        S2s,
        Flamelet,
        Dtrm,
        Udf,
        Udflib,
        UdfSource,
        Wave,
        SurfaceMonitors,
        VolumeMonitors,
        ReportDefFiles,
        ParticleInjections,
        BoundaryProfile,
        SolutionTranscript,
        SchemeFile,
        JOUFile,
        FluentResidualFile,
        InterpolateDataFile,
        registeredTypes,
        AbaqusFilbin,
        AbaqusInput,
        AbaqusOdb,
        Melmedex,
        MelmedexResults,
        CfxDefn,
        CfxResults,
        Cgns,
        CgnsMeshData,
        Ensight,
        Fidap,
        Fluent4,
        FluentMesh,
        Gambit,
        Hypermesh,
        IdeasUniv,
        LstcInput,
        LstcState,
        MarcPost,
        Mechanica,
        MetisCase,
        MetisZoneCase,
        Nastran,
        NastranOutput,
        PamDaisy,
        Patran,
        PatranResults,
        Pda,
        Prebfc,
        Plot3dGrid,
        Plot3dResults,
        StlAscii,
        StlBinary,
        TecplotBinary,
        VkiGeneric,
        Unknown,
        TransientCase
    }

    public enum InterConnect
    {
        /// <summary>
        /// Default is 0, the value of an unset InterConnect.
        /// </summary>
        Default,
        Ethernet,
        Myrinet,
        Infiniband
    }

    public enum MpiType
    {
        /// <summary>
        /// Default is 0, likewise the value of an unset MpiType.
        /// </summary>
        Default,
        Mpich2,
        Vmpi,
        Hp,
        Net
    }
}
