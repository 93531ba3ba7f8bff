/*
 * Holds the settings of one continuous chart axis (plotted quantity, title, scale, automatic-range
 * flag and bounds) and mirrors changes to them into the scene graph through
 * SceneGraphChartGenerator. Logrithmic translates the stored Scale to and from the scene graph's
 * LogBase. GetRangePropertyValue reports a bound that is still at its infinite default as the
 * range the generator calculated for the owning chart. HandlePropertyChanges runs the base
 * handling first, then pushes each relevant changed property to the scene graph axis.
 */
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataSpecs;
using Melmedex.Utilities;
using Melmedex.Utilities.Collections;
using System;
using Melviren.SceneGraph.Nodes;
using Melviren.SceneGraph.Components;
using Melmedex.Core.DataModel;

namespace Melmedex.Fluent.Data
{    
    [DataEntity("AxisContinuous", Usage = SpecUsage.Entity, Exposure = ExposureLevel.Active, JournalVariableName = "AxisContinuous")]
    public class AxisContinuousEntity : DataObject
    {
        [Spec(Label = "QuantityName", Exposure = ExposureLevel.Active, Default = Data.XAxisQuantity.Iteration)]
        public XAxisQuantity QuantityName;
        [Spec(Label = "Title", Exposure = ExposureLevel.Active)]
        public string Title;
        [Spec(Label = "Scale", Exposure = ExposureLevel.Active, Default = Data.Scale.CommonLog)]
        public Data.Scale Scale;
        [Spec(Label = "AutomaticRange", Exposure = ExposureLevel.Active, Default = true)]
        public bool AutomaticRange;
        /// <summary>
        /// Negative infinity means no explicit minimum; GetRangePropertyValue swaps it for the
        /// calculated range, and switching AutomaticRange on restores it.
        /// </summary>
        [Spec(Label = "RangeMinimum", Exposure = ExposureLevel.Active, Default = Double.NegativeInfinity)]
        public double RangeMinimum;
        /// <summary>
        /// Positive infinity plays the same role for the maximum.
        /// </summary>
        [Spec(Label = "RangeMaximum", Exposure = ExposureLevel.Active, Default = Double.PositiveInfinity)]
        public double RangeMaximum;

        public AxisContinuousEntity(string name, DataObjectContainer container)
            : base(name, container)
        {            
        }

        /// <summary>
        /// This property holds the <see cref="Melviren.SceneGraph.Nodes.Node"/> that represents this entity's Axis
        /// </summary>
        public Node SceneGraphAxis { get; set; }

        /// <summary>
        /// Conversion from <see cref="Scale"/> to <see cref="Melviren.SceneGraph.Components.LogBase"/>
        /// </summary>
        internal LogBase Logrithmic
        {
            get
            {
                // Linear is what the getter returns for any Scale outside the three cases below.
                LogBase logBase = LogBase.Linear;
                switch (this.Scale)
                {
                    case Data.Scale.Linear:
                        logBase = LogBase.Linear;
                        break;
                    case Data.Scale.CommonLog:
                        logBase = LogBase.Base10;
                        break;
                    case Data.Scale.NaturalLog:
                        logBase = LogBase.NaturalLog;
                        break;
                }
                return logBase;
            }
            set
            {
                LogBase logBase = value;
                // A LogBase outside these three cases leaves Scale unchanged.
                switch (logBase)
                {
                    case LogBase.Linear:
                        this.Scale = Data.Scale.Linear;
                        break;
                    case LogBase.Base10:
                        this.Scale = Data.Scale.CommonLog;
                        break;
                    case LogBase.NaturalLog:
                        this.Scale = Data.Scale.NaturalLog;
                        break;
                }
            }
        }
        public object GetRangePropertyValue(string name)
        {
            // The owning chart is needed both to tell which side this axis is on and to ask the
            // generator for its calculated range.
            var chart = Utilities.GetChartFromAxis(CurrentContext.AsQueryContext, GetDataReference());
            string axisType = "AxisLeft";
            // If this axis is the chart's X axis, its range is looked up as "AxisBottom"; any
            // other axis is treated as "AxisLeft".
            if (chart.AxisX == GetDataReference())
                axisType = "AxisBottom";
            switch (name)
            {
                case "RangeMinimum":
                    double min = this.RangeMinimum;
                    // A minimum still at its negative-infinity default is replaced by the
                    // generator's computed value. The result is cast to double, so the generator
                    // must return one.
                    if (Double.IsNegativeInfinity(min))
                    {
                        min = (double)SceneGraphChartGenerator.Instance.GetCalculatedAxisRange(CurrentContext.AsQueryContext, chart.GetDataReference(), axisType, name);
                    }
                    return min;
                case "RangeMaximum":
                    double max = this.RangeMaximum;
                    // Likewise, a maximum still at positive infinity is replaced by the computed
                    // maximum.
                    if (Double.IsPositiveInfinity(max))
                    {
                        max = (double)SceneGraphChartGenerator.Instance.GetCalculatedAxisRange(CurrentContext.AsQueryContext, chart.GetDataReference(), axisType, name);
                    }
                    return max;
                default:
                    break;
            }
            // Names other than the two range bounds fall through to the ordinary property lookup.
            return GetPropertyValue(name);
        }

        protected override void HandlePropertyChanges(ReadOnlyDictionary<string, object> propertyChanges)
        {
            // The base handling runs before the scene graph is updated from the changed values.
            base.HandlePropertyChanges(propertyChanges);
            foreach (var kvp in propertyChanges)
            {
                switch (kvp.Key)
                {
                    // The raw Scale value is not forwarded. It is converted through Logrithmic and
                    // sent under the key "Logrithmic", so CommonLog reaches the scene graph as
                    // LogBase.Base10.
                    case "Scale":
                        // update the axis properties of scene graph
                        SceneGraphChartGenerator.Instance.UpdateAxisProperties(CurrentContext.AsWriteContext, GetDataReference(),
                        "Logrithmic", this.Logrithmic);                        
                        break;
                    case "Title":
                    // These keys go to the scene graph unchanged, with the property name as the
                    // key.
                    case "RangeMinimum":
                    case "RangeMaximum":
                        // update the axis properties of scene graph
                        SceneGraphChartGenerator.Instance.UpdateAxisProperties(CurrentContext.AsWriteContext, GetDataReference(), kvp.Key, kvp.Value);                        
                        break;
                    case "AutomaticRange":
                        // Turning automatic range off sends nothing to the scene graph and keeps
                        // the current bounds.
                        var value = (bool)kvp.Value;
                        if (!value)
                            break;
                        SceneGraphChartGenerator.Instance.UpdateAxisProperties(CurrentContext.AsWriteContext, GetDataReference(), kvp.Key, kvp.Value);
                        // Turning it on resets both bounds to their infinite defaults, so
                        // GetRangePropertyValue then reports calculated values again.
                        this.RangeMinimum = Double.NegativeInfinity;
                        this.RangeMaximum = Double.PositiveInfinity;
                        break;
                    case "QuantityName":
                        // The changed value is written back into the field; no scene graph update
                        // is made for it.
                        this.QuantityName = (XAxisQuantity)kvp.Value;
                        break;
                    default:
                        break;                        
                }
            }            
        }
    }
}
