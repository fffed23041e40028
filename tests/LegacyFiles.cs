/*
 * Builds legacy panel files in memory with a fluent writer. The constructor writes the common
 * header that names the model, each later call appends fixed-width fields in order, and Save
 * writes the whole stream to disk. BinaryWriter writes ints as four little-endian bytes and a
 * short as two.
 */
using System.IO;
using System.Text;

namespace FireSystems.Tests
{
    /// <summary>Writes legacy panel files after the layout that the transformers decode.</summary>
    internal class LegacyFile
    {
        public readonly MemoryStream Stream = new MemoryStream();
        public readonly BinaryWriter W;

        public LegacyFile(string model)
        {
            W = new BinaryWriter(Stream);
            W.Write(Encoding.ASCII.GetBytes("SK"));
            // The header is the ASCII SK mark, three ints, six strings each preceded by an int
            // length (the model is the fourth), and three more ints.
            W.Write(0); W.Write(3); W.Write(0);
            foreach (var s in new[] { "00123", "P", "S", model, "2.1", "2009" })
            {
                W.Write(s.Length);
                W.Write(Encoding.ASCII.GetBytes(s));
            }
            W.Write(0); W.Write(0); W.Write(0);
        }

        public LegacyFile Bytes(params int[] values)
        {
            foreach (var v in values) W.Write((byte)v);
            return this;
        }

        public LegacyFile Zeros(int count)
        {
            W.Write(new byte[count]);
            return this;
        }

        public LegacyFile Ascii(string s, int width)
        {
            // PadRight never shortens a string, so text longer than width would shift every later
            // field.
            W.Write(Encoding.ASCII.GetBytes(s.PadRight(width, '\0')));
            return this;
        }

        public LegacyFile Unicode(string s, int chars)
        {
            W.Write(Encoding.Unicode.GetBytes(s.PadRight(chars, '\0')));
            return this;
        }

        /// <summary>An IFP1000 block: 2-byte type and three skipped bytes.</summary>
        public LegacyFile Block(short type)
        {
            W.Write(type);
            return Zeros(3);
        }

        public string Save(string path)
        {
            File.WriteAllBytes(path, Stream.ToArray());
            return path;
        }
    }
}
