// Stand-in for asar, the SNES assembler library (AsarCLR), which no package registry serves.
// It is not asar: it assembles only what this program's patches need, line by line:
// lorom (the default) and norom, org, db, print and warn, with ; comments.
// That covers the patches that "Create patch from edits" writes.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;

namespace AsarCLR
{
	/// <summary>
	/// Assembles a patch file into a copy of the ROM, keeping warnings, errors and prints in shared
	/// lists that each patch call clears and refills, and replaces the ROM only when no error was
	/// logged.
	/// </summary>
	public static class Asar
	{
		private static List<Asarerror> warnings = new List<Asarerror>();
		private static List<Asarerror> errors = new List<Asarerror>();
		private static List<string> prints = new List<string>();

		public static bool init() => true;
		public static int version() => 10000;
		public static int apiversion() => 100;

		public static void Close()
		{
			warnings.Clear();
			errors.Clear();
			prints.Clear();
		}

		public static Asarerror[] getwarnings() => warnings.ToArray();
		public static Asarerror[] geterrors() => errors.ToArray();
		public static string[] getprints() => prints.ToArray();

		/// <summary>
		/// Unlike asar, which evaluates whole math expressions, this accepts only one decimal or
		/// $hex number and reports anything else as an error.
		/// </summary>
		public static double math(string expression, out string error)
		{
			int value;
			if (ParseNumber(expression.Trim(), out value))
			{
				error = null;
				return value;
			}
			error = "Invalid number: " + expression;
			return 0;
		}

		public static bool patch(string path, ref byte[] rom)
		{
			Close();
			string name = Path.GetFileName(path);
			List<byte> output = new List<byte>(rom);
			bool lorom = true;
			int pos = 0;
			string[] lines = File.ReadAllLines(path);
			for (int n = 0; n < lines.Length; n++)
			{
				string where = name + ":" + (n + 1) + ": ";
				Match m = Regex.Match(lines[n].Split(';')[0].Trim(), @"^(\S*)\s*(.*)$");
				string command = m.Groups[1].Value.ToLower(), args = m.Groups[2].Value;
				Match text = Regex.Match(args, "^\"(.*)\"$");
				int value;
				if (command == "")
					continue;
				if ((command == "lorom" || command == "norom") && args == "")
					lorom = command == "lorom";
				else if (command == "org" && ParseNumber(args, out value))
					pos = lorom ? ((value & 0x7F0000) >> 1) | (value & 0x7FFF) : value;
				else if (command == "print" && text.Success)
					prints.Add(text.Groups[1].Value);
				else if (command == "warn" && text.Success)
					warnings.Add(new Asarerror { Fullerrdata = where + text.Groups[1].Value });
				else if (command == "db")
				{
					foreach (string item in args.Split(','))
					{
						if (!ParseNumber(item.Trim(), out value) || value > 0xFF)
						{
							errors.Add(new Asarerror { Fullerrdata = where + "Invalid byte: " + item.Trim() });
							break;
						}
						while (output.Count <= pos)
							output.Add(0);
						output[pos++] = (byte)value;
					}
				}
				else
					errors.Add(new Asarerror { Fullerrdata = where + "Unknown command or malformed line: " + lines[n].Trim() });
			}

			if (errors.Count != 0)
				return false;
			rom = output.ToArray();
			return true;
		}

		private static bool ParseNumber(string number, out int value)
		{
			if (number.StartsWith("$"))
				return int.TryParse(number.Substring(1), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out value);
			return int.TryParse(number, NumberStyles.None, CultureInfo.InvariantCulture, out value);
		}
	}
}
