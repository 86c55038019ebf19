/*
 * Tests that, once Path names a folder holding the stub DLL, loading that assembly by full name
 * yields the copy in that folder, and that Resolver returns null for other names or a folder
 * without the file.
 */
using System;
using System.IO;
using System.Reflection;
using c;
using Xunit;

public class ResolverTests
{
    private static string FolderWithDll()
    {
        string folder = Directory.CreateTempSubdirectory().FullName;
        // Each call copies the stub into a new temp folder, so every test sets its own Path.
        File.Copy(Path.Combine(AppContext.BaseDirectory, "stubs", "NationalInstruments.LabVIEW210.dll"), folder + "\\NationalInstruments.LabVIEW210.dll");
        return folder;
    }

    [Fact]
    public void LoadsLabVIEWFromSetFolder()
    {
        string folder = FolderWithDll();
        CInterfaceAssemblyResolver.Path = folder;
        Assembly assembly = Assembly.Load("NationalInstruments.LabVIEW210, Version=21.0.0.0, Culture=neutral, PublicKeyToken=0123456789abcdef");
        Assert.Equal(folder + "\\NationalInstruments.LabVIEW210.dll", assembly.Location);
    }

    [Fact]
    public void DeclinesOtherNamesAndMissingFile()
    {
        CInterfaceAssemblyResolver.Path = FolderWithDll();
        // Resolver is called directly with a null sender.
        Assert.Null(CInterfaceAssemblyResolver.Resolver(null, new ResolveEventArgs("Other, Version=1.0.0.0")));
        CInterfaceAssemblyResolver.Path = Directory.CreateTempSubdirectory().FullName;
        Assert.Null(CInterfaceAssemblyResolver.Resolver(null, new ResolveEventArgs("NationalInstruments.LabVIEW210")));
    }
}
