/*
 * Counts the devices whose setup class equals a fixed class GUID, whose string property 1 contains
 * "USB", and whose devnode status query succeeds, using SetupAPI through P/Invoke.
 * GetCcdDeviceCount builds a device list for all classes and walks it by index. For each class
 * match it calls GetStringPropertyForDevice. Failures are reported by throwing through CheckError.
 * The loop ends only when an exception is thrown, including the deliberate one at the end of the
 * list, and an empty catch turns that into a normal return of the count so far.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
namespace CamController
{
    /// <summary>
    ///Caches and captures Camera CCD State
    /// </summary>
    internal class CcdState
    {
        #region WIN32 API Imports
        // http://pinvoke.net/default.aspx/setupapi.SetupDiCreateDeviceInfoList
        [DllImport(@"setupapi.dll", SetLastError = true)]
        static extern bool SetupDiEnumDeviceInfo(IntPtr deviceInfoSet, UInt32 memberIndex, out  SP_DEVINFO_DATA deviceInfoData);

        // http://pinvoke.net/default.aspx/setupapi/SetupDiDestroyDeviceInfoList.html
        [DllImport(@"setupapi.dll", SetLastError = true)]
        static extern bool SetupDiDestroyDeviceInfoList(IntPtr handle);

        // http://pinvoke.net/default.aspx/setupapi.SetupDiSetClassInstallParams
        [DllImport(@"setupapi.dll", SetLastError = true)]
        static extern bool SetupDiSetClassInstallParams(IntPtr deviceInfoSet, [In] ref SP_DEVINFO_DATA deviceInfoData, [In] ref SP_PROPCHANGE_PARAMS classInstallParams, UInt32 ClassInstallParamsSize);

        //http://msdn.microsoft.com/en-us/library/windows/hardware/ff551069(v=vs.85).aspx
        // http://pinvoke.net/default.aspx/setupapi.SetupDiGetClassDevs

        [DllImport(@"setupapi.dll", SetLastError = true)]
        static extern IntPtr SetupDiGetClassDevsW([In] ref Guid ClassGuid, [MarshalAs(UnmanagedType.LPWStr)] string Enumerator, IntPtr parent, UInt32 flags);

        //http://msdn.microsoft.com/en-us/library/windows/hardware/ff552402(v=vs.85).aspx

        [DllImport(@"setupapi.dll", SetLastError = true)]
        static extern bool SetupDiChangeState(IntPtr deviceInfoSet, [In] ref SP_DEVINFO_DATA deviceInfoData);

        [DllImport(@"setupapi.dll", SetLastError = true)]
        static extern bool SetupDiGetDeviceRegistryPropertyW(IntPtr DeviceInfoSet, [In] ref SP_DEVINFO_DATA DeviceInfoData, UInt32 Property, out UInt32 PropertyRegDataType, IntPtr PropertyBuffer, UInt32 PropertyBufferSize, [In, Out] ref UInt32 RequiredSize);

        //http://msdn.microsoft.com/en-us/library/RDFKEHK2(v=VS.80).aspx

        [DllImport(@"setupapi.dll", SetLastError = true)]
        static extern Int32 CM_Get_DevNode_Status(ref Int32 pulStatus, ref Int32 pulProblemNumber, UInt32 dnDevInst, Int32 ulFlags);

        #endregion

        #region WIN32 API Structures, Enums and Constants
        [StructLayout(LayoutKind.Sequential)]
        struct SP_PROPCHANGE_PARAMS
        {
            public SP_CLASSINSTALL_HEADER ClassInstallHeader;
            public UInt32 StateChange;
            public UInt32 Scope;
            public UInt32 HwProfile;
        }

        // http://pinvoke.net/default.aspx/Structures.SP_CLASSINSTALL_HEADER
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        struct SP_CLASSINSTALL_HEADER
        {
            public UInt32 cbSize;
            public UInt32 InstallFunction;
        } 

        internal enum Scopes : int
        {
            Global = 0x1,
            ConfigSpecific = 0x2,
            ConfigGeneral = 0x4
        }

        internal enum StateChangeAction : int
        {
            Enable = 1,  // 0x1
            Disable = 2, // 0x2
            PropChange = 3, // 0x3
            Start = 4, // 0x4
            Stop = 5 // 0x5
        }
        // http://msdn.microsoft.com/en-us/library/windows/hardware/ff551069(v=vs.85).aspx
        [StructLayout(LayoutKind.Sequential)]
        struct SP_DEVINFO_DATA
        {
            public UInt32 cbSize;
            public Guid classGuid;
            public UInt32 devInst;
            public IntPtr reserved;
        }

        const UInt32 DIGCF_DEFAULT = 0x00000001;  // only valid with DIGCF_DEVICEINTERFACE
        const UInt32 DIGCF_PRESENT = 0x00000002;
        const UInt32 DIGCF_ALLCLASSES = 0x00000004;
        const UInt32 DIGCF_PROFILE = 0x00000008;
        const UInt32 DIGCF_DEVICEINTERFACE = 0x00000010;

        const UInt32 ERROR_INVALID_DATA = 13; // 0x0D
        const UInt32 ERROR_NO_MORE_ITEMS = 259; // 0x103
        const UInt32 ERROR_ELEMENT_NOT_FOUND = 1168; // 0x00000490

        const UInt32 DIF_PROPERTYCHANGE = (0x00000012);
        #endregion

        /// <summary>
        /// Compared with the classGuid of each enumerated device to choose which devices are
        /// counted.
        /// </summary>
        Guid CcdGuid = new Guid(0x6bdd1fc6, 0x810f, 0x11d0, 0xbe, 0xc7, 0x08, 0x00, 0x2b, 0xe2, 0x09, 0x2f);
        public CcdState()
        {

        }

        /// <summary>
        /// The default of -1 means the code is read from Marshal.GetLastWin32Error, so this must
        /// run straight after the P/Invoke it checks. An explicit nonzero code throws every time.
        /// </summary>
        private static void CheckError(string message, int lasterror = -1)
        {
            int error = lasterror == -1 ? Marshal.GetLastWin32Error() : lasterror;
            if (error != 0)
                throw new ApplicationException(string.Format("Error disabling hardware device (Code {0}): {1}", error, message));
        }

        /// <summary>
        /// Number of WIA Devices ((fed by CCD))
        /// </summary>
        /// <returns></returns>
        public int GetCcdDeviceCount()
        {
            // With DIGCF_ALLCLASSES the class GUID argument is ignored, so an empty GUID is passed
            // and the class is filtered later by comparing classGuid.
            Guid globalguid = Guid.Empty;
            IntPtr info = IntPtr.Zero;
            bool keyFound = false;
            int Count = 0;
            try
            {
                // Get device collection for all device classes
                info = SetupDiGetClassDevsW(ref globalguid, null, IntPtr.Zero, DIGCF_ALLCLASSES);
                CheckError("SetupDiGetClassDevs");

                SP_DEVINFO_DATA devdata = new SP_DEVINFO_DATA();
                // Marshal.SizeOf gives the unmanaged size, which differs between 32-bit and 64-bit
                // processes because of the IntPtr field.
                devdata.cbSize = (UInt32)Marshal.SizeOf(devdata);
                uint i = 0;
                while (true)
                {
                    // Get next device, quit at end of list
                    SetupDiEnumDeviceInfo(info, i, out devdata);
                    // The loop reads the last error rather than the return value. At the end of
                    // the list it passes a nonzero code, so CheckError throws and the catch ends
                    // the loop.
                    if (Marshal.GetLastWin32Error() == (int)ERROR_NO_MORE_ITEMS)
                        CheckError("No device found matching filter.", 0x000CFFFF);
                    CheckError("SetupDiEnumDeviceInfo");

                    //if the attached usb devices device class matches the camera class and is a usb device then increment Count
                    if (this.CcdGuid == devdata.classGuid)
                    {
                        // A null result, for a missing property, is skipped by the check below. So
                        // is a string without "USB".
                        string hwid = GetStringPropertyForDevice(info, devdata, 0x00000001);
                        if (hwid != null && hwid.Contains("USB"))
                        {
                            int status = 0;
                            int problem = 0;
                            keyFound = true;
                            //check if the camera device is showing as enabled, or that no problems exist initializing it then increment our count
                            int ret = CM_Get_DevNode_Status(ref status, ref problem, devdata.devInst, 0);
                            // Only a zero return increments Count. The status and problem values
                            // it fills are not examined.
                            if (ret == 0)
                                Count++;
                        }

                    }
                    i++;
                }

            }
            catch
            {

            }
            // The cleanup runs after the catch-all, which swallows every exception, so it runs on
            // each path. This includes the normal end of the list and a throw just after info was
            // assigned.
            if (info != IntPtr.Zero)
            {
                // Clean up the device list
                SetupDiDestroyDeviceInfoList(info);
            }
            // keyFound is set only once a class match with "USB" has been seen. With none, Count
            // is still 0, so both branches give 0.
            if (keyFound)
            {
                return Count;
            }
            else
            {
                return 0;
            }

        }


        /// <summary>
        ///  Get a string (SPDRP) property of a device
        /// </summary>
        private static string GetStringPropertyForDevice(IntPtr info, SP_DEVINFO_DATA devdata, UInt32 propId)
        {
            UInt32 ptype;
            IntPtr ptrBuf = IntPtr.Zero;
            UInt32 sizeBuf;
            try
            {
                // The first call uses a fixed 512-byte buffer and reports the size it needs in
                // reqDataBufferSize. A longer property triggers the second call.
                sizeBuf = 512;
                ptrBuf = Marshal.AllocHGlobal((int)sizeBuf);

                UInt32 reqDataBufferSize = 0;

                SetupDiGetDeviceRegistryPropertyW(info, ref devdata, propId, out ptype, ptrBuf, sizeBuf, ref reqDataBufferSize);
                if (reqDataBufferSize > sizeBuf)
                {
                    // The property did not fit: grow the buffer to the reported size and ask again.
                    sizeBuf = reqDataBufferSize;
                    // ReAllocHGlobal may move the block, so ptrBuf is reassigned and the finally
                    // frees the current block. For example, a required size of 700 grows the
                    // buffer from 512 to 700.
                    ptrBuf = Marshal.ReAllocHGlobal(ptrBuf, (IntPtr)sizeBuf);
                    SetupDiGetDeviceRegistryPropertyW(info, ref devdata, propId, out ptype, ptrBuf, sizeBuf, ref reqDataBufferSize);
                }
                // Copies exactly the reported size. For example, 20 UTF-16 characters plus a
                // terminator give a 42-byte array.
                byte[] buf = new byte[reqDataBufferSize];
                Marshal.Copy(ptrBuf, buf, 0, (int)reqDataBufferSize);

                // Marshal.Copy is not a P/Invoke and leaves the last error unchanged, so the value
                // read here comes from the latest property call.
                int lasterror = Marshal.GetLastWin32Error();
                if (lasterror == (int)ERROR_INVALID_DATA) return null;  // ERROR_INVALID_DATA is not a failure here; property does not exist

                CheckError("SetupDiGetDeviceProperty", lasterror);
                // Any NUL characters, such as the terminator, stay in the returned string, so the
                // caller's Contains also searches past them.
                return Encoding.Unicode.GetString(buf);
            }
            finally
            {
                // Frees the buffer on every path, including when CheckError throws. If
                // AllocHGlobal itself throws, ptrBuf is still zero and nothing is freed.
                if (ptrBuf != IntPtr.Zero)
                    Marshal.FreeHGlobal(ptrBuf);
            }
        }

    }
}
