/*
 * Enumerates the directory entries that match a search pattern by wrapping the Win32
 * FindFirstFileEx and FindNextFile calls as an IEnumerator of FoundFileData. The first MoveNext
 * opens the search and yields the first entry, and each later call advances the same handle. When
 * a call fails for a reason other than the normal end of the listing, the Win32 error is turned
 * into message text and added, together with the folder path, to Setting.ErrorList, and
 * enumeration stops. The native handle is held in a SafeHandle that closes through FindClose.
 * Reset closes it so the next MoveNext starts over, and Dispose releases it.
 */
using Microsoft.Win32.SafeHandles;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security.Permissions;
using System.Text;
using Win32Exception = System.ComponentModel.Win32Exception;

namespace EasyFNSearch {
	public class FilesEnumerator : IEnumerator<FoundFileData> {
		/// <summary>
		/// Holds the Win32 error code, read right after a failed call so that no later API call can
		/// overwrite it first.
		/// </summary>
		private int errorCode;

		internal enum FINDEX_INFO_LEVELS {
			Standard = 0,
			Basic = 1
		}

		internal enum FINDEX_SEARCH_OPS {
			SearchNameMatch = 0,
			SearchLimitToDirectories = 1,
			SearchLimitToDevices = 2
		}

		internal enum FIND_FIRST_EX {
			CaseSensitive = 1,
			LargeFetch = 2
		}

		private const int ERROR_NO_MORE_FILES = 0x12;
		private const uint FORMAT_MESSAGE_FROM_SYSTEM = 0x00001000;
		/// <summary>
		/// Reused for every FormatMessage call. Its Length is cleared before each call, and its
		/// Capacity is passed as the buffer size.
		/// </summary>
		private readonly StringBuilder messageBuffer = new StringBuilder(255);

		/// <summary>
		/// SetLastError = true is what lets Marshal.GetLastWin32Error report why this call failed.
		/// </summary>
		[DllImport("kernel32.dll", EntryPoint = "FindFirstFileEx", CharSet = CharSet.Unicode, SetLastError = true)]
		internal static extern SafeFindFileHandle FindFirstFileEx(
			string lpFileName,
			FINDEX_INFO_LEVELS fInfoLevelId,
			out WIN32_FIND_DATA lpFindFileData,
			FINDEX_SEARCH_OPS fSearchOp,
			IntPtr lpSearchFilter,
			FIND_FIRST_EX dwAdditionalFlags);

		[DllImport("kernel32.dll", EntryPoint = "FindNextFile", CharSet = CharSet.Unicode, BestFitMapping = false, SetLastError = true)]
		internal static extern bool FindNextFile(SafeFindFileHandle hFindFile, out WIN32_FIND_DATA lpFindFileData);

		[DllImport("kernel32.dll", EntryPoint = "FindClose")]
		[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
		internal static extern bool FindClose(IntPtr handle);

		[DllImport("kernel32.dll", EntryPoint = "FormatMessage")]
		private static extern uint FormatMessage(
			uint dwFlags,
			IntPtr lpSource,
			uint dwMessageId,
			uint dwLanguageId,
			StringBuilder lpBuffer,
			int nSize,
			IntPtr Arguments);

		private readonly string _fileName;
		private SafeFindFileHandle _findHandle;
		private WIN32_FIND_DATA _win32FindData;
		private FoundFileData _current;
		/// <summary>
		/// Does no file system work; the search is opened lazily by the first MoveNext.
		/// </summary>
		public FilesEnumerator(string fileName) {
			_fileName = fileName;
			_findHandle = null;
			_win32FindData = new WIN32_FIND_DATA();
		}

		public FoundFileData Current {
			get {
				// A null handle means MoveNext has not run yet or Reset has cleared it.
				if (_findHandle == null) {
					throw new InvalidOperationException("MoveNext() must be called first");
				}

				return _current;
			}
		}

		object IEnumerator.Current {
			get {
				return Current;
			}
		}

		public bool MoveNext() {
			if (_findHandle == null) {
				// The Basic info level does not fill the short 8.3 name, so AlternateFileName
				// comes back empty.
				_findHandle = FindFirstFileEx(
					_fileName,
					FINDEX_INFO_LEVELS.Basic,
					out _win32FindData,
					FINDEX_SEARCH_OPS.SearchNameMatch,
					IntPtr.Zero,
					FIND_FIRST_EX.LargeFetch);
				if (!_findHandle.IsInvalid) {
					_current = new FoundFileData(ref _win32FindData);
					return true;
				}
				_current = null;
				errorCode = Marshal.GetLastWin32Error();
				string msg;
				// Code 5 uses the text in Setting.accessDeniedStr instead of the system message.
				if (errorCode == 0x5) {
					msg = Setting.accessDeniedStr;
				}
				else {
					messageBuffer.Length = 0;
					_ = FormatMessage(FORMAT_MESSAGE_FROM_SYSTEM, IntPtr.Zero, (uint)errorCode, 0, messageBuffer, messageBuffer.Capacity, IntPtr.Zero);
					msg = messageBuffer.ToString();
					// System message text ends in CRLF, which is trimmed so the stored message is
					// a single line.
					if (msg.EndsWith("\r\n")) {
						msg = msg.Substring(0, msg.Length - 2);
					}
				}
				// Drops a trailing wildcard so the error names the folder, for example "C:\Data\*"
				// becomes "C:\Data\".
				string folderName = _fileName.EndsWith("*") ? _fileName.Substring(0, _fileName.Length - 1) : _fileName;
				Setting.ErrorList.Add(new ErrorResult(folderName, msg));

				return false;
			}

			if (FindNextFile(_findHandle, out _win32FindData)) {
				_current = new FoundFileData(ref _win32FindData);
				return true;
			}

			_current = null;
			errorCode = Marshal.GetLastWin32Error();
			// Error 0 or ERROR_NO_MORE_FILES is the normal end of the listing, so nothing is
			// logged.
			if (errorCode == 0
				|| errorCode == ERROR_NO_MORE_FILES) {
				return false;
			}
			// Code 5 during iteration ends enumeration without adding an entry to the error list.
			if (errorCode == 0x5) {
				return false;
			}

			messageBuffer.Length = 0;
			_ = FormatMessage(FORMAT_MESSAGE_FROM_SYSTEM, IntPtr.Zero, (uint)errorCode, 0, messageBuffer, messageBuffer.Capacity, IntPtr.Zero);
			string nextMsg = messageBuffer.ToString();
			if (nextMsg.EndsWith("\r\n")) {
				nextMsg = nextMsg.Substring(0, nextMsg.Length - 2);
			}
			string nextFolderName = _fileName.EndsWith("*") ? _fileName.Substring(0, _fileName.Length - 1) : _fileName;
			Setting.ErrorList.Add(new ErrorResult(nextFolderName, nextMsg));
			return false;
		}

		/// <summary>
		/// Reset closes the handle and clears the field, so a later MoveNext opens the search
		/// again from the start.
		/// </summary>
		public void Reset() {
			_current = null;
			// Skips Dispose for a handle that failed to open or is already closed.
			if (_findHandle != null && !_findHandle.IsInvalid && !_findHandle.IsClosed) {
				_findHandle.Dispose();
			}
			_findHandle = null;
		}

		public void Dispose() {
			_current = null;
			// The null check covers a Dispose call made before MoveNext ever ran.
			_findHandle?.Dispose();
		}

		/// <summary>
		/// Owns the handle that FindFirstFileEx returns. A value of 0 or -1 counts as invalid and
		/// is never passed to FindClose.
		/// </summary>
		internal sealed class SafeFindFileHandle
				: SafeHandleZeroOrMinusOneIsInvalid {
			internal SafeFindFileHandle() : base(true) { }

			protected override bool ReleaseHandle() {
				return FindClose(handle);
			}
		}
	}
}
