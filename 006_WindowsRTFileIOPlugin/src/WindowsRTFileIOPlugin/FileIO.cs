/*
 * Offers blocking file operations on the app's local storage folder by waiting on each WinRT async
 * call, and Initialize assigns each one to the matching delegate on Windows8StorageBinder. Every
 * file name is resolved directly inside ApplicationData.Current.LocalFolder, with no subfolder
 * handling. Errors from the async calls surface through Task.Wait as an AggregateException
 * wrapping the underlying exception.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Windows.Storage;
using Windows.Storage.Streams;

namespace WindowsRTFileIOPlugin
{
    public static class FileIO
    {
        private static StorageFolder GetFolder()
        {
            return ApplicationData.Current.LocalFolder;
        }

        public static void Initialize()
        {
            // Each assignment wires one binder delegate to the method of the same name here, so
            // callers of the binder reach these implementations.
            Windows8StorageBinder.CreateFile = CreateFile;
            Windows8StorageBinder.OpenFileRead = OpenFileRead;
            Windows8StorageBinder.OpenFileReadWrite = OpenFileReadWrite;
            Windows8StorageBinder.DeleteFile = DeleteFile;
            Windows8StorageBinder.FileExists = FileExists;
            Windows8StorageBinder.MoveFile = MoveFile;
            Windows8StorageBinder.CopyFile = CopyFile;
        }

        public static void CreateFile(string filename)
        {
            // ReplaceExisting means an existing file with this name is replaced, leaving an empty
            // file instead of failing.
            GetFolder().CreateFileAsync(filename, CreationCollisionOption.ReplaceExisting).AsTask().Wait();
        }

        public static Stream OpenFileRead(string filename)
        {
            StorageFolder folder = GetFolder();
            Task<StorageFile> sTask = folder.GetFileAsync(filename).AsTask();
            // Wait blocks the calling thread until the lookup finishes; a missing file makes Wait
            // throw rather than yielding a null result.
            sTask.Wait();
            StorageFile file = sTask.Result;
            Task<IRandomAccessStream> fTask = file.OpenAsync(FileAccessMode.Read).AsTask();
            fTask.Wait();
            // AsStream wraps the WinRT random-access stream as a .NET Stream, which the caller
            // then owns and must dispose to release the file.
            return fTask.Result.AsStream();
        }

        public static Stream OpenFileReadWrite(string filename)
        {
            StorageFolder folder = GetFolder();
            Task<StorageFile> sTask = folder.GetFileAsync(filename).AsTask();
            sTask.Wait();
            StorageFile file = sTask.Result;
            // ReadWrite access lets the returned stream both read and overwrite existing content.
            Task<IRandomAccessStream> fTask = file.OpenAsync(FileAccessMode.ReadWrite).AsTask();
            fTask.Wait();
            return fTask.Result.AsStream();
        }

        public static void DeleteFile(string filename)
        {
            StorageFolder folder = GetFolder();
            Task<StorageFile> sTask = folder.GetFileAsync(filename).AsTask();
            sTask.Wait();
            StorageFile file = sTask.Result;
            file.DeleteAsync().AsTask().Wait();
        }

        public static bool FileExists(string filename)
        {
            StorageFolder folder = GetFolder();
            Task<System.Collections.Generic.IReadOnlyList<StorageFile>> sTask = folder.GetFilesAsync().AsTask();
            bool exists = false;
            try
            {
                sTask = folder.GetFilesAsync().AsTask();
                sTask.Wait();
                var files = sTask.Result;
                // The == comparison is ordinal and case-sensitive, so "Save.dat" does not match a
                // file listed as "save.dat".
                StorageFile file = files.Cast<StorageFile>().Where(s => s.Name == filename).FirstOrDefault();
                exists = file != null;
            }
            catch (AggregateException ex)
            {
                // Only an inner exception whose exact type is FileNotFoundException yields false;
                // any other failure reports the file as existing.
                exists = !ex.InnerException.GetType().Equals(typeof(FileNotFoundException));
            }

            return exists;
        }

        public static void MoveFile(string source, string destination)
        {
            StorageFolder folder = GetFolder();
            Task<StorageFile> sTask = folder.GetFileAsync(source).AsTask();
            sTask.Wait();
            if (sTask.Result == null)
            {
                return;
            }
            // Source and destination share the local folder, so this acts as a rename, and
            // ReplaceExisting overwrites any file already named destination.
            sTask.Result.MoveAsync(folder, destination, NameCollisionOption.ReplaceExisting).AsTask().Wait();
        }

        public static void CopyFile(string source, string destination)
        {
            StorageFolder folder = GetFolder();
            Task<StorageFile> sTask = folder.GetFileAsync(source).AsTask();
            sTask.Wait();
            if (sTask.Result == null)
            {
                return;
            }
            // Unlike MoveFile, the source file stays in place; an existing destination is
            // overwritten.
            sTask.Result.CopyAsync(folder, destination, NameCollisionOption.ReplaceExisting).AsTask().Wait();
        }
    }
}
