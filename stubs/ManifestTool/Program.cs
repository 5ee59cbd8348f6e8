// Stand-in for mt.exe, the Windows SDK's manifest tool (Windows only): embeds the -manifest file
// into the -outputresource EXE as its Win32 manifest resource (type Manifest, id 1) and writes the
// EXE back. Paths are read as the program hands them, backslashes as slashes.
using System;
using System.IO;
using AsmResolver;
using AsmResolver.PE;
using AsmResolver.PE.Builder;
using AsmResolver.PE.Win32Resources;

string manifest = "", target = "";
for (int i = 0; i < args.Length; i++)
{
    if (args[i] == "-manifest" && i + 1 < args.Length)
        manifest = args[++i].Replace('\\', '/');
    else if (args[i].StartsWith("-outputresource:"))
        target = args[i].Substring("-outputresource:".Length).Split(";#")[0].Replace('\\', '/');
}
foreach (var (what, path) in new[] { ("manifest", manifest), ("target", target) })
{
    if (!File.Exists(path))
    {
        Console.Error.WriteLine("mt: " + what + " not found: " + path);
        return 1;
    }
}

PEImage image = PEImage.FromBytes(File.ReadAllBytes(target), new PEReaderParameters());
image.Resources ??= new ResourceDirectory(0u);
ResourceDirectory name = new ResourceDirectory(1u);
name.Entries.Add(new ResourceData(0u, new DataSegment(File.ReadAllBytes(manifest))));
ResourceDirectory type = new ResourceDirectory(ResourceType.Manifest);
type.Entries.Add(name);
image.Resources.InsertOrReplaceEntry(type);
// The image was read from a copy in memory, so the EXE can be written over directly.
image.ToPEFile(new ManagedPEFileBuilder()).Write(target);
Console.WriteLine("mt: " + manifest + " embedded in " + target);
return 0;
