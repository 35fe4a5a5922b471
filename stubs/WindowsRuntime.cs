// Stand-in for the few Windows Runtime calls that src/'s core files make, and the ones a test needs to
// set a run up, since UWP can't be had on Linux. The namespaces, names and signatures are the real
// ones, so src/ compiles unchanged against both. The work is real: folders and files are on disk, the
// async operations are awaitable (each does its work before it returns), and the app's local settings
// are kept in memory for the life of the process.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.Storage.Streams;

namespace Windows.Foundation
{
    public interface IAsyncAction { }

    public interface IAsyncOperation<TResult> { }

    // What the stand-ins' async calls return: each has done its work before it returns.
    internal sealed class Completed : IAsyncAction { }

    internal sealed class Completed<TResult> : IAsyncOperation<TResult>
    {
        internal readonly TResult Result;

        internal Completed(TResult result)
        {
            Result = result;
        }
    }

    public struct Rect
    {
        public Rect(double x, double y, double width, double height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        public double X { get; set; }
        public double Y { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
    }

    public struct Size
    {
        public Size(double width, double height)
        {
            Width = width;
            Height = height;
        }

        public double Width { get; set; }
        public double Height { get; set; }
    }
}

namespace Windows.Foundation.Collections
{
    public interface IPropertySet : IDictionary<string, object> { }
}

namespace System
{
    // Lets `await` take the Windows Runtime's async operations, as System.Runtime.WindowsRuntime does.
    public static class WindowsRuntimeSystemExtensions
    {
        public static TaskAwaiter GetAwaiter(this IAsyncAction source)
        {
            return Task.CompletedTask.GetAwaiter();
        }

        public static TaskAwaiter<TResult> GetAwaiter<TResult>(this IAsyncOperation<TResult> source)
        {
            return Task.FromResult(((Completed<TResult>)source).Result).GetAwaiter();
        }
    }
}

namespace Windows.Storage
{
    public enum CreationCollisionOption { ReplaceExisting = 1 }

    public enum FileAccessMode { ReadWrite = 1 }

    public sealed class ApplicationData
    {
        public static ApplicationData Current { get; } = new ApplicationData();

        public ApplicationDataContainer LocalSettings { get; } = new ApplicationDataContainer();
    }

    public sealed class ApplicationDataContainer
    {
        public IPropertySet Values { get; } = new ApplicationDataContainerSettings();
    }

    // A key that was never set reads as null, as in the real settings.
    public sealed class ApplicationDataContainerSettings : Dictionary<string, object>, IPropertySet
    {
        object IDictionary<string, object>.this[string key]
        {
            get { return TryGetValue(key, out var value) ? value : null; }
            set { this[key] = value; }
        }
    }

    public sealed class StorageFolder
    {
        private StorageFolder(string path)
        {
            Path = path;
        }

        public string Path { get; }

        public static IAsyncOperation<StorageFolder> GetFolderFromPathAsync(string path)
        {
            return new Completed<StorageFolder>(new StorageFolder(path));
        }

        // ReplaceExisting, the one option the app uses: an empty file, in place of any with that name.
        public IAsyncOperation<StorageFile> CreateFileAsync(string desiredName, CreationCollisionOption options)
        {
            var path = System.IO.Path.Combine(Path, desiredName);
            File.Create(path).Dispose();
            return new Completed<StorageFile>(new StorageFile(path));
        }
    }

    public sealed class StorageFile
    {
        internal StorageFile(string path)
        {
            Path = path;
        }

        public string Path { get; }

        public IAsyncOperation<IRandomAccessStream> OpenAsync(FileAccessMode accessMode)
        {
            return new Completed<IRandomAccessStream>(new FileRandomAccessStream(new FileStream(Path, FileMode.Open, FileAccess.ReadWrite)));
        }
    }
}

namespace Windows.Storage.Streams
{
    public interface IRandomAccessStream : IDisposable { }

    public sealed class FileRandomAccessStream : IRandomAccessStream
    {
        internal readonly Stream Stream;

        internal FileRandomAccessStream(Stream stream)
        {
            Stream = stream;
        }

        public void Dispose()
        {
            Stream.Dispose();
        }
    }
}

namespace Windows.Graphics.Imaging
{
    public struct BitmapSize
    {
        public uint Width;
        public uint Height;
    }
}

namespace Windows.Graphics.DirectX
{
    public enum DirectXPixelFormat
    {
        R8G8B8A8UIntNormalized = 28,
        B8G8R8A8UIntNormalized = 87,
    }
}

namespace Windows.UI
{
    // Renderer.cs names this namespace; nothing in the core uses a member of it.
    public struct Color
    {
        public byte A;
        public byte R;
        public byte G;
        public byte B;
    }
}
