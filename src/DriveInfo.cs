/*
 * Describes one local drive, given by its root text such as "C:\", using Win32 calls. The drive
 * type is read once at construction; everything else is queried fresh on each property read. Mount
 * state, bus type and eject each open a \\.\X: device handle, send a DeviceIoControl request and
 * dispose the handle in finally. Sizes come from GetDiskFreeSpaceEx, and volume name, file system,
 * serial and name length come from GetVolumeInformation. Volume properties first check
 * CheckCDMounted, so a not-ready CD or removable drive gives fixed text or 0, while other failures
 * throw Win32Exception. Static helpers list logical drives and build an 8-character serial text
 * from drive C.
 */
namespace DrawTools
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Text;

    /// <summary>
    /// Shares its name with System.IO.DriveInfo, so inside this namespace the bare name DriveInfo
    /// means this class.
    /// </summary>
    public class DriveInfo
    {
        private const int INVALID_HANDLE_VALUE = -1;
        private const uint METHOD_BUFFERED = 0;
        private const int FILE_SHARE_READ = 1;
        private const int FILE_SHARE_WRITE = 2;
        private const int FILE_SHARE_READ_WRITE = 3;
        private const uint GENERIC_READ = 0x80000000;
        private const uint GENERIC_WRITE = 0x40000000;
        private const uint FILE_ANY_ACCESS = 0;
        private const int FILE_DEVICE_FILE_SYSTEM = 9;
        private const int IOCTL_STORAGE_EJECT_MEDIA = 0x2d4808;
        private const uint FILE_FLAG_DELETE_ON_CLOSE = 0x4000000;
        private const int OPEN_EXISTING = 3;
        /// <summary>
        /// Same text that FileSystem and VolName return for a CD or removable drive that is not
        /// ready.
        /// </summary>
        private const string CDNOTReady = "CDROM/Removeable Disk NOT READY";
        private const int VWIN32_DIOC_DOS_IOCTL = 1;
        /// <summary>
        /// Set once in the constructor from GetDriveType and never refreshed, even if media changes
        /// later.
        /// </summary>
        private DriveType drivetype;
        private string drive;

        [DllImport("kernel32.dll")]
        private static extern IntPtr CreateFile(string lpFileName, uint dwDesiredAccess, int dwShareMode, [MarshalAs(UnmanagedType.Struct)] ref SECURITY_ATTRIBUTES lpSecurityAttributes, int dwCreationDisposition, int dwFlagsAndAttributes, int hTemplateFile);
        /// <summary>
        /// Every device open here uses this overload, passing 0 for the security attributes and the
        /// template handle.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern IntPtr CreateFile(string lpFileName, uint dwDesiredAccess, int dwShareMode, int lpSecurityAttributesDummy, int dwCreationDisposition, int dwFlagsAndAttributes, int hTemplateFile);
        [DllImport("kernel32")]
        private static extern int CloseHandle(IntPtr hObject);
        /// <summary>
        /// Packs an I/O control code: DeviceType shifted into bit 16 and up, Access at bit 14,
        /// Function at bit 2, and Method in the low bits. For example, (9, 10, 0, 0) gives 0x90000
        /// | 0x28 = 0x90028.
        /// </summary>
        private static uint CTL_CODE(uint DeviceType, uint Function, uint Method, uint Access)
        {
            return (((DeviceType << 0x10) | (Access << 14)) | (Function << 2)) | Method;
        }

        /// <summary>
        /// This overload passes buffers as ints and is used with zeros when no input or output
        /// buffer is needed. The overload below passes the query and descriptor structs by
        /// reference.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern int DeviceIoControl(IntPtr hDevice, uint dwIoControlCode, int lpInBuffer, int nInBufferSize, int lpOutBuffer, int nOutBufferSize, ref int lpbytesReturned, IntPtr dummyOverlapped);
        [DllImport("kernel32.dll")]
        private static extern int DeviceIoControl(IntPtr hDevice, uint dwIoControlCode, ref StoragePropertyQuery lpInBuffer, int nInBufferSize, ref StorageDeviceDescriptor lpOutBuffer, uint nOutBufferSize, ref int lpbytesReturned, IntPtr dummyOverlapped);
        /// <summary>
        /// Returns nonzero on success; callers read the out values only in that case.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern int GetDiskFreeSpaceEx(string lpRootPathName, out long lpFreeBytesAvailable, out long lpTotalNumberOfBytes, out long lpTotalNumberOfFreeBytes);
        [DllImport("kernel32.dll", CharSet=CharSet.Ansi)]
        private static extern int GetDriveType([MarshalAs(UnmanagedType.LPStr)] string nDrive);
        /// <summary>
        /// Returns exactly 8 characters. It finds the root exactly equal to "C:\", takes the
        /// absolute value of its volume serial, and falls back to a fixed constant when the serial
        /// is zero or no such root exists.
        /// </summary>
        public static string GetVolSerialNumber()
        {
            int i;
            string[] driveRoots = GetDriveRoots();
            DriveInfo info = null;
            int serial = 0x54c5638;
            string serialText = "88888888";
            try
            {
                for (i = 0; i < driveRoots.Length; i++)
                {
                    if (driveRoots[i].Trim() == "C:\\")
                    {
                        info = new DriveInfo(driveRoots[i]);
                        // Math.Abs throws OverflowException for int.MinValue; the catch below
                        // turns that, and any Win32Exception from VolSerial, into "88888888".
                        serial = Math.Abs(info.VolSerial);
                        if (serial >= 1)
                        {
                            break;
                        }
                        serial = 0x54c5638;
                        break;
                    }
                }
                // The decimal text is padded on the right with '8' and cut to 8 characters. Serial
                // 12345 becomes "12345888"; a 10-digit serial keeps its first 8 digits.
                serialText = serial.ToString().Trim().PadRight(8, '8');
                serialText = serialText.Substring(0, 8);
            }
            catch (Exception exception)
            {
                string message = exception.Message;
                serialText = "88888888";
            }
            return serialText;
        }
        /// <summary>
        /// Constructs one instance per logical drive, so every drive is probed by GetDriveType
        /// here.
        /// </summary>
        public static DriveInfo[] GetDrives()
        {
            string[] driveRoots = GetDriveRoots();
            DriveInfo[] infoArray = new DriveInfo[driveRoots.Length];
            for (int i = 0; i < driveRoots.Length; i++)
            {
                infoArray[i] = new DriveInfo(driveRoots[i]);
            }
            return infoArray;
        }
        public static string[] GetDriveRoots()
        {
            return Directory.GetLogicalDrives();
        }
        /// <summary>
        /// The letter is upper-cased and compared with the first character of each root. It returns
        /// null when no drive matches, and the last match if several do.
        /// </summary>
        public static DriveInfo GetDrive(char c)
        {
            c = c.ToString().ToUpper()[0];
            string[] logicalDrives = Directory.GetLogicalDrives();
            DriveInfo info = null;
            for (int i = 0; i < logicalDrives.Length; i++)
            {
                if (logicalDrives[i][0] == c)
                {
                    info = new DriveInfo(logicalDrives[i]);
                }
            }
            return info;
        }
        [DllImport("kernel32.dll", CharSet=CharSet.Auto, SetLastError=true)]
        public static extern bool GetVolumeInformation(string rootPathName, [Out] StringBuilder volNameBuffer, int volNameSize, out int volSerialNumber, out int maxComponentLength, out int fileSysFlags, [Out] StringBuilder fileSystemName, int fileSystemNameSize);
        /// <summary>
        /// Requires at least three characters with ':' second and '\' third. "C:\" is accepted,
        /// while "C:" or "C" throws ArgumentException. The text is kept as given.
        /// </summary>
        public DriveInfo(string Drive)
        {
            if ((Drive.Length < 3) || ((Drive[1] != ':') || (Drive[2] != '\\')))
            {
                throw new ArgumentException("Drive must be in format \"C:\\\"", "Drive");
            }
            this.drive = Drive;
            // Return codes that GetDriveType produces but the enum does not name, such as 0 or 1,
            // are still cast. They then match no Is* property.
            this.drivetype = (DriveType) GetDriveType(this.drive);
        }

        public char DriveLetter
        {
            get
            {
                return this.drive[0];
            }
        }
        /// <summary>
        /// Works only on a CD-ROM drive that IsMounted reports as mounted; otherwise it returns
        /// false without opening the device.
        /// </summary>
        public bool Eject()
        {
            if (!this.IsCDRom || !this.IsMounted)
            {
                return false;
            }
            FileHandle handle = null;
            int lpbytesReturned = 0;
            try
            {
                string lpFileName = @"\\.\" + this.drive.Substring(0, 1) + ":";
                // Opens the device for read and write with no sharing, using open-existing
                // disposition; another open handle on the drive can make this fail.
                handle = new FileHandle(CreateFile(lpFileName, GENERIC_READ | GENERIC_WRITE, 0, 0, OPEN_EXISTING, 0, 0));
                if (handle.IsValid)
                {
                    // The return value of DeviceIoControl, not the byte count, is stored in
                    // lpbytesReturned.
                    lpbytesReturned = DeviceIoControl(handle.Handle, IOCTL_STORAGE_EJECT_MEDIA, 0, 0, 0, 0, ref lpbytesReturned, IntPtr.Zero);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                if (handle != null)
                {
                    handle.Dispose();
                }
            }
            // Reports true only when DeviceIoControl returned 1. Exceptions are swallowed, so they
            // also give false.
            return (lpbytesReturned == 1);
        }

        /// <summary>
        /// Compares the first letter of each current logical drive with this drive's upper-cased
        /// letter, so it reflects drives present now, not at construction.
        /// </summary>
        public bool Exists
        {
            get
            {
                bool flag = false;
                string[] logicalDrives = Directory.GetLogicalDrives();
                for (int i = 0; i < logicalDrives.Length; i++)
                {
                    if (logicalDrives[i][0].CompareTo(this.drive.ToUpper()[0]) == 0)
                    {
                        flag = true;
                        break;
                    }
                }
                return flag;
            }
        }

        /// <summary>
        /// Returns the bytes available to the calling user, which can be below the volume's total
        /// free bytes. It returns 0 when the drive is not mounted or the call fails.
        /// </summary>
        public long FreeSpace
        {
            get
            {
                long freeSpace = 0L;
                if (this.IsMounted)
                {
                    try
                    {
                        long lpFreeBytesAvailable;
                        long lpTotalNumberOfBytes;
                        long lpTotalNumberOfFreeBytes;
                        if (GetDiskFreeSpaceEx(this.drive, out lpFreeBytesAvailable, out lpTotalNumberOfBytes, out lpTotalNumberOfFreeBytes) != 0)
                        {
                            freeSpace = lpFreeBytesAvailable;
                        }
                    }
                    catch (Exception)
                    {
                        freeSpace = 0L;
                    }
                }
                return freeSpace;
            }
        }

        /// <summary>
        /// The bus-type checks all go through MassStorageBusType, which only queries fixed drives.
        /// A drive of removable type therefore reports false for every bus, USB included.
        /// </summary>
        public bool IsATADisk
        {
            get
            {
                return (this.MassStorageBusType == StorageBusType.BusTypeAta);
            }
        }

        public bool IsATAPIDisk
        {
            get
            {
                return (this.MassStorageBusType == StorageBusType.BusTypeAtapi);
            }
        }

        public bool IsCDRom
        {
            get
            {
                return (this.drivetype == DriveType.DRIVE_CDROM);
            }
        }

        public bool IsFixed
        {
            get
            {
                return (this.drivetype == DriveType.DRIVE_FIXED);
            }
        }

        public bool Is1394Disk
        {
            get
            {
                return (this.MassStorageBusType == StorageBusType.BusType1394);
            }
        }

        /// <summary>
        /// Each read opens the device again with read access and shared read and write, then sends
        /// a file-system control request.
        /// </summary>
        public bool IsMounted
        {
            get
            {
                FileHandle handle = null;
                int lpBytesReturned = -1;
                try
                {
                    string lpFileName = @"\\.\" + this.drive.Substring(0, 1) + ":";
                    // Builds 0x90028 from FILE_DEVICE_FILE_SYSTEM (9) and function 10, with no
                    // buffers.
                    uint ioControlCode = CTL_CODE(FILE_DEVICE_FILE_SYSTEM, 10, METHOD_BUFFERED, FILE_ANY_ACCESS);
                    handle = new FileHandle(CreateFile(lpFileName, GENERIC_READ, FILE_SHARE_READ_WRITE, 0, OPEN_EXISTING, 0, 0));
                    if (handle.IsValid)
                    {
                        lpBytesReturned = DeviceIoControl(handle.Handle, ioControlCode, 0, 0, 0, 0, ref lpBytesReturned, IntPtr.Zero);
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    if (handle != null)
                    {
                        handle.Dispose();
                    }
                }
                // lpBytesReturned starts at -1 and is overwritten only by the DeviceIoControl
                // result. A failed open or an exception therefore leaves -1, giving false, and
                // only a result of 1 gives true.
                return (lpBytesReturned == 1);
            }
        }

        public bool IsRamDisk
        {
            get
            {
                return (this.drivetype == DriveType.DRIVE_RAMDISK);
            }
        }

        public bool IsRemote
        {
            get
            {
                return (this.drivetype == DriveType.DRIVE_REMOTE);
            }
        }

        public bool IsRemovable
        {
            get
            {
                return (this.drivetype == DriveType.DRIVE_REMOVABLE);
            }
        }

        public bool IsSCSIDisk
        {
            get
            {
                return (this.MassStorageBusType == StorageBusType.BusTypeScsi);
            }
        }

        public bool IsUSBDisk
        {
            get
            {
                return (this.MassStorageBusType == StorageBusType.BusTypeUsb);
            }
        }

        /// <summary>
        /// Returns BusTypeUnknown for non-fixed drives and whenever the query fails or throws.
        /// </summary>
        private StorageBusType MassStorageBusType
        {
            get
            {
                StorageBusType busType = StorageBusType.BusTypeUnknown;
                uint DeviceType = 0x2d;
                uint Function = 0x500;
                // Builds 0x2D1400 from device type 0x2D and function 0x500.
                uint ioControlCode = CTL_CODE(DeviceType, Function, METHOD_BUFFERED, FILE_ANY_ACCESS);
                if (this.IsFixed)
                {
                    FileHandle handle = null;
                    try
                    {
                        int result = 0;
                        string lpFileName = @"\\.\" + this.drive.Substring(0, 1) + ":";
                        int lpbytesReturned = 0;
                        // Asks for the standard device property. The output descriptor's Size
                        // field is set to the struct's marshalled size so the driver knows how
                        // much it may fill.
                        StoragePropertyQuery lpInBuffer = new StoragePropertyQuery {
                            PropertyId = StoragePropertyID.StorageDeviceProperty,
                            QueryType = StorageQueryType.PropertyStandardQuery
                        };
                        StorageDeviceDescriptor lpOutBuffer = new StorageDeviceDescriptor {
                            Size = (uint) Marshal.SizeOf(typeof(StorageDeviceDescriptor))
                        };
                        handle = new FileHandle(CreateFile(lpFileName, GENERIC_READ, FILE_SHARE_READ_WRITE, 0, OPEN_EXISTING, 0, 0));
                        if (handle.IsValid)
                        {
                            result = DeviceIoControl(handle.Handle, ioControlCode, ref lpInBuffer, Marshal.SizeOf(lpInBuffer.GetType()), ref lpOutBuffer, lpOutBuffer.Size, ref lpbytesReturned, IntPtr.Zero);
                        }
                        // BusType is read only after a nonzero result; result stays 0 when the
                        // handle was invalid.
                        if (result != 0)
                        {
                            busType = lpOutBuffer.BusType;
                        }
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        if (handle != null)
                        {
                            handle.Dispose();
                        }
                    }
                }
                return busType;
            }
        }

        /// <summary>
        /// Total bytes of the volume, under the same mount check and zero fallback as FreeSpace.
        /// </summary>
        public long TotalSpace
        {
            get
            {
                long totalSpace = 0L;
                if (this.IsMounted)
                {
                    try
                    {
                        long lpFreeBytesAvailable;
                        long lpTotalNumberOfBytes;
                        long lpTotalNumberOfFreeBytes;
                        if (GetDiskFreeSpaceEx(this.drive, out lpFreeBytesAvailable, out lpTotalNumberOfBytes, out lpTotalNumberOfFreeBytes) != 0)
                        {
                            totalSpace = lpTotalNumberOfBytes;
                        }
                    }
                    catch (Exception)
                    {
                        totalSpace = 0L;
                    }
                }
                return totalSpace;
            }
        }
        /// <summary>
        /// Returns the root text exactly as passed to the constructor.
        /// </summary>
        public override string ToString()
        {
            return this.drive;
        }

        /// <summary>
        /// Fixed and remote drives skip the mount check, so an unreachable one throws
        /// Win32Exception with the last Win32 error instead of returning text.
        /// </summary>
        public string FileSystem
        {
            get
            {
                if (!this.CheckCDMounted)
                {
                    return CDNOTReady;
                }
                // Both buffers hold 260 characters, and their Capacity is passed as the size, so
                // longer names are not returned.
                StringBuilder volNameBuffer = new StringBuilder(260);
                StringBuilder fileSystemName = new StringBuilder(260);
                int volSerialNumber;
                int maxComponentLength;
                int fileSysFlags;
                if (!GetVolumeInformation(this.drive, volNameBuffer, volNameBuffer.Capacity, out volSerialNumber, out maxComponentLength, out fileSysFlags, fileSystemName, fileSystemName.Capacity))
                {
                    throw new Win32Exception(Marshal.GetLastWin32Error());
                }
                return fileSystemName.ToString();
            }
        }

        /// <summary>
        /// True for any drive that is neither CD-ROM nor removable. For those two types it returns
        /// the IsMounted result, which opens the device.
        /// </summary>
        private bool CheckCDMounted
        {
            get
            {
                bool flag = true;
                if (this.IsCDRom || this.IsRemovable)
                {
                    flag = this.IsMounted;
                }
                return flag;
            }
        }

        /// <summary>
        /// Maximum length of one path component on the volume, or 0 when a CD or removable drive is
        /// not ready.
        /// </summary>
        public int VolMaxFileNameLength
        {
            get
            {
                if (!this.CheckCDMounted)
                {
                    return 0;
                }
                StringBuilder volNameBuffer = new StringBuilder(260);
                StringBuilder fileSystemName = new StringBuilder(260);
                int volSerialNumber;
                int maxComponentLength;
                int fileSysFlags;
                if (!GetVolumeInformation(this.drive, volNameBuffer, volNameBuffer.Capacity, out volSerialNumber, out maxComponentLength, out fileSysFlags, fileSystemName, fileSystemName.Capacity))
                {
                    throw new Win32Exception(Marshal.GetLastWin32Error());
                }
                return maxComponentLength;
            }
        }

        /// <summary>
        /// Returns the volume label; it can be an empty string for a volume with no label.
        /// </summary>
        public string VolName
        {
            get
            {
                if (!this.CheckCDMounted)
                {
                    return CDNOTReady;
                }
                StringBuilder volNameBuffer = new StringBuilder(260);
                StringBuilder fileSystemName = new StringBuilder(260);
                int volSerialNumber;
                int maxComponentLength;
                int fileSysFlags;
                if (!GetVolumeInformation(this.drive, volNameBuffer, volNameBuffer.Capacity, out volSerialNumber, out maxComponentLength, out fileSysFlags, fileSystemName, fileSystemName.Capacity))
                {
                    throw new Win32Exception(Marshal.GetLastWin32Error());
                }
                return volNameBuffer.ToString();
            }
        }

        /// <summary>
        /// The 32-bit serial is returned as a signed int, so it can be negative; GetVolSerialNumber
        /// takes its absolute value.
        /// </summary>
        public int VolSerial
        {
            get
            {
                if (!this.CheckCDMounted)
                {
                    return 0;
                }
                StringBuilder volNameBuffer = new StringBuilder(260);
                StringBuilder fileSystemName = new StringBuilder(260);
                int volSerialNumber;
                int maxComponentLength;
                int fileSysFlags;
                if (!GetVolumeInformation(this.drive, volNameBuffer, volNameBuffer.Capacity, out volSerialNumber, out maxComponentLength, out fileSysFlags, fileSystemName, fileSystemName.Capacity))
                {
                    throw new Win32Exception(Marshal.GetLastWin32Error());
                }
                return volSerialNumber;
            }
        }
        /// <summary>
        /// Values equal the numeric codes GetDriveType returns, which the constructor casts
        /// directly.
        /// </summary>
        private enum DriveType
        {
            DRIVE_CDROM = 5,
            DRIVE_FIXED = 3,
            DRIVE_RAMDISK = 6,
            DRIVE_REMOTE = 4,
            DRIVE_REMOVABLE = 2
        }

        private struct OVERLAPPED
        {
            public int Internal;
            public int InternalHigh;
            public int offset;
            public int OffsetHigh;
            public int hEvent;
        }

        private struct SECURITY_ATTRIBUTES
        {
            public int nLength;
            public int lpSecurityDescriptor;
            public int bInheritHandle;
        }

        private enum StorageBusType
        {
            BusTypeUnknown = 0,
            BusTypeScsi = 1,
            BusTypeAtapi = 2,
            BusTypeAta = 3,
            BusType1394 = 4,
            BusTypeSsa = 5,
            BusTypeFibre = 6,
            BusTypeUsb = 7,
            BusTypeRAID = 8,
            BusTypeMaxReserved = 0x7f
        }

        /// <summary>
        /// Laid out sequentially with 1-byte packing, so fields follow one another with no padding.
        /// BusType is an int-sized enum read after the four offset fields.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        private struct StorageDeviceDescriptor
        {
            public uint Version;
            public uint Size;
            public byte DeviceType;
            public byte DeviceTypeModifier;
            public byte bRemovableMedia;
            public byte bCommandQueueing;
            public uint VendorIdOffset;
            public uint ProductIdOffset;
            public uint ProductRevisionOffset;
            public uint SerialNumberOffset;
            public DriveInfo.StorageBusType BusType;
            public uint RawPropertiesLength;
            public byte RawDeviceProperties;
        }

        private enum StoragePropertyID
        {
            StorageDeviceProperty,
            StorageAdapterProperty,
            StorageDeviceIdProperty
        }

        /// <summary>
        /// PropertyId and QueryType are int-sized enums numbered from 0 in declaration order.
        /// </summary>
        private struct StoragePropertyQuery
        {
            public DriveInfo.StoragePropertyID PropertyId;
            public DriveInfo.StorageQueryType QueryType;
            /// <summary>
            /// Marshalled as an inline 512-character field, which is counted in the size passed to
            /// DeviceIoControl.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=0x200)]
            public string AdditionalParameters;
        }

        private enum StorageQueryType
        {
            PropertyStandardQuery,
            PropertyExistsQuery,
            PropertyMaskQuery,
            PropertyQueryMaxDefined
        }
    }
}
