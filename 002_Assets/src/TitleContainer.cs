/*
 * Opens a named Resources text asset as an in-memory stream. It strips any file extension and
 * normalizes backslashes so that file-style paths map to Resources paths.
 */
using System;
using System.IO;
using UnityEngine;

public class TitleContainer
{
	public static Stream OpenStream(string _name)
	{
		string resourcePath = _name;
		if (Path.HasExtension(_name))
		{
			// "Trails\Fire.xml" becomes "Trails/Fire" once the extension is dropped and the
			// slashes are swapped on the next line.
			resourcePath = (string.IsNullOrEmpty(Path.GetDirectoryName(_name)) ? "" : Path.GetDirectoryName(_name) + "/") + Path.GetFileNameWithoutExtension(_name);
		}
		resourcePath = resourcePath.Replace('\\', '/');
		TextAsset textAsset = Resources.Load(resourcePath) as TextAsset;
		if (textAsset)
		{
			Dbg.Log("TitleContainer.OpenStream:OK:" + _name);
			return new MemoryStream(textAsset.bytes);
		}
		// Callers receive null on failure and must handle it.
		Debug.LogError("TitleContainer.OpenStream:Fail:" + _name);
		return null;
	}
}
