/*
 * Stands in for an isolated-storage API and forwards every call to the static
 * Windows8StorageBinder, so instances hold no state and each store returned by
 * GetUserStoreForApplication behaves the same. Streams returned here belong to the caller, who
 * must dispose them.
 */
using System;
using System.IO;

public class IsolatedStorageFile : IDisposable
{
	public static IsolatedStorageFile GetUserStoreForApplication()
	{
		return new IsolatedStorageFile();
	}

	public void Dispose()
	{
	}

	public Stream CreateFile(string name)
	{
		Windows8StorageBinder.CreateFile(name);
		return Windows8StorageBinder.OpenFileReadWrite(name);
	}

	public Stream OpenFile(string name)
	{
		return Windows8StorageBinder.OpenFileRead(name);
	}

	/// <summary>
	/// Open gives a read-only stream. Create, CreateNew and Truncate, or any mode on a missing
	/// file, call CreateFile first and then open read-write. OpenOrCreate on an existing file opens
	/// it as it is, and Append then seeks to the end.
	/// </summary>
	public Stream OpenFile(string name, FileMode mode)
	{
		if (mode == FileMode.Open)
			return Windows8StorageBinder.OpenFileRead(name);
		if (mode == FileMode.Create || mode == FileMode.CreateNew || mode == FileMode.Truncate || !Windows8StorageBinder.FileExists(name))
			Windows8StorageBinder.CreateFile(name);
		Stream stream = Windows8StorageBinder.OpenFileReadWrite(name);
		if (mode == FileMode.Append)
			stream.Seek(0, SeekOrigin.End);
		return stream;
	}

	public Stream OpenFileWrite(string name)
	{
		return Windows8StorageBinder.OpenFileReadWrite(name);
	}

	public void DeleteFile(string name)
	{
		Windows8StorageBinder.DeleteFile(name);
	}

	public bool FileExists(string name)
	{
		return Windows8StorageBinder.FileExists(name);
	}

	/// <summary>
	/// Parameters arrive destination first and are passed to the binder source first.
	/// </summary>
	public void MoveFile(string destination, string source)
	{
		Windows8StorageBinder.MoveFile(source, destination);
	}

	/// <summary>
	/// Same argument order as MoveFile: destination first here, source first to the binder.
	/// </summary>
	public void CopyFile(string destination, string source)
	{
		Windows8StorageBinder.CopyFile(source, destination);
	}
}
