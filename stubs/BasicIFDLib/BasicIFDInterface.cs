// Stand-in for BasicIFDLib, the managed part of the receiver's USB driver (a device). No receiver is
// plugged in here: it answers for the one stand-in receiver that the native stand-ins
// libELAD_basic_USB.so / libELAD_basic_USB_FX3.so report (stubs/ELAD_basic_USB): serial number
// from FDM_STANDIN_SERIAL (default STANDIN1), firmware 3.1. Library version 2.1.0.
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace BasicIFDLib
{
	public class BasicIFDInterface
	{
		const string LibVersion = "2.1.0";
		const int StandInFwMaj = 3, StandInFwMin = 1;
		const int DebugLevelMax = 4;

		int debugCode, debugLevel;
		bool debugEnabled;

		[DllImport("ELAD_basic_USB.dll")]
		static extern int FindDeviceCount();

		[DllImport("ELAD_basic_USB_FX3.dll")]
		static extern int FindDeviceCount_fx3();

		// Writes the library version into data as zero-terminated ASCII.
		public int InitializeBasicLibUsb_fx3(byte[] data)
		{
			byte[] v = Encoding.ASCII.GetBytes(LibVersion);
			if (v.Length >= data.Length)
				return -1;
			Array.Copy(v, data, v.Length);
			data[v.Length] = 0;
			return 0;
		}

		// Debug code and priority level (0..4); 0 = set, -1 = level out of range.
		public int SetBasicLibUsbDebug_fx3(int code, int level, bool enable)
		{
			if (level < 0 || level > DebugLevelMax)
				return -1;
			debugCode = code;
			debugLevel = level;
			debugEnabled = enable;
			return 0;
		}

		// Text for the result retVal of SetBasicLibUsbDebug_fx3; 0 = a message is available
		// (a failed set, or debug output switched on), 1 = nothing to tell.
		public int GetBasicLibUsbDebug_fx3(int retVal, ref string msg)
		{
			if (retVal != 0)
				msg = String.Format("USB debug not set: priority level must be 0 to {0}.", DebugLevelMax);
			else if (debugEnabled)
				msg = String.Format("USB debug on: code {0}, priority level {1}.", debugCode, debugLevel);
			else
				return 1;
			return 0;
		}

		public bool ReadSerialNumber(int idx, ref string sn, ref int fwMaj, ref int fwMin)
		{
			return ReadStandIn(idx, FindDeviceCount(), ref sn, ref fwMaj, ref fwMin);
		}

		public bool ReadSerialNumber_fx3(int idx, ref string sn, ref int fwMaj, ref int fwMin)
		{
			return ReadStandIn(idx, FindDeviceCount_fx3(), ref sn, ref fwMaj, ref fwMin);
		}

		static bool ReadStandIn(int idx, int count, ref string sn, ref int fwMaj, ref int fwMin)
		{
			if (idx < 0 || idx >= count)
				return false;
			sn = Environment.GetEnvironmentVariable("FDM_STANDIN_SERIAL") ?? "STANDIN1";
			fwMaj = StandInFwMaj;
			fwMin = StandInFwMin;
			return true;
		}
	}
}
