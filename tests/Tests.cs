/*
 * Runs xUnit checks on the native calls: most set a value or state with one call and read it back
 * with another, passing unmanaged strings as ANSI pointers.
 */
#:package xunit.v3@3.2.2
#:project ../src/ConfigDialogForm.csproj
using System.Runtime.InteropServices;
using Xunit;
using static ConfigDialogForm.NativeMethods;

namespace ConfigDialogForm
{
	public class Tests
	{
		[Fact]
		public void ChoosesAudioDevice()
		{
			AudioDeviceName(1, out IntPtr name);
			Assert.Equal("Headphones", Marshal.PtrToStringAnsi(name));
			SetCurrentAudioDevice(1);
			Assert.Equal(1, GetCurrentAudioDevice());
		}

		[Fact]
		public void SetsAndReadsPassword()
		{
			// GetPwd fills the 64-byte buffer, which is then read back as an ANSI string.
			IntPtr pwd = Marshal.StringToHGlobalAnsi("secret"), read = Marshal.AllocHGlobal(64);
			SetPwd(pwd);
			GetPwd(read);
			Assert.Equal("secret", Marshal.PtrToStringAnsi(read));
			Marshal.FreeHGlobal(pwd);
			Marshal.FreeHGlobal(read);
		}

		[Fact]
		public void StartsAndStopsService()
		{
			StartVelritroService();
			Assert.Equal(1, VelritroServiceRunning());
			StopVelritroService();
			Assert.Equal(0, VelritroServiceRunning());
		}

		[Fact]
		public void SetsAndReadsServerParameter()
		{
			SetServerParameter(3, 42);
			Assert.Equal(42, GetServerParameter(3));
		}

		[Fact]
		public void AsksForUpdate()
		{
			Assert.Equal(1, UpdateAvailable(2));
			Assert.Equal(0, UpdateAvailable(1));
		}

		[Fact]
		public void HandsOverToken()
		{
			SetToken("abc");
			// Reads the token straight from the library's exported symbol, with no getter call.
			IntPtr token = NativeLibrary.GetExport(NativeLibrary.Load("config.dll"), "token");
			Assert.Equal("abc", Marshal.PtrToStringAnsi(token));
		}

		[Fact]
		public void OpensRegistryKey()
		{
			// Creates the directory whose path repeats the handle's hex digits and the key name,
			// so the first open returns 0 and the second, with no such directory, returns 2.
			Directory.CreateDirectory(@"registry/80000002/Software\Velritro");
			var machine = new UIntPtr(0x80000002u);
			Assert.Equal(0, RegOpenKeyEx(machine, @"Software\Velritro", 0, 0, out UIntPtr handle));
			Assert.Equal(2, RegOpenKeyEx(machine, @"Software\Missing", 0, 0, out handle));
		}
	}
}
