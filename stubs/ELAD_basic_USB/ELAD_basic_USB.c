/* Stand-in for the receiver's native USB driver libraries ELAD_basic_USB.dll (USB 2 bus) and,
   built with -DFX3, ELAD_basic_USB_FX3.dll (FX3 bus). No receiver is plugged in here: they
   report the one stand-in receiver that the DSP library's stand-in radio simulates, VID 0x1721,
   PID from FDM_STANDIN_PID (default 0x061A), on the USB 2 bus, or on the FX3 bus when
   FDM_STANDIN_FX3=1. Return 0 on success. */
#include <stdlib.h>
#include <string.h>

#ifdef FX3
#define NAME(n) n##_fx3
#define THIS_BUS_IS_FX3 1
#else
#define NAME(n) n
#define THIS_BUS_IS_FX3 0
#endif

static int on_fx3(void)
{
	const char *s = getenv("FDM_STANDIN_FX3");
	return s != NULL && strcmp(s, "1") == 0;
}

int NAME(FindDeviceCount)(void)
{
	return on_fx3() == THIS_BUS_IS_FX3 ? 1 : 0;
}

int NAME(FindDeviceInfo)(int idx, unsigned short *vid, unsigned short *pid)
{
	const char *s = getenv("FDM_STANDIN_PID");

	if (idx < 0 || idx >= NAME(FindDeviceCount)())
		return -1;
	*vid = 0x1721;
	*pid = (s != NULL && *s != '\0') ? (unsigned short)strtol(s, NULL, 0) : 0x061A;
	return 0;
}
