/*
 * Lists audio devices by index and name, selects the one numbered by the first argument, then
 * prints the current device.
 */
#:project ../src/ConfigDialogForm.csproj
using System.Runtime.InteropServices;
using static ConfigDialogForm.NativeMethods;

for (int i = 0; i < AudioDeviceCount(); i++)
{
	AudioDeviceName(i, out IntPtr name);
	Console.WriteLine($"{i}: {Marshal.PtrToStringAnsi(name)}");
}
SetCurrentAudioDevice(int.Parse(args[0]));
Console.WriteLine($"current: {GetCurrentAudioDevice()}");
