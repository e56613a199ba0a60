// Stand-in for CopyConfigDll.exe, the outside configuration tool that the launcher's "Select
// configuration" button starts with the receiver model as its one argument. It copies the
// configuration DLLs of that model, Config\<model>\*.dll beside the tool, into the tool's own
// folder (beside the program), and names each file it copied.
using System;
using System.IO;

namespace CopyConfigDll
{
	static class Program
	{
		static int Main(string[] args)
		{
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			string src = Path.Combine(dir, "Config", args[0]);
			if (!Directory.Exists(src))
			{
				Console.Error.WriteLine("No configuration for " + args[0] + " in " + src);
				return 1;
			}
			foreach (string file in Directory.GetFiles(src, "*.dll"))
			{
				File.Copy(file, Path.Combine(dir, Path.GetFileName(file)), true);
				Console.WriteLine("Copied " + Path.GetFileName(file));
			}
			return 0;
		}
	}
}
