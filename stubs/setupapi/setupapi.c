/* Stand-in for SetupCopyOEMInf of Windows' setupapi.dll, which the driver installer (MyInstaller)
   calls for its two INF packages. It copies the INF into the stand-in's INF store,
   $HOME/.setupapi/INF, as oemN.inf (the first free N), or finds an identical copy already there.
   Backslashes in the source path are taken as folder separators; the media and copy-style
   arguments are not used (the installer passes no media and SP_COPY_NEWER). On failure it returns FALSE
   with errno set (read back as the last Win32 error). */
#include <errno.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

static char *read_all(const char *path, long *len)
{
	FILE *f = fopen(path, "rb");
	char *buf;

	if (f == NULL)
		return NULL;
	fseek(f, 0, SEEK_END);
	*len = ftell(f);
	rewind(f);
	buf = malloc(*len + 1);
	if (buf != NULL && fread(buf, 1, *len, f) != (size_t)*len) {
		free(buf);
		buf = NULL;
	}
	fclose(f);
	return buf;
}

int SetupCopyOEMInf(const char *SourceInfFileName, const char *OEMSourceMediaLocation,
	int OEMSourceMediaType, int CopyStyle, char *DestinationInfFileName,
	int DestinationInfFileNameSize, int *RequiredSize, const char *DestinationInfFileNameComponent)
{
	char src[4096], dest[4096], *p, *data, *old;
	const char *home = getenv("HOME");
	long len, oldLen;
	int n, found = 0, ok = 1;
	FILE *f;

	snprintf(src, sizeof src, "%s", SourceInfFileName);
	for (p = src; *p; p++)
		if (*p == '\\')
			*p = '/';
	data = read_all(src, &len);
	if (data == NULL)
		return 0;

	snprintf(dest, sizeof dest, "%s/.setupapi", home ? home : ".");
	mkdir(dest, 0755);
	strcat(dest, "/INF");
	mkdir(dest, 0755);
	p = dest + strlen(dest);
	for (n = 0; !found; n++) {
		sprintf(p, "/oem%d.inf", n);
		old = read_all(dest, &oldLen);
		if (old == NULL)
			break;
		found = (oldLen == len && memcmp(old, data, len) == 0);
		free(old);
	}
	if (!found) {
		f = fopen(dest, "wb");
		ok = f != NULL && fwrite(data, 1, len, f) == (size_t)len;
		if (f != NULL && fclose(f) != 0)
			ok = 0;
	}
	free(data);
	if (!ok)
		return 0;

	if (RequiredSize != NULL)
		*RequiredSize = (int)strlen(dest) + 1;
	if (DestinationInfFileName != NULL && DestinationInfFileNameSize > (int)strlen(dest))
		strcpy(DestinationInfFileName, dest);
	return 1;
}
