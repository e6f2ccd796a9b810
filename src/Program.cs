using System;
using System.Windows.Forms;

namespace ResChangerBve4
{
	/// <summary>Starts the program.</summary>
	internal static class Program
	{
		/// <summary>Runs the form as the main form of the application.</summary>
		[STAThread]
		private static void Main()
		{
			Application.Run(new formChanger());
		}
	}
}
