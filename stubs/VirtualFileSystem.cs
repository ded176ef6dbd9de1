// Stand-in for Volo.Abp.VirtualFileSystem, not served here: embedded file sets.
using Microsoft.Extensions.FileProviders;

namespace Volo.Abp.VirtualFileSystem;

public class AbpVirtualFileSystemOptions
{
    public VirtualFileSetList FileSets { get; } = new();
}

public class VirtualFileSetList : List<IFileProvider>
{
    public void AddEmbedded<T>() => Add(new EmbeddedFileProvider(typeof(T).Assembly));
}
