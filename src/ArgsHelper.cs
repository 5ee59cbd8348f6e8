/*
 * Reads the startup arguments into Module.args and works out how the program was launched. A
 * leading -tempfile: argument swaps those arguments for ones read from the named file. ExamineArgs
 * has to run first, because the IsFrom properties read Module.args and store their verdicts in
 * Module flags. Reading IsFromCommandLine also evaluates IsFromWindowsExplorer, so it can set that
 * flag as well.
 */
using System;
using System.IO;
using System.Text;

namespace ConvertPowerpointToEXE4dots
{
	class ArgsHelper
	{

		/// <summary>
		/// Called at tool startUp to examine arguments.
		/// False if exitting program.
		/// </summary>
		/// <param name="args"></param>
		/// <returns></returns>
		public static bool ExamineArgs(string[] args)
		{
			if (args.Length == 0)
			{
				// With no arguments Module.args is left as it was, so later checks must handle it
				// being null or empty, as IsFromCommandLine does.
				return true;
			}
			Module.args = args;
			//Get arguments from file : tempfile
			try {
				if (args[0].ToLower().Trim().StartsWith("-tempfile:"))
				{
					string tempFile = GetParameter(args[0]);

					// The file is decoded as UTF-16 and its whole content is split like a command
					// line, so a file holding a.ppt "my file.ppt" yields two arguments. Any read
					// or parse failure shows an error and returns false.
					using (StreamReader objReader = new StreamReader(tempFile, Encoding.Unicode))
					{
						string fileContent = objReader.ReadToEnd();
						args = SplitArguments(fileContent);
						Module.args = args;
					}
				}
			} catch(Exception ex) {
				Module.ShowError("Error could not parse Arguments !", ex.ToString());
				return false;
			}
			return true;
		}

		/// <summary>
		/// /key:param  =>  param
		/// </summary>
		/// <param name="arg">/key:param</param>
		/// <returns>param</returns>
		private static string GetParameter(string arg)
		{
			// The parameter is everything after the first colon, and an argument ending at the
			// colon gives an empty string.
			int semiCol = arg.IndexOf(":");
			if (semiCol == arg.Length - 1)
				return "";
			string retour = arg.Substring(semiCol + 1);
			// if begins with ' or " and ends with ' or ", then remove these ' and " around the parameter
			if ((retour.StartsWith("\"") && retour.EndsWith("\"")) || (retour.StartsWith("'") && retour.EndsWith("'")))
			{
				// A bare pair of quotes, or a lone quote that both starts and ends the value,
				// becomes an empty string.
				if (retour.Length > 2) {
					retour = retour.Substring(1, retour.Length - 2);
				} else {
					retour = "";
				}
			}
			return retour;
		}

		/// <summary>
		/// Explode a command line ino a list of arguments.
		/// </summary>
		/// <param name="commandLine"></param>
		/// <returns></returns>
		public static string[] SplitArguments(string commandLine)
		{
			// In one pass, the quote characters and any spaces outside quotes become newlines, and
			// the string is then split on newlines with empty pieces dropped. A quote of the other
			// kind inside a quoted run stays literal, so a "b c" 'it"s' gives a, b c and it"s.
			// Newlines already in the input also separate arguments.
			char[] parmChars = commandLine.ToCharArray();
			bool inQuote = false;
			bool inDoubleQuote = false;
			for (int index = 0; index < parmChars.Length; index++)
			{
				if (parmChars[index] == '"' && !inQuote) {
					inDoubleQuote = !inDoubleQuote;
					parmChars[index] = '\n';
				}
				if (parmChars[index] == '\'' && !inDoubleQuote) {
					inQuote = !inQuote;
					parmChars[index] = '\n';
				}
				if (!inQuote && !inDoubleQuote && parmChars[index] == ' ')
					parmChars[index] = '\n';
			}
			return new string(parmChars).Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
		}

		/// <summary>
		/// Show command usage
		/// </summary>
		public static void ShowCommandUsage()
		{
			string info = "Comnbines multiple Microsoft Word documents into a single document keeeping their format and headers and footers.\n" +
"\n" +
"CombineWordDocuments4dots.exe [[file|directory]]\n" +
"[/cmd]\n" +
"[/keepformat]\n" +
"[/copyheaders]\n" +
"[/resetnum]\n" +
"[/replacepages]\n" +
"[/outputfile:OUTPUT_FILEPATH]\n" +
"[/list:LIST_FILEPATH]\n" +
"[/?]\n" +
"\n" +
"\n" +
"cmd : use the command line\n" +
"file : one or more Microsoft Word documents to be processed.\n" +
"directory : one or more directories containing files to be processed.\n" +
"keepformat : keep document original format.\n" +
"copyheaders : copy document headers and footers.\n" +
"resetnum : reset numbering for each document.\n" +
"replacepages : replace NUMPAGES field with SECTIONPAGES field.\n" +
"outputfile  : the combined Word document output filepath.\n" +
"list: import document list filepath (one document filepath on each line).\n" +
"/? : show help\n" +
"\n" +
"\n" +
"Example :\n" +
"CombineWordDocuments4dots.exe \"c:\\documents\\invoice.doc\" \"c:\\documents\\invoice2.doc\" \"c:\\documents\\invoice3.doc\" /outputfile:\"c:\\documents\\mergedInvoices.doc\" ";

			Module.ShowMessage(info);

			Environment.Exit(0);
		}

		/// <summary>
		/// True if called from FolderWatcher EXE
		/// </summary>
		public static bool IsFromFolderWatcher
		{
			get
			{
				if (Module.args.Length > 0 && Module.args[0].ToLower().Trim() == "/cmdfw")
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}

		/// <summary>
		/// True if called from Windows Explorer
		/// </summary>
		public static bool IsFromWindowsExplorer
		{
			get
			{
				// Once set, this flag keeps the answer true on every later read.
				if (Module.IsFromWindowsExplorer)
					return true;

				// An Explorer launch is one where the first argument contains -tempfile: anywhere,
				// or where the single argument is an existing file or directory.
				if (Module.args.Length > 0 &&
					((Module.args[0].ToLower().Trim().Contains("-tempfile:")) ||
					 (Module.args.Length == 1 && (File.Exists(Module.args[0]) || Directory.Exists(Module.args[0]))))
				   )
				{
					Module.IsFromWindowsExplorer = true;
					return true;
				}
				else
				{
					return false;
				}
			}
		}

		/// <summary>
		/// True if called from command line
		/// </summary>
		public static bool IsFromCommandLine
		{
			get
			{
				if (Module.args == null || Module.args.Length == 0)
				{
					return false;
				}
				else if (IsFromWindowsExplorer)
				{
					Module.IsCommandLine = false;
					return false;
				}
				else
				{
					Module.IsCommandLine = true;
					return true;
				}
			}
		}

		/// <summary>
		/// Execute command line
		/// </summary>
		public static void ExecuteCommandLine()
		{
			Environment.Exit(0);
		}
	}
}
