/*
 * Reads a drive's volume serial number through the Win32 GetVolumeInformation call and returns it
 * as decimal text.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace FitnessManager
{
    class clsHardDriveNo
    {
        public string GetVolumeSerial(string strDriveLetter)
        {
            uint serNum = 0;
            uint maxCompLen = 0;
            StringBuilder VolLabel = new StringBuilder(256); // Label
            uint VolFlags = 0;
            StringBuilder FSName = new StringBuilder(256); // File System Name
            // Turns a bare letter into a root path, e.g. "C" becomes "C:\", the root form the call
            // takes.
            strDriveLetter += ":\\";
            long Ret;
            // The label and file system name buffers are passed with their 256-character capacity
            // so the call knows how much it may write; only the serial is used afterwards.
            Ret = GetVolumeInformation(strDriveLetter, VolLabel, (uint)VolLabel.Capacity, ref serNum, ref maxCompLen, ref VolFlags, FSName, (uint)FSName.Capacity);
            // A uint converts to unsigned decimal text, so serials with the top bit set stay
            // positive.
            return System.Convert.ToString(serNum);
        }
        [DllImport("kernel32.dll")]
        static extern long GetVolumeInformation(
            string PathName,
            StringBuilder VolumeNameBuffer,
            UInt32 VolumeNameSize,
            ref UInt32 VolumeSerialNumber,
            ref UInt32 MaximumComponentLength,
            ref UInt32 FileSystemFlags,
            StringBuilder FileSystemNameBuffer,
            UInt32 FileSystemNameSize);
    }

}
