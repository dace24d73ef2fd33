using System.Runtime.InteropServices;

namespace OdaX
{
    /// <summary>
    /// Внешний интерфейс AcadDatabase
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("2E6214EE-8735-4557-8DF8-70DBDAF75128")]
    public interface AcadDatabase
    {
    }

    /// <summary>
    /// Внешний интерфейс AcadObject
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("62B51734-9022-45C7-AB3E-405B344876EF")]
    public interface AcadObject
    {
    }
}
