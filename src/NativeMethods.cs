/*
 * Declares cdecl P/Invoke entry points into a native config.dll covering audio devices, a
 * password, server parameters, a token and a service, plus RegOpenKeyEx from advapi32.dll; the
 * class holds no state, so callers invoke each method directly.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;

namespace ConfigDialogForm
{
	internal static class NativeMethods
	{
		[DllImport("config.dll", CallingConvention = CallingConvention.Cdecl)]
		internal extern static int AudioDeviceCount();

		/// <summary>
		/// The name arrives as a raw native pointer; the caller must marshal it to a string, and
		/// nothing here says who frees it.
		/// </summary>
		[DllImport("config.dll", CallingConvention = CallingConvention.Cdecl)]
		internal extern static void AudioDeviceName(int idx, out IntPtr ppName);

		[DllImport("config.dll", CallingConvention = CallingConvention.Cdecl)]
		internal extern static int GetCurrentAudioDevice();

		/// <summary>
		/// The caller allocates and owns the buffer behind this pointer; its size and encoding are
		/// not set here.
		/// </summary>
		[DllImport("config.dll", CallingConvention = CallingConvention.Cdecl)]
		internal extern static void GetPwd(IntPtr pwd);

		[DllImport("config.dll", CallingConvention = CallingConvention.Cdecl)]
		internal extern static void SetPwd(IntPtr pwd);

		[DllImport("config.dll", CallingConvention = CallingConvention.Cdecl)]
		internal extern static int VelritroServiceRunning();

		[DllImport("config.dll", CallingConvention=CallingConvention.Cdecl)]
		internal extern static int GetServerParameter(int parameter);

		[DllImport("config.dll", CallingConvention=CallingConvention.Cdecl)]
		internal extern static int UpdateAvailable(int recentVersion);

		[DllImport("config.dll", CallingConvention=CallingConvention.Cdecl)]
		internal extern static void SetCurrentAudioDevice(int idx);

		[DllImport("config.dll", CallingConvention=CallingConvention.Cdecl)]
		internal extern static void StartVelritroService();

		[DllImport("config.dll", CallingConvention=CallingConvention.Cdecl)]
		internal extern static void StopVelritroService();

		[DllImport("config.dll", CallingConvention=CallingConvention.Cdecl)]
		internal extern static void SetServerParameter(int parameter, int value);

		[DllImport("config.dll", CallingConvention=CallingConvention.Cdecl)]
		internal extern static void SetToken(String token);

		/// <summary>
		/// CharSet.Auto picks the Unicode RegOpenKeyExW on current Windows; the result is a Win32
		/// error code, zero on success.
		/// </summary>
		[DllImport("advapi32.dll", CharSet=CharSet.Auto)]
		public static extern int RegOpenKeyEx(UIntPtr hKey, string subKey, int ulOptions,
		int samDesired, out UIntPtr phkResult);
	}
}
