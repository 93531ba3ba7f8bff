// Stand-in for the host's scene graph properties (Melviren.SceneGraph.Properties): the legend,
// value holders (MinMax, Quantity), the style parts of a render style and the small enums the
// add-in sets. Plain holders of what is set. Not the real host.
using System;
using System.Collections.Generic;
using System.Linq;
using Melmedex.Utilities;
using Melviren.SceneGraph.Components;
using Melviren.SceneGraph.Nodes;

namespace Melviren.SceneGraph.Properties
{
    public enum AxisPair
    {
        XYPrimary
    }

    public enum FillPattern
    {
        None
    }

    public enum Orientation
    {
        North
    }

    public enum PointPattern
    {
        Circle
    }

    public enum VariableStyle
    {
        LineSymbol
    }

    /// <summary>A chart legend: its entries and where it sits.</summary>
    public class Legend : Node
    {
        public Legend()
        {
            Entries = new NodeList<ChartLegendEntry>(this);
        }

        public Orientation Orientation { get; set; }

        public NodeList<ChartLegendEntry> Entries { get; }

        protected override string Describe()
        {
            return "Legend" + SceneText.Quoted(" name=", Name) + SceneText.Quoted(" label=", Label) + " orientation=" + Orientation + " entries=" + Entries.Count();
        }
    }

    /// <summary>A lower and an upper bound.</summary>
    public class MinMax<T>
    {
        public MinMax(T min, T max)
        {
            Min = min;
            Max = max;
        }

        public T Min { get; }
        public T Max { get; }

        public override string ToString()
        {
            return Min + ".." + Max;
        }
    }

    /// <summary>A value with its unit.</summary>
    public class Quantity<T>
    {
        public Quantity(T value, string unit)
        {
            Value = value;
            Unit = unit;
        }

        public T Value { get; }
        public string Unit { get; }

        public override string ToString()
        {
            return string.IsNullOrEmpty(Unit) ? Convert.ToString(Value) : Value + " [" + Unit + "]";
        }
    }

    /// <summary>
    /// Groups property changes into one scene change. Here the changes are applied at once, so it
    /// only marks the span.
    /// </summary>
    public class TransactionBoundary : IDisposable
    {
        public void Dispose()
        {
        }
    }

    /// <summary>The colours of a render style.</summary>
    public class ColorMapProperty
    {
        public ColorMapProperty()
        {
            Colors = new List<Color>();
        }

        public IEnumerable<Color> Colors { get; set; }

        public override string ToString()
        {
            return "colors=[" + (Colors == null ? "" : string.Join(", ", Colors.Select(c => Convert.ToString(c)))) + "]";
        }
    }

    /// <summary>The line of a render style.</summary>
    public class LineProperty
    {
        public LinePattern Style { get; set; }
        public float Width { get; set; }
        public bool AntiAlias { get; set; }

        public override string ToString()
        {
            return "line=" + Style + " width=" + SceneText.Number(Width) + (AntiAlias ? " antialias" : "");
        }
    }

    /// <summary>The symbols of a render style.</summary>
    public class SymbolProperty
    {
        public PointPattern Style { get; set; }
        public uint Size { get; set; }

        public override string ToString()
        {
            return "symbol=" + Style + " size=" + Size;
        }
    }

    /// <summary>The fill of a render style.</summary>
    public class FillProperty
    {
        public FillPattern Style { get; set; }

        public override string ToString()
        {
            return "fill=" + Style;
        }
    }
}
