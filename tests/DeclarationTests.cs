/*
 * Uses reflection to check that the interop declarations agree with one another. For each class,
 * coclass interface and default interface, it checks the CoClass attribute, the GUID and the
 * inheritance. It then requires every method the class implements to carry the same DispId and the
 * same marshalling as the interface method it maps to. A second test pins the enums' numbers and
 * the default arguments of Import.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using TeighaX;
using Xunit;

public class DeclarationTests
{
    /// <summary>
    /// This puts into one string everything that decides how an argument crosses COM: the type
    /// (with &amp; for ref), the In, Out and Optional attributes, the MarshalAs type and the raw
    /// default. Assert.Equal then shows which parameter differs.
    /// </summary>
    static string Marshalling(ParameterInfo p) =>
        $"{p.ParameterType} {p.Attributes} {p.GetCustomAttribute<MarshalAsAttribute>()?.Value} {p.RawDefaultValue}";

    [Theory]
    [InlineData(typeof(OdaHostAppClass), typeof(OdaHostApp), typeof(IOdaHostApp3))]
    [InlineData(typeof(OdaPdfExportClass), typeof(OdaPdfExport), typeof(IOdaPdfExport2))]
    [InlineData(typeof(OdaSvgExporterClass), typeof(OdaSvgExporter), typeof(IOdaSvgExporter))]
    [InlineData(typeof(OdaBagFilerClass), typeof(OdaBagFiler), typeof(IOdaBagFiler))]
    [InlineData(typeof(OdaBmpOutClass), typeof(OdaBmpOut), typeof(IOdaBmpOut))]
    [InlineData(typeof(OdaDwf3dExportClass), typeof(OdaDwf3dExport), typeof(IOdaDwf3dExport))]
    [InlineData(typeof(OdaDwfImporterClass), typeof(OdaDwfImporter), typeof(IOdaDwfImporter2))]
    [InlineData(typeof(OdaDwfTemplateClass), typeof(OdaDwfTemplate), typeof(IOdaDwfTemplate2))]
    public void ClassMatchesItsInterfaces(Type cls, Type coclass, Type defaultInterface)
    {
        Assert.Equal(cls, coclass.GetCustomAttribute<CoClassAttribute>()!.CoClass);
        Assert.Equal(defaultInterface.GUID, coclass.GUID);
        Assert.Contains(defaultInterface, coclass.GetInterfaces());
        Assert.Contains(coclass, cls.GetInterfaces());
        foreach (var face in cls.GetInterfaces())
        {
            var map = cls.GetInterfaceMap(face);
            for (int i = 0; i < map.InterfaceMethods.Length; i++)
            {
                MethodInfo declared = map.InterfaceMethods[i], member = map.TargetMethods[i];
                var name = $"{face.Name}.{declared.Name}";
                // Nullable DispIds are compared, so the check also passes when neither side has
                // the attribute. The name identifies the failing method.
                Assert.True(declared.GetCustomAttribute<DispIdAttribute>()?.Value == member.GetCustomAttribute<DispIdAttribute>()?.Value, name);
                // Appending ReturnParameter brings the return type and its marshalling into the
                // comparison.
                Assert.Equal(declared.GetParameters().Append(declared.ReturnParameter).Select(Marshalling),
                             member.GetParameters().Append(member.ReturnParameter).Select(Marshalling));
            }
        }
    }

    [Fact]
    public void ValuesPassExactly()
    {
        // The DWF versions are not contiguous: 6.0 is 600, not 60.
        Assert.Equal(new[] { 55, 42, 600 }, new[] { (int)OdDwfVersion.odDwf_v55, (int)OdDwfVersion.odDwf_v42, (int)OdDwfVersion.odDwf_v60 });
        Assert.Equal(new[] { 14, 15, 16 }, new[] { (int)OdPdfVersion.odPDFv1_4, (int)OdPdfVersion.odPDFv1_5, (int)OdPdfVersion.odPDFv1_6 });
        Assert.Equal(new[] { 1, 2 }, new[] { (int)OdaPagingType.kUnload, (int)OdaPagingType.kPage });
        // Skip(2) passes over Database and FileName, leaving the defaults of Password, wPaper and
        // hPaper.
        Assert.Equal(new object[] { "", 297.0, 210.0 },
            typeof(IOdaDwfImporter2).GetMethod("Import")!.GetParameters().Skip(2).Select(p => p.DefaultValue));
    }
}
