/*
 * Declares the P/Invoke bindings and data layouts for calling the Windows WinVerifyTrust API on a
 * single file. A caller builds WINTRUST_DATA from a path, which copies a WINTRUST_FILE_INFO into
 * unmanaged memory that the object owns. The caller passes it to WinVerifyTrust with the generic
 * verify action GUID, then disposes it to free that memory. The enums mirror the native constants
 * for the structure's fields, so their numeric values matter more than their names.
 */
namespace Ufida.T.SM.Login.Service
{
    using System;
    using System.Runtime.InteropServices;

    internal class WinAPIWintrust
    {
        /// <summary>
        /// Native handle value -1, which Win32 calls use to signal an invalid handle.
        /// </summary>
        public static readonly IntPtr INVALID_HANDLE_VALUE = new IntPtr(-1);
        public const string WINTRUST_ACTION_GENERIC_VERIFY_V2 = "{00AAC56B-CD44-11d0-8CC2-00C04FC295EE}";

        /// <summary>
        /// Returns 0 when the file's signature is trusted under the given action; other values are
        /// error codes. SetLastError lets Marshal.GetLastWin32Error read the native error
        /// afterwards.
        /// </summary>
        [DllImport("wintrust.dll", CharSet=CharSet.Auto, SetLastError=true)]
        public static extern int WinVerifyTrust([In] IntPtr hwnd, [In, MarshalAs(UnmanagedType.LPStruct)] Guid pgActionID, [In] WINTRUST_DATA pWVTData);
        [DllImport("wintrust.dll", CharSet=CharSet.Auto, SetLastError=true)]
        public static extern int WTHelperProvDataFromStateData([In] IntPtr handle);

        /// <summary>
        /// Marshalled as a pointer to its fields in declared order, so the fields must keep the
        /// native structure's order and sizes; cbStruct tells the native side which layout it
        /// received.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class WINTRUST_DATA : IDisposable
        {
            public uint cbStruct;
            public IntPtr pPolicyCallbackData;
            public IntPtr pSIPClientData;
            public WinAPIWintrust.WTDUIChoice dwUIChoice;
            public WinAPIWintrust.WTDRevocationChecks fdwRevocationChecks;
            public WinAPIWintrust.WTDUnionChoice dwUnionChoice;
            public IntPtr pFile;
            public WinAPIWintrust.WTDStateAction dwStateAction;
            public IntPtr hWVTStateData;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string pwszURLReference;
            public WinAPIWintrust.WTDProvFlags dwProvFlags;
            public WinAPIWintrust.WTDUIContext dwUIContext;
            public WINTRUST_DATA(string fileName)
            {
                this.cbStruct = (uint) Marshal.SizeOf(typeof(WinAPIWintrust.WINTRUST_DATA));
                this.pPolicyCallbackData = IntPtr.Zero;
                this.pSIPClientData = IntPtr.Zero;
                this.dwUIChoice = WinAPIWintrust.WTDUIChoice.WTD_UI_NONE;
                this.fdwRevocationChecks = WinAPIWintrust.WTDRevocationChecks.WTD_REVOKE_NONE;
                this.dwUnionChoice = WinAPIWintrust.WTDUnionChoice.WTD_CHOICE_FILE;
                // VERIFY asks the provider to keep state in hWVTStateData, which the Windows API
                // expects a later call with WTD_STATEACTION_CLOSE to release.
                this.dwStateAction = WinAPIWintrust.WTDStateAction.WTD_STATEACTION_VERIFY;
                this.hWVTStateData = IntPtr.Zero;
                this.pwszURLReference = null;
                this.pFile = IntPtr.Zero;
                this.dwProvFlags = WinAPIWintrust.WTDProvFlags.WTD_SAFER_FLAG;
                this.dwUIContext = WinAPIWintrust.WTDUIContext.WTD_UICONTEXT_EXECUTE;
                WinAPIWintrust.WINTRUST_FILE_INFO structure = new WinAPIWintrust.WINTRUST_FILE_INFO(fileName);
                // The file info is copied into CoTaskMem owned by this object; pFile must stay
                // valid until WinVerifyTrust returns, so Dispose only after that call.
                this.pFile = Marshal.AllocCoTaskMem(Marshal.SizeOf(structure));
                Marshal.StructureToPtr(structure, this.pFile, false);
                this.dwUnionChoice = WinAPIWintrust.WTDUnionChoice.WTD_CHOICE_FILE;
            }

            public void Dispose()
            {
                // DestroyStructure frees the unmanaged copy of the path string inside the block
                // before the block itself is freed; resetting pFile makes a second Dispose do
                // nothing.
                if (this.pFile != IntPtr.Zero)
                {
                    Marshal.DestroyStructure(this.pFile, typeof(WinAPIWintrust.WINTRUST_FILE_INFO));
                    Marshal.FreeCoTaskMem(this.pFile);
                    this.pFile = IntPtr.Zero;
                }
            }
        }

        /// <summary>
        /// Native file descriptor: the path is passed as a UTF-16 string pointer, and zero hFile
        /// and pgKnownSubject leave opening the file and choosing the subject type to the provider.
        /// </summary>
        public struct WINTRUST_FILE_INFO
        {
            public uint cbStruct;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string pcwszFilePath;
            public IntPtr hFile;
            public IntPtr pgKnownSubject;
            public WINTRUST_FILE_INFO(string filePath)
            {
                this.cbStruct = (uint) Marshal.SizeOf(typeof(WinAPIWintrust.WINTRUST_FILE_INFO));
                this.pcwszFilePath = filePath;
                this.hFile = IntPtr.Zero;
                this.pgKnownSubject = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Bit values from the native header; combine them with | because dwProvFlags may hold
        /// several at once.
        /// </summary>
        [Flags]
        public enum WTDProvFlags : uint
        {
            WTD_USE_IE4_TRUST_FLAG = 1,
            WTD_NO_IE4_CHAIN_FLAG = 2,
            WTD_NO_POLICY_USAGE_FLAG = 4,
            WTD_REVOCATION_CHECK_NONE = 16,
            WTD_REVOCATION_CHECK_END_CERT = 0x20,
            WTD_REVOCATION_CHECK_CHAIN = 0x40,
            WTD_REVOCATION_CHECK_CHAIN_EXCLUDE_ROOT = 0x80,
            WTD_SAFER_FLAG = 0x100,
            WTD_HASH_ONLY_FLAG = 0x200,
            WTD_USE_DEFAULT_OSVER_CHECK = 0x400,
            WTD_LIFETIME_SIGNING_FLAG = 0x800,
            WTD_CACHE_ONLY_URL_RETRIEVAL = 0x1000,
            WTD_DISABLE_MD2_MD4 = 0x2000
        }

        public enum WTDRevocationChecks : uint
        {
            WTD_REVOKE_NONE,
            WTD_REVOKE_WHOLECHAIN
        }

        public enum WTDStateAction : uint
        {
            WTD_STATEACTION_IGNORE,
            WTD_STATEACTION_VERIFY,
            WTD_STATEACTION_CLOSE,
            WTD_STATEACTION_AUTO_CACHE,
            WTD_STATEACTION_AUTO_CACHE_FLUSH
        }

        public enum WTDUIChoice : uint
        {
            WTD_UI_ALL = 1,
            WTD_UI_NONE = 2,
            WTD_UI_NOBAD = 3,
            WTD_UI_NOGOOD = 4
        }

        public enum WTDUIContext : uint
        {
            WTD_UICONTEXT_EXECUTE,
            WTD_UICONTEXT_INSTALL
        }

        public enum WTDUnionChoice : uint
        {
            WTD_CHOICE_FILE = 1,
            WTD_CHOICE_CATALOG = 2,
            WTD_CHOICE_BLOB = 3,
            WTD_CHOICE_SIGNER = 4,
            WTD_CHOICE_CERT = 5
        }
    }
}
