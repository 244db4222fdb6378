/*
 * Runs an external archiver executable with an argument string built from the given switches,
 * archive path and optional folder or file, and waits up to 300 seconds for it to finish. The
 * public methods only assemble that string. doZip starts the process hidden and checks once a
 * second whether it has exited. On timeout it kills the process and throws, and it also throws
 * when the exit code is not 0.
 */
using System;
using System.Diagnostics;
using System.Threading;

namespace Elvilix.PaymentProcessing.MyTools
{
	public class SevenZip
	{
		public static void Unzip(string zipPath, string _params, string archive, string dir)
		{
			// Quotes are trimmed before each path is wrapped in quotes, so a b and "a b" both give
			// "a b". An empty dir adds no -o switch.
			doZip(zipPath, _params + " \"" + archive.Trim('"') + "\"" + (dir.Length > 0 ? " -o\"" + dir.Trim('"') + "\"" : ""), 300);
		}
		public static void Unzip(string zipPath, string _params, string archive, string dir, string file)
		{
			doZip(zipPath, _params + " \"" + archive.Trim('"') + "\"" + (dir.Length > 0 ? " -o\"" + dir.Trim('"') + "\"" : "") + (" \"" + file.Trim('"') + "\""), 300);
		}

		public static void Zip(string zipPath, string _params, string archive, string dir)
		{
			doZip(zipPath, _params + " \"" + archive.Trim('"') + "\"" + (dir.Length > 0 ? " \"" + dir.Trim('"', ' ') + "\"" : ""), 300);
		}
		public static void Zip(string zipPath, string _params)
		{
			doZip(zipPath, _params, 300);
		}

		private static void doZip(string zipPath, string args, int timeOut)
		{
			ProcessStartInfo startInfo = new ProcessStartInfo();
			startInfo.FileName = zipPath;
			startInfo.Arguments = args;
			startInfo.WindowStyle = ProcessWindowStyle.Hidden;
			Process p = Process.Start(startInfo);
			if (p == null) throw new Exception("Error executing Process7z!");
			// i counts the seconds waited. After a full timeout it equals timeOut, so the message
			// reports 300 sec.
			int i = 0;
			for (; i < timeOut; i++)
			{
				if (p.HasExited)
					break;
				Thread.Sleep(1000);
			}
			if (!p.HasExited)
			{
				p.Kill();
				throw new Exception("Process7z is aborted due to timeout " + i + " sec.");
			}
			if (p.ExitCode != 0)
				throw new Exception("Process7z exited with code " + p.ExitCode + "!");
		}
	}
}
