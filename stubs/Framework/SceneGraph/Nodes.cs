// Stand-in for the host's scene graph nodes (Melviren.SceneGraph.Nodes): a plain tree of nodes
// that keeps the children attached to it and the values set on it, so a chart built by the add-in
// can be read back. Nothing is drawn. Not the real host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Melviren.SceneGraph.Properties;

namespace Melviren.SceneGraph.Nodes
{
    /// <summary>A scene node: a name, a label, and the child nodes attached to it.</summary>
    public class Node
    {
        private readonly List<Node> _children = new List<Node>();
        private readonly object _lock = new object();

        public Node()
        {
            Enabled = true;
        }

        public string Name { get; set; }
        public string Label { get; set; }
        public bool Enabled { get; set; }

        /// <summary>How often the node was touched (marked changed).</summary>
        public int Revision { get; private set; }

        /// <summary>The attached children, in the order they were attached.</summary>
        public IList<Node> Children
        {
            get
            {
                lock (_lock)
                {
                    return _children.ToList().AsReadOnly();
                }
            }
        }

        /// <summary>Attaches a child; a child already attached is not added twice.</summary>
        public void Attach(Node child)
        {
            if (child == null)
            {
                throw new ArgumentNullException("child");
            }
            lock (_lock)
            {
                if (!_children.Contains(child))
                {
                    _children.Add(child);
                }
            }
        }

        /// <summary>Detaches a child; false when it was not attached.</summary>
        public bool Detach(Node child)
        {
            if (child == null)
            {
                return false;
            }
            bool removed;
            lock (_lock)
            {
                removed = _children.Remove(child);
            }
            if (removed)
            {
                OnDetached(child);
            }
            return removed;
        }

        /// <summary>Detaches every child.</summary>
        public void Clear()
        {
            List<Node> old;
            lock (_lock)
            {
                old = _children.ToList();
                _children.Clear();
            }
            foreach (Node child in old)
            {
                OnDetached(child);
            }
        }

        public void Touch()
        {
            Revision++;
        }

        /// <summary>A child was detached: a property that held it lets it go.</summary>
        protected virtual void OnDetached(Node child)
        {
        }

        /// <summary>Puts a node-valued property in place: the old value is detached, the new one attached.</summary>
        protected T Replace<T>(T current, T value) where T : Node
        {
            if (current != null && !ReferenceEquals(current, value))
            {
                lock (_lock)
                {
                    _children.Remove(current);
                }
            }
            if (value != null)
            {
                Attach(value);
            }
            return value;
        }

        /// <summary>One line describing this node.</summary>
        protected virtual string Describe()
        {
            return GetType().Name + SceneText.Quoted(" name=", Name) + SceneText.Quoted(" label=", Label) + (Enabled ? "" : " disabled");
        }

        /// <summary>The node and its children, one node a line, indented by depth.</summary>
        public string Dump()
        {
            StringBuilder text = new StringBuilder();
            Write(text, 0, new HashSet<Node>());
            return text.ToString();
        }

        private void Write(StringBuilder text, int depth, HashSet<Node> seen)
        {
            text.Append(' ', depth * 2).Append(Describe()).Append('\n');
            if (!seen.Add(this))
            {
                return;
            }
            foreach (Node child in Children)
            {
                child.Write(text, depth + 1, seen);
            }
        }

        public override string ToString()
        {
            return Describe();
        }
    }

    /// <summary>The children of one type of a node, attached and detached through the node.</summary>
    public class NodeList<T> : IEnumerable<T> where T : Node
    {
        private readonly Node _owner;

        public NodeList(Node owner)
        {
            _owner = owner;
        }

        public void Attach(T node)
        {
            _owner.Attach(node);
        }

        public bool Detach(T node)
        {
            return _owner.Detach(node);
        }

        public int Count()
        {
            return _owner.Children.OfType<T>().Count();
        }

        public IEnumerator<T> GetEnumerator()
        {
            return _owner.Children.OfType<T>().ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>Creates scene nodes.</summary>
    public class NodeFactory
    {
        public T Create<T>() where T : Node, new()
        {
            return new T();
        }
    }

    /// <summary>A series of values with a label (one axis of a curve).</summary>
    public class VariableData : Node
    {
        public IEnumerable<double> Data { get; set; }

        protected override string Describe()
        {
            List<double> values = Data == null ? new List<double>() : Data.ToList();
            return "VariableData" + SceneText.Quoted(" label=", Label) + " count=" + values.Count + " values=" + SceneText.Values(values);
        }
    }

    /// <summary>How a curve or a legend entry is drawn: colours, line, symbol and fill.</summary>
    public class VariableRenderStyle : Node
    {
        public VariableRenderStyle()
        {
            ColorMap = new ColorMapProperty();
            Line = new LineProperty();
            Symbol = new SymbolProperty();
            Fill = new FillProperty();
        }

        public VariableStyle Style { get; set; }
        public ColorMapProperty ColorMap { get; }
        public LineProperty Line { get; }
        public SymbolProperty Symbol { get; }
        public FillProperty Fill { get; }

        protected override string Describe()
        {
            return "VariableRenderStyle style=" + Style + " " + ColorMap + " " + Line + " " + Symbol + " " + Fill;
        }
    }

    /// <summary>Text helpers for the node descriptions.</summary>
    internal static class SceneText
    {
        public static string Quoted(string prefix, string value)
        {
            return value == null ? "" : prefix + "\"" + value + "\"";
        }

        public static string Number(double value)
        {
            return value.ToString("R", CultureInfo.InvariantCulture);
        }

        public static string Number(float value)
        {
            return value.ToString("R", CultureInfo.InvariantCulture);
        }

        public static string Values(IList<double> values)
        {
            const int shown = 8;
            IEnumerable<string> items = values.Take(shown).Select(Number);
            return "[" + string.Join(", ", items) + (values.Count > shown ? ", ... " + Number(values[values.Count - 1]) : "") + "]";
        }
    }
}
