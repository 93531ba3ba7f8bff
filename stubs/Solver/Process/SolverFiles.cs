// Stand-in for the flow solver's file formats: the mesh, case, data and surface-to-surface files
// the stand-in solver reads and writes. They are small text files in the section layout the
// add-in's FluentFileScanner and FluentDataFileScanner read: each section is a list (id ...),
// where id 0 is a comment, 2 the dimension, 10/12/13 the node/cell/face counts, 33 the grid size,
// 37 the case variables and 301 a residual history. Not the real formats.
//
// Mesh (name.msh, or .msh.gz):
//     (0 "block mesh")
//     (2 3)
//     (10 (0 1 27 0 3))          nodes 1..27 (zone 0 holds the totals, counts are decimal)
//     (12 (0 1 8 0 0))           cells 1..8
//     (13 (0 1 36 0 0))          faces 1..36
// Case (name.cas or .cas.gz): a mesh whose (37 (...)) section, written before the counts, holds
// the case variables, for example (number-of-iterations 20) and (case-config ((rp-double? . #f))).
// Data (name.dat or .dat.gz):
//     (0 "...") (33 (cells faces nodes))
//     (37 ((flow-iteration 20) (run-number 1) (residual-names ("continuity" ...))))
//     (301 (0 n n 0) (1 r1 s1 ... rn sn  2 ...))   per iteration: iteration, then residual and scale
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;

namespace Melmedex.Fluent.Solver.Process
{
    internal sealed class MeshInfo
    {
        public int Dimension { get; set; }
        public long Cells { get; set; }
        public long Faces { get; set; }
        public long Nodes { get; set; }
    }

    /// <summary>What a case or mesh file holds.</summary>
    internal sealed class CaseContent
    {
        public MeshInfo Mesh { get; set; }

        /// <summary>The case variables, or null for a mesh file.</summary>
        public List<KeyValuePair<string, object>> Variables { get; set; }
    }

    /// <summary>What a data file holds.</summary>
    internal sealed class DataContent
    {
        public MeshInfo Mesh { get; set; }
        public long Iteration { get; set; }
        public int RunNumber { get; set; }
        public List<string> ResidualNames { get; set; }
        public List<double[]> Residuals { get; set; }
        public double[] Scales { get; set; }
    }

    internal static class SolverFiles
    {
        private const int CommentSection = 0;
        private const int DimensionSection = 2;
        private const int NodesSection = 10;
        private const int CellsSection = 12;
        private const int FacesSection = 13;
        private const int GridSizeSection = 33;
        private const int VariablesSection = 37;
        private const int ResidualsSection = 301;

        public static CaseContent ReadCase(string path)
        {
            var content = new CaseContent { Mesh = new MeshInfo() };
            foreach (var section in ReadSections(path))
            {
                int id = SectionId(section);
                if (id == DimensionSection)
                {
                    content.Mesh.Dimension = (int)Integer(section, 1, path);
                }
                else if (id == NodesSection || id == CellsSection || id == FacesSection)
                {
                    var header = section.Count > 1 ? section[1] as List<object> : null;
                    if (header == null || header.Count < 3)
                    {
                        throw new SchemeException("bad section " + id + " in " + path);
                    }
                    if (Integer(header, 0, path) != 0)
                    {
                        continue;
                    }
                    long count = Integer(header, 2, path) - Integer(header, 1, path) + 1;
                    if (id == NodesSection)
                    {
                        content.Mesh.Nodes = count;
                    }
                    else if (id == CellsSection)
                    {
                        content.Mesh.Cells = count;
                    }
                    else
                    {
                        content.Mesh.Faces = count;
                    }
                }
                else if (id == VariablesSection)
                {
                    content.Variables = ReadVariables(section, path);
                }
            }
            if ((content.Mesh.Dimension != 2 && content.Mesh.Dimension != 3) || content.Mesh.Cells <= 0 ||
                content.Mesh.Faces <= 0 || content.Mesh.Nodes <= 0)
            {
                throw new SchemeException(path + " holds no mesh (it needs the sections 2, 10, 12 and 13)");
            }
            return content;
        }

        public static void WriteCase(string path, MeshInfo mesh, IEnumerable<KeyValuePair<string, object>> variables, string title)
        {
            var text = new StringBuilder();
            text.AppendLine("(0 \"" + SchemeText.Escape(title) + "\")");
            text.AppendLine("(2 " + mesh.Dimension + ")");
            if (variables != null)
            {
                text.AppendLine("(37 (");
                foreach (var variable in variables)
                {
                    text.AppendLine("(" + variable.Key + " " + SchemeText.Write(variable.Value) + ")");
                }
                text.AppendLine("))");
            }
            AppendCounts(text, mesh);
            WriteText(path, text.ToString());
        }

        public static DataContent ReadData(string path)
        {
            var content = new DataContent();
            List<object> residuals = null;
            foreach (var section in ReadSections(path))
            {
                int id = SectionId(section);
                if (id == GridSizeSection)
                {
                    var sizes = section.Count > 1 ? section[1] as List<object> : null;
                    if (sizes == null || sizes.Count != 3)
                    {
                        throw new SchemeException("bad section 33 in " + path);
                    }
                    content.Mesh = new MeshInfo
                    {
                        Cells = Integer(sizes, 0, path),
                        Faces = Integer(sizes, 1, path),
                        Nodes = Integer(sizes, 2, path),
                    };
                }
                else if (id == VariablesSection)
                {
                    foreach (var variable in ReadVariables(section, path))
                    {
                        if (variable.Key == "flow-iteration")
                        {
                            content.Iteration = Convert.ToInt64(variable.Value, CultureInfo.InvariantCulture);
                        }
                        else if (variable.Key == "run-number")
                        {
                            content.RunNumber = Convert.ToInt32(variable.Value, CultureInfo.InvariantCulture);
                        }
                        else if (variable.Key == "residual-names")
                        {
                            content.ResidualNames = ((List<object>)variable.Value).Select(n => n.ToString()).ToList();
                        }
                    }
                }
                else if (id == ResidualsSection)
                {
                    residuals = section;
                }
            }
            if (content.Mesh == null || content.ResidualNames == null)
            {
                throw new SchemeException(path + " is not a data file (it needs the sections 33 and 37)");
            }
            ReadResidualRows(residuals, content, path);
            return content;
        }

        public static void WriteData(string path, DataContent data, string title)
        {
            var text = new StringBuilder();
            text.AppendLine("(0 \"" + SchemeText.Escape(title) + "\")");
            text.AppendLine("(33 (" + data.Mesh.Cells + " " + data.Mesh.Faces + " " + data.Mesh.Nodes + "))");
            text.AppendLine("(37 (");
            text.AppendLine("(flow-iteration " + data.Iteration + ")");
            text.AppendLine("(run-number " + data.RunNumber + ")");
            text.AppendLine("(residual-names " + SchemeText.Write(data.ResidualNames.Cast<object>().ToList()) + ")");
            text.AppendLine("))");
            AppendResiduals(text, data);
            WriteText(path, text.ToString());
        }

        /// <summary>The surface-to-surface file: its mesh counts, as the stand-in has no radiation model.</summary>
        public static void WriteSurfaceToSurface(string path, MeshInfo mesh, string title)
        {
            var text = new StringBuilder();
            text.AppendLine("(0 \"" + SchemeText.Escape(title) + "\")");
            text.AppendLine("(33 (" + mesh.Cells + " " + mesh.Faces + " " + mesh.Nodes + "))");
            WriteText(path, text.ToString());
        }

        public static string ReadText(string path)
        {
            if (!File.Exists(path))
            {
                throw new SchemeException("file not found: " + path);
            }
            using (Stream file = File.OpenRead(path))
            using (Stream stream = path.EndsWith(".gz", StringComparison.OrdinalIgnoreCase) ? new GZipStream(file, CompressionMode.Decompress) : file)
            using (var reader = new StreamReader(stream, Encoding.UTF8))
            {
                try
                {
                    return reader.ReadToEnd();
                }
                catch (InvalidDataException)
                {
                    throw new SchemeException(path + " is not a gzip file");
                }
            }
        }

        public static void WriteText(string path, string text)
        {
            string directory = Path.GetDirectoryName(Path.GetFullPath(path));
            Directory.CreateDirectory(directory);
            using (Stream file = File.Create(path))
            using (Stream stream = path.EndsWith(".gz", StringComparison.OrdinalIgnoreCase) ? new GZipStream(file, CompressionMode.Compress) : file)
            using (var writer = new StreamWriter(stream, new UTF8Encoding(false)))
            {
                writer.NewLine = "\n";
                writer.Write(text);
            }
        }

        private static List<List<object>> ReadSections(string path)
        {
            var reader = new SchemeReader(ReadText(path));
            var sections = new List<List<object>>();
            while (!reader.AtEnd)
            {
                var section = reader.Read() as List<object>;
                if (section == null || section.Count == 0 || !(section[0] is long))
                {
                    throw new SchemeException(path + " is not in the solver's section format");
                }
                sections.Add(section);
            }
            return sections;
        }

        private static int SectionId(List<object> section)
        {
            return (int)(long)section[0];
        }

        private static long Integer(List<object> list, int index, string path)
        {
            if (index >= list.Count || !(list[index] is long))
            {
                throw new SchemeException("expected a whole number in " + path + ": " + SchemeText.Write(list));
            }
            return (long)list[index];
        }

        private static List<KeyValuePair<string, object>> ReadVariables(List<object> section, string path)
        {
            var variables = new List<KeyValuePair<string, object>>();
            var entries = section.Count > 1 ? section[1] as List<object> : null;
            if (entries == null)
            {
                throw new SchemeException("bad section 37 in " + path);
            }
            foreach (var entry in entries)
            {
                var list = entry as List<object>;
                if (list == null || list.Count != 2 || !(list[0] is Symbol))
                {
                    throw new SchemeException("bad variable in " + path + ": " + SchemeText.Write(entry));
                }
                variables.Add(new KeyValuePair<string, object>(((Symbol)list[0]).Name, list[1]));
            }
            return variables;
        }

        private static void AppendCounts(StringBuilder text, MeshInfo mesh)
        {
            text.AppendLine("(10 (0 1 " + mesh.Nodes + " 0 " + mesh.Dimension + "))");
            text.AppendLine("(12 (0 1 " + mesh.Cells + " 0 0))");
            text.AppendLine("(13 (0 1 " + mesh.Faces + " 0 0))");
        }

        private static void AppendResiduals(StringBuilder text, DataContent data)
        {
            int count = data.ResidualNames.Count;
            text.AppendLine("(" + ResidualsSection + " (0 " + count + " " + count + " 0)");
            text.AppendLine("(");
            foreach (var row in data.Residuals)
            {
                text.Append(((long)row[0]).ToString(CultureInfo.InvariantCulture));
                for (int i = 0; i < count; i++)
                {
                    text.Append(' ').Append(Real(row[i + 1])).Append(' ').Append(Real(data.Scales[i]));
                }
                text.AppendLine();
            }
            text.AppendLine("))");
        }

        private static void ReadResidualRows(List<object> section, DataContent content, string path)
        {
            int count = content.ResidualNames.Count;
            content.Residuals = new List<double[]>();
            content.Scales = Enumerable.Repeat(1.0, count).ToArray();
            if (section == null)
            {
                return;
            }
            var values = section.Count > 2 ? section[2] as List<object> : null;
            if (values == null || values.Count % (1 + 2 * count) != 0)
            {
                throw new SchemeException("bad residual section in " + path);
            }
            for (int start = 0; start < values.Count; start += 1 + 2 * count)
            {
                var row = new double[count + 1];
                row[0] = Convert.ToDouble(values[start], CultureInfo.InvariantCulture);
                for (int i = 0; i < count; i++)
                {
                    row[i + 1] = Convert.ToDouble(values[start + 1 + 2 * i], CultureInfo.InvariantCulture);
                    content.Scales[i] = Convert.ToDouble(values[start + 2 + 2 * i], CultureInfo.InvariantCulture);
                }
                content.Residuals.Add(row);
            }
        }

        private static string Real(double value)
        {
            return value.ToString("0.000000e+00", CultureInfo.InvariantCulture);
        }
    }
}
