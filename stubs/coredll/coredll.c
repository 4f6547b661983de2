/*
 * Stand-in for the Windows CE device's coredll.dll, built as libcoredll.so for Mono.
 * Only KernelIoControl with IOCTL_HAL_GET_DEVICEID is given: it answers a DEVICE_ID
 * structure whose preset id is taken from this machine's /etc/machine-id (or its host
 * name) and whose platform id is the machine's architecture name, so each machine has
 * its own device id. Errors are reported the way the device does, through the last
 * error (errno under Mono) and a false result.
 */
#include <errno.h>
#include <stdio.h>
#include <string.h>
#include <unistd.h>
#include <sys/utsname.h>

#define IOCTL_HAL_GET_DEVICEID 0x01010054
#define ERROR_NOT_SUPPORTED 50
#define ERROR_INSUFFICIENT_BUFFER 122

static int hexval(char c)
{
	if (c >= '0' && c <= '9') return c - '0';
	if (c >= 'a' && c <= 'f') return c - 'a' + 10;
	if (c >= 'A' && c <= 'F') return c - 'A' + 10;
	return -1;
}

/* The machine's preset id: the 16 bytes of /etc/machine-id, else the host name's bytes. */
static int preset_id(unsigned char *out, int max)
{
	char text[64];
	int n = 0;
	FILE *f = fopen("/etc/machine-id", "r");
	if (f != NULL) {
		if (fgets(text, sizeof text, f) != NULL) {
			for (int i = 0; n < max && hexval(text[i]) >= 0 && hexval(text[i + 1]) >= 0; i += 2)
				out[n++] = (unsigned char)(hexval(text[i]) * 16 + hexval(text[i + 1]));
		}
		fclose(f);
	}
	if (n == 0 && gethostname(text, sizeof text) == 0) {
		for (n = 0; n < max && text[n] != '\0'; n++)
			out[n] = (unsigned char)text[n];
	}
	return n;
}

int KernelIoControl(int code, void *inBuf, int inSize, unsigned char *outBuf, int outSize, int *bytesReturned)
{
	unsigned char preset[32];
	struct utsname un;
	int presetBytes, platformBytes, needed;
	int header[5];

	if (code != IOCTL_HAL_GET_DEVICEID) {
		errno = ERROR_NOT_SUPPORTED;
		return 0;
	}
	presetBytes = preset_id(preset, sizeof preset);
	if (uname(&un) != 0)
		strcpy(un.machine, "unknown");
	platformBytes = (int)strlen(un.machine);
	needed = (int)sizeof header + presetBytes + platformBytes;
	if (outBuf == NULL || outSize < needed) {
		/* The device writes the size it needs into the first field and refuses. */
		if (outBuf != NULL && outSize >= 4)
			memcpy(outBuf, &needed, 4);
		errno = ERROR_INSUFFICIENT_BUFFER;
		return 0;
	}
	header[0] = needed;
	header[1] = sizeof header;
	header[2] = presetBytes;
	header[3] = sizeof header + presetBytes;
	header[4] = platformBytes;
	memcpy(outBuf, header, sizeof header);
	memcpy(outBuf + header[1], preset, presetBytes);
	memcpy(outBuf + header[3], un.machine, platformBytes);
	if (bytesReturned != NULL)
		*bytesReturned = needed;
	return 1;
}
