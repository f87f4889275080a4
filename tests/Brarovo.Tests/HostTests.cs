/*
 * Checks the plugin host in two ways. One test runs it as a separate dotnet process and reads from
 * its output which load context each assembly came from. The other tests call Program.Main and
 * PluginLoadContext in process and read what they write to Console.Error. That stream is swapped
 * for a StringWriter and restored in finally, because it is process-wide.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Brarovo.Front.Api.Host;
using Brarovo.Front.Api.Host.Logging;
using Xunit;

namespace Brarovo.Tests
{
    public class HostTests
    {
        /// <summary>
        /// The test output folder, where the host, the plugin and their dependency assemblies are
        /// expected to sit side by side.
        /// </summary>
        private static readonly string Bin = AppContext.BaseDirectory;

        [Fact]
        public void HostLoadsPluginWithApiFromDefaultAndOwnDependenciesFromItsFolder()
        {
            var start = new ProcessStartInfo("dotnet")
            {
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            // Arguments: the host assembly that dotnet runs, the plugin to load, then an assembly
            // that the assertions expect to find in the default context.
            start.ArgumentList.Add(typeof(PluginLoadContext).Assembly.Location);
            start.ArgumentList.Add(Path.Combine(Bin, "Brarovo.Front.Main.MVC.States.dll"));
            start.ArgumentList.Add(Path.Combine(Bin, "Brarovo.Telemetry.dll"));
            using var host = Process.Start(start)!;
            // Both streams are read to the end before WaitForExit, so the full output and the exit
            // code are in hand for the assertions.
            string output = host.StandardOutput.ReadToEnd();
            string errors = host.StandardError.ReadToEnd();
            host.WaitForExit();

            // When the exit code is not zero, the host's error output becomes the failure message.
            Assert.True(host.ExitCode == 0, errors);
            Assert.Contains($"Brarovo.Telemetry: default ({Path.Combine(Bin, "Brarovo.Telemetry.dll")})", output);
            Assert.Contains($"log4net: plugin ({Path.Combine(Bin, "log4net.dll")})", output);
            // Not loaded by the host, so taken from the shared framework folder into the plugin's context.
            string sharedFramework = Path.GetDirectoryName(typeof(object).Assembly.Location)!;
            Assert.Contains($"System.Xml.XDocument: plugin ({Path.Combine(sharedFramework, "System.Xml.XDocument.dll")})", output);
            Assert.Contains("System.Runtime: default", output);
        }

        [Fact]
        public void HostRefusesMissingPluginWithExitCodeOne()
        {
            var error = new StringWriter();
            var original = Console.Error;
            Console.SetError(error);
            try
            {
                Assert.Equal(1, Program.Main(new[] { Path.Combine(Bin, "Missing.Plugin.dll") }));
            }
            finally
            {
                Console.SetError(original);
            }

            Assert.StartsWith("ERROR Cannot load plugin", error.ToString());
        }

        [Fact]
        public void ApiAssemblyMissingFromDefaultContextIsLoggedAsError()
        {
            var error = new StringWriter();
            var original = Console.Error;
            Console.SetError(error);
            try
            {
                var context = new PluginLoadContext(Path.Combine(Bin, "Brarovo.Telemetry.dll"), new SerializableLog(),
                    new[] { "Brarovo.Missing.Api.dll" });
                // Loading the missing API is expected to fail with an IOException or a type
                // derived from it, and the context is expected to log the error as well.
                Assert.ThrowsAny<IOException>(() => context.LoadFromAssemblyName(new AssemblyName("Brarovo.Missing.Api")));
            }
            finally
            {
                Console.SetError(original);
            }

            Assert.Contains("ERROR Brarovo.Missing.Api was not found in Default context", error.ToString());
        }
    }
}
