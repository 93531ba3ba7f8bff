// Stand-in for the host's report utility (Melmedex.ReportUtility.Interop): a report file path and
// a tree of sections holding texts and images, kept as given and listed as plain text by
// ToString. Nothing is written or laid out. Not the real host.
using System;
using System.Collections.Generic;
using System.Text;

namespace Melmedex.ReportUtility.Interop
{
    /// <summary>A part of a report: a section, a text or an image.</summary>
    public abstract class ReportItem
    {
        public string Id { get; private set; }

        public void SetId(string id)
        {
            Id = id;
        }

        internal abstract void Write(StringBuilder text, int depth);

        protected string IdText()
        {
            return Id == null ? "" : " id=" + Id;
        }

        public override string ToString()
        {
            StringBuilder text = new StringBuilder();
            Write(text, 0);
            return text.ToString();
        }
    }

    /// <summary>A titled section with child items in the order they were added.</summary>
    public class ReportSection : ReportItem
    {
        private readonly List<ReportItem> _children = new List<ReportItem>();

        public ReportSection(string title)
        {
            Title = title;
        }

        public string Title { get; }

        public IList<ReportItem> Children
        {
            get { return _children.AsReadOnly(); }
        }

        public void AddChild(ReportItem child)
        {
            if (child == null)
            {
                throw new ArgumentNullException("child");
            }
            _children.Add(child);
        }

        internal override void Write(StringBuilder text, int depth)
        {
            text.Append(' ', depth * 2).Append("Section \"").Append(Title).Append('"').Append(IdText()).Append('\n');
            foreach (ReportItem child in _children)
            {
                child.Write(text, depth + 1);
            }
        }
    }

    /// <summary>A block of text with a title; preformatted text keeps its line breaks.</summary>
    public class ReportText : ReportItem
    {
        public ReportText(string title, string text)
        {
            Title = title;
            Text = text;
        }

        public string Title { get; }
        public string Text { get; }
        public bool IsPreformatted { get; private set; }

        public void SetIsPreformatted(bool isPreformatted)
        {
            IsPreformatted = isPreformatted;
        }

        internal override void Write(StringBuilder text, int depth)
        {
            text.Append(' ', depth * 2).Append("Text \"").Append(Title).Append('"').Append(IdText())
                .Append(IsPreformatted ? " preformatted" : "").Append('\n');
            string body = Text ?? "";
            foreach (string line in body.Replace("\r\n", "\n").Split('\n'))
            {
                text.Append(' ', depth * 2 + 2).Append("| ").Append(line).Append('\n');
            }
        }
    }

    /// <summary>An image with a caption; the path is relative to the report's image folder.</summary>
    public class ReportImage : ReportItem
    {
        public ReportImage(string caption, string path)
        {
            Caption = caption;
            Path = path;
        }

        public string Caption { get; }
        public string Path { get; }

        internal override void Write(StringBuilder text, int depth)
        {
            text.Append(' ', depth * 2).Append("Image \"").Append(Caption).Append('"').Append(IdText())
                .Append(" -> ").Append(Path).Append('\n');
        }
    }

    /// <summary>A report: the file it is for and its root section.</summary>
    public class Report
    {
        private readonly string _filePath;
        private readonly ReportSection _rootSection;

        public Report(string filePath)
        {
            _filePath = filePath;
            _rootSection = new ReportSection(System.IO.Path.GetFileNameWithoutExtension(filePath ?? ""));
        }

        public string GetFilePath()
        {
            return _filePath;
        }

        public ReportSection GetRootSection()
        {
            return _rootSection;
        }

        /// <summary>The report file and every section, text and image, one a line.</summary>
        public override string ToString()
        {
            return "Report " + _filePath + "\n" + _rootSection;
        }
    }
}
