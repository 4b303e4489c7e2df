/*
 * Maximizes the console and types out several messages one character at a time, then reads the
 * user's answer. If the line starts with a carriage return, it starts an immediate system
 * shutdown; otherwise it prints two closing messages and exits.
 */
using System;
using System.Runtime.InteropServices;

namespace ConsoleApplication3
{
	internal class Program
	{
		[DllImport("kernel32.dll", ExactSpelling = true)]
		private static extern IntPtr GetConsoleWindow();

		[DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

		/// <summary>
		/// Waits ta milliseconds before each character and tb after the line; a 10-character string
		/// with the defaults takes 1000 ms, then pauses 3000 ms.
		/// </summary>
		private static void output(string s, int ta = 100, int tb = 3000)
		{
			for (int i = 0; i < s.Length; i++)
			{
				System.Threading.Thread.Sleep(ta);
				Console.Write(s[i]);
			}
			Console.WriteLine("");
			System.Threading.Thread.Sleep(tb);
		}

		private static void shutdown(int time)
		{
			// With time 0 this passes "-s -t 0", which powers the machine off without delay.
			System.Diagnostics.Process.Start("shutdown.exe", "-s -t " + time);
		}

		private static void Main(string[] args)
		{
			Console.SetWindowSize(Console.LargestWindowWidth, Console.LargestWindowHeight);
			Program.ShowWindow(Program.ThisConsole, MAXIMIZE);
			Console.Title = "急脱出プログラム！";
			string s = "<YUKI.N>これをあなたが読んでいる时、\n        わたしはわたしではないだろう。";
			Program.output(s, 100, 3000);
			s = "<YUKI.N>このメッセージが表示されたということは、\n        そこにはあなた、わたし、凉宫ハルヒ、朝比奈みくる、\n        古泉一树が存在しているはずである。";
			Program.output(s, 100, 3000);
			s = "<YUKI.N> それが键。\n        あなたは解答を见つけ出した。";
			Program.output(s, 100, 3000);
			s = "<YUKI.N>これは紧急脱出プログラムである。\n        起动させる场合はエンターキーを、\n        そうでない场合はそれ以外のキーを选択せよ。\n        起动させた场合、\n        あなたは时空修正の机会を得る。\n        ただし成功は保障できない。\n        また帰还の保障もできない。";
			Program.output(s, 100, 3000);
			s = "<YUKI.N>このプログラムが起动するのは一度きりである。\n        実行ののち、消去される。\n        非実行が选択された场合は起动せずに消去される。\n        Ready?";
			Program.output(s, 100, 3000);
			// Blocks until Enter and returns the line's first character, so 13 matches only when
			// Enter is pressed first.
			int num = Console.Read();
			if (num == 13)
			{
				Program.shutdown(0);
				return;
			}
			s = "消去される。";
			Program.output(s, 100, 3000);
			s = "Fin!";
			Program.output(s, 100, 3000);
		}

		public Program()
		{
		}

		private static IntPtr ThisConsole = Program.GetConsoleWindow();

		private const int HIDE = 0;

		private const int MAXIMIZE = 3;

		private const int MINIMIZE = 6;

		private const int RESTORE = 9;
	}
}
