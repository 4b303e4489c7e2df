/*
 * Runs the built console program through a stub launcher with one keypress piped in, then checks
 * its printed messages; the shared helper checks the common opening and the message count, and
 * each test checks the ending its key selects.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace ConsoleApplication3.Tests
{
	public class ProgramTests
	{
		// Starts the program as the README does, presses the key, and checks the start job's five messages.
		private static string Run(string key)
		{
			// Climbs five folders from the test binary directory to reach the repository root.
			string root = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../.."));
			ProcessStartInfo start = new ProcessStartInfo(Path.Combine(root, "stubs/windows"), "mono src/ConsoleApplication3/bin/Debug/net48/ConsoleApplication3.exe");
			start.WorkingDirectory = root;
			start.RedirectStandardInput = true;
			start.RedirectStandardOutput = true;
			start.Environment["LANG"] = "C.UTF-8";
			using (Process program = Process.Start(start))
			{
				program.StandardInput.Write(key);
				// Closing input gives the program end-of-stream instead of waiting for more keys.
				program.StandardInput.Close();
				// Reading to the end before waiting avoids a deadlock if the output pipe fills.
				string output = program.StandardOutput.ReadToEnd();
				program.WaitForExit();
				Assert.StartsWith("<YUKI.N>これをあなたが読んでいる时、\n", output);
				// Five tags split the text into six pieces, so subtracting one counts the tags.
				Assert.Equal(5, output.Split("<YUKI.N>").Length - 1);
				return output;
			}
		}

		[Fact]
		public void EnterShutsDown()
		{
			// A carriage return stands for the Enter key.
			Assert.EndsWith("Ready?\nshutdown.exe -s -t 0\n", Run("\r"));
		}

		[Fact]
		public void OtherKeyIsErased()
		{
			Assert.EndsWith("Ready?\n消去される。\nFin!\n", Run("x"));
		}
	}
}
