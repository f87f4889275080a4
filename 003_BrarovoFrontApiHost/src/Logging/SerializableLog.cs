using System;

namespace Brarovo.Front.Api.Host.Logging
{
	/// <summary>
	/// Log of the plugin host: one line per message on the host's standard error.
	/// </summary>
	[Serializable]
	public sealed class SerializableLog
	{
		public void Error(string message)
		{
			Console.Error.WriteLine("ERROR " + message);
		}

		public void Warn(string message)
		{
			Console.Error.WriteLine("WARN " + message);
		}
	}
}
