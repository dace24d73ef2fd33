// The caller's part: every job of the CAD host's services, run on the stand-in in stubs/. With
// the host registered, a caller writes new OdaHostApp(), new OdaPdfExport(), ... where this
// creates the stand-in's classes; all calls go through the library's interfaces.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using HostStub;
using TeighaX;

// Exits with 2 when the folder to search (args[0]) or the output folder (args[1]) is missing, and
// with 1 when that folder has no drawing.
if (args.Length < 2)
{
    Console.Error.WriteLine("usage: example <folder> <output folder>");
    return 2;
}
// CreateDirectory also returns an existing folder, and FullName makes every path that Written
// reports absolute.
string output = Directory.CreateDirectory(args[1]).FullName;
// Call this only after the named export has finished: FileInfo.Length reads the size at that
// moment and throws FileNotFoundException if the file does not exist.
string Written(string name)
{
    var written = new FileInfo(Path.Combine(output, name));
    return $"{written.FullName} ({written.Length} bytes)";
}

var paging = new Paging();
// The host keeps this same Paging instance, so Buffers and ReadKeys can be inspected after it has
// paged the objects.
OdaHostApp host = new HostApp(paging);
bool ok = false;
string file = null;
host.BrowseForOpenFileName(args[0], "Drawings (*.dwg)|*.dwg", ref ok, ref file);
if (!ok)
{
    Console.WriteLine("no drawing chosen");
    return 1;
}
Console.WriteLine($"choose: {file}");

// The cast is valid only because HostApp.Recover returns a Drawing; Objects and AuditErrors are
// not on IAcadDocument.
IAcadDocument doc = host.Recover(file);
var drawing = (Drawing)doc;
Console.WriteLine($"recover: {drawing.Objects.Count} objects");

host.PageObjects(doc);
host.AuditDatabase(doc, false);
Console.WriteLine($"page: the controller holds keys {string.Join(",", paging.Buffers.Keys)} and was asked to read {string.Join(",", paging.ReadKeys)}");
Console.WriteLine($"audit: {drawing.AuditErrors} errors, {drawing.Objects.Count} objects");
// AuditErrors keeps the count found before the removal, so a file with five lines, one of them
// blank, prints "1 errors, 4 objects left".
host.AuditDatabase(doc, true);
Console.WriteLine($"audit, fixing: {drawing.AuditErrors} errors, {drawing.Objects.Count} objects left");

object type = null;
host.OriginalFileType(doc, ref type);
Console.WriteLine($"original file type: {type}");

OdaBagFiler filer = new BagFiler();
filer.ObjectToBuffer(drawing.Objects.FirstOrDefault() ?? new DrawingObject(), out object codes, out object values);
var copy = new DrawingObject();
filer.BufferToObject(copy, codes, values);
Console.WriteLine($"bag filer: codes {string.Join(",", (short[])codes)}, values {string.Join(",", (object[])values)}; back into an object: {copy}");

OdaPdfExport pdf = new PdfExport();
// AddPage returns indexes 0 and 1, and removing index 1 leaves only "Model" in the PDF's page
// list.
int model = pdf.AddPage("Model"), layout = pdf.AddPage("Layout1");
pdf.RemovePage(layout);
pdf.ExportPdf(drawing, Path.Combine(output, "drawing.pdf"), OdPdfVersion.odPDFv1_5);
Console.WriteLine($"pdf: pages {model} and {layout} added, {layout} removed; {Written("drawing.pdf")}");

OdaSvgExporter svg = new SvgExporter();
svg.Export(drawing, Path.Combine(output, "drawing.svg"));
Console.WriteLine($"svg: {Written("drawing.svg")}");

OdaBmpOut bmp = new BmpOut();
bmp.WriteFile(drawing, Path.Combine(output, "drawing.bmp"));
Console.WriteLine($"bmp: {Written("drawing.bmp")}");

OdaDwf3dExport dwf3d = new Dwf3dExport();
dwf3d.Export3dDwf(drawing, Path.Combine(output, "drawing3d.dwf"));
Console.WriteLine($"3d dwf: {Written("drawing3d.dwf")}");

OdaDwfTemplate dwf = new DwfTemplate();
int first = dwf.AddPage("Model"), second = dwf.AddPage("Layout1");
dwf.WriteFile(drawing, Path.Combine(output, "drawing.dwf"), OdDwfFormat.odDwfAscii, OdDwfVersion.odDwf_v60);
Console.WriteLine($"dwf: pages {first} and {second} added; {Written("drawing.dwf")}");

OdaDwfImporter importer = new DwfImporter();
var imported = new Drawing();
importer.Import(imported, Path.Combine(output, "drawing.dwf"));
// The importer keeps the file open after Import until Close is called.
importer.Close();
Console.WriteLine($"import: {imported.Objects.Count} objects, paper {imported.PaperWidth} x {imported.PaperHeight}");
return 0;

/// <summary>The caller's paging controller: buffers in a dictionary, keys from 1.</summary>
class Paging : IOdaPagingController
{
    public readonly Dictionary<int, object> Buffers = new();
    public readonly List<int> ReadKeys = new();

    /// <summary>
    /// Only the kPage bit (2) is set, which is the bit HostApp.PageObjects tests before paging.
    /// </summary>
    public int PagingTypeEnabled => (int)OdaPagingType.kPage;

    public object Read(int key)
    {
        ReadKeys.Add(key);
        // An unknown key throws KeyNotFoundException.
        return Buffers[key];
    }

    public bool Write(object pStreamBuf, ref int key)
    {
        // Keys run 1, 2, 3 in write order because no buffer is ever removed. Every write is
        // accepted.
        key = Buffers.Count + 1;
        Buffers[key] = pStreamBuf;
        return true;
    }
}
