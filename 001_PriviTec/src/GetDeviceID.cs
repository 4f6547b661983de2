/*
 * Reads a hardware device ID through the platform's KernelIoControl call and formats it as a
 * lowercase hex string of the form preset-ID bytes, a dash, then platform-ID bytes. DeviceID runs
 * the lookup on first use and caches the string in a static field. getDeviceID calls the control
 * code in a loop and grows the buffer while the call reports it is too small. Any other error is
 * thrown as an exception.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;

namespace PriviTec
{
    public class GetDeviceID
    {
        private const int ERROR_NOT_SUPPORTED = 50;
        private const int ERROR_INSUFFICIENT_BUFFER = 122;
        private static int METHOD_BUFFERED = 0;
        private static int FILE_ANY_ACCESS = 0;
        private static int FILE_DEVICE_HAL = 0x101; // 257
        /// <summary>
        /// Works out to 0x01010000 from 0x101 shifted left 16 places, OR 84 (0x54), giving
        /// 0x01010054; the zero-valued fields add nothing.
        /// </summary>
        private static int IOCTL_HAL_GET_DEVICEID = FILE_DEVICE_HAL << 16 | FILE_ANY_ACCESS << 14 | 84 | METHOD_BUFFERED;

        /// <summary>
        /// SetLastError lets Marshal.GetLastWin32Error read the failure code after a false return.
        /// </summary>
        [DllImport("coredll.dll", SetLastError = true)]
        private static extern bool KernelIoControl(int dwIoControlCode, IntPtr lpInBuf, int nInBufSize, byte[] lpOutBuf, int nOutBufSize, ref int lpBytesReturned);

        private static string deviceID = null;

        public static string DeviceID
        {
            get 
            {
                // If getDeviceID throws, nothing is cached, so the next read tries again.
                if (deviceID == null)
                {
                    deviceID = getDeviceID();
                }
                return deviceID;
            }
        }

        private static string getDeviceID()
        {
            byte[] outBuff = new byte[20];
            int bytesReturned;
            bool errorOccured = false;
            int outBuffSize = outBuff.Length;

            // The first four bytes of the output buffer hold its own size before each call.
            BitConverter.GetBytes(outBuffSize).CopyTo(outBuff, 0);
            bytesReturned = 0;

            // The loop exits only when KernelIoControl returns true; errorOccured is set on
            // success.
            while (!errorOccured)
            {
                if (KernelIoControl(IOCTL_HAL_GET_DEVICEID, IntPtr.Zero, 0, outBuff, outBuffSize, ref bytesReturned))
                {
                    errorOccured = true;
                }
                else
                {
                    int errorCode = Marshal.GetLastWin32Error();
                    switch (errorCode)
                    {
                        case ERROR_NOT_SUPPORTED:
                            throw new NotSupportedException(
                                "IOCTL_HAL_GET_DEVICEID is not supported on this device",
                                new Win32Exception(errorCode));
                        case ERROR_INSUFFICIENT_BUFFER:
                            // After a too-small failure, the code reads the size now in the first
                            // four bytes, allocates that many bytes, writes the size back in and
                            // retries.
                            outBuffSize = BitConverter.ToInt32(outBuff, 0);
                            outBuff = new byte[outBuffSize];
                            BitConverter.GetBytes(outBuffSize).CopyTo(outBuff, 0);
                            break;
                        default:
                            throw new Win32Exception(errorCode, "Unexpected error");
                    }
                }
            }
            // The DEVICE_ID structure starts with its size, followed by the
            // offset and byte count of the preset ID and of the platform ID.
            // The size member is skipped here.
            int PresetIDOffset = BitConverter.ToInt32(outBuff, 4);
            // These offsets index into outBuff itself, so each ID is read straight from the
            // returned buffer.
            int PresetIDBytes = BitConverter.ToInt32(outBuff, 8);
            int PlatformIDOffset = BitConverter.ToInt32(outBuff, 12);
            int PlatformIDBytes = BitConverter.ToInt32(outBuff, 16);

            StringBuilder deviceId = new StringBuilder();

            for (int i = PresetIDOffset; i < PresetIDOffset + PresetIDBytes; i++)
            {
                // Each byte becomes two uppercase hex digits; for example, 0x0A and 0xFF give
                // "0AFF".
                deviceId.Append(String.Format("{0:X2}", outBuff[i]));
            }
            deviceId.Append("-");
            for (int i = PlatformIDOffset; i < PlatformIDOffset + PlatformIDBytes; i++)
            {
                deviceId.Append(String.Format("{0:X2}", outBuff[i]));
            }

            // Lowercased at the end, so "0AFF-12" is returned as "0aff-12".
            return deviceId.ToString().ToLower();
        }
    }
}
