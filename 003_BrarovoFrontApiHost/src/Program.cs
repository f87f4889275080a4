using System;
using System.IO;
using System.Linq;
using System.Runtime.Loader;
using Brarovo.Front.Api.Host.Logging;

namespace Brarovo.Front.Api.Host
{
	/// <summary>
	/// Usage: Brarovo.Front.Api.Host &lt;plugin.dll&gt; [api.dll ...]. Loads the API assemblies into the default
	/// context, then the plugin and its types through a <see cref="PluginLoadContext"/>, and prints the load context
	/// of each assembly the plugin references.
	/// </summary>
	internal static class Program
	{
		internal static int Main(string[] args)
		{
			var log = new SerializableLog();
			if (args.Length == 0)
			{
				log.Error("Usage: Brarovo.Front.Api.Host <plugin.dll> [api.dll ...]");
				return 1;
			}

			try
			{
				string[] apiAssemblies = args.Skip(1).Select(Path.GetFullPath).ToArray();
				foreach (string apiAssembly in apiAssemblies)
				{
					AssemblyLoadContext.Default.LoadFromAssemblyPath(apiAssembly);
				}

				string pluginPath = Path.GetFullPath(args[0]);
				var context = new PluginLoadContext(pluginPath, log, apiAssemblies);
				var plugin = context.LoadFromAssemblyPath(pluginPath);
				Console.WriteLine($"{plugin.GetName().Name}: {context.Name} ({plugin.GetTypes().Length} types)");
				foreach (var reference in plugin.GetReferencedAssemblies())
				{
					var assembly = context.LoadFromAssemblyName(reference);
					var owner = AssemblyLoadContext.GetLoadContext(assembly);
					string contextName = owner == context ? "plugin" : owner == AssemblyLoadContext.Default ? "default" : owner?.Name;
					Console.WriteLine($"  {reference.Name}: {contextName} ({assembly.Location})");
				}

				return 0;
			}
			catch (Exception e)
			{
				log.Error($"Cannot load plugin {args[0]}: {e.Message}");
				return 1;
			}
		}
	}
}
