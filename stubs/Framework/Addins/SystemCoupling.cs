// Stand-in for the host's system coupling data transfer (Melmedex.Addins.Infrastructure.
// SystemCouplingDataTransfer): the participant, region and variable entities a coupled setup
// describes, and the provider that hands them to a coupling system. Not the real host.
using System;
using System.Collections.Generic;
using System.Linq;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.Persistence;
using Melmedex.Core.Units;
using Melmedex.Addins.Infrastructure.SystemCouplingDataTransfer.Participants;
using Melmedex.Addins.Infrastructure.SystemCouplingDataTransfer.Participants.ConcreteClasses;

namespace Melmedex.Addins.Infrastructure.SystemCouplingDataTransfer.Participants
{
    public enum DataTypeEnumeration
    {
        SCALAR,
        VECTOR,
    }

    public enum TopologyType
    {
        Undefined = 0,
        Line = 1,
        Surface = 2,
        Volume = 3,
    }

    /// <summary>A lock that is released when disposed.</summary>
    public interface IReadWriteLock : IDisposable
    {
    }
}

namespace Melmedex.Addins.Infrastructure.SystemCouplingDataTransfer.Participants.BaseClasses
{
    /// <summary>A solver taking part in a coupled analysis, with the regions and variables it exchanges.</summary>
    public abstract class SystemCouplingParticipant : DataObject
    {
        protected SystemCouplingParticipant(string name, string displayName, UnitSystemType unitSystem, UnitSystemBaseUnitsType baseUnits,
            List<SystemCouplingRegion> regions, List<SystemCouplingVariable> variables, bool persist, DataObjectContainer container)
            : base(name, container)
        {
            DisplayText = displayName;
            UnitSystem = unitSystem;
            Regions = regions.Select(r => r.GetDataReference()).ToList();
            Variables = variables.Select(v => v.GetDataReference()).ToList();
        }

        public UnitSystemType UnitSystem { get; set; }
        public List<DataReference> Regions { get; set; }
        public List<DataReference> Variables { get; set; }

        /// <summary>Deletes the regions and variables this participant holds.</summary>
        public void DeleteContainedDataObjects()
        {
            foreach (var reference in Regions.Concat(Variables).ToList())
            {
                var entity = Container.GetDataObject(reference);
                if (entity != null)
                {
                    Container.DeleteDataObject(entity);
                }
            }
            Regions.Clear();
            Variables.Clear();
        }
    }
}

namespace Melmedex.Addins.Infrastructure.SystemCouplingDataTransfer.Participants.ConcreteClasses
{
    using Melmedex.Addins.Infrastructure.SystemCouplingDataTransfer.Participants.BaseClasses;

    [DataEntity("SystemCouplingVariable")]
    public class SystemCouplingVariable : DataObject
    {
        public SystemCouplingVariable(string name, string displayName, string quantityType, DataTypeEnumeration dataType, DataObjectContainer container)
            : base(name, container)
        {
            DisplayText = displayName;
            QuantityType = quantityType;
            DataType = dataType;
        }

        public string QuantityType { get; set; }
        public DataTypeEnumeration DataType { get; set; }
    }

    [DataEntity("SystemCouplingRegion")]
    public class SystemCouplingRegion : DataObject
    {
        public SystemCouplingRegion(string name, string displayName, TopologyType topology, List<SystemCouplingVariable> outputVariables, List<SystemCouplingVariable> inputVariables, DataObjectContainer container)
            : base(name, container)
        {
            DisplayText = displayName;
            Topology = topology;
            OutputVariables = outputVariables.Select(v => v.GetDataReference()).ToList();
            InputVariables = inputVariables.Select(v => v.GetDataReference()).ToList();
        }

        public TopologyType Topology { get; set; }
        public List<DataReference> OutputVariables { get; set; }
        public List<DataReference> InputVariables { get; set; }
    }

    [DataEntity("SystemCouplingTransientCoSimulationParticipant")]
    public class SystemCouplingTransientCoSimulationParticipant : SystemCouplingParticipant
    {
        public SystemCouplingTransientCoSimulationParticipant(string name, string displayName, UnitSystemType unitSystem, UnitSystemBaseUnitsType baseUnits,
            List<SystemCouplingRegion> regions, List<SystemCouplingVariable> variables, bool persist, DataObjectContainer container)
            : base(name, displayName, unitSystem, baseUnits, regions, variables, persist, container)
        {
        }
    }

    [DataEntity("SystemCouplingSteadyCoSimulationParticipant")]
    public class SystemCouplingSteadyCoSimulationParticipant : SystemCouplingParticipant
    {
        public SystemCouplingSteadyCoSimulationParticipant(string name, string displayName, UnitSystemType unitSystem, UnitSystemBaseUnitsType baseUnits,
            List<SystemCouplingRegion> regions, List<SystemCouplingVariable> variables, bool persist, DataObjectContainer container)
            : base(name, displayName, unitSystem, baseUnits, regions, variables, persist, container)
        {
        }
    }
}

namespace Melmedex.Addins.Infrastructure.SystemCouplingDataTransfer
{
    /// <summary>The data transfer providers of system coupling.</summary>
    public static class SystemCouplingDataTransferProvider
    {
        /// <summary>Provides a setup's coupling participant to the coupling systems connected to it.</summary>
        [DataEntity("SystemCouplingSetupData")]
        public class SystemCouplingSetupDataTransferProvider : DataObject
        {
            public SystemCouplingSetupDataTransferProvider(string name, DataObjectContainer container) : base(name, container)
            {
                DataConnections = new List<Guid>();
            }

            public DataReference TransferDataObject { get; set; }
            public List<Guid> DataConnections { get; set; }

            public void Reset()
            {
                TransferDataObject = null;
            }
        }
    }
}

namespace Melmedex.Addins.Infrastructure.SystemCouplingDataTransfer
{
    /// <summary>Gives a loaded setup container the coupling provider that older versions did not save.</summary>
    public static class SystemCouplingOnContainerLoadMigrator
    {
        public static void Migrate(PersistenceContext context, DataObjectContainer container)
        {
            if (container.GetDataObjectsByType<SystemCouplingDataTransferProvider.SystemCouplingSetupDataTransferProvider>().Count == 0)
            {
                new SystemCouplingDataTransferProvider.SystemCouplingSetupDataTransferProvider("Setup Coupling Data", container);
            }
        }
    }
}
