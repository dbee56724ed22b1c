/*
 * Copies one native find-data record into plain managed fields: the attributes, three timestamps,
 * the 64-bit size and both names.
 */
using System;
using System.IO;

namespace EasyFNSearch {
	public class FoundFileData {
		public string AlternateFileName;
		public FileAttributes Attributes;

		public DateTime CreationTime;
		public string Name;
		public DateTime LastAccessTime;

		public DateTime LastWriteTime;

		public ulong Size;

		internal FoundFileData(ref WIN32_FIND_DATA win32FindData) {
			Attributes = (FileAttributes)win32FindData.dwFileAttributes;
			// Joins the two FILETIME halves as high << 32 plus low, and FromFileTime converts the
			// result to local time.
			CreationTime = DateTime.FromFileTime((((long)win32FindData.ftCreationTime.dwHighDateTime) << 32) + win32FindData.ftCreationTime.dwLowDateTime);
			LastAccessTime = DateTime.FromFileTime((((long)win32FindData.ftLastAccessTime.dwHighDateTime) << 32) + win32FindData.ftLastAccessTime.dwLowDateTime);
			LastWriteTime = DateTime.FromFileTime((((long)win32FindData.ftLastWriteTime.dwHighDateTime) << 32) + win32FindData.ftLastWriteTime.dwLowDateTime);
			// For example, a high part of 1 and a low part of 0 give 4294967296 bytes.
			Size = ((ulong)win32FindData.nFileSizeHigh << 32) + win32FindData.nFileSizeLow;
			Name = win32FindData.cFileName;
			AlternateFileName = win32FindData.cAlternateFileName;
		}
	}
}
