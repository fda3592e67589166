/*
 * Wraps one Win32 handle, such as the \\.\X: device handle that DriveInfo opens with CreateFile,
 * and closes it with kernel32's CloseHandle on Dispose.
 */
namespace DrawTools
{
    using System;
    using System.Runtime.InteropServices;

    public class FileHandle : IDisposable
    {
        private const int INVALID_HANDLE_VALUE = -1;

        [DllImport("kernel32")]
        private static extern int CloseHandle(IntPtr hObject);

        public FileHandle(IntPtr handle)
        {
            this.Handle = handle;
        }

        public IntPtr Handle { get; private set; }

        /// <summary>
        /// False for INVALID_HANDLE_VALUE, which CreateFile returns when it fails.
        /// </summary>
        public bool IsValid
        {
            get
            {
                return (this.Handle != new IntPtr(INVALID_HANDLE_VALUE));
            }
        }

        public void Dispose()
        {
            if (this.IsValid)
            {
                CloseHandle(this.Handle);
                this.Handle = new IntPtr(INVALID_HANDLE_VALUE);
            }
        }
    }
}
