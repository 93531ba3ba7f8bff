// Stand-in for the host's parameter manager (Melmedex.ParameterManager): keeps the parameters the
// add-in creates, the entity properties they are associated with, and the design points.
// Not the real host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.DataSpecs;
using Melmedex.ParameterManager.Data;
using Melmedex.Utilities.Collections;

namespace Melmedex.ParameterManager.Data
{
    /// <summary>A project parameter, associated with one entity property.</summary>
    [DataEntity("Parameter")]
    public class ParameterEntity : DataObject
    {
        public ParameterEntity(string name, DataObjectContainer container) : base(name, container)
        {
        }

        public DataReference Entity { get; set; }
        public string PropertyName { get; set; }
        public bool IsOutput { get; set; }
        public string Expression { get; set; }

        /// <summary>The current value of the associated property.</summary>
        public object Value
        {
            get { return Entity == null || !Entity.IsAlive ? null : Container.Project.GetProperty(Entity, PropertyName); }
        }
    }

    /// <summary>A design point: a set of parameter values.</summary>
    [DataEntity("DesignPoint")]
    public class DesignPointEntity : DataObject
    {
        public DesignPointEntity(string name, DataObjectContainer container) : base(name, container)
        {
            ParameterValues = new Dictionary<string, object>();
        }

        public bool JustDuplicated { get; set; }
        public Dictionary<string, object> ParameterValues { get; set; }
    }

    internal static class Parameters
    {
        internal const string ContainerId = "Parameters";

        internal static DataObjectContainer Container(IQueryContext context)
        {
            return (context ?? CurrentContext.AsQueryContext).Project.GetStaticContainerObject(ContainerId);
        }

        internal static IEnumerable<ParameterEntity> All(IQueryContext context)
        {
            return Container(context).GetDataObjectsByType<ParameterEntity>();
        }
    }
}

namespace Melmedex.ParameterManager.Commands
{
    public static class CreateParameterCommand
    {
        /// <summary>Creates a parameter for an entity property and returns it.</summary>
        public static DataReference InvokeAndWait(IProtectedContext context, DataReference entity, string propertyName, bool? isDesignPointParameter, bool isOutput, string expression, string displayText)
        {
            var container = Parameters.Container(context);
            var number = Parameters.All(context).Count() + 1;
            while (Parameters.All(context).Any(p => p.Name == "P" + number))
            {
                number++;
            }
            var parameter = new ParameterEntity("P" + number, container)
            {
                Entity = entity,
                PropertyName = propertyName,
                IsOutput = isOutput,
                Expression = expression,
                DisplayText = displayText,
            };
            return parameter.GetDataReference();
        }
    }

    public static class DeleteParameterCommand
    {
        public static void InvokeAndWait(IProtectedContext context, DataReference parameter)
        {
            var entity = context.Project.Bind<ParameterEntity>(parameter);
            entity.Container.DeleteDataObject(entity);
        }
    }

    public static class DisassociateParameterCommand
    {
        public static void InvokeAndWait(IProtectedContext context, DataReference parameter, DataReference entity, string propertyName)
        {
            var bound = context.Project.TryBind<ParameterEntity>(parameter);
            if (bound != null && bound.Entity == entity && bound.PropertyName == propertyName)
            {
                bound.Entity = null;
            }
        }
    }

    /// <summary>Gives the target container a parameter for each parameter of the source container, on its copy of the entity (same identifier, else the entity of the same type).</summary>
    public static class DuplicateParametersForContainerCommand
    {
        public static void InvokeAndWait(IProtectedContext context, DataContainerReference source, DataContainerReference target)
        {
            foreach (var parameter in Parameters.All(context).Where(p => p.Entity != null && p.Entity.Container == source).ToList())
            {
                var candidates = context.Project.GetDataReferencesByType(target, parameter.Entity.Type).ToList();
                var targetEntity = candidates.FirstOrDefault(c => c.DataIdentifier == parameter.Entity.DataIdentifier) ?? candidates.FirstOrDefault();
                if (targetEntity != null)
                {
                    CreateParameterCommand.InvokeAndWait(context, targetEntity, parameter.PropertyName, null, parameter.IsOutput, parameter.Expression, parameter.DisplayText);
                }
            }
        }
    }
}

namespace Melmedex.ParameterManager.Queries
{
    public static class GetAllParametersForContainerQuery
    {
        public static DataReferenceSet InvokeAndWait(IQueryContext context, DataContainerReference container)
        {
            return new DataReferenceSet(Parameters.All(context).Where(p => p.Entity != null && p.Entity.Container == container).Select(p => p.GetDataReference()).ToList());
        }
    }

    /// <summary>The entities of a container that have parameters.</summary>
    public static class GetParametersForContainerQuery
    {
        public static DataReferenceSet InvokeAndWait(IQueryContext context, DataContainerReference container)
        {
            return new DataReferenceSet(Parameters.All(context).Where(p => p.Entity != null && p.Entity.Container == container).Select(p => p.Entity).Distinct().ToList());
        }
    }

    public static class GetParametersForEntityPropertyQuery
    {
        public static DataReferenceSet InvokeAndWait(IQueryContext context, DataReference entity, string propertyName)
        {
            return new DataReferenceSet(Parameters.All(context).Where(p => p.Entity == entity && p.PropertyName == propertyName).Select(p => p.GetDataReference()).ToList());
        }
    }

    /// <summary>The entity with the names of its properties that have parameters.</summary>
    public static class GetParameterizedEntityPropertiesQuery
    {
        public static ParameterizedEntityPropertiesCollection InvokeAndWait(IQueryContext context, DataReference entity, DataContainerReference container)
        {
            var result = new ParameterizedEntityPropertiesCollection();
            var properties = Parameters.All(context).Where(p => p.Entity == entity).Select(p => p.PropertyName).Distinct().ToList();
            if (properties.Count > 0)
            {
                result.Add(entity, properties);
            }
            return result;
        }
    }

    public static class GetAllDesignPointsQuery
    {
        public static DataReferenceSet InvokeAndWait(IQueryContext context)
        {
            return new DataReferenceSet(Parameters.Container(context).GetDataObjectsByType<DesignPointEntity>().Select(d => d.GetDataReference()).ToList());
        }
    }

    public static class GetDesignPointQuery
    {
        public static DataReference InvokeAndWait(IQueryContext context, string name)
        {
            var designPoint = Parameters.Container(context).GetDataObjectsByType<DesignPointEntity>().FirstOrDefault(d => d.Name == name);
            return designPoint == null ? null : designPoint.GetDataReference();
        }
    }

    /// <summary>Whether the design point holds the parameter's current value.</summary>
    public static class IsParameterInDesignPointUpToDateQuery
    {
        public static bool InvokeAndWait(IQueryContext context, DataReference parameter, DataReference designPoint)
        {
            var point = context.Project.TryBind<DesignPointEntity>(designPoint);
            var bound = context.Project.TryBind<ParameterEntity>(parameter);
            object value;
            return point != null && bound != null && point.ParameterValues.TryGetValue(bound.Name, out value) && Equals(value, bound.Value);
        }
    }
}

namespace Melmedex.Utilities.Collections
{
    /// <summary>Parameterized entities with the names of their parameterized properties.</summary>
    public class ParameterizedEntityPropertiesCollection : IEnumerable<KeyValuePair<DataReference, List<string>>>
    {
        private readonly List<KeyValuePair<DataReference, List<string>>> _items = new List<KeyValuePair<DataReference, List<string>>>();

        internal void Add(DataReference parameter, List<string> expressions)
        {
            _items.Add(new KeyValuePair<DataReference, List<string>>(parameter, expressions));
        }

        public IEnumerator<KeyValuePair<DataReference, List<string>>> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
