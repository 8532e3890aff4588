// Stand-in for Telerik UI for WinForms (Telerik.WinControls.Zip): a zip archive and its
// entries, kept over System.IO.Compression.
using System;
using System.Collections.Generic;
using System.IO;
using Compression = System.IO.Compression;

namespace Telerik.WinControls.Zip
{
	/// <summary>How an archive is opened.</summary>
	public enum ZipArchiveMode
	{
		Create,
		Read,
		Update
	}

	/// <summary>Speed against size when entries are compressed.</summary>
	public enum CompressionLevel
	{
		Optimal,
		Fastest,
		NoCompression
	}

	/// <summary>A zip file opened for reading, creating or updating.</summary>
	public class ZipArchive : IDisposable
	{
		private readonly Compression.ZipArchive m_archive;

		internal ZipArchive(Stream stream, ZipArchiveMode mode)
		{
			m_archive = new Compression.ZipArchive(stream, ToSystem(mode), false);
		}

		internal Compression.ZipArchive Archive
		{
			get { return m_archive; }
		}

		/// <summary>The entries of the archive, in the order they are stored.</summary>
		public IEnumerable<ZipArchiveEntry> Entries
		{
			get
			{
				List<ZipArchiveEntry> lstEntries = new List<ZipArchiveEntry>();
				foreach (Compression.ZipArchiveEntry entry in m_archive.Entries)
					lstEntries.Add(new ZipArchiveEntry(entry));
				return lstEntries;
			}
		}

		/// <summary>Writes the central directory (Create, Update) and closes the file.</summary>
		public void Dispose()
		{
			m_archive.Dispose();
		}

		internal static Compression.ZipArchiveMode ToSystem(ZipArchiveMode mode)
		{
			switch (mode)
			{
				case ZipArchiveMode.Create:
					return Compression.ZipArchiveMode.Create;
				case ZipArchiveMode.Update:
					return Compression.ZipArchiveMode.Update;
				default:
					return Compression.ZipArchiveMode.Read;
			}
		}

		internal static Compression.CompressionLevel ToSystem(CompressionLevel level)
		{
			switch (level)
			{
				case CompressionLevel.Fastest:
					return Compression.CompressionLevel.Fastest;
				case CompressionLevel.NoCompression:
					return Compression.CompressionLevel.NoCompression;
				default:
					return Compression.CompressionLevel.Optimal;
			}
		}
	}

	/// <summary>One file stored in a zip archive.</summary>
	public class ZipArchiveEntry
	{
		private readonly Compression.ZipArchiveEntry m_entry;

		internal ZipArchiveEntry(Compression.ZipArchiveEntry entry)
		{
			m_entry = entry;
		}

		/// <summary>The path of the entry inside the archive, with its folders.</summary>
		public string FullName
		{
			get { return m_entry.FullName; }
		}

		/// <summary>The file name of the entry, without its folders.</summary>
		public string Name
		{
			get { return m_entry.Name; }
		}

		/// <summary>Writes the entry to a file; an existing file is an error unless overwrite is set.</summary>
		public void ExtractToFile(string destinationFileName, bool overwrite = false)
		{
			Compression.ZipFileExtensions.ExtractToFile(m_entry, destinationFileName, overwrite);
		}
	}
}
