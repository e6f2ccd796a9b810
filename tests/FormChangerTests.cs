/*
 * Drives the real form end to end on a live Windows Forms message loop, with its BVE, backup and
 * config paths redirected into a fresh temporary folder and its registry key cleared around each
 * test. Run shows the form and queues a test's action once the form has been shown. A timer
 * answers and records every message box. The form is closed when the action ends, and any failure
 * from the action is rethrown on the test thread. Private fields, methods and offsets are reached
 * by reflection. Test parallelization is off because the registry key, the language file and the
 * environment variable are shared by every test.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ResChangerBve4.Tests
{
	/// <summary>Runs the form as the program does, with its files in a temporary folder.</summary>
	public class FormChangerTests : IDisposable
	{
		/// <summary>
		/// Takes in static members too, so Offset can read the form's static offset fields with a
		/// null target.
		/// </summary>
		private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
		private const string RegistryKey = @"HKEY_CURRENT_USER\Software\simcreator\bve";
		/// <summary>
		/// A new random folder for each test instance, so no files carry over between tests.
		/// </summary>
		private readonly string Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		/// <summary>A language file beside the running program, where the form looks for languages: under the test runner, the folder of its host.</summary>
		private readonly string LanguageFile = Path.Combine(Application.StartupPath, "resch4_zz.txt");
		/// <summary>
		/// Texts of the message boxes, in the order they were shown during the last Run.
		/// </summary>
		private readonly List<string> Messages = new List<string>();
		private formChanger Form;
		/// <summary>
		/// Set by the FormClosed handler, so tests can assert whether the form shut itself down.
		/// </summary>
		private bool Closed;

		public FormChangerTests()
		{
			Directory.CreateDirectory(Folder);
			// The fullscreen list test expects only 640 x 480, 800 x 600 and 1024 x 768 from this
			// list, so a repeated size is listed once and the 1280 x 1024 and 320 x 240 entries
			// are left out.
			Environment.SetEnvironmentVariable("RESCH4_DISPLAY_MODES", "640x480x16 800x600x32 800x600x16 1024x768x32 1280x1024x8 320x240x16");
			// Passing false means a missing key does not throw, so a clean machine works as well.
			Registry.CurrentUser.DeleteSubKeyTree(@"Software\simcreator\bve", false);
			NewForm();
			// Writes a config with no language and automatic aspect ratio off into the temporary
			// folder. Without it the form treats the start as a first start, as
			// ConfigWithAnotherIdentifierOrFormatCountsAsTheFirstTime shows.
			Call("SaveConfig", Get<string>("ConfigFile"), "", false);
		}

		public void Dispose()
		{
			Directory.Delete(Folder, true);
			File.Delete(LanguageFile);
			Registry.CurrentUser.DeleteSubKeyTree(@"Software\simcreator\bve", false);
		}

		/// <summary>Creates the form with its files pointed at the temporary folder.</summary>
		private void NewForm()
		{
			// The paths are set right after construction and before Run, so they must already be
			// in place when the form loads.
			Form = new formChanger();
			Set("BVEFile", PathOf("BVE.exe"));
			Set("BackupFile", PathOf("BVE.exe.original"));
			Set("ConfigFile", PathOf("ResChangerBve4.cfg"));
			Messages.Clear();
			Closed = false;
			// Each new form gets its own handler, and Closed and Messages are reset so a second
			// Run in one test starts clean.
			Form.FormClosed += (s, e) => Closed = true;
		}

		/// <summary>Runs the form until it closes: once it has loaded, the action runs, then the form is closed. Each message box is recorded and answered.</summary>
		private void Run(Action Act = null, DialogResult Answer = DialogResult.No)
		{
			bool Loaded = false, Started = false, Finished = false;
			int Ticks = 0;
			Exception Failure = null;
			// The action must wait for Shown, because the form fills its controls while it loads.
			Form.Shown += (s, e) => Loaded = true;
			using (System.Windows.Forms.Timer Timer = new System.Windows.Forms.Timer { Interval = 50 })
			{
				// The timer ticks on the UI thread, and it also ticks inside the modal loop of a
				// message box, so a box opened by the action or at startup still gets answered.
				Timer.Tick += (s, e) =>
				{
					foreach (Form Box in Application.OpenForms.Cast<Form>().Where(f => f != Form).ToArray())
					{
						// The box text is read from the private field msgbox_text of the box's
						// type.
						Messages.Add((string)Box.GetType().GetField("msgbox_text", Private).GetValue(Box));
						Box.DialogResult = Answer;
						Box.Close();
					}
					// Once the form has closed, the timer only drains boxes that are still open.
					if (Closed)
					{
						return;
					}
					if (Loaded && !Started)
					{
						Started = true;
						// BeginInvoke runs the action on the UI thread after this tick returns, so
						// a modal box the action opens does not block the timer. The catch keeps
						// the exception and rethrows it after the loop ends.
						Form.BeginInvoke((Action)(() =>
						{
							try
							{
								Act?.Invoke();
							}
							catch (Exception ex)
							{
								Failure = ex;
							}
							Finished = true;
						}));
					}
					else if (Finished || ++Ticks > 400)
					{
						Form.Close();
					}
				};
				Timer.Start();
				Application.Run(Form);
			}
			if (Failure != null)
			{
				// Rethrowing through ExceptionDispatchInfo keeps the stack trace from inside the
				// action.
				ExceptionDispatchInfo.Capture(Failure).Throw();
			}
			// This fails when the form closed on its own during startup before the queued action
			// ran. The recorded messages are added to the failure text.
			Assert.True(Act == null || Finished, "The form closed before the action: " + string.Join(" ", Messages));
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

		private void Call(string Name, params object[] Arguments)
		{
			typeof(formChanger).GetMethod(Name, Private).Invoke(Form, Arguments);
		}

		/// <summary>Gets one of the form's BVE file offsets.</summary>
		private static int Offset(string Name)
		{
			// Convert.ToInt32 accepts whichever integral type the field is declared with.
			return Convert.ToInt32(typeof(formChanger).GetField(Name, Private).GetValue(null));
		}

		/// <summary>Writes the BVE.exe stand-in into the temporary folder.</summary>
		private void MakeBve()
		{
			// Runs make-bve.py from the test output folder with the target path as its argument,
			// and waits for it to finish before the form reads the file.
			ProcessStartInfo Info = new ProcessStartInfo("python3", "make-bve.py \"" + PathOf("BVE.exe") + "\"") { UseShellExecute = false, WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory };
			Process.Start(Info).WaitForExit();
		}

		private void WriteBve(int Offset, byte[] Data)
		{
			// FileMode.Open overwrites the bytes in place, so the file keeps its length unless the
			// write runs past its end.
			using (FileStream Stream = new FileStream(PathOf("BVE.exe"), FileMode.Open))
			{
				Stream.Position = Offset;
				Stream.Write(Data, 0, Data.Length);
			}
		}

		/// <summary>
		/// Tests store this MD5 as the form's ReferenceChecksum, so the form accepts the file as
		/// its reference.
		/// </summary>
		private byte[] Checksum(string Name)
		{
			return MD5.Create().ComputeHash(File.ReadAllBytes(PathOf(Name)));
		}

		[Fact]
		public void StartWithoutBveWarnsAndCloses()
		{
			Run();
			Assert.Equal(new[] { Get<string>("BveNotFoundText") }, Messages);
			Assert.True(Closed);
		}

		[Fact]
		public void StartWithoutBveOffersRestoreOnlyFromABackupThatPassesTheChecksum()
		{
			// The backup's checksum does not match at first, so no restore is offered even when
			// Yes is the answer.
			File.WriteAllText(PathOf("BVE.exe.original"), "backup");
			Run(null, DialogResult.Yes);
			Assert.Equal(new[] { Get<string>("BveNotFoundText") }, Messages);
			Assert.False(File.Exists(PathOf("BVE.exe")));
			NewForm();
			// Once the checksum matches, the restore is offered, answered Yes, and the backup is
			// copied to BVE.exe.
			Set("ReferenceChecksum", Checksum("BVE.exe.original"));
			Run(null, DialogResult.Yes);
			Assert.Equal(new[] { Get<string>("BveNotFoundText"), Get<string>("BackupAvailableText"), Get<string>("SuccessfullyRestoredText") }, Messages);
			Assert.Equal("backup", File.ReadAllText(PathOf("BVE.exe")));
			Assert.True(Closed);
		}

		[Theory]
		[InlineData(true)]
		[InlineData(false)]
		public void StartWithUnsupportedBveWarnsAndClosesWithoutTouchingIt(bool OtherLength)
		{
			MakeBve();
			if (OtherLength)
			{
				File.AppendAllText(PathOf("BVE.exe"), " ");
			}
			else
			{
				WriteBve(Offset("VersionOffset") + 2, new byte[] { 0x33 });
			}
			byte[] Before = File.ReadAllBytes(PathOf("BVE.exe"));
			Set("ReferenceChecksum", Checksum("BVE.exe"));
			Run();
			Assert.Equal(new[] { Get<string>("BveWrongVersionText") }, Messages);
			Assert.True(Closed);
			Assert.Equal("", Get<TextBox>("textboxWindowWidth").Text);
			Assert.Equal(Before, File.ReadAllBytes(PathOf("BVE.exe")));
			Assert.False(File.Exists(PathOf("BVE.exe.original")));
		}

		[Fact]
		public void StartWithSupportedBveFillsTheForm()
		{
			MakeBve();
			// The test expects this stored value to show as a background distance of 300.
			WriteBve(Offset("BackgroundHalfWidthOffset"), BitConverter.GetBytes(628.3185f / 2));
			// The expected fields show Fillscreen 1 selecting display mode index 1, ColorDepth 1
			// selecting 32 bits, and ViewingDistance 3 selecting 100.
			Registry.SetValue(RegistryKey, "Fillscreen", 1);
			Registry.SetValue(RegistryKey, "ColorDepth", 1);
			Registry.SetValue(RegistryKey, "ViewingDistance", 3);
			Run(() =>
			{
				Assert.Equal("640", Get<TextBox>("textboxWindowWidth").Text);
				Assert.Equal("480", Get<TextBox>("textboxWindowHeight").Text);
				Assert.Equal("800 x 600", Get<ComboBox>("comboboxFullscreenResolution").Text);
				Assert.False(Get<Panel>("panelFullscreenCustom").Visible);
				Assert.Equal(2, Get<ComboBox>("comboboxAspectRatio").SelectedIndex);
				Assert.Equal("300", Get<ComboBox>("comboboxBackgroundDistance").Text);
				Assert.Equal(1, Get<ComboBox>("comboboxDisplayMode").SelectedIndex);
				Assert.Equal("32", Get<ComboBox>("comboboxFullscreenBitsPerPixel").Text);
				Assert.Equal("100", Get<ComboBox>("comboboxViewingDistance").Text);
			});
			Assert.Empty(Messages);
		}

		[Theory]
		[InlineData(false, 1.5f, 5)]
		[InlineData(true, 1.25f, 0)]
		public void StartShowsAnAspectRatioThatIsNoPresetAsCustomAndAutomaticWhenTheConfigSaysSo(bool Automatic, float Ratio, int Index)
		{
			MakeBve();
			WriteBve(Offset("AspectRatioOffset"), BitConverter.GetBytes(Ratio));
			Call("SaveConfig", Get<string>("ConfigFile"), "", Automatic);
			Run(() =>
			{
				Assert.Equal(Index, Get<ComboBox>("comboboxAspectRatio").SelectedIndex);
				Assert.Equal(Ratio.ToString("R"), Get<TextBox>("textboxAspectRatio").Text);
			});
		}

		[Theory]
		[InlineData(null, null, null)]
		[InlineData("yes", 2, 24)]
		public void StartFallsBackFromMissingOrOutOfRangeRegistryValues(object Fullscreen, object Bits, object Distance)
		{
			// Null data leaves the values unset. The other row stores a string and numbers out of
			// range, and both rows expect the defaults: display mode 0, 16 bits and 400.
			if (Fullscreen != null)
			{
				Registry.SetValue(RegistryKey, "Fillscreen", Fullscreen);
				Registry.SetValue(RegistryKey, "ColorDepth", Bits);
				Registry.SetValue(RegistryKey, "ViewingDistance", Distance);
			}
			MakeBve();
			Run(() =>
			{
				Assert.Equal(0, Get<ComboBox>("comboboxDisplayMode").SelectedIndex);
				Assert.Equal("16", Get<ComboBox>("comboboxFullscreenBitsPerPixel").Text);
				Assert.Equal("400", Get<ComboBox>("comboboxViewingDistance").Text);
			});
		}

		[Fact]
		public void StoredFullscreenSizeThatIsNoModeSelectsTheCustomEntry()
		{
			MakeBve();
			// A size of 1000 x 700 is not in the mode list, so the last, custom entry is selected
			// and its width and height boxes are shown.
			WriteBve(Offset("FullScreenWidthOffset"), BitConverter.GetBytes(1000));
			WriteBve(Offset("FullScreenHeightOffset"), BitConverter.GetBytes(700));
			Run(() =>
			{
				ComboBox List = Get<ComboBox>("comboboxFullscreenResolution");
				Assert.Equal(List.Items.Count - 1, List.SelectedIndex);
				Assert.True(Get<Panel>("panelFullscreenCustom").Visible);
				Assert.Equal("1000", Get<TextBox>("textboxFullscreenWidth").Text);
				Assert.Equal("700", Get<TextBox>("textboxFullscreenHeight").Text);
			});
		}

		[Fact]
		public void BackupIsMadeOnlyOfTheReferenceBve()
		{
			MakeBve();
			// The default reference checksum does not match the generated file, so no backup is
			// made. The second run sets it to match, and the backup is then a byte-for-byte copy.
			Run();
			Assert.False(File.Exists(PathOf("BVE.exe.original")));
			NewForm();
			Set("ReferenceChecksum", Checksum("BVE.exe"));
			Run();
			Assert.Equal(File.ReadAllBytes(PathOf("BVE.exe")), File.ReadAllBytes(PathOf("BVE.exe.original")));
		}

		[Theory]
		[InlineData(0, "640 x 480", "640 x 480", 800f / 600f)]
		[InlineData(1, "1024 x 768", "Custom   ", 1024f / 768f)]
		public void PatchWritesEachValueAtItsOffsetAndCloses(int DisplayMode, string Mode, string Text, float Ratio)
		{
			MakeBve();
			Run(() =>
			{
				Get<ComboBox>("comboboxDisplayMode").SelectedIndex = DisplayMode;
				Get<ComboBox>("comboboxFullscreenResolution").SelectedItem = Mode;
				Get<TextBox>("textboxWindowWidth").Text = "800";
				Get<TextBox>("textboxWindowHeight").Text = "600";
				Get<ComboBox>("comboboxAspectRatio").SelectedIndex = 0;
				Get<ComboBox>("comboboxFullscreenBitsPerPixel").SelectedIndex = 1;
				Get<ComboBox>("comboboxViewingDistance").SelectedIndex = 3;
				Get<ComboBox>("comboboxBackgroundDistance").Text = "300";
				Get<Button>("buttonPatch").PerformClick();
			});
			Assert.Equal(new[] { Get<string>("SuccessfullyPatchedText") }, Messages);
			Assert.True(Closed);
			byte[] Data = File.ReadAllBytes(PathOf("BVE.exe"));
			Assert.Equal(800, BitConverter.ToInt32(Data, Offset("WindowWidthOffset")));
			Assert.Equal(600, BitConverter.ToInt32(Data, Offset("WindowHeightOffset")));
			Assert.Equal(Mode, BitConverter.ToInt32(Data, Offset("FullScreenWidthOffset")) + " x " + BitConverter.ToInt32(Data, Offset("FullScreenHeightOffset")));
			Assert.Equal(Text, Encoding.UTF8.GetString(Data, Offset("FullScreenTextOffset"), 9));
			Assert.Equal(Ratio, BitConverter.ToSingle(Data, Offset("AspectRatioOffset")), 5);
			Assert.Equal(314.15925f, BitConverter.ToSingle(Data, Offset("BackgroundHalfWidthOffset")), 3);
			Assert.Equal(39.26991f, BitConverter.ToSingle(Data, Offset("BackgroundHalfHeightOffset")), 4);
			// Every background distance offset must hold 300 as a float.
			Assert.All(Get<long[]>("BackgroundDistanceOffsets"), o => Assert.Equal(300f, BitConverter.ToSingle(Data, (int)o)));
			// The registry stores the display mode and the list indices chosen above. The last
			// config byte of 1 is the automatic flag, written by BinaryWriter as one byte.
			Assert.Equal(new object[] { DisplayMode, 0, 1, 3 }, new[] { "Fillscreen", "Resolution", "ColorDepth", "ViewingDistance" }.Select(n => Registry.GetValue(RegistryKey, n, null)));
			Assert.Equal(1, File.ReadAllBytes(PathOf("ResChangerBve4.cfg")).Last());
		}

		[Theory]
		[InlineData("x", "WindowWidthInvalidText", "textboxWindowWidth", "tabpageDisplay")]
		[InlineData("800", "ViewingDistanceInvalidText", "comboboxBackgroundDistance", "tabpageViewingDistance")]
		public void PatchWithABadFieldReportsAndFocusesTheFirstAndWritesNothing(string Width, string Message, string Field, string Tab)
		{
			MakeBve();
			byte[] Before = File.ReadAllBytes(PathOf("BVE.exe"));
			byte[] Config = File.ReadAllBytes(PathOf("ResChangerBve4.cfg"));
			Run(() =>
			{
				Get<TextBox>("textboxWindowWidth").Text = Width;
				Get<ComboBox>("comboboxBackgroundDistance").Text = "far";
				Get<Button>("buttonPatch").PerformClick();
				Assert.False(Closed);
				Assert.Same(Get<TabPage>(Tab), Get<TabControl>("tabcontrolFunctions").SelectedTab);
				Assert.True(Get<Control>(Field).Focused);
			});
			Assert.Equal(new[] { Get<string>(Message) }, Messages);
			// A rejected patch changes neither the BVE bytes, nor the config, nor the registry.
			Assert.Equal(Before, File.ReadAllBytes(PathOf("BVE.exe")));
			Assert.Equal(Config, File.ReadAllBytes(PathOf("ResChangerBve4.cfg")));
			Assert.Null(Registry.GetValue(RegistryKey, "Fillscreen", null));
		}

		[Fact]
		public void PatchAndRunWritesAndStartsBve()
		{
			MakeBve();
			Run(() =>
			{
				Get<TextBox>("textboxWindowWidth").Text = "1024";
				Get<TextBox>("textboxWindowHeight").Text = "768";
				Get<Button>("buttonRun").PerformClick();
			});
			Assert.Empty(Messages);
			Assert.True(Closed);
			string Log = PathOf("BVE.log");
			// The started program writes its log on its own. The loop polls every 100 ms for up to
			// about 10 seconds until the log ends with a newline.
			for (int i = 0; i < 100 && !(File.Exists(Log) && File.ReadAllText(Log).EndsWith("\n")); i++)
			{
				Thread.Sleep(100);
			}
			// The fullscreen size stays at its default of 800 x 600, because only the window size
			// was changed.
			Assert.Equal("BVE.exe started: window 1024 x 768, full screen 800 x 600\n", File.ReadAllText(Log));
		}

		[Fact]
		public void RestoreCopiesTheBackupOverBveOrReportsTheErrorAndCloses()
		{
			MakeBve();
			// With no backup present, restore reports one message that is not the success text,
			// closes the form, and leaves BVE.exe in place.
			Run(() => Get<Button>("buttonRestore").PerformClick());
			Assert.True(Closed);
			Assert.Single(Messages);
			Assert.NotEqual(Get<string>("SuccessfullyRestoredText"), Messages[0]);
			Assert.True(File.Exists(PathOf("BVE.exe")));
			NewForm();
			File.WriteAllText(PathOf("BVE.exe.original"), "backup");
			Run(() => Get<Button>("buttonRestore").PerformClick());
			Assert.True(Closed);
			Assert.Equal(new[] { Get<string>("SuccessfullyRestoredText") }, Messages);
			Assert.Equal("backup", File.ReadAllText(PathOf("BVE.exe")));
		}

		[Fact]
		public void AspectRatioListFillsThePresetOrShowsTheCustomBox()
		{
			MakeBve();
			Run(() =>
			{
				ComboBox List = Get<ComboBox>("comboboxAspectRatio");
				TextBox Box = Get<TextBox>("textboxAspectRatio");
				// Index 4 fills the box with the round-trip text of 16 / 9 and hides it. Index 5
				// is the custom entry and shows the box.
				List.SelectedIndex = 4;
				Assert.Equal((16f / 9f).ToString("R"), Box.Text);
				Assert.False(Box.Visible);
				List.SelectedIndex = 5;
				Assert.True(Box.Visible);
			});
		}

		[Fact]
		public void FullscreenListFillsTheSizeOrShowsTheCustomBoxes()
		{
			MakeBve();
			Run(() =>
			{
				ComboBox List = Get<ComboBox>("comboboxFullscreenResolution");
				Assert.Equal(new object[] { "640 x 480", "800 x 600", "1024 x 768", "Custom..." }, List.Items.Cast<object>());
				List.SelectedIndex = 2;
				Assert.Equal("1024", Get<TextBox>("textboxFullscreenWidth").Text);
				Assert.Equal("768", Get<TextBox>("textboxFullscreenHeight").Text);
				Assert.False(Get<Panel>("panelFullscreenCustom").Visible);
				List.SelectedIndex = 3;
				Assert.True(Get<Panel>("panelFullscreenCustom").Visible);
			});
		}

		[Fact]
		public void AutoAdjustPutsTheBackground25BelowTheViewingDistanceButNotBelow25()
		{
			MakeBve();
			Run(() =>
			{
				Get<TabControl>("tabcontrolFunctions").SelectedTab = Get<TabPage>("tabpageViewingDistance");
				Get<ComboBox>("comboboxViewingDistance").SelectedItem = "400";
				// The background is set 25 below the viewing distance, so 400 gives 375. For 25
				// the result is held at 25 rather than going down to 0.
				Get<Button>("buttonAutoAdjust").PerformClick();
				Assert.Equal("375", Get<ComboBox>("comboboxBackgroundDistance").Text);
				Get<ComboBox>("comboboxViewingDistance").SelectedItem = "25";
				Get<Button>("buttonAutoAdjust").PerformClick();
				Assert.Equal("25", Get<ComboBox>("comboboxBackgroundDistance").Text);
			});
		}

		[Theory]
		[InlineData("res4cfgX", 1)]
		[InlineData("res4cfg0", 2)]
		public void ConfigWithAnotherIdentifierOrFormatCountsAsTheFirstTime(string Identifier, int Format)
		{
			MakeBve();
			// The language file is written so that a language is on offer when the language tab
			// opens.
			File.WriteAllText(LanguageFile, "language = Zz\n");
			using (BinaryWriter Writer = new BinaryWriter(File.Create(PathOf("ResChangerBve4.cfg"))))
			{
				// The layout written here is: identifier bytes, a format number, a length-prefixed
				// empty language and the automatic flag. A wrong identifier or a format other than
				// 1 is treated like a missing config.
				Writer.Write(Encoding.ASCII.GetBytes(Identifier));
				Writer.Write(Format);
				Writer.Write("");
				Writer.Write(false);
			}
			Run(() =>
			{
				Assert.Same(Get<TabPage>("tabpageLanguage"), Get<TabControl>("tabcontrolFunctions").SelectedTab);
				Assert.Equal(0, Get<ComboBox>("comboboxAspectRatio").SelectedIndex);
			});
		}

		[Fact]
		public void ChosenLanguageChangesTheTextsAndPatchSavesItForTheNextStart()
		{
			MakeBve();
			// Language files hold key = value lines, and a line starting with // is skipped.
			File.WriteAllText(LanguageFile, "language = Zz\n// a comment\ncustomfullscreen = Zz custom\nbuttonpatch = Zz patch\n");
			Run(() =>
			{
				Get<ListBox>("listboxLanguages").SelectedItem = "Zz";
				Assert.Equal("Zz patch", Get<Button>("buttonPatch").Text);
				Assert.Equal("Zz custom", Get<ComboBox>("comboboxFullscreenResolution").Items.Cast<object>().Last());
				Get<Button>("buttonPatch").PerformClick();
			});
			Assert.True(Closed);
			// A second form reads the language that the patch saved, and starts with the same
			// texts.
			NewForm();
			Run(() =>
			{
				Assert.Equal("Zz", Get<ListBox>("listboxLanguages").SelectedItem);
				Assert.Equal("Zz patch", Get<Button>("buttonPatch").Text);
				Assert.Equal("Zz custom", Get<ComboBox>("comboboxFullscreenResolution").Items.Cast<object>().Last());
			});
		}

		[Fact]
		public void LanguageFileThatNamesAFontHasItAppliedToTheControls()
		{
			MakeBve();
			string Name = FontFamily.GenericSerif.Name;
			File.WriteAllText(LanguageFile, "language = Zz\nfontname = " + Name + "\nfontsize = 11\n");
			// The language is picked through the config, by file name, before the form starts.
			Call("SaveConfig", Get<string>("ConfigFile"), "resch4_zz.txt", false);
			Run(() =>
			{
				Assert.Equal(Name, Get<TextBox>("textboxWindowWidth").Font.Name);
				Assert.Equal(11f, Get<TextBox>("textboxWindowWidth").Font.Size);
				// The version label keeps its own size and does not take the font size from the
				// language file.
				Assert.Equal(6.75f, Get<Label>("labelVersion").Font.Size);
			});
		}
	}
}
