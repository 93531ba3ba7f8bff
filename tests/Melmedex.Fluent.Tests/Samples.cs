using System.IO;

namespace Melmedex.Fluent.Tests
{
    /// <summary>Small mesh and case files in the layout the add-in's scanners read, written into a session's folder.</summary>
    public static class Samples
    {
        public static string Write(Session session, string name, string text)
        {
            Directory.CreateDirectory(session.Folder);
            var path = Path.Combine(session.Folder, name);
            File.WriteAllText(path, text);
            return path;
        }

        public static string Mesh(Session session)
        {
            return Write(session, "block.msh", "(0 \"block\")\n(2 3)\n(10 (0 1 27 0 3))\n(12 (0 1 8 0 0))\n(13 (0 1 36 0 0))\n");
        }

        /// <summary>A case of the given dimension and iteration count.</summary>
        public static string Case(Session session, int dimension, int iterations)
        {
            return Write(session, "plate.cas", "(0 \"plate\")\n(2 " + dimension + ")\n(37 (\n(number-of-iterations " + iterations
                + ")\n(case-config ((rp-double? . #t)))\n))\n(10 (0 1 15 0 2))\n(12 (0 1 8 0 0))\n(13 (0 1 22 0 0))\n");
        }
    }
}
