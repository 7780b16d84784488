/*
 * Holds static delegates for creating, opening, deleting, checking, moving and copying files,
 * which other code must assign before any caller uses them. Invoking one still unassigned throws a
 * NullReferenceException.
 */
using System;
using System.IO;

public class Windows8StorageBinder
{
	public static Action<string> CreateFile;

	public static Func<string, Stream> OpenFileRead;

	public static Func<string, Stream> OpenFileReadWrite;

	public static Action<string> DeleteFile;

	public static Func<string, bool> FileExists;

	public static Action<string, string> MoveFile;

	public static Action<string, string> CopyFile;
}
