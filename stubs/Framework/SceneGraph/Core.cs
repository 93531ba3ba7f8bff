// Stand-in for the host's scene graph core (Melviren.SceneGraph.Core): a viewport that holds the
// nodes attached to it and an offscreen renderer whose SaveImage writes a plain PNG (filled with
// the viewport background, no drawing) that carries a text description of the scene in a tEXt
// chunk. Not the real host.
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Melmedex.Utilities;
using Melviren.SceneGraph.Nodes;

namespace Melviren.SceneGraph.Core
{
    /// <summary>A size in pixels.</summary>
    public class Size
    {
        public Size(uint width, uint height)
        {
            Width = width;
            Height = height;
        }

        public uint Width { get; }
        public uint Height { get; }

        public override string ToString()
        {
            return Width + "x" + Height;
        }
    }

    /// <summary>A viewport's place in the window, as fractions of its width and height.</summary>
    public class RelativeViewport
    {
        private RelativeViewport(float left, float bottom, float width, float height)
        {
            Left = left;
            Bottom = bottom;
            Width = width;
            Height = height;
        }

        public float Left { get; }
        public float Bottom { get; }
        public float Width { get; }
        public float Height { get; }

        /// <summary>From the bottom-left corner and the width and height, all as fractions.</summary>
        public static RelativeViewport FromFractionsBottomLeft(float left, float bottom, float width, float height)
        {
            return new RelativeViewport(left, bottom, width, height);
        }

        public override string ToString()
        {
            return "(" + SceneText.Number(Left) + ", " + SceneText.Number(Bottom) + ", " + SceneText.Number(Width) + ", " + SceneText.Number(Height) + ")";
        }
    }

    /// <summary>What a renderer may use for a scene.</summary>
    public class SceneCapabilities : Node
    {
    }

    /// <summary>An area that shows the nodes attached to it.</summary>
    public class Viewport : Node
    {
        public bool Movable { get; set; }
        public bool Resizable { get; set; }
        public bool AllowProjectionChange { get; set; }
        public Color Background { get; set; }
        public Color Border { get; set; }
        public RelativeViewport Dimensions { get; set; }

        protected override string Describe()
        {
            return "Viewport" + (Background == null ? "" : " background=" + Background) + (Dimensions == null ? "" : " dimensions=" + Dimensions);
        }
    }

    /// <summary>Renders a bound viewport into image files.</summary>
    public class Renderer
    {
        public Viewport Viewport { get; private set; }
        public SceneCapabilities Capabilities { get; private set; }

        /// <summary>The description written into the last saved image.</summary>
        public string LastDescription { get; private set; }

        public void Bind(Viewport viewport, SceneCapabilities capabilities)
        {
            if (viewport == null)
            {
                throw new ArgumentNullException("viewport");
            }
            Viewport = viewport;
            Capabilities = capabilities;
        }

        public void Unbind()
        {
            Viewport = null;
            Capabilities = null;
        }

        /// <summary>
        /// Writes a PNG of the given size filled with the viewport background; the scene's
        /// description (the node dump of the viewport) is stored in its "Description" tEXt chunk.
        /// </summary>
        public void SaveImage(string path, uint width, uint height)
        {
            if (Viewport == null)
            {
                throw new InvalidOperationException("The renderer is not bound to a viewport.");
            }
            if (width == 0 || height == 0)
            {
                throw new ArgumentException("The image size must not be zero.");
            }
            string description = Viewport.Dump();
            Color background = Viewport.Background ?? new Color(255, 255, 255);
            PlainPng.Write(path, (int)width, (int)height, background, description);
            LastDescription = description;
        }
    }

    /// <summary>An offscreen drawing surface of a fixed size with its renderer.</summary>
    public class Offscreen
    {
        public Offscreen(bool hidden, Size size)
        {
            Hidden = hidden;
            Size = size;
            Renderer = new Renderer();
        }

        public bool Hidden { get; }
        public Size Size { get; }
        public Renderer Renderer { get; }
    }

    /// <summary>Writes a one-colour RGB PNG with a text chunk.</summary>
    internal static class PlainPng
    {
        private static readonly uint[] CrcTable = Enumerable.Range(0, 256).Select(n =>
        {
            uint c = (uint)n;
            for (int k = 0; k < 8; k++)
            {
                c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
            }
            return c;
        }).ToArray();

        public static void Write(string path, int width, int height, Color color, string description)
        {
            using (FileStream file = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                file.Write(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A }, 0, 8);

                byte[] header = new byte[13];
                PutUInt(header, 0, (uint)width);
                PutUInt(header, 4, (uint)height);
                header[8] = 8;  // bits per channel
                header[9] = 2;  // RGB
                WriteChunk(file, "IHDR", header);

                // Latin-1 text: keyword, a zero byte, then the text.
                byte[] text = Encoding.GetEncoding("ISO-8859-1").GetBytes("Description\0" + description);
                WriteChunk(file, "tEXt", text);

                WriteChunk(file, "IDAT", Pixels(width, height, color));
                WriteChunk(file, "IEND", new byte[0]);
            }
        }

        // The zlib stream of the image rows: each row is a filter byte (0) and the RGB pixels.
        private static byte[] Pixels(int width, int height, Color color)
        {
            byte[] row = new byte[1 + width * 3];
            for (int x = 0; x < width; x++)
            {
                row[1 + x * 3] = (byte)color.Red;
                row[2 + x * 3] = (byte)color.Green;
                row[3 + x * 3] = (byte)color.Blue;
            }
            // Adler-32 of all rows, which the zlib stream ends with.
            uint a = 1, b = 0;
            for (int y = 0; y < height; y++)
            {
                foreach (byte value in row)
                {
                    a = (a + value) % 65521;
                    b = (b + a) % 65521;
                }
            }

            using (MemoryStream stream = new MemoryStream())
            {
                stream.WriteByte(0x78);
                stream.WriteByte(0x9C);
                using (DeflateStream deflate = new DeflateStream(stream, CompressionMode.Compress, true))
                {
                    for (int y = 0; y < height; y++)
                    {
                        deflate.Write(row, 0, row.Length);
                    }
                }
                byte[] adler = new byte[4];
                PutUInt(adler, 0, (b << 16) | a);
                stream.Write(adler, 0, 4);
                return stream.ToArray();
            }
        }

        private static void WriteChunk(Stream file, string type, byte[] data)
        {
            byte[] length = new byte[4];
            PutUInt(length, 0, (uint)data.Length);
            file.Write(length, 0, 4);
            byte[] typeBytes = Encoding.ASCII.GetBytes(type);
            file.Write(typeBytes, 0, 4);
            file.Write(data, 0, data.Length);
            uint crc = 0xFFFFFFFFu;
            foreach (byte value in typeBytes.Concat(data))
            {
                crc = CrcTable[(crc ^ value) & 0xFF] ^ (crc >> 8);
            }
            byte[] crcBytes = new byte[4];
            PutUInt(crcBytes, 0, crc ^ 0xFFFFFFFFu);
            file.Write(crcBytes, 0, 4);
        }

        private static void PutUInt(byte[] buffer, int offset, uint value)
        {
            buffer[offset] = (byte)(value >> 24);
            buffer[offset + 1] = (byte)(value >> 16);
            buffer[offset + 2] = (byte)(value >> 8);
            buffer[offset + 3] = (byte)value;
        }
    }
}
