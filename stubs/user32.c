/* Stand-in for the Windows user32.dll, built as libuser32.so for Mono: only EnumDisplaySettings.
   Mode number i is the i-th entry of RESCH4_DISPLAY_MODES, for example "640x480x16 800x600x32". */
#include <stdio.h>
#include <stdlib.h>

typedef struct
{
	char dmDeviceName[32];
	short dmSpecVersion, dmDriverVersion, dmSize, dmDriverExtra;
	int dmFields, dmPositionX, dmPositionY, dmDisplayOrientation, dmDisplayFixedOutput;
	short dmColor, dmDuplex, dmYResolution, dmTTOption, dmCollate;
	char dmFormName[32];
	short dmLogPixels;
	int dmBitsPerPel, dmPelsWidth, dmPelsHeight;
} DEVMODE;

int EnumDisplaySettings(const char *device, int mode, DEVMODE *dm)
{
	const char *s = getenv("RESCH4_DISPLAY_MODES");
	int w, h, b, n, i;
	(void)device;
	for (i = 0; s != NULL && sscanf(s, "%dx%dx%d%n", &w, &h, &b, &n) == 3; i++, s += n)
	{
		if (i == mode)
		{
			dm->dmPelsWidth = w;
			dm->dmPelsHeight = h;
			dm->dmBitsPerPel = b;
			return 1;
		}
	}
	return 0;
}
