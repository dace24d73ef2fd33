/*
 * Declares managed views of COM types so .NET code can create export, import and host objects and
 * call into them. Each creatable class is paired with an interface that has the same GUID as the
 * class's default interface and a CoClass attribute naming the class, so `new` on that interface
 * creates the class. Calls then cross into native code through the declared signatures. The
 * exporters and the importer take an OdaX.AcadDatabase, while the host interface works on
 * IAcadDocument references. The DWF template and PDF exporter interfaces also have AddPage,
 * RemovePage and RemoveAllPages beside their write call.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TeighaX
{
    /// <summary>
    /// Внешний интерфейс IAcadDocument
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("36989C4D-CD08-4CE0-9BE7-0CAE504CD52E")]
    public interface IAcadDocument
    {
    }

    /// <summary>
    /// Внешний интерфейс IOdaBagFiler
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("6999CB40-E1DB-4361-93DA-C577B276C98C")]
    public interface IOdaBagFiler
    {
        /// <summary>
        /// These interfaces have no InterfaceType attribute, so they default to dual. Managed calls
        /// therefore bind by vtable slot in declaration order, not by DispId, and moving or
        /// inserting a member shifts every later slot. Both results come back through out
        /// parameters marshaled as VARIANTs, so the caller gets boxed values whose runtime types
        /// depend on the native side.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ObjectToBuffer([MarshalAs(UnmanagedType.Interface), In] OdaX.AcadObject pObj, [MarshalAs(UnmanagedType.Struct)] out object ResType, [MarshalAs(UnmanagedType.Struct)] out object ResValue);

        /// <summary>
        /// Takes the same type-and-value pair shape that ObjectToBuffer hands out, here as input
        /// VARIANTs, so those two out values can be passed straight in.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void BufferToObject([MarshalAs(UnmanagedType.Interface), In] OdaX.AcadObject pObj, [MarshalAs(UnmanagedType.Struct), In] object ResType, [MarshalAs(UnmanagedType.Struct), In] object ResValue);
    }

    /// <summary>
    /// Внешний интерфейс IOdaBmpOut
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("9665F688-24B4-427B-9028-53BA205A005A")]
    public interface IOdaBmpOut
    {
        /// <summary>
        /// Strings here and below are marshaled as BSTR. The database goes across as a COM
        /// interface pointer.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void WriteFile([MarshalAs(UnmanagedType.Interface), In] OdaX.AcadDatabase Database, [MarshalAs(UnmanagedType.BStr), In] string BitmapName);
    }

    /// <summary>
    /// Внешний интерфейс IOdaDwf3dExport
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("A7225D67-8F6B-4E45-8D54-2CA0943D5DE8")]
    public interface IOdaDwf3dExport
    {
        /// <summary>
        /// Returns nothing, and PreserveSig is not set, so a failing HRESULT surfaces only as a COM
        /// exception thrown from this call.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Export3dDwf([MarshalAs(UnmanagedType.Interface), In] OdaX.AcadDatabase Database, [MarshalAs(UnmanagedType.BStr), In] string FileName);
    }

    /// <summary>
    /// Внешний интерфейс IOdaDwfImporter2
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("ECDC0CD9-9D87-4D92-ACAB-D17C0097582C")]
    public interface IOdaDwfImporter2
    {
        /// <summary>
        /// The C# defaults apply only when a managed caller omits arguments: omitting all three is
        /// the same as passing "", 297 and 210 explicitly.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Import(
            [MarshalAs(UnmanagedType.Interface), In] OdaX.AcadDatabase Database, 
            [MarshalAs(UnmanagedType.BStr), In] string FileName, 
            [MarshalAs(UnmanagedType.BStr), In] string Password = "", 
            [In] double wPaper = 297, 
            [In] double hPaper = 210);

        /// <summary>
        /// DispIds matter only for late-bound IDispatch calls. Early-bound calls use slot order,
        /// where Close directly follows Import.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Close();
    }

    /// <summary>
    /// Внешний интерфейс IOdaDwfTemplate2
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("B17FE09B-6BC7-4225-A34C-B398E5EB74CE")]
    public interface IOdaDwfTemplate2
    {
        /// <summary>
        /// FileType and Version travel as their int values, for example odDwfAscii as 2 and
        /// odDwf_v60 as 600. Any int cast to either enum passes through unchecked on the managed
        /// side.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void WriteFile(
            [MarshalAs(UnmanagedType.Interface), In] OdaX.AcadDatabase Database, 
            [MarshalAs(UnmanagedType.BStr), In] string FileName, 
            [In] OdDwfFormat FileType, 
            [In] OdDwfVersion Version);

        /// <summary>
        /// With HRESULT translation, the native method's final out-return parameter becomes this
        /// int return value.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int AddPage([MarshalAs(UnmanagedType.BStr), In] string LayoutName);

        /// <summary>
        /// Index is marshaled as a VARIANT, so a boxed int goes as VT_I4, a string as VT_BSTR and
        /// null as VT_EMPTY. Passing the int from AddPage boxes it first.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemovePage([MarshalAs(UnmanagedType.Struct), In] object Index);

        /// <summary>
        /// Declared fourth, after WriteFile, AddPage and RemovePage, which fixes its vtable slot.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveAllPages();
    }

    /// <summary>
    /// Внешний интерфейс IOdaHostApp2
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("505A0A0C-083C-47E5-8950-77376AA52B72")]
    public interface IOdaHostApp2
    {
    }

    /// <summary>
    /// Внешний интерфейс IOdaHostApp3
    /// Базовый интерфейс: IOdaHostApp2
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("4AAACF85-C7AA-4B06-B822-615E5846D13D")]
    public interface IOdaHostApp3 : IOdaHostApp2
    {
        /// <summary>
        /// Returns nothing directly. bOk and FileName are ref, so the caller supplies initial
        /// values and reads the outcome from them after the call. The bool uses the COM default,
        /// VARIANT_BOOL.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void BrowseForOpenFileName([MarshalAs(UnmanagedType.BStr)] string rootFolder, [MarshalAs(UnmanagedType.BStr)] string fileFilter, ref bool bOk, [MarshalAs(UnmanagedType.BStr)] ref string FileName);

        /// <summary>
        /// The document goes as an IAcadDocument interface pointer, so any COM object exposing that
        /// interface can be passed. bFixErrors is marshaled as VARIANT_BOOL.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AuditDatabase([MarshalAs(UnmanagedType.Interface)] IAcadDocument pDoc, bool bFixErrors);

        /// <summary>
        /// The result arrives through FileType, a ref VARIANT. The caller may pass null, which goes
        /// as VT_EMPTY, and reads the replaced value after the call.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OriginalFileType([MarshalAs(UnmanagedType.Interface)] IAcadDocument pDoc, [MarshalAs(UnmanagedType.Struct)] ref object FileType);

        /// <summary>
        /// Password is an [Optional] object. A C# caller may omit it, and the runtime then sends a
        /// missing-argument VARIANT, whereas an explicit null goes as VT_EMPTY. The returned
        /// document reaches managed code wrapped in a runtime callable wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IAcadDocument Recover(
            [MarshalAs(UnmanagedType.BStr), In] string FileName, 
            [MarshalAs(UnmanagedType.Struct), In, Optional] object Password);

        /// <summary>
        /// Its DispId is outside the 2-to-6 range used by the other members, so a late-bound caller
        /// must use exactly this value.
        /// </summary>
        [DispId(1610874882)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PageObjects([MarshalAs(UnmanagedType.Interface)] IAcadDocument doc);
    }

    /// <summary>
    /// Внешний интерфейс IOdaPagingController
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("9998BD8F-D48A-41D6-AFF1-377B857C8CCF")]
    public interface IOdaPagingController
    {
        /// <summary>
        /// No CoClass is attached, so this interface cannot be created with `new`; instances come
        /// from elsewhere. The property is typed int, not OdaPagingType, so comparing it with
        /// kUnload or kPage needs a cast.
        /// </summary>
        [DispId(1610743808)]
        int PagingTypeEnabled
        {
            // The getter repeats the property's DispId, so late binding reaches it as a property
            // get on that id.
            [DispId(1610743808)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Returns a VARIANT as object. The caller inspects the runtime type of what comes back,
        /// and a VT_EMPTY result arrives as null.
        /// </summary>
        [DispId(1610743809)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object Read([In] int key);

        /// <summary>
        /// key is passed by reference in both directions, so the native side may overwrite it, and
        /// the caller sees the new value after the call. The bool is the native return value, not
        /// the HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743810)]
        bool Write([MarshalAs(UnmanagedType.Struct), In] object pStreamBuf, [In][Out] ref int key);
    }

    /// <summary>
    /// Внешний интерфейс IOdaPdfExport
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("C1163F7E-102E-4AD3-9AF3-1E2B3226D025")]
    public interface IOdaPdfExport
    {
        /// <summary>
        /// Version goes as its int value, for example odPDFv1_5 as 15. Nothing on the managed side
        /// restricts it to the three declared members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void ExportPdf(
            [MarshalAs(UnmanagedType.Interface), In] OdaX.AcadDatabase Database,
            [MarshalAs(UnmanagedType.BStr), In] string FileName,
            [In] OdPdfVersion Version);

        /// <summary>
        /// Same shape and DispId as the DWF template's AddPage, but the two interfaces are
        /// unrelated types, so a reference to one cannot stand in for the other.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int AddPage([MarshalAs(UnmanagedType.BStr), In] string LayoutName);

        /// <summary>
        /// Boxing an int for this object parameter copies the value into the box before marshaling.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemovePage([MarshalAs(UnmanagedType.Struct), In] object Index);

        /// <summary>
        /// Takes and returns nothing; errors still arrive as exceptions translated from the
        /// HRESULT.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveAllPages();
    }

    /// <summary>
    /// Внешний интерфейс IOdaPdfExport2
    /// Базовый интерфейс: IOdaPdfExport
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("10710C85-A31F-40AA-9B45-1E2251E36E05")]
    public interface IOdaPdfExport2 : IOdaPdfExport
    {
        /// <summary>
        /// COM interop does not carry base-interface slots into a derived interface. The base
        /// members are therefore declared again here with `new`, in the same order, so this
        /// interface's first slots line up with them. Dropping them would shift every slot of this
        /// interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        new void ExportPdf(
            [MarshalAs(UnmanagedType.Interface), In] OdaX.AcadDatabase Database,
            [MarshalAs(UnmanagedType.BStr), In] string FileName,
            [In] OdPdfVersion Version);

        /// <summary>
        /// `new` hides the inherited AddPage. A call through an IOdaPdfExport2 reference uses this
        /// slot, and one through an IOdaPdfExport reference uses the base interface's slot.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new int AddPage([MarshalAs(UnmanagedType.BStr), In] string LayoutName);

        /// <summary>
        /// Keeps the same position relative to AddPage as in the base interface.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void RemovePage([MarshalAs(UnmanagedType.Struct), In] object Index);

        /// <summary>
        /// Last of the four redeclared members, matching the base order.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void RemoveAllPages();
    }

    /// <summary>
    /// Внешний интерфейс IOdaSvgExporter
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("80021C4E-7A7F-47CD-8B44-783B3D76FD69")]
    public interface IOdaSvgExporter
    {
        /// <summary>
        /// The only member, at DispId 3. FNonExtensible marks this interface's IDispatch as not
        /// gaining members at run time.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Export(
            [MarshalAs(UnmanagedType.Interface), In] OdaX.AcadDatabase Database,
            [MarshalAs(UnmanagedType.BStr), In] string FilePath);
    }

    /// <summary>
    /// Перечисление OdDwfFormat
    /// </summary>
    [Guid("19596F7A-5050-4122-BCDA-E8258AF8462B")]
    public enum OdDwfFormat
    {
        /// <summary>
        /// Numeric values cross to native code unchanged. Renaming a member leaves the values sent
        /// the same, while changing a number changes them.
        /// </summary>
        odDwfCompressedBinary = 0,
        odDwfUncompressedBinary = 1,
        odDwfAscii = 2,
    }

    /// <summary>
    /// Перечисление OdDwfVersion
    /// </summary>
    [Guid("26E4FAE1-B241-4B17-B5F0-FD0A8EA4EFF4")]
    public enum OdDwfVersion
    {
        /// <summary>
        /// Declared in the order 55, 42, 600, but only the assigned numbers matter.
        /// default(OdDwfVersion) is 0, which matches none of these members.
        /// </summary>
        odDwf_v55 = 55,
        odDwf_v42 = 42,
        odDwf_v60 = 600,
    }

    /// <summary>
    /// Перечисление OdPDFAMode
    /// </summary>
    [Guid("763EA759-F252-4466-8BDF-F8214D858667")]
    public enum OdPDFAMode
    {
        /// <summary>
        /// Zero is OdPDFANone, so default(OdPDFAMode) or an unset field of this type reads as that
        /// member.
        /// </summary>
        OdPDFANone = 0,
        OdPDFA1b = 1,
        OdPDFA2b = 2,
    }

    /// <summary>
    /// Перечисление OdPDFExportHatchesType
    /// </summary>
    [Guid("6912EBB5-2B44-4332-8219-CA7725722E8D")]
    public enum OdPDFExportHatchesType
    {
        /// <summary>
        /// default(OdPDFExportHatchesType) is 0, which is OdPDFExportHatchesAsBitmap.
        /// </summary>
        OdPDFExportHatchesAsBitmap = 0,
        OdPDFExportHatchesAsDrawing = 1,
        OdPDFExportHatchesAsPdfPaths = 2,
    }

    /// <summary>
    /// Перечисление OdPDFSearchableTextType
    /// </summary>
    [Guid("3A347EDF-5170-448C-A16D-F6B64DC4F23D")]
    public enum OdPDFSearchableTextType
    {
        /// <summary>
        /// Values run from 0 to 3 without gaps. An int outside that range still casts to this type
        /// without error in C#.
        /// </summary>
        OdPDFNoTextSearch = 0,
        OdPDFSearchSHX = 1,
        OdPDFSearchTTF = 2,
        OdPDFSearchAllText = 3,
    }

    /// <summary>
    /// Перечисление OdPRCSupport
    /// </summary>
    [Guid("8B96F8F2-3F84-4C78-8A5A-296A1ED5C73F")]
    public enum OdPRCSupport
    {
        /// <summary>
        /// 0 is odPRCDisabled, so an unset value of this type reads as that member.
        /// </summary>
        odPRCDisabled = 0,
        odPRCAsBrep = 1,
        odPRCAsMesh = 2,
    }

    /// <summary>
    /// Перечисление OdPdfColorPolicy
    /// </summary>
    [Guid("91A47E19-DBA5-4CBB-AB31-89D0A8491AF0")]
    public enum OdPdfColorPolicy
    {
        /// <summary>
        /// 0 is odPDFNoColorPolicy, so a default value of this type names that member.
        /// </summary>
        odPDFNoColorPolicy = 0,
        odPDFMono = 1,
        odPDFGrayscale = 2,
    }

    /// <summary>
    /// Перечисление OdPdfVersion
    /// </summary>
    [Guid("9F96B6A0-2B74-4973-8E19-1946859A355E")]
    public enum OdPdfVersion
    {
        /// <summary>
        /// No member has the value 0, so default(OdPdfVersion) passed to ExportPdf sends 0, which
        /// is none of the named versions.
        /// </summary>
        odPDFv1_4 = 14,
        odPDFv1_5 = 15,
        odPDFv1_6 = 16,
    }

    /// <summary>
    /// Внешний интерфейс OdaBagFiler
    /// Базовый интерфейс: IOdaBagFiler
    /// </summary>
    [ComImport]
    [CoClass(typeof(OdaBagFilerClass))]
    [Guid("6999CB40-E1DB-4361-93DA-C577B276C98C")]
    public interface OdaBagFiler : IOdaBagFiler
    {
    }

    /// <summary>
    /// Класс OdaBagFilerClass
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("6EEBF60D-D9E6-42AD-A570-3C76CE7D439B")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class OdaBagFilerClass : IOdaBagFiler, OdaBagFiler
    {
        /// <summary>
        /// Class members are extern with InternalCall, so the runtime sends each call to the
        /// wrapped COM object instead of running a managed body. OdaBagFiler names this class in
        /// CoClass, so `new OdaBagFiler()` creates an instance of it by the class's own GUID.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ObjectToBuffer([MarshalAs(UnmanagedType.Interface), In] OdaX.AcadObject pObj, [MarshalAs(UnmanagedType.Struct)] out object ResType, [MarshalAs(UnmanagedType.Struct)] out object ResValue);

        /// <summary>
        /// The signature is identical to IOdaBagFiler.BufferToObject, which is what lets this
        /// extern member implement that interface method.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void BufferToObject([MarshalAs(UnmanagedType.Interface), In] OdaX.AcadObject pObj, [MarshalAs(UnmanagedType.Struct), In] object ResType, [MarshalAs(UnmanagedType.Struct), In] object ResValue);
    }

    /// <summary>
    /// Внешний интерфейс OdaBmpOut
    /// Базовый интерфейс: IOdaBmpOut
    /// </summary>
    [ComImport]
    [CoClass(typeof(OdaBmpOutClass))]
    [Guid("9665F688-24B4-427B-9028-53BA205A005A")]
    public interface OdaBmpOut : IOdaBmpOut
    {
    }

    /// <summary>
    /// Класс OdaBmpOutClass
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("B6C15587-0FB7-4AED-8777-65FD253D0B16")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class OdaBmpOutClass : IOdaBmpOut, OdaBmpOut
    {
        /// <summary>
        /// FCanCreate marks the class as creatable through the type library. `new OdaBmpOut()`
        /// activates it, and this member forwards to the native WriteFile.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void WriteFile([MarshalAs(UnmanagedType.Interface), In] OdaX.AcadDatabase Database, [MarshalAs(UnmanagedType.BStr), In] string BitmapName);
    }

    /// <summary>
    /// Внешний интерфейс OdaDwf3dExport
    /// Базовый интерфейс: IOdaDwf3dExport
    /// </summary>
    [ComImport]
    [CoClass(typeof(OdaDwf3dExportClass))]
    [Guid("A7225D67-8F6B-4E45-8D54-2CA0943D5DE8")]
    public interface OdaDwf3dExport : IOdaDwf3dExport
    {
    }

    /// <summary>
    /// Класс OdaDwf3dExportClass
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("294BC409-ED7A-45ED-9FBB-1054D2E87B5B")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class OdaDwf3dExportClass : IOdaDwf3dExport, OdaDwf3dExport
    {
        /// <summary>
        /// ClassInterface(None) means no class interface is produced for this type, so callers
        /// reach the object through IOdaDwf3dExport or OdaDwf3dExport.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Export3dDwf([MarshalAs(UnmanagedType.Interface), In] OdaX.AcadDatabase Database, [MarshalAs(UnmanagedType.BStr), In] string FileName);
    }

    /// <summary>
    /// Внешний интерфейс OdaDwfImporter
    /// Базовый интерфейс: IOdaDwfImporter2
    /// </summary>
    [ComImport]
    [CoClass(typeof(OdaDwfImporterClass))]
    [Guid("ECDC0CD9-9D87-4D92-ACAB-D17C0097582C")]
    public interface OdaDwfImporter : IOdaDwfImporter2
    {
    }

    /// <summary>
    /// Класс OdaDwfImporterClass
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("C41697E7-8476-4CF7-8348-2E0DC9CCA6F6")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class OdaDwfImporterClass : IOdaDwfImporter2, OdaDwfImporter
    {
        /// <summary>
        /// The defaults repeat the interface's because C# takes default values from the static type
        /// at the call site. Calling through the class uses these defaults, and calling through
        /// IOdaDwfImporter2 uses the interface's.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Import(
            [MarshalAs(UnmanagedType.Interface), In] OdaX.AcadDatabase Database, 
            [MarshalAs(UnmanagedType.BStr), In] string FileName, 
            [MarshalAs(UnmanagedType.BStr), In] string Password = "", 
            [In] double wPaper = 297, 
            [In] double hPaper = 210);

        /// <summary>
        /// Calling Close through the class reference or through OdaDwfImporter reaches the same
        /// native method.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Close();
    }

    /// <summary>
    /// Внешний интерфейс OdaDwfTemplate
    /// Базовый интерфейс: IOdaDwfTemplate2
    /// </summary>
    [ComImport]
    [CoClass(typeof(OdaDwfTemplateClass))]
    [Guid("B17FE09B-6BC7-4225-A34C-B398E5EB74CE")]
    public interface OdaDwfTemplate : IOdaDwfTemplate2
    {
    }

    /// <summary>
    /// Класс OdaDwfTemplateClass
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("739178A1-9DFA-4311-943C-50D45A18E7D4")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class OdaDwfTemplateClass : IOdaDwfTemplate2, OdaDwfTemplate
    {
        /// <summary>
        /// The class lists IOdaDwfTemplate2 and OdaDwfTemplate. Since the second extends the first,
        /// these four members implement both.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void WriteFile(
            [MarshalAs(UnmanagedType.Interface), In] OdaX.AcadDatabase Database, 
            [MarshalAs(UnmanagedType.BStr), In] string FileName, 
            [In] OdDwfFormat FileType, 
            [In] OdDwfVersion Version);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int AddPage([MarshalAs(UnmanagedType.BStr), In] string LayoutName);

        /// <summary>
        /// An int, a string or a null argument here each produce a different VARIANT type.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemovePage([MarshalAs(UnmanagedType.Struct), In] object Index);

        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveAllPages();
    }

    /// <summary>
    /// Внешний интерфейс OdaHostApp
    /// Базовый интерфейс: IOdaHostApp3, _IOdaHostAppEvents_Event
    /// </summary>
    [ComImport]
    [CoClass(typeof(OdaHostAppClass))]
    [Guid("4AAACF85-C7AA-4B06-B822-615E5846D13D")]
    public interface OdaHostApp : IOdaHostApp3, _IOdaHostAppEvents_Event
    {
    }

    /// <summary>
    /// Класс OdaHostAppClass
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("TeighaX._IOdaHostAppEvents\0\0")]
    [Guid("044BD572-8BA9-4A6C-B98A-1675888CE5E7")]
    [TypeLibType((short)38)]
    public class OdaHostAppClass : IOdaHostApp3, OdaHostApp, _IOdaHostAppEvents_Event
    {
        /// <summary>
        /// TypeLibType value 38 combines the FCanCreate (2), FLicensed (4) and FControl (32) flags.
        /// ComSourceInterfaces names _IOdaHostAppEvents as the event source, and its string ends in
        /// two null characters, as that attribute's list format requires.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void BrowseForOpenFileName([MarshalAs(UnmanagedType.BStr)] string rootFolder, [MarshalAs(UnmanagedType.BStr)] string fileFilter, ref bool bOk, [MarshalAs(UnmanagedType.BStr)] ref string FileName);

        /// <summary>
        /// The class lists IOdaHostApp3, OdaHostApp and _IOdaHostAppEvents_Event. The event
        /// interface declares no members, so these five methods implement everything the class
        /// owes.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AuditDatabase([MarshalAs(UnmanagedType.Interface)] IAcadDocument pDoc, bool bFixErrors);

        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OriginalFileType([MarshalAs(UnmanagedType.Interface)] IAcadDocument pDoc, [MarshalAs(UnmanagedType.Struct)] ref object FileType);

        /// <summary>
        /// [Optional] is kept on Password here too, so callers holding an OdaHostAppClass reference
        /// can omit it just as interface callers can.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IAcadDocument Recover(
            [MarshalAs(UnmanagedType.BStr), In] string FileName, 
            [MarshalAs(UnmanagedType.Struct), In, Optional] object Password);

        [DispId(1610874882)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PageObjects([MarshalAs(UnmanagedType.Interface)] IAcadDocument doc);
    }

    /// <summary>
    /// Перечисление OdaPagingType
    /// </summary>
    [Guid("F461255D-094E-4534-812B-F2E55115BFAE")]
    public enum OdaPagingType
    {
        /// <summary>
        /// Starts at 1, so default(OdaPagingType) is 0 and names no member. To compare with
        /// PagingTypeEnabled, cast one side first.
        /// </summary>
        kUnload = 1,
        kPage = 2,
    }

    /// <summary>
    /// Внешний интерфейс OdaPdfExport
    /// Базовый интерфейс: IOdaPdfExport2
    /// </summary>
    [ComImport]
    [CoClass(typeof(OdaPdfExportClass))]
    [Guid("10710C85-A31F-40AA-9B45-1E2251E36E05")]
    public interface OdaPdfExport : IOdaPdfExport2
    {
    }

    /// <summary>
    /// Класс OdaPdfExportClass
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("78B96535-8144-40BD-A965-5B49D67B73DC")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class OdaPdfExportClass : IOdaPdfExport2, OdaPdfExport
    {
        /// <summary>
        /// IOdaPdfExport2 brings IOdaPdfExport with it, so each extern here implicitly implements
        /// both the base member and its `new` redeclaration with one body.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ExportPdf(
            [MarshalAs(UnmanagedType.Interface), In] OdaX.AcadDatabase Database, 
            [MarshalAs(UnmanagedType.BStr), In] string FileName, 
            [In] OdPdfVersion Version);

        /// <summary>
        /// Returns an int from the native out-return parameter, as on the interface.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int AddPage([MarshalAs(UnmanagedType.BStr), In] string LayoutName);

        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemovePage([MarshalAs(UnmanagedType.Struct), In] object Index);

        /// <summary>
        /// Closes the class's four members in the same order as both PDF interfaces.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveAllPages();
    }

    /// <summary>
    /// Внешний интерфейс OdaSvgExporter
    /// Базовый интерфейс: IOdaSvgExporter
    /// </summary>
    [ComImport]
    [CoClass(typeof(OdaSvgExporterClass))]
    [Guid("80021C4E-7A7F-47CD-8B44-783B3D76FD69")]
    public interface OdaSvgExporter : IOdaSvgExporter
    {
    }

    /// <summary>
    /// Класс OdaSvgExporterClass
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("CA04CD59-4142-4EA6-B7D7-48078299B35F")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class OdaSvgExporterClass : IOdaSvgExporter, OdaSvgExporter
    {
        /// <summary>
        /// Also at DispId 3, matching the interface; it is the class's only member.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Export([MarshalAs(UnmanagedType.Interface), In] OdaX.AcadDatabase Database, [MarshalAs(UnmanagedType.BStr), In] string FilePath);
    }

    /// <summary>
    /// Внешний интерфейс _IOdaHostAppEvents
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("E0A2E7BC-6029-4937-BB9A-0AFD5581B93D")]
    public interface _IOdaHostAppEvents
    {
    }

    /// <summary>
    /// Внешний интерфейс _IOdaHostAppEvents_Event
    /// </summary>
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IOdaHostAppEvents_Event
    {
    }
}
