// Stand-in for the CAD host's COM server (this machine has no COM and no host): its document,
// database and objects. A drawing is a text file, one object a line, each a tab-separated list
// of DXF-style group codes and values; a blank line is an empty object.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using TeighaX;

namespace HostStub
{
    public class DrawingObject : OdaX.AcadObject
    {
        public short[] Codes = Array.Empty<short>();
        public object[] Values = Array.Empty<object>();

        public static DrawingObject Parse(string line)
        {
            var parts = line.Split('\t', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
            return new DrawingObject
            {
                Codes = parts.Where((_, i) => i % 2 == 0).Select(short.Parse).ToArray(),
                Values = parts.Where((_, i) => i % 2 == 1).ToArray<object>(),
            };
        }

        public override string ToString() => string.Join("\t", Codes.Zip(Values, (code, value) => $"{code}\t{value}"));
    }

    public class Drawing : IAcadDocument, OdaX.AcadDatabase
    {
        List<DrawingObject> objects = new();
        List<int> pagedKeys;
        IOdaPagingController pager;
        public readonly string FileName;
        public int AuditErrors;
        public double PaperWidth, PaperHeight;

        /// <summary>A drawing read from a file, or a new, empty database where fileName is null.</summary>
        public Drawing(string fileName = null)
        {
            FileName = fileName;
            if (fileName == null) return;
            using var reader = File.OpenText(fileName);
            Load(reader);
        }

        public void Load(TextReader reader)
        {
            while (reader.ReadLine() is string line) Objects.Add(DrawingObject.Parse(line));
        }

        /// <summary>The objects, read back from the paging controller first where they were paged out.</summary>
        public List<DrawingObject> Objects
        {
            get
            {
                if (pagedKeys == null) return objects;
                objects = pagedKeys.Select(key => DrawingObject.Parse(Encoding.UTF8.GetString((byte[])pager.Read(key)))).ToList();
                pagedKeys = null;
                return objects;
            }
        }

        /// <summary>Writes each object through the controller and keeps only the keys it gives.</summary>
        public void PageOut(IOdaPagingController controller)
        {
            var keys = new List<int>();
            foreach (var o in Objects)
            {
                int key = 0;
                if (!controller.Write(Encoding.UTF8.GetBytes(o.ToString()), ref key)) throw new IOException("the paging controller refused an object");
                keys.Add(key);
            }
            (objects, pagedKeys, pager) = (null, keys, controller);
        }

        /// <summary>Writes firstLine, then one object a line.</summary>
        public void Write(string path, string firstLine) => File.WriteAllLines(path, Objects.Select(o => o.ToString()).Prepend(firstLine));
    }
}
