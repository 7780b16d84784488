// Stand-in for the WinRT Windows.Storage members that 006's FileIO calls: the app's local folder is a folder on disk
// (ApplicationData.LocalFolderPath, settable), files are opened as WinRT opens them (ReadWrite neither creates nor truncates).
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.Storage.Streams;

namespace Windows.Storage
{
    public enum CreationCollisionOption { GenerateUniqueName = 0, ReplaceExisting = 1, FailIfExists = 2, OpenIfExists = 3 }
    public enum NameCollisionOption { GenerateUniqueName = 0, ReplaceExisting = 1, FailIfExists = 2 }
    public enum FileAccessMode { Read = 0, ReadWrite = 1 }

    public sealed class ApplicationData
    {
        public static string LocalFolderPath { get; set; } = Path.Combine(Path.GetTempPath(), "PetGame", "LocalState");
        public static ApplicationData Current { get; } = new ApplicationData();
        public StorageFolder LocalFolder
        {
            get
            {
                Directory.CreateDirectory(LocalFolderPath);
                return new StorageFolder(LocalFolderPath);
            }
        }
    }

    public sealed class StorageFolder
    {
        internal readonly string m_path;
        internal StorageFolder(string path) { m_path = path; }

        public IAsyncOperation<StorageFile> CreateFileAsync(string desiredName, CreationCollisionOption options)
        {
            return new AsyncOperation<StorageFile>(() =>
            {
                string path = Path.Combine(m_path, desiredName);
                if (File.Exists(path) && options == CreationCollisionOption.FailIfExists) throw new IOException("The file exists: " + desiredName);
                // With GenerateUniqueName an existing file is handed back unchanged here, whereas
                // WinRT creates a new file under a numbered name.
                if (!File.Exists(path) || options == CreationCollisionOption.ReplaceExisting) File.WriteAllBytes(path, new byte[0]);
                return new StorageFile(path);
            });
        }

        public IAsyncOperation<StorageFile> GetFileAsync(string name)
        {
            return new AsyncOperation<StorageFile>(() =>
            {
                string path = Path.Combine(m_path, name);
                if (!File.Exists(path)) throw new FileNotFoundException("The system cannot find the file specified.", name);
                return new StorageFile(path);
            });
        }

        public IAsyncOperation<IReadOnlyList<StorageFile>> GetFilesAsync()
        {
            return new AsyncOperation<IReadOnlyList<StorageFile>>(() =>
                Array.ConvertAll(Directory.GetFiles(m_path), f => new StorageFile(f)));
        }
    }

    public sealed class StorageFile
    {
        readonly string m_path;
        internal StorageFile(string path) { m_path = path; }

        public string Name { get { return Path.GetFileName(m_path); } }

        public IAsyncOperation<IRandomAccessStream> OpenAsync(FileAccessMode accessMode)
        {
            return new AsyncOperation<IRandomAccessStream>(() => new RandomAccessStream(accessMode == FileAccessMode.Read
                ? new FileStream(m_path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)
                : new FileStream(m_path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite)));
        }

        public IAsyncAction DeleteAsync() { return new AsyncAction(() => File.Delete(m_path)); }

        public IAsyncAction MoveAsync(StorageFolder destinationFolder, string desiredNewName, NameCollisionOption option)
        {
            // This StorageFile keeps its old path afterwards, so Name and OpenAsync still point
            // where it was; a WinRT StorageFile follows the moved file. GenerateUniqueName throws
            // on a taken name.
            return new AsyncAction(() => File.Move(m_path, Path.Combine(destinationFolder.m_path, desiredNewName), option == NameCollisionOption.ReplaceExisting));
        }

        public IAsyncOperation<StorageFile> CopyAsync(StorageFolder destinationFolder, string desiredNewName, NameCollisionOption option)
        {
            return new AsyncOperation<StorageFile>(() =>
            {
                string path = Path.Combine(destinationFolder.m_path, desiredNewName);
                // A taken name with GenerateUniqueName throws here; WinRT picks a new numbered
                // name.
                File.Copy(m_path, path, option == NameCollisionOption.ReplaceExisting);
                return new StorageFile(path);
            });
        }
    }
}

namespace Windows.Storage.Streams
{
    public interface IRandomAccessStream : IDisposable
    {
        Stream AsStreamForRandomAccess();
    }

    internal sealed class RandomAccessStream : IRandomAccessStream
    {
        readonly Stream m_stream;
        public RandomAccessStream(Stream stream) { m_stream = stream; }
        public Stream AsStreamForRandomAccess() { return m_stream; }
        public void Dispose() { m_stream.Dispose(); }
    }
}
