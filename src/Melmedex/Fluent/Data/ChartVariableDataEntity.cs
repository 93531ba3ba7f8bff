/*
 * Holds one monitored chart variable as three series, keyed by iteration, flow time and time step,
 * each mapping an x value to the variable's value. Each series is thinned once it reaches 1000
 * points, which keeps memory bounded during long runs. GetXYValues hands out the live
 * dictionaries, so readers see later additions, but a reader stops seeing new points once that
 * series is thinned.
 */
using System.Collections.Generic;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.DataSpecs;
using Melmedex.Core.Locale;

namespace Melmedex.Fluent.Data;

[DataEntity("ChartVariableData", Usage = SpecUsage.Unused, Exposure = ExposureLevel.ShownAsPreference)]
public class ChartVariableDataEntity : DataObject
{
    [Spec]
    public MonitorChartType VariableType { get; set; }
    [Spec]
    public int VariableIndex { get; set; }
    [Spec]
    public string VariableDimension { get; set; }
    public Dictionary<double, double> IterationData { get; set; }
    public Dictionary<double, double> FlowTimeData { get; set; }
    public Dictionary<double, double> TimeStepData { get; set; }

    /// <summary>
    /// The spec properties keep their default values here; only the three series are created empty.
    /// </summary>
    public ChartVariableDataEntity(string name, DataObjectContainer container)
        : base(name, container)
    {
        IterationData = new();
        FlowTimeData = new();
        TimeStepData = new();
    }

    public ChartVariableDataEntity(string name, DataObjectContainer container, MonitorChartType chartType,
        int index, string dimension)
        : base(name, container)
    {
        VariableType = chartType;
        VariableIndex = index;
        VariableDimension = dimension;
        IterationData = new();
        FlowTimeData = new();
        TimeStepData = new();
    }
    /// <summary>
    /// At 1000 points, keeps every other entry in enumeration order, starting with the first, which
    /// leaves 500. The new point is then added, giving 501.
    /// </summary>
    public void AddIterationData(double @var, double iter)
    {
        if (IterationData.Count >= 1000)
        {
            var reducedDictionary = new Dictionary<double, double>();
            var count = 2;
            foreach (var point in IterationData)
            {
                if (count % 2 == 0)
                {
                    reducedDictionary.Add(point.Key, point.Value);
                }

                count++;
            }

            // Clearing the old dictionary also empties any reference previously returned by
            // GetXYValues, before the field moves to the reduced copy.
            IterationData.Clear();
            IterationData = reducedDictionary;
        }
        // The indexer replaces the value of an existing x key instead of throwing on a duplicate.
        IterationData[iter] = @var;
    }

    public void AddFlowTimeData(double @var, double flowTime)
    {
        if (FlowTimeData.Count >= 1000)
        {
            var reducedDictionary = new Dictionary<double, double>();
            var count = 2;
            foreach (var point in FlowTimeData)
            {
                if (count % 2 == 0)
                {
                    reducedDictionary.Add(point.Key, point.Value);
                }

                count++;
            }

            FlowTimeData.Clear();
            FlowTimeData = reducedDictionary;
        }
        FlowTimeData[flowTime] = @var;
    }

    public void AddTimeStepData(double @var, double timeStep)
    {
        if (TimeStepData.Count >= 1000)
        {
            var reducedDictionary = new Dictionary<double, double>();
            var count = 2;
            foreach (var point in TimeStepData)
            {
                if (count % 2 == 0)
                {
                    reducedDictionary.Add(point.Key, point.Value);
                }

                count++;
            }

            TimeStepData.Clear();
            TimeStepData = reducedDictionary;
        }
        TimeStepData[timeStep] = @var;
    }

    /// <summary>
    /// A non-null list needs at least three elements, in the order iteration, flow time, time step.
    /// Its dictionaries are adopted by reference. A null list resets all three series to empty.
    /// </summary>
    public void SetVariableData(List<Dictionary<double, double>> data)
    {
        if (data is not null)
        {
            IterationData = data[0];
            FlowTimeData = data[1];
            TimeStepData = data[2];
        }
        else
        {
            IterationData = new();
            FlowTimeData = new();
            TimeStepData = new();
        }
    }

    /// <summary>
    /// Returns the live dictionary, not a copy, so later Add calls change what the caller sees. Any
    /// other enum value yields null.
    /// </summary>
    public Dictionary<double, double> GetXYValues(XAxisQuantity qty)
    {
        return qty switch
        {
            XAxisQuantity.Iteration => IterationData,
            XAxisQuantity.FlowTime => FlowTimeData,
            XAxisQuantity.TimeStep => TimeStepData,
            _ => null
        };
    }
}
