// Stand-in for the CAD host's COM server (this machine has no COM and no host): the host
// application, working on the drawings of Drawing.cs.
using System;
using System.IO;
using System.Linq;
using TeighaX;

namespace HostStub
{
    public class HostApp : OdaHostApp
    {
        readonly IOdaPagingController paging;

        /// <summary>The host is given the caller's paging controller.</summary>
        public HostApp(IOdaPagingController paging) => this.paging = paging;

        /// <summary>No dialog: the first file, by name, in rootFolder that matches the filter's pattern.</summary>
        public void BrowseForOpenFileName(string rootFolder, string fileFilter, ref bool bOk, ref string FileName)
        {
            var found = Directory.GetFiles(rootFolder, fileFilter[(fileFilter.LastIndexOf('|') + 1)..]).Order(StringComparer.Ordinal).FirstOrDefault();
            bOk = found != null;
            if (bOk) FileName = found;
        }

        /// <summary>Counts the empty objects as errors; removes them only when bFixErrors is true.</summary>
        public void AuditDatabase(IAcadDocument pDoc, bool bFixErrors)
        {
            var drawing = (Drawing)pDoc;
            drawing.AuditErrors = drawing.Objects.Count(o => o.Codes.Length == 0);
            if (bFixErrors) drawing.Objects.RemoveAll(o => o.Codes.Length == 0);
        }

        public void OriginalFileType(IAcadDocument pDoc, ref object FileType) =>
            FileType = Path.GetExtension(((Drawing)pDoc).FileName).TrimStart('.').ToUpperInvariant();

        public IAcadDocument Recover(string FileName, object Password) => new Drawing(FileName);

        public void PageObjects(IAcadDocument doc)
        {
            if ((paging.PagingTypeEnabled & (int)OdaPagingType.kPage) != 0) ((Drawing)doc).PageOut(paging);
        }
    }
}
