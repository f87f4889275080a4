/*
 * Loads a plugin and its dependencies in a separate, non-collectible load context. For a managed
 * request, names in the API list are taken only from the Default context, so the plugin and the
 * host share those types. Other names go to the plugin's dependency resolver first. Names whose
 * public key token is in LibraryHelper's list then go to the Default context and the existing
 * dotnet shared folders. Native names are converted to the platform file name, then tried with the
 * resolver and, for runtime library names, the shared folders.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Loader;
using Brarovo.Front.Api.Host.Logging;

namespace Brarovo.Front.Api.Host
{
	/// <summary>
	/// Customized <see cref="AssemblyLoadContext"/> that resolves dependencies of the plugin assemblies.
	/// </summary>
	internal partial class PluginLoadContext : AssemblyLoadContext
	{
		private readonly AssemblyDependencyResolver resolver;

		private readonly SerializableLog log;

		/// <summary>
		/// This is the core library's folder, shaped like
		/// &lt;shared&gt;/Microsoft.NETCore.App/&lt;version&gt;; the constructor derives the
		/// version and the shared root from it.
		/// </summary>
		private readonly string runtimeDirectory = Path.GetDirectoryName(typeof(object).Assembly.Location);

		/// <summary>
		/// In these templates {0} is the shared root and {1} the runtime version; the constructor
		/// fills them in and keeps only the folders that exist.
		/// </summary>
		private readonly string[] dotnetSharedSubfolders =
		{
			Path.Combine("{0}", "Microsoft.NETCore.App", "{1}"),
			Path.Combine("{0}", "Microsoft.AspNetCore.App", "{1}"),
			Path.Combine("{0}", "Microsoft.WindowsDesktop.App", "{1}")
		};

		internal readonly string[] versionedApiAssembliesInDefaultContext;

		public PluginLoadContext(
			string assemblyPath,
			SerializableLog log,
			string[] versionedApiAssembliesInDefaultContext
		) : base(Path.GetFileNameWithoutExtension(assemblyPath), false)
		{
			this.log = log;
			// Extensions are stripped so that an entry such as "Api.dll" matches the
			// AssemblyName.Name value "Api" in Load.
			this.versionedApiAssembliesInDefaultContext = versionedApiAssembliesInDefaultContext
				.Select(Path.GetFileNameWithoutExtension).ToArray();
			resolver = new AssemblyDependencyResolver(assemblyPath);
			string runtimeVersion = Path.GetFileName(runtimeDirectory);
			// Going up two levels skips the version folder and the Microsoft.NETCore.App folder,
			// leaving the shared root.
			string dotnetSharedRoot = Path.GetDirectoryName(Path.GetDirectoryName(runtimeDirectory));
			dotnetSharedSubfolders = dotnetSharedSubfolders
				.Select(folder => string.Format(folder, dotnetSharedRoot, runtimeVersion))
				.Where(Directory.Exists)
				.ToArray();
		}

		/// <summary>
		/// Loads a plugin assembly along with all its dependencies.
		/// If the assembly is one of the API assemblies already loaded by the host then get them from the 
		/// Default <see cref="AssemblyLoadContext"/>.
		/// If some not API assembly wasn't found in the plugin folder, then get them from the host
		/// </summary>
		/// <param name="assemblyName"></param>
		/// <returns></returns>
		protected override Assembly Load(AssemblyName assemblyName)
		{
			// API assemblies are never resolved from the plugin folder, even when a copy is there,
			// so they keep the host's identity.
			if (versionedApiAssembliesInDefaultContext.Contains(assemblyName.Name))
			{
				Assembly defaultLoaded =
					AssemblyLoadContext.Default.Assemblies.SingleOrDefault(asm => asm.GetName().Name == assemblyName.Name);
				if (defaultLoaded != null)
				{
					return defaultLoaded;
				}

				log.Error(assemblyName.Name + " was not found in Default context, returning null");
				return null;
			}

			string assemblyPath = resolver.ResolveAssemblyToPath(assemblyName);
			if (assemblyPath != null)
			{
				// needed for libraries in the plugin folder
				return LoadFromAssemblyPath(assemblyPath);
			}

			// needed for the host (e.g. System.Text.Json)
			if (assemblyName.IsSystemManagedAssembly())
			{
				Assembly defaultLoaded =
					AssemblyLoadContext.Default.Assemblies.SingleOrDefault(asm => asm.GetName().Name == assemblyName.Name);
				if (defaultLoaded != null)
				{
					return defaultLoaded;
				}

				try
				{
					foreach (string folder in dotnetSharedSubfolders)
					{
						assemblyPath = Path.Combine(folder, $"{assemblyName.Name}.dll");
						if (File.Exists(assemblyPath))
						{
							return LoadFromAssemblyPath(assemblyPath);
						}
					}

					// A missing satellite ".resources" assembly is only logged as a warning; any
					// other miss is logged as an error.
					if (assemblyName.Name.EndsWith(".resources"))
					{
						log.Warn(assemblyName.Name + " not found in dotnet shared folders");
					}
					else
					{
						log.Error(assemblyName.Name + " not found in dotnet shared folders");
					}
				}
				catch (Exception e)
				{
					log.Error($"Error resolving {assemblyName.Name}: {e.Message}");
				}
			}

			// A null return lets the runtime fall back to the Default context.
			return null;
		}

		protected override IntPtr LoadUnmanagedDll(string unmanagedDllName)
		{
			// On Linux "foo" becomes "foo.so" before both the resolver lookup and the
			// shared-folder lookup.
			unmanagedDllName = unmanagedDllName.ToNativeAssemblyFileName();
			string libraryPath = resolver.ResolveUnmanagedDllToPath(unmanagedDllName);
			if (libraryPath != null)
			{
				return LoadUnmanagedDllFromPath(libraryPath);
			}

			if (unmanagedDllName.IsSystemNativeAssembly())
			{
				try
				{
					foreach (string folder in dotnetSharedSubfolders)
					{
						string sharedPath = Path.Combine(folder, unmanagedDllName);
						if (File.Exists(sharedPath))
						{
							return LoadUnmanagedDllFromPath(sharedPath);
						}
					}

					log.Error($"Unmanaged {unmanagedDllName} not found in dotnet shared folders");
				}
				catch (Exception e)
				{
					log.Error($"Error resolving unmanaged {unmanagedDllName}: {e.Message}");
				}
			}

			// IntPtr.Zero leaves the runtime's default native probing to try the name.
			return IntPtr.Zero;
		}
	}
}
