// Stand-in for Telerik UI for WinForms (Telerik.WinControls.Zip.Extensions): opening and
// building zip files on disk, over System.IO.Compression.
using System.IO;
using Compression = System.IO.Compression;

namespace Telerik.WinControls.Zip.Extensions
{
	/// <summary>Zip files on disk.</summary>
	public static class ZipFile
	{
		/// <summary>Opens the file in the given mode; Create and Update make it if it is missing.</summary>
		public static ZipArchive Open(string archiveFileName, ZipArchiveMode mode)
		{
			FileMode fileMode;
			FileAccess access;
			switch (mode)
			{
				case ZipArchiveMode.Create:
					fileMode = FileMode.CreateNew;
					access = FileAccess.Write;
					break;
				case ZipArchiveMode.Update:
					fileMode = FileMode.OpenOrCreate;
					access = FileAccess.ReadWrite;
					break;
				default:
					fileMode = FileMode.Open;
					access = FileAccess.Read;
					break;
			}
			FileStream stream = new FileStream(archiveFileName, fileMode, access, mode == ZipArchiveMode.Read ? FileShare.Read : FileShare.None);
			try
			{
				return new ZipArchive(stream, mode);
			}
			catch
			{
				stream.Dispose();
				throw;
			}
		}

		/// <summary>Zips every file under a folder; with includeBaseDirectory the folder name starts each entry.</summary>
		public static void CreateFromDirectory(string sourceDirectoryName, string destinationArchiveFileName, CompressionLevel compressionLevel, bool includeBaseDirectory)
		{
			Compression.ZipFile.CreateFromDirectory(sourceDirectoryName, destinationArchiveFileName, ZipArchive.ToSystem(compressionLevel), includeBaseDirectory);
		}

		/// <summary>Adds a file of the disk to an open archive under the given entry name.</summary>
		public static ZipArchiveEntry CreateEntryFromFile(ZipArchive destination, string sourceFileName, string entryName)
		{
			Compression.ZipArchiveEntry entry = Compression.ZipFileExtensions.CreateEntryFromFile(destination.Archive, sourceFileName, entryName);
			return new ZipArchiveEntry(entry);
		}
	}
}
