using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ResChangerBve4.Tests
{
	/// <summary>Runs the form as the program does, with its files in a temporary folder.</summary>
	public class FormChangerTests : IDisposable
	{
		private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
		private readonly string Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		private readonly List<string> Messages = new List<string>();
		private formChanger Form;
		private bool Closed;

		public FormChangerTests()
		{
			Directory.CreateDirectory(Folder);
			Environment.SetEnvironmentVariable("RESCH4_DISPLAY_MODES", "640x480x16 800x600x32 1024x768x32 1280x1024x8");
			Registry.CurrentUser.DeleteSubKeyTree(@"Software\simcreator\bve", false);
			NewForm();
		}

		public void Dispose()
		{
			Directory.Delete(Folder, true);
		}

		/// <summary>Creates the form with its files pointed at the temporary folder.</summary>
		private void NewForm()
		{
			Form = new formChanger();
			Set("BVEFile", PathOf("BVE.exe"));
			Set("BackupFile", PathOf("BVE.exe.original"));
			Set("ConfigFile", PathOf("ResChangerBve4.cfg"));
			Closed = false;
			Form.FormClosed += (s, e) => Closed = true;
		}

		/// <summary>Runs the form until it closes; once it has loaded, the action runs and then the form is closed. Each message box is recorded and answered.</summary>
		private void Run(Action Act = null, DialogResult Answer = DialogResult.No)
		{
			bool Loaded = false, Started = false, Finished = Act == null;
			int Ticks = 0;
			Form.Shown += (s, e) => Loaded = true;
			using (Timer Timer = new Timer { Interval = 50 })
			{
				Timer.Tick += (s, e) =>
				{
					foreach (Form Box in Application.OpenForms.Cast<Form>().Where(f => f != Form).ToArray())
					{
						Messages.Add((string)Box.GetType().GetField("msgbox_text", Private).GetValue(Box));
						Box.DialogResult = Answer;
						Box.Close();
					}
					if (Closed)
					{
						return;
					}
					if (Loaded && !Started)
					{
						Started = true;
						Form.BeginInvoke((Action)(() => { Act?.Invoke(); Finished = true; }));
					}
					else if (Loaded && Finished || ++Ticks > 400)
					{
						Form.Close();
					}
				};
				Timer.Start();
				Application.Run(Form);
			}
		}

		private string PathOf(string Name)
		{
			return Path.Combine(Folder, Name);
		}

		private T Get<T>(string Name)
		{
			return (T)typeof(formChanger).GetField(Name, Private).GetValue(Form);
		}

		private void Set(string Name, object Value)
		{
			typeof(formChanger).GetField(Name, Private).SetValue(Form, Value);
		}

		[Fact]
		public void StartWithoutBveWarnsAndCloses()
		{
			Run();
			Assert.Equal(new[] { Get<string>("BveNotFoundText") }, Messages);
			Assert.True(Closed);
		}
	}
}
