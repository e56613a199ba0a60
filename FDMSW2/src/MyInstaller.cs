/*
 * Registers two USB driver INF files with Windows while the application is installed. The Install
 * override first runs the base installer steps. It then passes a fixed INF path, and next an INF
 * path chosen from the OS version and bitness, to the setupapi SetupCopyOEMInf call. A failed copy
 * is shown to the user in a message box and is not thrown, so installation carries on. Both INF
 * paths are built from the folder that holds this assembly, so the driver folders must sit beside
 * it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration.Install;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;

namespace FDMSW2
{
    [RunInstaller(true)]
    public partial class MyInstaller : Installer
    {
        /// <summary>
        /// Values passed unchanged to setupapi, so each number must match the matching setupapi
        /// constant; the code only uses SPOST_NONE, meaning no source media location is recorded.
        /// </summary>
        internal enum OemSourceMediaType
        {
            SPOST_NONE = 0x00000000,
            SPOST_PATH = 0x00000001,
            SPOST_URL = 0x00000002,
            SPOST_MAX = 0x00000003
        }

        /// <summary>
        /// Flag values for the copy style; the code only passes SP_COPY_NEWER.
        /// </summary>
        internal enum OemCopyStyle
        {
            SP_COPY_NEWER = 0x00000004,
            SP_COPY_NEWER_ONLY = 0x00010000,
            SP_COPY_OEMINF_CATALOG_ONLY = 0x00040000
        }

        /// <summary>
        /// SetLastError = true is what lets Marshal.GetLastWin32Error read the failure code after a
        /// false return.
        /// </summary>
        [DllImport("setupapi.dll", SetLastError = true)]
        private static extern Boolean SetupCopyOEMInf(
            string SourceInfFileName,
            string OEMSourceMediaLocation,
            OemSourceMediaType OEMSourceMediaType,
            OemCopyStyle CopyStyle,
            string DestinationInfFileName,
            Int32 DestinationInfFileNameSize,
            ref Int32 RequiredSize,
            string DestinationInfFileNameComponent);

        /// <summary>
        /// The RunInstaller attribute on the class is what lets install tooling create and run this
        /// installer.
        /// </summary>
        public MyInstaller()
        {
            InitializeComponent();
        }
        public override void Install(System.Collections.IDictionary stateSaver)
        {
            // Base installers run before any driver copy, so a base failure stops Install before
            // either driver is touched.
            base.Install(stateSaver);

            // RequiredSize is shared by both native calls; its value is never read afterwards.
            Int32 RequiredSize = 0;
            Boolean result;
            Int32 error;
            string errmsg;

            // Sets the process working directory to the assembly folder; the INF paths below are
            // already absolute paths from that same folder.
            Directory.SetCurrentDirectory(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));

            //  ------------//1 FDM-SW driver------------
            string infFile = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\EVRIVEX_FDM_Driver\\winusb_fdmsampler.inf";
            // Null destination buffer and size 0 mean the copied INF's new name is not returned;
            // only the Boolean result is checked.
            result = SetupCopyOEMInf(
            infFile,
            "",
            OemSourceMediaType.SPOST_NONE,
            OemCopyStyle.SP_COPY_NEWER,
            null,
            0,
            ref RequiredSize,
            null);

            if (!result)
            {
                error = Marshal.GetLastWin32Error();
                // Win32Exception is used only to turn the error code into readable text; it is
                // never thrown.
                errmsg = new Win32Exception(error).Message;
                MessageBox.Show(errmsg);
            }


         //  ------------// 2 FDM Driver -------------
            OperatingSystem OSversion = Environment.OSVersion;
            int Major, Minor;
            // Bitness comes from the operating system, not the current process, so a 32-bit
            // installer on 64-bit Windows still picks an x64 folder.
            Boolean OS64bit = System.Environment.Is64BitOperatingSystem;
            Major = OSversion.Version.Major;
            Minor = OSversion.Version.Minor;

            // Default to Win7 x64 driver
             string infFile2 = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\EVRIVEX_FDM_FX3_Driver\\win7\\x64\\eladusb3.inf";

            // Each branch maps a Major.Minor pair plus bitness to a folder, e.g. 6.1 on 64-bit
            // gives win7\x64 and 10.0 on 32-bit gives win10\x86.
            if ((Major == 6) && (Minor == 0) && (OS64bit != false))
            {
                infFile2 = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\EVRIVEX_FDM_FX3_Driver\\vista\\x64\\eladusb3.inf";
            }
            else if ((Major == 6) && (Minor == 0) && (OS64bit == false))
            {
                infFile2 = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\EVRIVEX_FDM_FX3_Driver\\vista\\x86\\eladusb3.inf";
            }
            else if ((Major == 6) && (Minor == 1) && (OS64bit != false))
            {
                infFile2 = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\EVRIVEX_FDM_FX3_Driver\\win7\\x64\\eladusb3.inf";
            }
            else if ((Major == 6) && (Minor == 1) && (OS64bit == false))
            {
                infFile2 = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\EVRIVEX_FDM_FX3_Driver\\win7\\x86\\eladusb3.inf";
            }
            else if ((Major == 6) && (Minor == 2) && (OS64bit != false))
            {
                infFile2 = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\EVRIVEX_FDM_FX3_Driver\\win8\\x64\\eladusb3.inf";
            }
            else if ((Major == 6) && (Minor == 2) && (OS64bit == false))
            {
                infFile2 = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\EVRIVEX_FDM_FX3_Driver\\win8\\x86\\eladusb3.inf";
            }
            else if ((Major == 6) && (Minor == 3) && (OS64bit != false))
            {
                infFile2 = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\EVRIVEX_FDM_FX3_Driver\\win81\\x64\\eladusb3.inf";
            }
            else if ((Major == 6) && (Minor == 3) && (OS64bit == false))
            {
                infFile2 = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\EVRIVEX_FDM_FX3_Driver\\win81\\x86\\eladusb3.inf";
            }
            else if ((Major == 10) && (Minor == 0) && (OS64bit != false))
            {
                infFile2 = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\EVRIVEX_FDM_FX3_Driver\\win10\\x64\\eladusb3.inf";
            }
            else if ((Major == 10) && (Minor == 0) && (OS64bit == false))
            {
                infFile2 = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\EVRIVEX_FDM_FX3_Driver\\win10\\x86\\eladusb3.inf";
            }
            else
            {
                // For Major below 6 only a message is shown; infFile2 keeps the win7\x64 default
                // and is still copied below. Any other unmatched version, such as 10.1, gets the
                // win10\x64 path whatever the bitness.
                if (Major < 6)
                    MessageBox.Show("Operating System not support fx3 driver", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                else
                    infFile2 = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\EVRIVEX_FDM_FX3_Driver\\win10\\x64\\eladusb3.inf";
            }

            result = SetupCopyOEMInf(
            infFile2,
            "",
            OemSourceMediaType.SPOST_NONE,
            OemCopyStyle.SP_COPY_NEWER,
            null,
            0,
            ref RequiredSize,
            null);

            // Same reporting as for the first driver, so one failed copy never blocks the other.
            if (!result)
            {
                error = Marshal.GetLastWin32Error();
                errmsg = new Win32Exception(error).Message;
                MessageBox.Show(errmsg);
            }

        }
    }
}
