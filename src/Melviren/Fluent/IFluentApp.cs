using System;
using Melviren.Fluent.Cortex;
using Melviren.Core.Commands;

namespace Melviren.Fluent
{
    /// <summary>
    /// Defines the behaviors that the Fluent application must implement.
    /// </summary>
   public interface IFluentApp : ICortexDrivenApp 
   {
       /// <summary>
       /// Each of these handlers takes a command context, while the busy check below takes only a
       /// query context.
       /// </summary>
       void ExitFluent(ICommandContext context);
       void HandleACLEReleaseRequest(ICommandContext context);
       void KillBatchFluentJob(ICommandContext context);
       void StopFluent(ICommandContext context);

       /// <summary>
       /// This is the only member that takes a query context rather than a command context.
       /// </summary>
       void CheckIfFluentBusy(IQueryContext context);
   }

   /// <summary>
   ///  Defines the type of CaseDimension for Fluent
   /// </summary>
   public enum CaseDimension { Undefined = 0, TwoD = 1, ThreeD = 2 };

   /// <summary>
   ///  Defines the precision of the Fluent case
   /// </summary>
   public enum CasePrecision { Single = 0, Double = 1 };

   /// <summary>
   /// Defines the network architecture we are intending to send jobs across
   /// </summary>
   public enum InterConnect { Default = 0, Ethernet = 1, Myrinet = 2, Infiniband = 3 };


   /// <summary>
   /// Specific MPI option
   /// </summary>
   public enum MpiType
   {
       /// <summary>
       /// No member of this enum has an explicit value, so Default is 0 and inserting a member
       /// shifts every later one.
       /// </summary>
       Default,
       Mpich2,
       Vmpi,
       Hp,
       Net
   }

   /// <summary>
   /// The members have implicit values in declaration order, so new formats belong before Unknown,
   /// which stays last.
   /// </summary>
   public enum FileType
   {
       /// <summary>
       /// Mesh is 0, so a default FileType value reads as Mesh rather than Unknown.
       /// </summary>
       Mesh
     , Case
     , Data
     , Bc
     , Pdf
     , S2s
     , Flamelet
     , Dtrm
     , Udf
     , Udflib
     , UdfSource
     , Wave
     , SurfaceMonitors
     , VolumeMonitors
     , ParticleInjections
     , BoundaryProfile
     , AbaqusFilbin
     , AbaqusInput
     , AbaqusOdb
     , Melmedex
     , MelmedexResults
     , CfxDefn 
     , CfxResults 
     , Cgns
     , CgnsMeshData
     , Ensight
     , Fidap
     , Fluent4
     , FluentMesh
     , Gambit
     , Hypermesh
     , Ic3m
     , IdeasUniv
     , LstcInput
     , LstcState
     , MarcPost
     , Mechanica
     , MetisCase
     , MetisZoneCase
     , Nastran
     , NastranOutput
     , PamDaisy
     , Patran
     , PatranResults
     , Pda
     , Prebfc
     , Plot3dGrid
     , Plot3dResults
     , StlAscii
     , StlBinary
     , TecplotBinary
     , VkiGeneric
     , Unknown
   }
}
