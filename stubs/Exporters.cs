// Stand-in for the CAD host's COM server (this machine has no COM and no host): the exporters,
// the DWF importer and the bag filer, working on the drawings of Drawing.cs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;
using TeighaX;

namespace HostStub
{
    /// <summary>The page list of the PDF export and the DWF template.</summary>
    public class PageList
    {
        public readonly List<string> Pages = new();

        public int AddPage(string LayoutName)
        {
            Pages.Add(LayoutName);
            return Pages.Count - 1;
        }

        public void RemovePage(object Index) => Pages.RemoveAt(Convert.ToInt32(Index));

        public void RemoveAllPages() => Pages.Clear();

        protected string Named => "pages: " + string.Join(", ", Pages);
    }

    public class PdfExport : PageList, OdaPdfExport
    {
        /// <summary>
        /// Unlike the host's PDF export, which renders the drawing, this stub writes a text file: a
        /// "%PDF-" header naming the pages, then one object per line. For odPDFv1_5 (15), the
        /// header reads %PDF-1.5.
        /// </summary>
        public void ExportPdf(OdaX.AcadDatabase Database, string FileName, OdPdfVersion Version) =>
            ((Drawing)Database).Write(FileName, $"%PDF-{(int)Version / 10}.{(int)Version % 10} {Named}");
    }

    public class DwfTemplate : PageList, OdaDwfTemplate
    {
        public void WriteFile(OdaX.AcadDatabase Database, string FileName, OdDwfFormat FileType, OdDwfVersion Version) =>
            ((Drawing)Database).Write(FileName, $"(DWF V{(Version == OdDwfVersion.odDwf_v60 ? "06.00" : "00." + (int)Version)}) {FileType} {Named}");
    }

    public class Dwf3dExport : OdaDwf3dExport
    {
        public void Export3dDwf(OdaX.AcadDatabase Database, string FileName) => ((Drawing)Database).Write(FileName, "(DWF V06.00) 3D");
    }

    public class SvgExporter : OdaSvgExporter
    {
        public void Export(OdaX.AcadDatabase Database, string FilePath)
        {
            var objects = ((Drawing)Database).Objects;
            File.WriteAllLines(FilePath, objects.Select((o, i) => $"  <text x=\"0\" y=\"{16 * (i + 1)}\">{SecurityElement.Escape(o.ToString())}</text>")
                .Prepend($"<svg xmlns=\"http://www.w3.org/2000/svg\" height=\"{16 * (objects.Count + 1)}\">").Append("</svg>"));
        }
    }

    public class BmpOut : OdaBmpOut
    {
        /// <summary>A blank white 24-bit bitmap: longest object by number of objects, at least 1 x 1.</summary>
        public void WriteFile(OdaX.AcadDatabase Database, string BitmapName)
        {
            var objects = ((Drawing)Database).Objects;
            int width = Math.Max(1, objects.Select(o => o.ToString().Length).DefaultIfEmpty().Max()), height = Math.Max(1, objects.Count);
            int row = (width * 3 + 3) / 4 * 4, size = row * height;
            using var w = new BinaryWriter(File.Create(BitmapName));
            w.Write("BM"u8);
            foreach (int field in new[] { 54 + size, 0, 54, 40, width, height, 1 | 24 << 16, 0, size, 2835, 2835, 0, 0 }) w.Write(field);
            w.Write(Enumerable.Repeat((byte)255, size).ToArray());
        }
    }

    public class DwfImporter : OdaDwfImporter
    {
        StreamReader file;

        /// <summary>Reads the objects after the first line of the DWF; the file stays open until Close.</summary>
        public void Import(OdaX.AcadDatabase Database, string FileName, string Password, double wPaper, double hPaper)
        {
            var drawing = (Drawing)Database;
            file = File.OpenText(FileName);
            file.ReadLine();
            drawing.Load(file);
            (drawing.PaperWidth, drawing.PaperHeight) = (wPaper, hPaper);
        }

        public void Close() => file?.Dispose();
    }

    public class BagFiler : OdaBagFiler
    {
        public void ObjectToBuffer(OdaX.AcadObject pObj, out object ResType, out object ResValue)
        {
            var o = (DrawingObject)pObj;
            (ResType, ResValue) = (o.Codes.ToArray(), o.Values.ToArray());
        }

        public void BufferToObject(OdaX.AcadObject pObj, object ResType, object ResValue)
        {
            var o = (DrawingObject)pObj;
            (o.Codes, o.Values) = ((short[])ResType, (object[])ResValue);
        }
    }
}
