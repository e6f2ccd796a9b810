using System.Runtime.InteropServices;

namespace ResChangerBve4
{
	/// <summary>Calls into the Windows user interface library.</summary>
	internal static class User32
	{
		/// <summary>Describes a display mode, laid out as the Windows DEVMODE structure.</summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		internal struct DEVMODE
		{
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
			internal string dmDeviceName;
			internal short dmSpecVersion;
			internal short dmDriverVersion;
			internal short dmSize;
			internal short dmDriverExtra;
			internal int dmFields;
			internal int dmPositionX;
			internal int dmPositionY;
			internal int dmDisplayOrientation;
			internal int dmDisplayFixedOutput;
			internal short dmColor;
			internal short dmDuplex;
			internal short dmYResolution;
			internal short dmTTOption;
			internal short dmCollate;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
			internal string dmFormName;
			internal short dmLogPixels;
			internal int dmBitsPerPel;
			internal int dmPelsWidth;
			internal int dmPelsHeight;
			internal int dmDisplayFlags;
			internal int dmDisplayFrequency;
			internal int dmICMMethod;
			internal int dmICMIntent;
			internal int dmMediaType;
			internal int dmDitherType;
			internal int dmReserved1;
			internal int dmReserved2;
			internal int dmPanningWidth;
			internal int dmPanningHeight;
		}

		/// <summary>Gets a display mode of a display device.</summary>
		/// <param name="lpszDeviceName">The device, or a null reference for the current one.</param>
		/// <param name="iModeNum">The number of the mode.</param>
		/// <param name="lpDevMode">Receives the mode.</param>
		/// <returns>Zero when there is no mode with that number.</returns>
		[DllImport("user32.dll", CharSet = CharSet.Ansi)]
		internal static extern int EnumDisplaySettings(string lpszDeviceName, int iModeNum, ref DEVMODE lpDevMode);
	}
}
