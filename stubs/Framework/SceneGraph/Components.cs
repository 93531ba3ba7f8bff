// Stand-in for the host's chart components (Melviren.SceneGraph.Components): an XY chart with
// its axes, curves and legend entries, kept as plain scene nodes with the values set on them.
// Nothing is drawn. Not the real host.
using Melviren.SceneGraph.Nodes;
using Melviren.SceneGraph.Properties;

namespace Melviren.SceneGraph.Components
{
    /// <summary>Axis scale. Log10/Base10, Natural/NaturalLog and None/Linear name the same scale.</summary>
    public enum LogBase
    {
        Linear = 0,
        None = Linear,
        Log10 = 1,
        Base10 = Log10,
        Natural = 2,
        NaturalLog = Natural
    }

    public enum LinePattern
    {
        Solid,
        Dash,
        Dot,
        LongDash,
        DotDash,
        DotDotDash
    }

    /// <summary>A chart of curves over a bottom and a left axis.</summary>
    public class ChartXY : Node
    {
        private Node _axisBottom;
        private Node _axisLeft;

        public ChartXY()
        {
            Variables = new NodeList<VariableXY>(this);
        }

        public Node AxisBottom
        {
            get { return _axisBottom; }
            set { _axisBottom = Replace(_axisBottom, value); }
        }

        public Node AxisLeft
        {
            get { return _axisLeft; }
            set { _axisLeft = Replace(_axisLeft, value); }
        }

        /// <summary>The curves attached to the chart.</summary>
        public NodeList<VariableXY> Variables { get; }

        protected override void OnDetached(Node child)
        {
            if (ReferenceEquals(child, _axisBottom))
            {
                _axisBottom = null;
            }
            if (ReferenceEquals(child, _axisLeft))
            {
                _axisLeft = null;
            }
        }

        protected override string Describe()
        {
            return "ChartXY" + SceneText.Quoted(" name=", Name) + SceneText.Quoted(" label=", Label) + " variables=" + Variables.Count() + (Enabled ? "" : " disabled");
        }
    }

    /// <summary>A continuous axis: label, log base and range.</summary>
    public class AxisContinuous : Node
    {
        private static Quantity<MinMax<double>> DefaultRange()
        {
            return new Quantity<MinMax<double>>(new MinMax<double>(0.0, 1.0), string.Empty);
        }

        private Quantity<MinMax<double>> _range = DefaultRange();

        public AxisContinuous()
        {
            RangeIsAutomatic = true;
        }

        public LogBase Logrithmic { get; set; }

        /// <summary>The range in data units. Setting it turns the automatic range off.</summary>
        public Quantity<MinMax<double>> Range
        {
            get { return _range; }
            set
            {
                _range = value;
                RangeIsAutomatic = false;
            }
        }

        /// <summary>True until a range is set, and again after RangeReset.</summary>
        public bool RangeIsAutomatic { get; private set; }

        /// <summary>Goes back to the automatic range (0 to 1 here, as nothing computes it).</summary>
        public void RangeReset()
        {
            _range = DefaultRange();
            RangeIsAutomatic = true;
        }

        protected override string Describe()
        {
            string range = _range == null || _range.Value == null ? "none"
                : SceneText.Number(_range.Value.Min) + ".." + SceneText.Number(_range.Value.Max);
            return "AxisContinuous" + SceneText.Quoted(" name=", Name) + SceneText.Quoted(" label=", Label) + " log=" + Logrithmic
                + " range=" + range + (RangeIsAutomatic ? " (automatic)" : "");
        }
    }

    /// <summary>A curve: X and Y data, the axes it uses and its style.</summary>
    public class VariableXY : Node
    {
        private VariableData _xData;
        private VariableData _yData;
        private VariableRenderStyle _style;

        public AxisPair Axes { get; set; }

        public VariableRenderStyle Style
        {
            get { return _style; }
            set { _style = Replace(_style, value); }
        }

        public VariableData XData
        {
            get { return _xData; }
            set { _xData = Replace(_xData, value); }
        }

        public VariableData YData
        {
            get { return _yData; }
            set { _yData = Replace(_yData, value); }
        }

        protected override void OnDetached(Node child)
        {
            if (ReferenceEquals(child, _xData))
            {
                _xData = null;
            }
            if (ReferenceEquals(child, _yData))
            {
                _yData = null;
            }
            if (ReferenceEquals(child, _style))
            {
                _style = null;
            }
        }

        protected override string Describe()
        {
            return "VariableXY" + SceneText.Quoted(" name=", Name) + SceneText.Quoted(" label=", Label) + " axes=" + Axes + (Enabled ? "" : " disabled");
        }
    }

    /// <summary>One entry of a chart legend: a label and the style it shows.</summary>
    public class ChartLegendEntry : Node
    {
        private VariableRenderStyle _style;

        public VariableRenderStyle Style
        {
            get { return _style; }
            set { _style = Replace(_style, value); }
        }

        protected override void OnDetached(Node child)
        {
            if (ReferenceEquals(child, _style))
            {
                _style = null;
            }
        }
    }
}
