/*
 * Wraps a path string and hands out a search enumerator over FoundFileData. FILETIME and
 * WIN32_FIND_DATA mirror the Win32 find-data record, laid out sequentially with Unicode strings so
 * it can be marshaled field for field.
 */
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace EasyFNSearch {
	/// <summary>
	/// フォルダー内のファイルを列挙する。列挙のたびに新しい FilesEnumerator で検索を開き直す。
	/// </summary>
	public class FilesFinder : IEnumerable<FoundFileData> {
		private readonly string _fileName;

		public FilesFinder(string fileName) {
			_fileName = fileName;
		}

		public IEnumerator<FoundFileData> GetEnumerator() {
			return new FilesEnumerator(_fileName);
		}

		IEnumerator IEnumerable.GetEnumerator() {
			// The non-generic path forwards to the generic one, so both return the same kind of
			// enumerator.
			return GetEnumerator();
		}
	}

	// Win32 の FILETIME（両方とも符号なし）
	[StructLayout(LayoutKind.Sequential)]
	internal struct FILETIME {
		public uint dwLowDateTime;
		public uint dwHighDateTime;
	}

	// Win32 の WIN32_FIND_DATAW
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	internal struct WIN32_FIND_DATA {
		public uint dwFileAttributes;
		public FILETIME ftCreationTime;
		public FILETIME ftLastAccessTime;
		public FILETIME ftLastWriteTime;
		/// <summary>
		/// The size is split in two: (high &lt;&lt; 32) | low, so high 1 and low 0 give 4294967296
		/// bytes.
		/// </summary>
		public uint nFileSizeHigh;
		public uint nFileSizeLow;
		public uint dwReserved0;
		public uint dwReserved1;
		/// <summary>
		/// Unicode ByValTStr reserves 260 inline characters; the string ends at the first null.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
		public string cFileName;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
		public string cAlternateFileName;
	}
}
