using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Brarovo.Front.Api.Host
{
	/// <summary>
	/// Class allows to distinguish system managed/native assembly, which should be loaded from dotnet shared folders.
	/// </summary>
	internal static class LibraryHelper
	{
		/// <summary>
		/// Checks whether the assembly is signed with one of the Microsoft public key tokens.
		/// </summary>
		/// <param name="assemblyName"></param>
		/// <returns></returns>
		internal static bool IsSystemManagedAssembly(this AssemblyName assemblyName)
		{
			static bool HasMSPublicKeyToken(AssemblyName name)
			{
				var pkToken = name.GetPublicKeyToken();
				// Unsigned assemblies have no token, so they are never treated as system
				// assemblies.
				if (pkToken != null && pkToken.Length > 0)
				{
					// check for ms pkkeytoken
					/*ECMA key
                     * b77a5c561934e089
                     * 
                     * MS Keys
                     * 31bf3856ad364e35
                     * b03f5f7f11d50a3a
                     * cc7b13ffcd2ddd51
                     * adb9793829ddae60
                     */
					var msKeys = new[] { "b77a5c561934e089", "31bf3856ad364e35", "b03f5f7f11d50a3a", "cc7b13ffcd2ddd51", "adb9793829ddae60" };
					// Formats the 8-byte token as lowercase hex with no dashes, e.g. bytes B7-7A-…
					// become "b77a…", to compare with the list above.
					string tokenString = BitConverter.ToString(pkToken).Replace("-", "").ToLowerInvariant();
					return msKeys.Any((msToken) => tokenString == msToken);
				}
				return false;
			}
			// An assembly with no name cannot be looked up by file name, so it is not treated as
			// system.
			if (assemblyName.Name == null)
			{
				return false;
			}
			if (!HasMSPublicKeyToken(assemblyName))
			{
				return false;
			}
			return true;
		}

		internal static bool IsSystemNativeAssembly(this string unmanagedDllName)
		{
			if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
			{
				// On Windows, only names ending in "_cor3.dll" count as runtime native libraries.
				return unmanagedDllName.EndsWith("_cor3.dll");
			}

			if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
			{
				return unmanagedDllName.StartsWith("libSystem")
					|| unmanagedDllName.StartsWith("libmscor")
					|| unmanagedDllName.StartsWith("libcore")
					|| unmanagedDllName.StartsWith("libclr");
			}

			// Only Windows and Linux are handled; any other OS throws.
			throw new PlatformNotSupportedException($"OS '{RuntimeInformation.OSDescription} ({Environment.OSVersion})' is not supported!");
		}

		internal static string ToNativeAssemblyFileName(this string unmanagedDllName)
		{
			if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
			{
				return unmanagedDllName;
			}

			if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
			{
				// The Linux name gets ".so" appended, e.g. "libSystem.Native" becomes
				// "libSystem.Native.so".
				return unmanagedDllName + ".so";
			}

			throw new PlatformNotSupportedException($"OS '{RuntimeInformation.OSDescription} ({Environment.OSVersion})' is not supported!");
		}
	}
}
