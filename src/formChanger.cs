/*
 * Reads display and background-distance settings stored at fixed byte offsets inside the BVE.exe
 * next to this program, shows them in a form, and writes edited values back into that file and
 * into the registry. When the form is first shown, it loads a small binary configuration file and
 * a text language file, fills the controls from registry values, and checks the executable's
 * length and a version byte sequence. It then reads the current values and keeps an MD5-verified
 * backup copy. The patch buttons validate the text boxes, save the registry values and the
 * configuration, overwrite the values at their offsets in place, and can then launch the program.
 * DisplayResolutions runs in parallel with the resolution combo items, except for the trailing
 * custom entry, and listboxLanguages.Tag holds file names in parallel with the language list
 * items.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Security.Cryptography;
using Microsoft.Win32;
using System.Globalization;

namespace ResChangerBve4
{
	/// <summary>
	/// Single window of the tool; all loading happens in the Shown handler and all writing happens
	/// in PatchBVE and RestoreBVE.
	/// </summary>
	public class formChanger : Form
	{
		
		// --- game engine ---
		
		// bve 4.2 file offsets
		private const long WindowWidthOffset = 0xD1459L;
		/// <summary>
		/// Each offset is an absolute byte position in the executable, where BinaryReader and
		/// BinaryWriter read and write a little-endian Int32 or Single.
		/// </summary>
		private const long WindowHeightOffset = 0xD1469L;
		/// <summary>
		/// The fullscreen width and height are stored as Int32 values, like the window size.
		/// </summary>
		private const long FullScreenWidthOffset = 0xB3836L;
		private const long FullScreenHeightOffset = 0xB3846L;
		/// <summary>
		/// Receives nine UTF-8 bytes, either "640 x 480" or "Custom   ". Both strings are nine
		/// characters long, so the overwrite always covers the same span.
		/// </summary>
		private const long FullScreenTextOffset = 0x8E5DAL;
		/// <summary>
		/// The aspect ratio is stored as a Single; on load it is matched against four preset ratios
		/// within a narrow tolerance.
		/// </summary>
		private const long AspectRatioOffset = 0xE0F79L;
		/// <summary>
		/// Both half values are Singles, scaled together in proportion to the background distance
		/// when patching.
		/// </summary>
		private const long BackgroundHalfWidthOffset = 0xD2205L;
		private const long BackgroundHalfHeightOffset = 0xD2211L;
		/// <summary>
		/// Each of these four positions receives the same background distance Single when patching.
		/// </summary>
		private long[] BackgroundDistanceOffsets = new long[] { 0xD2232L, 0xD2253L, 0xD226FL, 0xD228CL };

		/// <summary>
		/// Values written for a background distance of 600; other distances scale both linearly,
		/// e.g. 300 gives a factor of 0.5, so 314.15925 and 39.26991.
		/// </summary>
		private const float BackgroundHalfWidth = 628.3185f;
		private const float BackgroundHalfHeight = 78.53982f;

		// bve 4.2 file length
		private const long FileLength = 0x133000L;

		// bve 4.2 version
		private const long VersionOffset = 0x1282E4L;
		/// <summary>
		/// Compared byte for byte with the bytes read at VersionOffset; the first mismatch marks
		/// the file as unsupported.
		/// </summary>
		private byte[] VersionData = new byte[] { 0x34, 0, 0x2E, 0, 0x32, 0, 0x2E, 0, 0x31, 0, 0x39, 0, 0x34, 0, 0x37, 0, 0x2E, 0, 0x32, 0, 0x35, 0, 0x33, 0, 0x35, 0, 0x35, 0, 0x00 };

		// bve 4.2 checksum
		private byte[] ReferenceChecksum = new byte[] { 0xED, 0xCF, 0x38, 0x97, 0xCD, 0x8B, 0xDF, 0x3F, 0xB4, 0xB0, 0x5F, 0xBE, 0x15, 0xC5, 0xCA, 0x7C };

		// bve registry settings
		private const string RegistryKeyName = "HKEY_CURRENT_USER\\Software\\simcreator\\bve";
		/// <summary>
		/// Registry.GetValue and Registry.SetValue take the full key path including the hive, so no
		/// key handle is opened here.
		/// </summary>
		private const string RegistryFullscreenValueName = "Fillscreen";
		/// <summary>
		/// Always written as 0 when patching; it is never read.
		/// </summary>
		private const string RegistryResolutionValueName = "Resolution";
		/// <summary>
		/// Holds the combo index (0 or 1), not a bit count.
		/// </summary>
		private const string RegistryBitsPerPixelValueName = "ColorDepth";
		/// <summary>
		/// Holds an index into comboboxViewingDistance, not a distance.
		/// </summary>
		private const string RegistryDistanceValueName = "ViewingDistance";
		
		
		
		// --- file paths and configuration ---

		/// <summary>The BVE file path.</summary>
		private string BVEFile = Path.Combine(Application.StartupPath, "BVE.exe");

		/// <summary>The backup file path.</summary>
		private string BackupFile = Path.Combine(Application.StartupPath, "BVE.exe.original");

		/// <summary>The configuration file path.</summary>
		private string ConfigFile = Path.Combine(Application.StartupPath, "ResChangerBve4.cfg");

		/// <summary>The configuration file identifier.</summary>
		private byte[] ConfigIdentifier = new byte[] { 0x72, 0x65, 0x73, 0x34, 0x63, 0x66, 0x67, 0x30 };

		/// <summary>Contains configuration details.</summary>
		private struct Configuration
		{
			/// <summary>
			/// A language file name relative to the startup directory; an empty string keeps the
			/// built-in strings.
			/// </summary>
			internal string Language;
			/// <summary>
			/// When true, the automatic entry is selected at startup whatever ratio the executable
			/// holds.
			/// </summary>
			internal bool AutomaticAspectRatio;
		}

		/// <summary>Contains display resolutions.</summary>
		private struct Resolution
		{
			/// <summary>
			/// Width and Height together form the key for removing duplicates in
			/// CreateFullscreenList; the bit depth recorded is that of the first mode found with
			/// that size.
			/// </summary>
			internal int Width;
			internal int Height;
			internal int BitsPerPixel;
		}

		/// <summary>Contains detected display resolutions.</summary>
		private Resolution[] DisplayResolutions;


		
		// --- language strings ---
		
		/// <summary>The file of the language currently loaded.</summary>
		private string CurrentLanguageFile = "";

		/// <summary>Is displayed when BVE could not be found.</summary>
		private string BveNotFoundText = "The BVE.exe could not be found in the working directory. Place this program in the BVE 4 directory and run it from there.";

		/// <summary>Is displayed when an incorrect version of BVE was detected.</summary>
		private string BveWrongVersionText = "The BVE.exe in the working directory is not version 4.2.1947.25355. This program cannot be used with your version of BVE. Please download the specified version of BVE from simcreator's website and try again.";

		/// <summary>Is displayed when a backup file is available for restoring BVE.</summary>
		private string BackupAvailableText = "There is a backup of your BVE.exe available. Do you want to restore this file now?";

		/// <summary>Refers to the custom resolution entry of the resolution combobox.</summary>
		private string CustomFullscreenText = "Custom...";

		/// <summary>Is displayed when the changes have been applied successfully.</summary>
		private string SuccessfullyPatchedText = "Settings successfully applied.";

		/// <summary>Is displayed when BVE has been restored successfully.</summary>
		private string SuccessfullyRestoredText = "BVE has been successfully restored to its original settings.";

		/// <summary>Is displayed when the window width is invalid.</summary>
		private string WindowWidthInvalidText = "'Window width' must be a valid integer.";

		/// <summary>Is displayed when the window height is invalid.</summary>
		private string WindowHeightInvalidText = "'Window height' must be a valid integer.";

		/// <summary>Is displayed when the fullscreen width is invalid.</summary>
		private string FullscreenWidthInvalidText = "'Full screen width' must be a valid integer.";

		/// <summary>Is displayed when the fullscreen height is invalid.</summary>
		private string FullscreenHeightInvalidText = "'Full screen height' must be a valid integer.";

		/// <summary>Is displayed when the aspect ratio is invalid.</summary>
		private string AspectRatioInvalidText = "'Aspect ratio' must be a valid floating point number.";

		/// <summary>Is displayed when the viewing distance is invalid.</summary>
		private string ViewingDistanceInvalidText = "'Distance of background image' must be a valid floating point number.";
		
		
		
		// --- methods ---
		
		/// <summary>Creates a new instance of the class.</summary>
		public formChanger()
		{
			// Only builds the controls and hooks the Shown event; all data loading waits until the
			// form is visible.
			InitializeComponent();
		}

		/// <summary>Loads and configures the form.</summary>
		private void formChanger_Shown(object sender, EventArgs e)
		{
			// The current size becomes the minimum, so the user can enlarge the window but not
			// shrink it below the designed layout.
			this.MinimumSize = this.Size;

			labelVersion.Text = "v" + Application.ProductVersion;

			bool FirstTime;
			// Must run first, because the language file to load comes from the configuration.
			// FirstTime is true whenever the file is missing or fails validation.
			Configuration Config = LoadConfig(ConfigFile, out FirstTime);
			// Runs before CreateFullscreenList, so the resolution combo is still empty; a
			// customfullscreen key only updates CustomFullscreenText, which the list builder then
			// appends.
			LoadLanguage(Config.Language);
			CreateLanguageList(Config.Language);

			// With no language files found, a disabled placeholder item replaces the list.
			if (listboxLanguages.Items.Count == 0)
			{
				labelLanguages.Enabled = false;
				listboxLanguages.Items.Add("No additional languages available");
				listboxLanguages.Enabled = false;
			}
			else
			{
				// On a first run with languages available, the language tab opens so the user can
				// pick one.
				if (FirstTime)
				{
					tabcontrolFunctions.SelectedTab = tabpageLanguage;
				}
			}

		

			// init display type
			try
			{
				// The default "0" covers a missing value. A missing key makes GetValue return
				// null, so ToString throws and the catch selects window mode.
				string Value = Registry.GetValue(RegistryKeyName, RegistryFullscreenValueName, "0").ToString();
				int k = int.Parse(Value);
				// Only a stored 1 selects fullscreen; any other number selects window mode.
				comboboxDisplayMode.SelectedIndex = k == 1 ? 1 : 0;
			}
			catch
			{
				comboboxDisplayMode.SelectedIndex = 0;
			}

			// init fullscreen bit depth
			try
			{
				string Value = Registry.GetValue(RegistryKeyName, RegistryBitsPerPixelValueName, "0").ToString();
				int k = int.Parse(Value);
				// Only a stored 1 selects item 1 ("32"); anything else selects "16".
				comboboxFullscreenBitsPerPixel.SelectedIndex = k == 1 ? 1 : 0;
			}
			catch
			{
				comboboxFullscreenBitsPerPixel.SelectedIndex = 0;
			}

			// init viewing distance
			try
			{
				string Value = Registry.GetValue(RegistryKeyName, RegistryDistanceValueName, "400").ToString();
				int k = int.Parse(Value);
				// The index must lie within the 24 items. A missing value yields the default
				// "400", which parses to 400, falls outside 0..23, and so index 15 is chosen, the
				// "400" entry.
				comboboxViewingDistance.SelectedIndex = k >= 0 & k < comboboxViewingDistance.Items.Count ? k : 15;
			}
			catch
			{
				comboboxViewingDistance.SelectedIndex = 15;
			}

			// let the form draw
			this.Refresh();

			// load settings
			try
			{
				// With no executable present, the user is warned, offered a restore if a valid
				// backup exists, and the form closes.
				if (File.Exists(BVEFile))
				{
					// size of bve
					FileInfo Info = new FileInfo(BVEFile);
					bool SupportedVersion = true;
					// A length mismatch skips all reading and leads to the wrong-version path.
					if (Info.Length == FileLength)
					{
						using (FileStream Stream = new FileStream(BVEFile, FileMode.Open, FileAccess.Read, FileShare.Read))
						{
							using (BinaryReader Reader = new BinaryReader(Stream))
							{
								// check version
								Stream.Position = VersionOffset;
								// The length check above ensures this read lies inside the file,
								// so the full sequence is returned.
								byte[] b = Reader.ReadBytes(VersionData.Length);
								for (int i = 0; i < VersionData.Length; i++)
								{
									if (b[i] != VersionData[i])
									{
										SupportedVersion = false;
										break;
									}
								}
								// CreateFullscreenList must run before the reads below. It fills
								// the combo and DisplayResolutions and sets 640 x 480 defaults,
								// which the values read from the file then overwrite.
								if (SupportedVersion)
								{
									// create fullscreen list
									CreateFullscreenList();
									// read window width and height
									Stream.Position = WindowWidthOffset;
									textboxWindowWidth.Text = Reader.ReadInt32().ToString();
									Stream.Position = WindowHeightOffset;
									textboxWindowHeight.Text = Reader.ReadInt32().ToString();
									// read fullscreen width and height
									Stream.Position = FullScreenWidthOffset;
									int FullscreenWidth = Reader.ReadInt32();
									Stream.Position = FullScreenHeightOffset;
									int FullscreenHeight = Reader.ReadInt32();
									bool DetectedModeSelected = false;
									// Index i doubles as the combo index, because
									// CreateFullscreenList adds items in the same order as the
									// array.
									for (int i = 0; i < DisplayResolutions.Length; i++)
									{
										// A stored size that matches a detected mode selects that
										// entry. Otherwise the custom entry is selected, and the raw
										// numbers go into the custom text boxes.
										if (FullscreenWidth == DisplayResolutions[i].Width & FullscreenHeight == DisplayResolutions[i].Height)
										{
											DetectedModeSelected = true;
											comboboxFullscreenResolution.SelectedIndex = i;
											break;
										}


									}
									if (!DetectedModeSelected)
									{
										// The last combo item is always the custom entry.
										comboboxFullscreenResolution.SelectedIndex = comboboxFullscreenResolution.Items.Count - 1;
										textboxFullscreenWidth.Text = FullscreenWidth.ToString();
										textboxFullscreenHeight.Text = FullscreenHeight.ToString();
									}
									// read aspect ratio
									Stream.Position = AspectRatioOffset;
									float Value = Reader.ReadSingle();
									// The automatic flag from the configuration overrides whatever
									// ratio is stored.
									if (Config.AutomaticAspectRatio)
									{
										comboboxAspectRatio.SelectedIndex = 0;
									}
									else if (Value >= 1.2499 & Value <= 1.2501)
									{
										comboboxAspectRatio.SelectedIndex = 1;
									}
									else if (Value >= 1.3332f & Value <= 1.3334)
									{
										comboboxAspectRatio.SelectedIndex = 2;
									}
									else if (Value >= 1.5999 & Value <= 1.6001)
									{
										comboboxAspectRatio.SelectedIndex = 3;
									}
									else if (Value >= 1.7776 & Value <= 1.7778)
									{
										comboboxAspectRatio.SelectedIndex = 4;
									}
									else
									{
										comboboxAspectRatio.SelectedIndex = 5;
									}
									// Selecting an index above fires the aspect ratio handler,
									// which writes the preset text; this line then replaces it
									// with the exact stored value in round-trip format.
									textboxAspectRatio.Text = Value.ToString("R");
									// read background distance
									Stream.Position = BackgroundHalfWidthOffset;
									Value = Reader.ReadSingle();
									// Converts the stored half width back to a distance, e.g.
									// 314.15925 gives 600 × 314.15925 / 628.3185 = 300.
									comboboxBackgroundDistance.Text = Math.Round(600.0 * Value / BackgroundHalfWidth).ToString();
								}
								Reader.Close();
							}
						Stream.Close();
						}
					}
					else
					{
						// A wrong file length counts as an unsupported version.
						SupportedVersion = false;
					}
					if (SupportedVersion)
					{
						try
						{
							// A backup is made only when no valid backup exists and the current
							// executable itself matches the reference checksum, so a patched file
							// is never copied as the backup. Copy errors are ignored.
							if (!File.Exists(BackupFile) || !ValidateBVE(BackupFile))
							{
								if (ValidateBVE(BVEFile))
								{
									File.Copy(BVEFile, BackupFile, true);
								}
							}
						}
						catch
						{
						}
					}
					else
					{
						// For an unsupported file the user is warned, offered a restore from a
						// checksum-valid backup, and the form closes.
						MessageBox.Show(BveWrongVersionText, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						if (File.Exists(BackupFile) && ValidateBVE(BackupFile))
						{
							if (MessageBox.Show(BackupAvailableText, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
							{
								RestoreBVE();
							}
						}
						this.Close();
					}
				}
				else
				{
					MessageBox.Show(BveNotFoundText, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					if (File.Exists(BackupFile) && ValidateBVE(BackupFile))
					{
						if (MessageBox.Show(BackupAvailableText, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
						{
							RestoreBVE();
						}
					}
					this.Close();
				}
			}
			catch (Exception ex)
			{
				// Any read error is shown to the user, and the form closes.
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				this.Close();
			}
			// The designer creates the tab control disabled, so its controls cannot be used until
			// loading has finished.
			tabcontrolFunctions.Enabled = true;
		}
		
		/// <summary>Validates the configuration.</summary>
		/// <param name="File">The configuration file.</param>
		/// <param name="FirstTime">Is set to a value indicating whether this is the first time this application is used.</param>
		/// <returns>The configuration.</returns>
		private Configuration LoadConfig(string File, out bool FirstTime)
		{
			// Layout, mirrored by SaveConfig: the identifier bytes, an Int32 format number, a
			// length-prefixed string, and a Boolean. Any failure falls back to the defaults.
			Configuration Config = new Configuration();
			try
			{
				using (FileStream Stream = new FileStream(File, FileMode.Open, FileAccess.Read, FileShare.Read))
				using (BinaryReader Reader = new BinaryReader(Stream))
				{
					byte[] Identifier = Reader.ReadBytes(ConfigIdentifier.Length);
					// The loop runs over the bytes actually read. For a short or empty file, the
					// following ReadInt32 runs out of data, throws, and the defaults apply.
					for (int i = 0; i < Identifier.Length; i++)
					{
						if (Identifier[i] != ConfigIdentifier[i])
						{
							throw new InvalidDataException();
						}
					}
					// Only format 1 is accepted; any other number is treated like a corrupt file.
					int Format = Reader.ReadInt32();
					if (Format != 1)
					{
						throw new InvalidDataException();
					}
					Config.Language = Reader.ReadString();
					Config.AutomaticAspectRatio = Reader.ReadBoolean();
					FirstTime = false;
					return Config;
				}
			}
			catch
			{
				// The defaults are no language file and the automatic aspect ratio, with FirstTime
				// set.
				Config.Language = "";
				Config.AutomaticAspectRatio = true;
				FirstTime = true;
				return Config;
			}
		}

		/// <summary>Saves the configuration.</summary>
		/// <param name="File">The file to save the configuration to.</param>
		/// <param name="LanguageFile">The language file to save.</param>
		/// <param name="AutomaticAspectRatio">Whether to use an automatically set aspect ratio.</param>
		private void SaveConfig(string File, string LanguageFile, bool AutomaticAspectRatio)
		{
			// FileMode.Create truncates any existing file. Write(string) writes a length prefix,
			// which ReadString in LoadConfig consumes.
			using (FileStream Stream = new FileStream(File, FileMode.Create, FileAccess.Write, FileShare.None))
			using (BinaryWriter Writer = new BinaryWriter(Stream))
			{
				Writer.Write(ConfigIdentifier);
				// The literal is an int, so four bytes are written, matching ReadInt32 in
				// LoadConfig.
				Writer.Write(1);
				Writer.Write(LanguageFile);
				Writer.Write(AutomaticAspectRatio);
			}
		}
		
		/// <summary>Creates the language list from the language files in the program directory.</summary>
		/// <param name="HighlightLanguageFile">The language file to highlight in the list, or a <b>null</b> reference.</param>
		private void CreateLanguageList(string HighlightLanguageFile)
		{
			// populate list
			string[] Languages = new string[4];
			// Display names and file names are parallel arrays that start with four slots and
			// double when full (4, 8, 16, ...).
			string[] LanguageFiles = new string[4];
			int n = 0;
			try
			{
				// Scans the startup directory for files named resch4_*.txt, with case ignored. A
				// failed directory listing leaves the list empty.
				string[] files = System.IO.Directory.GetFiles(Application.StartupPath);
				for (int i = 0; i < files.Length; i++)
				{
					string file = Path.GetFileName(files[i]).ToLowerInvariant();
					if (file.StartsWith("resch4_") & file.EndsWith(".txt"))
					{
						try
						{
							// Lines are trimmed, and lines starting with "//" are skipped. The
							// first language=name line supplies the display name; files without
							// one are not listed, and unreadable files are skipped.
							string[] lines = System.IO.File.ReadAllLines(files[i]);
							for (int j = 0; j < lines.Length; j++)
							{
								lines[j] = lines[j].Trim();
								if (!lines[j].StartsWith("//"))
								{
									int k = lines[j].IndexOf("=");
									if (k > 0)
									{
										string a = lines[j].Substring(0, k).TrimEnd().ToLowerInvariant();
										string b = lines[j].Substring(k + 1).TrimStart();
										if (a == "language")
										{
											if (Languages.Length == n)
											{
												Array.Resize<string>(ref Languages, Languages.Length << 1);
												Array.Resize<string>(ref LanguageFiles, LanguageFiles.Length << 1);
											}
											Languages[n] = b;
											LanguageFiles[n] = Path.GetFileName(files[i]);
											n++;
											break;
										}
									}
								}
							}
						}
						catch
						{
						}
					}
				}
			}
			catch
			{
			}
			// Sorts the first n display names and moves each file name with its name, so the two
			// arrays stay paired after sorting.
			Array.Sort<string, string>(Languages, LanguageFiles, 0, n);
			for (int i = 0; i < n; i++)
			{
				listboxLanguages.Items.Add(Languages[i]);
			}
			try
			{
				// Only the file name part is compared, ignoring case, so a stored path or a
				// different case still matches.
				HighlightLanguageFile = Path.GetFileName(HighlightLanguageFile);
				for (int i = 0; i < n; i++)
				{
					if (string.Compare(HighlightLanguageFile, LanguageFiles[i], StringComparison.InvariantCultureIgnoreCase) == 0)
					{
						// Setting the selection fires the language list handler, but Tag is
						// assigned only at the end of this method, so the handler finds it null
						// and does not reload the language.
						listboxLanguages.SelectedIndex = i;
						break;
					}
				}
			}
			catch
			{
			}

			// save list
			listboxLanguages.Tag = LanguageFiles;
		}

		/// <summary>Loads a language from the specified file.</summary>
		/// <param name="LanguageFile">The file.</param>
		private void LoadLanguage(string LanguageFile)
		{
			// An empty file name keeps the current strings and font, but the buttons are still
			// re-measured below.
			if (LanguageFile.Length > 0)
			{
				string FontName = null;
				// Starts from the form's current size, so fontsize is optional when fontname is
				// given.
				float FontSize = this.Font.Size;
				try
				{
					// The file is resolved against the startup directory, not the working
					// directory.
					string[] lines = System.IO.File.ReadAllLines(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, LanguageFile));
					for (int i = 0; i < lines.Length; i++)
					{
						lines[i] = lines[i].Trim();
						if (!lines[i].StartsWith("//"))
						{
							int j = lines[i].IndexOf("=");
							if (j > 0)
							{
								string a = lines[i].Substring(0, j).TrimEnd().ToLowerInvariant();
								string b = lines[i].Substring(j + 1).TrimStart();
								// Keys are compared in lower case, unknown keys are ignored, and a
								// repeated key keeps its last value.
								switch (a)
								{
									case "fontname":
										FontName = b;
										break;
									case "fontsize":
										// Parsed with the invariant culture, so a dot is the
										// decimal separator. A parse error ends processing in the
										// outer catch, and values already applied stay in place.
										FontSize = float.Parse(b, CultureInfo.InvariantCulture);
										break;
									case "bvenotfound":
										this.BveNotFoundText = b;
										break;
									case "bvewrongversion":
										this.BveWrongVersionText = b;
										break;
									case "backupavailable":
										this.BackupAvailableText = b;
										break;
									case "customfullscreen":
										this.CustomFullscreenText = b;
										// If the resolution list already exists, its last (custom)
										// item is renamed too; before the list is built, only the
										// stored text changes.
										if (comboboxFullscreenResolution.Items.Count > 0)
										{
											comboboxFullscreenResolution.Items[comboboxFullscreenResolution.Items.Count - 1] = b;
										}
										break;
									case "successfullypatched":
										this.SuccessfullyPatchedText = b;
										break;
									case "successfullyrestored":
										this.SuccessfullyRestoredText = b;
										break;
									case "windowwidthinvalid":
										this.WindowWidthInvalidText = b;
										break;
									case "windowheightinvalid":
										this.WindowHeightInvalidText = b;
										break;
									case "fullscreenwidthinvalid":
										this.FullscreenWidthInvalidText = b;
										break;
									case "fullscreenheightinvalid":
										this.FullscreenHeightInvalidText = b;
										break;
									case "aspectratioinvalid":
										this.AspectRatioInvalidText = b;
										break;
									case "formchanger":
										this.Text = b;
										break;
									case "buttonpatch":
										buttonPatch.Text = b;
										break;
									case "buttonrun":
										buttonRun.Text = b;
										break;
									case "buttonrestore":
										buttonRestore.Text = b;
										break;
									case "tabpagedisplay":
										tabpageDisplay.Text = b;
										break;
									case "groupboxdisplaymode":
										groupboxDisplayMode.Text = b;
										break;
									case "comboboxdisplaymode[0]":
										// Indexed keys replace an item's text at a fixed position
										// in the designer's item list.
										comboboxDisplayMode.Items[0] = b;
										break;
									case "comboboxdisplaymode[1]":
										comboboxDisplayMode.Items[1] = b;
										break;
									case "groupboxwindowmode":
										groupboxWindowMode.Text = b;
										break;
									case "labelwindowwidth":
										labelWindowWidth.Text = b;
										break;
									case "labelwindowheight":
										labelWindowHeight.Text = b;
										break;
									case "groupboxaspectratio":
										groupboxAspectRatio.Text = b;
										break;
									case "comboboxaspectratio[0]":
										comboboxAspectRatio.Items[0] = b;
										break;
									case "comboboxaspectratio[1]":
										comboboxAspectRatio.Items[1] = b;
										break;
									case "comboboxaspectratio[2]":
										comboboxAspectRatio.Items[2] = b;
										break;
									case "comboboxaspectratio[3]":
										comboboxAspectRatio.Items[3] = b;
										break;
									case "comboboxaspectratio[4]":
										comboboxAspectRatio.Items[4] = b;
										break;
									case "comboboxaspectratio[5]":
										comboboxAspectRatio.Items[5] = b;
										break;
									case "groupboxfullscreen":
										groupboxFullscreenMode.Text = b;
										break;
									case "labelfullscreentimes":
										labelFullscreenTimes.Text = b;
										break;
									case "labelfullscreenbits":
										labelFullscreenBits.Text = b;
										break;
									case "tabpageviewingdistance":
										tabpageViewingDistance.Text = b;
										break;
									case "labelviewingdistance":
										labelViewingDistance.Text = b;
										break;
									case "labelbackgrounddistance":
										labelBackgroundDistance.Text = b;
										break;
									case "buttonbackgrounddistance":
										buttonAutoAdjust.Text = b;
										break;
									case "labelbackgrounddistancehelp":
										labelBackgroundDistanceHelp.Text = b;
										break;
									case "tabpagelanguage":
										tabpageLanguage.Text = b;
										break;
									case "labellanguages":
										labelLanguages.Text = b;
										break;
								}
							}
						}
					}
				}
				catch
				{
				}
				// The font changes only when fontname is present; a fontsize line alone has no
				// effect.
				if (FontName != null)
				{
					UpdateFont(this, new Font(FontName, FontSize));
				}
				// The list box height is recomputed to end 8 pixels above the bottom of its tab
				// page.
				listboxLanguages.Height = tabpageLanguage.Height - listboxLanguages.Top - 8;
			}
			// Stored here so that SaveConfig can record the active language when patching.
			CurrentLanguageFile = LanguageFile;
			// fix buttons
			buttonPatch.AutoSize = true;
			// Switching AutoSize on measures the width the current text needs; the button is then
			// fixed at that width plus 24 pixels.
			int x = buttonPatch.Width;
			buttonPatch.AutoSize = false;
			buttonPatch.Width = x + 24;
			// Right-aligns the patch button 8 pixels from the client edge and places the run
			// button 8 pixels to its left; the restore button keeps its position.
			buttonPatch.Left = this.ClientRectangle.Width - buttonPatch.Width - 8;
			buttonRun.AutoSize = true;
			x = buttonRun.Width;
			buttonRun.AutoSize = false;
			buttonRun.Width = x + 24;
			buttonRun.Left = buttonPatch.Left - buttonRun.Width - 8;
			buttonRestore.AutoSize = true;
			x = buttonRestore.Width;
			buttonRestore.AutoSize = false;
			buttonRestore.Width = x + 24;
		}
		/// <summary>Updates the font of the control and its descendants.</summary>
		/// <param name="C">The control.</param>
		/// <param name="F">The font.</param>
		private void UpdateFont(Control C, Font F)
		{
			// ReSharper disable once PossibleUnintendedReferenceComparison
			if (C == this.labelVersion) return;
			// labelVersion and any controls inside it keep their own font; every other control in
			// the tree gets the new font.
			C.Font = F;
			foreach (Control c in C.Controls)
			{
				UpdateFont(c, F);
			}
		}

		/// <summary>Checks whether the specified BVE file looks like the correct one.</summary>
		private bool ValidateBVE(string File)
		{
			// compute checksum
			byte[] Data = System.IO.File.ReadAllBytes(File);
			// Reads the whole file into memory and compares its MD5 hash byte for byte with
			// ReferenceChecksum. A missing file throws to the caller.
			MD5CryptoServiceProvider MD5 = new MD5CryptoServiceProvider();
			byte[] Checksum = MD5.ComputeHash(Data);
			// evaluate
			if (Checksum.Length == ReferenceChecksum.Length)
			{
				for (int i = 0; i < Checksum.Length; i++)
				{
					if (Checksum[i] != ReferenceChecksum[i])
					{
						return false;
					}
				}
				return true;
			}
			return false;
		}
		
		/// <summary>Creates the fullscreen mode list.</summary>
		private void CreateFullscreenList()
		{
			// init
			DisplayResolutions = new Resolution[256];
			int c = 0;
			User32.DEVMODE d = new User32.DEVMODE();
			// query device
			for (int i = 0; ; i++)
			{
				// Mode indices are enumerated from 0 upward for the current display until the call
				// returns 0.
				if (User32.EnumDisplaySettings(null, i, ref d) == 0)
				{
					Array.Resize<Resolution>(ref DisplayResolutions, c);
					break;
				}
				// Keeps only modes of at least 640 x 480 with 16 or 32 bits per pixel.
				if (d.dmPelsWidth >= 640 & d.dmPelsHeight >= 480 & (d.dmBitsPerPel == 16 | d.dmBitsPerPel == 32))
				{
					int j;
					// Modes that differ only in bit depth or other fields collapse into one entry
					// per width and height.
					for (j = 0; j < c; j++)
					{
						if (DisplayResolutions[j].Width == d.dmPelsWidth & DisplayResolutions[j].Height == d.dmPelsHeight)
						{
							break;
						}
					}
					if (j == c)
					{
						// add item
						if (c == DisplayResolutions.Length)
						{
							Array.Resize<Resolution>(ref DisplayResolutions, DisplayResolutions.Length << 1);
						}
						DisplayResolutions[c].Width = d.dmPelsWidth;
						DisplayResolutions[c].Height = d.dmPelsHeight;
						DisplayResolutions[c].BitsPerPixel = d.dmBitsPerPel;
						string s = d.dmPelsWidth.ToString() + " x " + d.dmPelsHeight.ToString();
						// Item index equals array index, which the resolution handler and
						// formChanger_Shown rely on.
						comboboxFullscreenResolution.Items.Add(s);
						c++;
					}
				}
			}
			// add custom item
			comboboxFullscreenResolution.Items.Add(CustomFullscreenText);
			// set fixed window mode resolution
			textboxWindowWidth.Text = "640";
			textboxWindowHeight.Text = "480";
			// preselect mode
			comboboxFullscreenResolution.SelectedIndex = comboboxFullscreenResolution.Items.Count - 1;
			textboxFullscreenWidth.Text = "640";
			textboxFullscreenHeight.Text = "480";
			for (int i = 0; i < DisplayResolutions.Length; i++)
			{
				if (DisplayResolutions[i].Width == 640 & DisplayResolutions[i].Height == 480)
				{
					comboboxFullscreenResolution.SelectedIndex = i;
				}
			}
		}

		/// <summary>Restores the BVE executable from it's original file.</summary>
		private void RestoreBVE()
		{
			try
			{
				// Overwrites the executable with the backup. Errors are reported in a message box
				// rather than thrown.
				File.Copy(BackupFile, BVEFile, true);
				MessageBox.Show(SuccessfullyRestoredText, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>Patches the BVE executable.</summary>
		private bool PatchBVE(bool Run)
		{
			// validate input
			try
			{
				// The checks run in order, and only the first failure is reported: its message
				// shows, its tab opens, its field is focused, and the method returns false.
				int WindowWidth, WindowHeight, FullscreenWidth, FullscreenHeight;
				float AspectRatio = 1.0f;
				if (!int.TryParse(textboxWindowWidth.Text, out WindowWidth))
				{
					MessageBox.Show(WindowWidthInvalidText, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					tabcontrolFunctions.SelectedTab = tabpageDisplay;
					textboxWindowWidth.SelectAll();
					textboxWindowWidth.Focus();
				}
				else if (!int.TryParse(textboxWindowHeight.Text, out WindowHeight))
				{
					MessageBox.Show(WindowHeightInvalidText, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					tabcontrolFunctions.SelectedTab = tabpageDisplay;
					textboxWindowHeight.SelectAll();
					textboxWindowHeight.Focus();
				}
				else if (!int.TryParse(textboxFullscreenWidth.Text, out FullscreenWidth))
				{
					MessageBox.Show(FullscreenWidthInvalidText, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					tabcontrolFunctions.SelectedTab = tabpageDisplay;
					textboxFullscreenWidth.SelectAll();
					textboxFullscreenWidth.Focus();
				}
				else if (!int.TryParse(textboxFullscreenHeight.Text, out FullscreenHeight))
				{
					MessageBox.Show(FullscreenHeightInvalidText, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					tabcontrolFunctions.SelectedTab = tabpageDisplay;
					textboxFullscreenHeight.SelectAll();
					textboxFullscreenHeight.Focus();
				}
				else if ((comboboxAspectRatio.SelectedIndex > 0) && !float.TryParse(textboxAspectRatio.Text, out AspectRatio))
				{
					MessageBox.Show(AspectRatioInvalidText, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					tabcontrolFunctions.SelectedTab = tabpageDisplay;
					textboxAspectRatio.SelectAll();
					textboxAspectRatio.Focus();
				}
				else
				{
					float BackgroundViewingDistance;
					// The background distance combo is editable, so any number may be typed in.
					if (!float.TryParse(comboboxBackgroundDistance.Text, out BackgroundViewingDistance))
					{
						MessageBox.Show(ViewingDistanceInvalidText, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						tabcontrolFunctions.SelectedTab = tabpageViewingDistance;
						comboboxBackgroundDistance.SelectAll();
						comboboxBackgroundDistance.Focus();
					}
					else
					{
						// set automatic aspect ratio
						if (comboboxAspectRatio.SelectedIndex == 0)
						{
							if (comboboxDisplayMode.SelectedIndex == 0)
							{
								// The automatic ratio comes from the active mode's size, e.g. 1280
								// / 1024 = 1.25. A zero height gives an infinite or NaN float, not
								// an exception.
								AspectRatio = (float)WindowWidth / WindowHeight;
							}
							else
							{
								AspectRatio = (float)FullscreenWidth / FullscreenHeight;
							}
						}
						// save patch settings
						try
						{
							// Each registry write has its own try, so one failure neither blocks
							// the others nor stops the patch.
							Registry.SetValue(RegistryKeyName, RegistryFullscreenValueName, comboboxDisplayMode.SelectedIndex, RegistryValueKind.DWord);
						}
						catch
						{
						}
						try
						{
							Registry.SetValue(RegistryKeyName, RegistryResolutionValueName, 0, RegistryValueKind.DWord);
						}
						catch
						{
						}
						try
						{
							Registry.SetValue(RegistryKeyName, RegistryBitsPerPixelValueName, comboboxFullscreenBitsPerPixel.SelectedIndex, RegistryValueKind.DWord);
						}
						catch
						{
						}
						try
						{
							Registry.SetValue(RegistryKeyName, RegistryDistanceValueName, comboboxViewingDistance.SelectedIndex, RegistryValueKind.DWord);
						}
						catch
						{
						}
						// The configuration is saved before the executable is written, recording
						// the language and whether the ratio is automatic.
						SaveConfig(this.ConfigFile, this.CurrentLanguageFile, comboboxAspectRatio.SelectedIndex == 0);
						// patch bve
						using (FileStream Stream = new FileStream(BVEFile, FileMode.Open, FileAccess.Write, FileShare.Read))
						using (BinaryWriter Writer = new BinaryWriter(Stream))
						{
							// patch window width and height
							Stream.Position = WindowWidthOffset;
							Writer.Write(WindowWidth);
							Stream.Position = WindowHeightOffset;
							Writer.Write(WindowHeight);
							// patch fullscreen resolution
							Stream.Position = FullScreenWidthOffset;
							Writer.Write(FullscreenWidth);
							Stream.Position = FullScreenHeightOffset;
							Writer.Write(FullscreenHeight);
							Stream.Position = FullScreenTextOffset;
							System.Text.UTF8Encoding UTF8 = new System.Text.UTF8Encoding();
							// The label text depends only on whether the fullscreen size is 640 x
							// 480.
							if (FullscreenWidth == 640 & FullscreenHeight == 480)
							{
								Writer.Write(UTF8.GetBytes("640 x 480"));
							}
							else
							{
								Writer.Write(UTF8.GetBytes("Custom   "));
							}
							// patch aspect ratio
							Stream.Position = AspectRatioOffset;
							Writer.Write(AspectRatio);
							// patch viewing distance
							float w = BackgroundHalfWidth;
							float h = BackgroundHalfHeight;
							// For any distance other than 600, both half extents scale by distance
							// / 600, e.g. 900 gives a factor of 1.5 and a width of 942.47775.
							if (BackgroundViewingDistance != 600.0f)
							{
								float f = BackgroundViewingDistance / 600.0f;
								w *= f;
								h *= f;
							}
							Stream.Position = BackgroundHalfWidthOffset;
							Writer.Write(w);
							Stream.Position = BackgroundHalfHeightOffset;
							Writer.Write(h);
							// The same distance Single goes to each of the four offsets.
							for (int i = 0; i < this.BackgroundDistanceOffsets.Length; i++)
							{
								Stream.Position = this.BackgroundDistanceOffsets[i];
								Writer.Write(BackgroundViewingDistance);
							}
							Writer.Close();
						}
						// run or finish
						if (Run)
						{
							// launch bve
							System.Diagnostics.Process.Start(BVEFile);
						}
						else
						{
							MessageBox.Show(SuccessfullyPatchedText, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
						// True tells the click handlers to close the form; a thrown exception
						// shows its message and returns false.
						return true;
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return false;
		}

		/// <summary>Occurs when the patch button is clicked.</summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The event arguments.</param>
		private void buttonPatch_Click(object sender, EventArgs e)
		{
			// The form closes only after a successful patch; a validation failure leaves it open
			// for correction.
			if (PatchBVE(false))
			{
				this.Close();
			}
		}

		/// <summary>Occurs when the patch and run button is clicked.</summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The event arguments.</param>
		private void buttonRun_Click(object sender, EventArgs e)
		{
			if (PatchBVE(true))
			{
				this.Close();
			}
		}

		/// <summary>Occurs when the restore button is clicked.</summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The event arguments.</param>
		private void buttonRestore_Click(object sender, EventArgs e)
		{
			// The form closes whether or not the restore succeeded.
			RestoreBVE();
			this.Close();
		}

		/// <summary>Occurs when the aspect ratio is changed.</summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The event arguments.</param>
		private void comboboxAspectRatio_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// The text box is shown only for the custom entry. The presets write their exact
				// float quotient, the custom entry keeps and focuses the current text, and the
				// automatic entry leaves the text unchanged.
				textboxAspectRatio.Visible = comboboxAspectRatio.SelectedIndex == 5;
				switch (comboboxAspectRatio.SelectedIndex)
				{
					case 1:
						textboxAspectRatio.Text = (5.0f / 4.0f).ToString("R");
						break;
					case 2:
						textboxAspectRatio.Text = (4.0f / 3.0f).ToString("R");
						break;
					case 3:
						textboxAspectRatio.Text = (16.0f / 10.0f).ToString("R");
						break;
					case 4:
						textboxAspectRatio.Text = (16.0f / 9.0f).ToString("R");
						break;
					case 5:
						textboxAspectRatio.SelectAll();
						textboxAspectRatio.Focus();
						break;
				}
			}
			catch
			{
			}
		}

		/// <summary>Occurs when the fullscreen resolution is changed.</summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The event arguments.</param>
		private void comboboxFullscreenResolution_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Any entry before the last is a detected mode, whose size is copied from
			// DisplayResolutions; the last entry reveals the panel for typing a size.
			if (comboboxFullscreenResolution.SelectedIndex < comboboxFullscreenResolution.Items.Count - 1)
			{
				int i = comboboxFullscreenResolution.SelectedIndex;
				this.textboxFullscreenWidth.Text = this.DisplayResolutions[i].Width.ToString();
				this.textboxFullscreenHeight.Text = this.DisplayResolutions[i].Height.ToString();
				this.panelFullscreenCustom.Visible = false;
			}
			else
			{
				this.panelFullscreenCustom.Visible = true;
				this.textboxFullscreenWidth.SelectAll();
				this.textboxFullscreenWidth.Focus();
			}
		}

		/// <summary>Occurs when the auto adjust button is clicked.</summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The event arguments.</param>
		private void buttonAutoAdjust_Click(object sender, EventArgs e)
		{
			int ViewingDistance;
			// Text of this drop-down list is the selected item, e.g. "400". The background
			// distance becomes 25 less, with a floor of 25: 400 gives 375, and 25 gives 0, clamped
			// to 25.
			if (int.TryParse(this.comboboxViewingDistance.Text, out ViewingDistance))
			{
				int d = ViewingDistance - 25;
				if (d < 25)
				{
					d = 25;
				}
				this.comboboxBackgroundDistance.Text = d.ToString();
			}
		}

		/// <summary>Occurs when the language selection changes.</summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The event arguments.</param>
		private void listboxLanguages_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// Tag is null while CreateLanguageList is still selecting, so no reload happens
				// then.
				if (this.listboxLanguages.Tag != null)
				{
					int i = this.listboxLanguages.SelectedIndex;
					if (i >= 0 & i < this.listboxLanguages.Items.Count)
					{
						// The index maps to a file name because the names and files were sorted
						// together. Keys missing from the new file keep their previous text.
						LoadLanguage(((string[])this.listboxLanguages.Tag)[i]);
					}
				}
			}
			catch
			{
			}
		}



		// --- designer ---

		private System.ComponentModel.IContainer components = null;
		private Button buttonPatch;
		private Button buttonRestore;
		private Button buttonRun;
		/// <summary>
		/// Created disabled and enabled at the end of formChanger_Shown.
		/// </summary>
		private TabControl tabcontrolFunctions;
		private TabPage tabpageDisplay;
		private TabPage tabpageViewingDistance;
		/// <summary>
		/// Editable, holding "600" as its only preset, so PatchBVE must parse whatever text is
		/// typed.
		/// </summary>
		private ComboBox comboboxBackgroundDistance;
		private Label labelBackgroundDistance;
		/// <summary>
		/// Holds 24 fixed items from 25 to 600 in steps of 25; its selected index is what the
		/// registry stores.
		/// </summary>
		private ComboBox comboboxViewingDistance;
		private Label labelViewingDistance;
		private Label labelBackgroundDistanceHelp;
		private Button buttonAutoAdjust;
		private Label labelVersion;
		private Label labelBorderLogo;
		private Label labelBorderVertical;
		private Label labelBorderGreen;
		private Label labelPurple;
		private PictureBox pictureboxLogo;
		private Label labelGreen;
		private PictureBox pictureboxVersion;
		private Label labelBorderBlue;
		private Label labelBlue;
		private GroupBox groupboxDisplayMode;
		private GroupBox groupboxWindowMode;
		private TextBox textboxWindowHeight;
		private Label labelWindowHeight;
		private TextBox textboxWindowWidth;
		private Label labelWindowWidth;
		private GroupBox groupboxFullscreenMode;
		private Panel panelFullscreenCustom;
		private Label labelFullscreenTimes;
		private TextBox textboxFullscreenHeight;
		private TextBox textboxFullscreenWidth;
		/// <summary>
		/// Has no items until CreateFullscreenList fills it with detected modes and the custom
		/// entry.
		/// </summary>
		private ComboBox comboboxFullscreenResolution;
		private Label labelBorderVersion;
		private ComboBox comboboxDisplayMode;
		private GroupBox groupboxAspectRatio;
		private TextBox textboxAspectRatio;
		private ComboBox comboboxAspectRatio;
		private ComboBox comboboxFullscreenBitsPerPixel;
		private Label labelFullscreenBits;
		private TabPage tabpageLanguage;
		private Label labelLanguages;
		private ListBox listboxLanguages;
		private Label labelLogo;

		/// <summary>Releases the resources used by the form.</summary>
		/// <param name="disposing">Whether managed resources should be released.</param>
		protected override void Dispose(bool disposing)
		{
			// The component container is disposed only on an explicit Dispose, not when called
			// from a finalizer.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			// The base form then releases its own controls and handle.
			base.Dispose(disposing);
		}

		/// <summary>Creates and arranges the controls of the form.</summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formChanger));
			this.tabcontrolFunctions = new TabControl();
			this.tabpageDisplay = new TabPage();
			this.groupboxAspectRatio = new GroupBox();
			this.textboxAspectRatio = new TextBox();
			this.comboboxAspectRatio = new ComboBox();
			this.groupboxFullscreenMode = new GroupBox();
			this.comboboxFullscreenBitsPerPixel = new ComboBox();
			this.labelFullscreenBits = new Label();
			this.panelFullscreenCustom = new Panel();
			this.labelFullscreenTimes = new Label();
			this.textboxFullscreenHeight = new TextBox();
			this.textboxFullscreenWidth = new TextBox();
			this.comboboxFullscreenResolution = new ComboBox();
			this.groupboxDisplayMode = new GroupBox();
			this.comboboxDisplayMode = new ComboBox();
			this.groupboxWindowMode = new GroupBox();
			this.textboxWindowHeight = new TextBox();
			this.labelWindowHeight = new Label();
			this.textboxWindowWidth = new TextBox();
			this.labelWindowWidth = new Label();
			this.tabpageViewingDistance = new TabPage();
			this.buttonAutoAdjust = new Button();
			this.labelBackgroundDistanceHelp = new Label();
			this.comboboxBackgroundDistance = new ComboBox();
			this.labelBackgroundDistance = new Label();
			this.comboboxViewingDistance = new ComboBox();
			this.labelViewingDistance = new Label();
			this.tabpageLanguage = new TabPage();
			this.labelLanguages = new Label();
			this.listboxLanguages = new ListBox();
			this.buttonRun = new Button();
			this.buttonRestore = new Button();
			this.buttonPatch = new Button();
			this.labelVersion = new Label();
			this.labelBorderLogo = new Label();
			this.labelBorderVertical = new Label();
			this.labelBorderGreen = new Label();
			this.labelPurple = new Label();
			this.pictureboxLogo = new PictureBox();
			this.labelGreen = new Label();
			this.pictureboxVersion = new PictureBox();
			this.labelBorderBlue = new Label();
			this.labelBlue = new Label();
			this.labelBorderVersion = new Label();
			this.labelLogo = new Label();
			this.tabcontrolFunctions.SuspendLayout();
			this.tabpageDisplay.SuspendLayout();
			this.groupboxAspectRatio.SuspendLayout();
			this.groupboxFullscreenMode.SuspendLayout();
			this.panelFullscreenCustom.SuspendLayout();
			this.groupboxDisplayMode.SuspendLayout();
			this.groupboxWindowMode.SuspendLayout();
			this.tabpageViewingDistance.SuspendLayout();
			this.tabpageLanguage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.pictureboxLogo).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.pictureboxVersion).BeginInit();
			this.SuspendLayout();
			// tabcontrolFunctions
			this.tabcontrolFunctions.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.tabcontrolFunctions.Controls.Add(this.tabpageDisplay);
			this.tabcontrolFunctions.Controls.Add(this.tabpageViewingDistance);
			this.tabcontrolFunctions.Controls.Add(this.tabpageLanguage);
			this.tabcontrolFunctions.Enabled = false;
			this.tabcontrolFunctions.Location = new Point(88, 48);
			this.tabcontrolFunctions.Name = "tabcontrolFunctions";
			this.tabcontrolFunctions.SelectedIndex = 0;
			this.tabcontrolFunctions.Size = new Size(368, 176);
			this.tabcontrolFunctions.TabIndex = 7;
			// tabpageDisplay
			this.tabpageDisplay.Controls.Add(this.groupboxAspectRatio);
			this.tabpageDisplay.Controls.Add(this.groupboxFullscreenMode);
			this.tabpageDisplay.Controls.Add(this.groupboxDisplayMode);
			this.tabpageDisplay.Controls.Add(this.groupboxWindowMode);
			this.tabpageDisplay.Location = new Point(4, 22);
			this.tabpageDisplay.Name = "tabpageDisplay";
			this.tabpageDisplay.Padding = new Padding(3);
			this.tabpageDisplay.Size = new Size(360, 150);
			this.tabpageDisplay.TabIndex = 3;
			this.tabpageDisplay.Text = "Display";
			this.tabpageDisplay.UseVisualStyleBackColor = true;
			// groupboxAspectRatio
			this.groupboxAspectRatio.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.groupboxAspectRatio.Controls.Add(this.textboxAspectRatio);
			this.groupboxAspectRatio.Controls.Add(this.comboboxAspectRatio);
			this.groupboxAspectRatio.Location = new Point(152, 8);
			this.groupboxAspectRatio.Name = "groupboxAspectRatio";
			this.groupboxAspectRatio.Size = new Size(200, 48);
			this.groupboxAspectRatio.TabIndex = 1;
			this.groupboxAspectRatio.TabStop = false;
			this.groupboxAspectRatio.Text = "Aspect ratio";
			// textboxAspectRatio
			this.textboxAspectRatio.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.textboxAspectRatio.Location = new Point(120, 20);
			this.textboxAspectRatio.Name = "textboxAspectRatio";
			this.textboxAspectRatio.Size = new Size(72, 20);
			this.textboxAspectRatio.TabIndex = 1;
			this.textboxAspectRatio.Visible = false;
			// comboboxAspectRatio
			this.comboboxAspectRatio.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.comboboxAspectRatio.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboboxAspectRatio.FormattingEnabled = true;
			this.comboboxAspectRatio.Items.AddRange(new object[] { "(Automatic)", "5:4", "4:3", "16:10", "16:9", "Custom..." });
			this.comboboxAspectRatio.Location = new Point(8, 20);
			this.comboboxAspectRatio.Name = "comboboxAspectRatio";
			this.comboboxAspectRatio.Size = new Size(104, 21);
			this.comboboxAspectRatio.TabIndex = 0;
			this.comboboxAspectRatio.SelectedIndexChanged += new EventHandler(this.comboboxAspectRatio_SelectedIndexChanged);
			// groupboxFullscreenMode
			this.groupboxFullscreenMode.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.groupboxFullscreenMode.Controls.Add(this.comboboxFullscreenBitsPerPixel);
			this.groupboxFullscreenMode.Controls.Add(this.labelFullscreenBits);
			this.groupboxFullscreenMode.Controls.Add(this.panelFullscreenCustom);
			this.groupboxFullscreenMode.Controls.Add(this.comboboxFullscreenResolution);
			this.groupboxFullscreenMode.Location = new Point(128, 64);
			this.groupboxFullscreenMode.Name = "groupboxFullscreenMode";
			this.groupboxFullscreenMode.Size = new Size(224, 80);
			this.groupboxFullscreenMode.TabIndex = 3;
			this.groupboxFullscreenMode.TabStop = false;
			this.groupboxFullscreenMode.Text = "Fullscreen mode";
			// comboboxFullscreenBitsPerPixel
			this.comboboxFullscreenBitsPerPixel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.comboboxFullscreenBitsPerPixel.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboboxFullscreenBitsPerPixel.FormattingEnabled = true;
			this.comboboxFullscreenBitsPerPixel.Items.AddRange(new object[] { "16", "32" });
			this.comboboxFullscreenBitsPerPixel.Location = new Point(128, 52);
			this.comboboxFullscreenBitsPerPixel.Name = "comboboxFullscreenBitsPerPixel";
			this.comboboxFullscreenBitsPerPixel.Size = new Size(64, 21);
			this.comboboxFullscreenBitsPerPixel.TabIndex = 1;
			// labelFullscreenBits
			this.labelFullscreenBits.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.labelFullscreenBits.AutoSize = true;
			this.labelFullscreenBits.Location = new Point(196, 58);
			this.labelFullscreenBits.Name = "labelFullscreenBits";
			this.labelFullscreenBits.Size = new Size(18, 13);
			this.labelFullscreenBits.TabIndex = 2;
			this.labelFullscreenBits.Text = "bit";
			// panelFullscreenCustom
			this.panelFullscreenCustom.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.panelFullscreenCustom.Controls.Add(this.labelFullscreenTimes);
			this.panelFullscreenCustom.Controls.Add(this.textboxFullscreenHeight);
			this.panelFullscreenCustom.Controls.Add(this.textboxFullscreenWidth);
			this.panelFullscreenCustom.Location = new Point(8, 48);
			this.panelFullscreenCustom.Name = "panelFullscreenCustom";
			this.panelFullscreenCustom.Size = new Size(104, 32);
			this.panelFullscreenCustom.TabIndex = 0;
			this.panelFullscreenCustom.Visible = false;
			// labelFullscreenTimes
			this.labelFullscreenTimes.AutoSize = true;
			this.labelFullscreenTimes.Location = new Point(42, 8);
			this.labelFullscreenTimes.Name = "labelFullscreenTimes";
			this.labelFullscreenTimes.Size = new Size(12, 13);
			this.labelFullscreenTimes.TabIndex = 1;
			this.labelFullscreenTimes.Text = "x";
			// textboxFullscreenHeight
			this.textboxFullscreenHeight.Location = new Point(56, 4);
			this.textboxFullscreenHeight.Name = "textboxFullscreenHeight";
			this.textboxFullscreenHeight.Size = new Size(40, 20);
			this.textboxFullscreenHeight.TabIndex = 2;
			// textboxFullscreenWidth
			this.textboxFullscreenWidth.Location = new Point(0, 4);
			this.textboxFullscreenWidth.Name = "textboxFullscreenWidth";
			this.textboxFullscreenWidth.Size = new Size(40, 20);
			this.textboxFullscreenWidth.TabIndex = 0;
			// comboboxFullscreenResolution
			this.comboboxFullscreenResolution.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.comboboxFullscreenResolution.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboboxFullscreenResolution.FormattingEnabled = true;
			this.comboboxFullscreenResolution.Location = new Point(8, 24);
			this.comboboxFullscreenResolution.Name = "comboboxFullscreenResolution";
			this.comboboxFullscreenResolution.Size = new Size(208, 21);
			this.comboboxFullscreenResolution.TabIndex = 0;
			this.comboboxFullscreenResolution.SelectedIndexChanged += new EventHandler(this.comboboxFullscreenResolution_SelectedIndexChanged);
			// groupboxDisplayMode
			this.groupboxDisplayMode.Controls.Add(this.comboboxDisplayMode);
			this.groupboxDisplayMode.Location = new Point(8, 8);
			this.groupboxDisplayMode.Name = "groupboxDisplayMode";
			this.groupboxDisplayMode.Size = new Size(136, 48);
			this.groupboxDisplayMode.TabIndex = 0;
			this.groupboxDisplayMode.TabStop = false;
			this.groupboxDisplayMode.Text = "Display mode";
			// comboboxDisplayMode
			this.comboboxDisplayMode.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.comboboxDisplayMode.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboboxDisplayMode.FormattingEnabled = true;
			this.comboboxDisplayMode.Items.AddRange(new object[] { "Window mode", "Fullscreen mode" });
			this.comboboxDisplayMode.Location = new Point(8, 20);
			this.comboboxDisplayMode.Name = "comboboxDisplayMode";
			this.comboboxDisplayMode.Size = new Size(120, 21);
			this.comboboxDisplayMode.TabIndex = 0;
			// groupboxWindowMode
			this.groupboxWindowMode.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			this.groupboxWindowMode.Controls.Add(this.textboxWindowHeight);
			this.groupboxWindowMode.Controls.Add(this.labelWindowHeight);
			this.groupboxWindowMode.Controls.Add(this.textboxWindowWidth);
			this.groupboxWindowMode.Controls.Add(this.labelWindowWidth);
			this.groupboxWindowMode.Location = new Point(8, 64);
			this.groupboxWindowMode.Name = "groupboxWindowMode";
			this.groupboxWindowMode.Size = new Size(112, 80);
			this.groupboxWindowMode.TabIndex = 2;
			this.groupboxWindowMode.TabStop = false;
			this.groupboxWindowMode.Text = "Window mode";
			// textboxWindowHeight
			this.textboxWindowHeight.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.textboxWindowHeight.Location = new Point(64, 48);
			this.textboxWindowHeight.Name = "textboxWindowHeight";
			this.textboxWindowHeight.Size = new Size(40, 20);
			this.textboxWindowHeight.TabIndex = 3;
			// labelWindowHeight
			this.labelWindowHeight.Location = new Point(8, 48);
			this.labelWindowHeight.Name = "labelWindowHeight";
			this.labelWindowHeight.Size = new Size(56, 16);
			this.labelWindowHeight.TabIndex = 2;
			this.labelWindowHeight.Text = "Height:";
			this.labelWindowHeight.TextAlign = ContentAlignment.TopRight;
			// textboxWindowWidth
			this.textboxWindowWidth.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.textboxWindowWidth.Location = new Point(64, 24);
			this.textboxWindowWidth.Name = "textboxWindowWidth";
			this.textboxWindowWidth.Size = new Size(40, 20);
			this.textboxWindowWidth.TabIndex = 1;
			// labelWindowWidth
			this.labelWindowWidth.Location = new Point(8, 24);
			this.labelWindowWidth.Name = "labelWindowWidth";
			this.labelWindowWidth.Size = new Size(56, 16);
			this.labelWindowWidth.TabIndex = 0;
			this.labelWindowWidth.Text = "Width:";
			this.labelWindowWidth.TextAlign = ContentAlignment.TopRight;
			// tabpageViewingDistance
			this.tabpageViewingDistance.Controls.Add(this.buttonAutoAdjust);
			this.tabpageViewingDistance.Controls.Add(this.labelBackgroundDistanceHelp);
			this.tabpageViewingDistance.Controls.Add(this.comboboxBackgroundDistance);
			this.tabpageViewingDistance.Controls.Add(this.labelBackgroundDistance);
			this.tabpageViewingDistance.Controls.Add(this.comboboxViewingDistance);
			this.tabpageViewingDistance.Controls.Add(this.labelViewingDistance);
			this.tabpageViewingDistance.Location = new Point(4, 22);
			this.tabpageViewingDistance.Name = "tabpageViewingDistance";
			this.tabpageViewingDistance.Padding = new Padding(3);
			this.tabpageViewingDistance.Size = new Size(360, 150);
			this.tabpageViewingDistance.TabIndex = 2;
			this.tabpageViewingDistance.Text = "Viewing distance";
			this.tabpageViewingDistance.UseVisualStyleBackColor = true;
			// buttonAutoAdjust
			this.buttonAutoAdjust.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.buttonAutoAdjust.Location = new Point(264, 32);
			this.buttonAutoAdjust.Name = "buttonAutoAdjust";
			this.buttonAutoAdjust.Size = new Size(88, 21);
			this.buttonAutoAdjust.TabIndex = 4;
			this.buttonAutoAdjust.Text = "Auto adjust";
			this.buttonAutoAdjust.UseVisualStyleBackColor = true;
			this.buttonAutoAdjust.Click += new EventHandler(this.buttonAutoAdjust_Click);
			// labelBackgroundDistanceHelp
			this.labelBackgroundDistanceHelp.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.labelBackgroundDistanceHelp.AutoEllipsis = true;
			this.labelBackgroundDistanceHelp.BackColor = Color.Transparent;
			this.labelBackgroundDistanceHelp.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.labelBackgroundDistanceHelp.Location = new Point(8, 56);
			this.labelBackgroundDistanceHelp.Name = "labelBackgroundDistanceHelp";
			this.labelBackgroundDistanceHelp.Size = new Size(344, 88);
			this.labelBackgroundDistanceHelp.TabIndex = 5;
			this.labelBackgroundDistanceHelp.Text = resources.GetString("labelBackgroundDistanceHelp.Text");
			// comboboxBackgroundDistance
			this.comboboxBackgroundDistance.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.comboboxBackgroundDistance.FormattingEnabled = true;
			this.comboboxBackgroundDistance.Items.AddRange(new object[] { "600" });
			this.comboboxBackgroundDistance.Location = new Point(168, 32);
			this.comboboxBackgroundDistance.Name = "comboboxBackgroundDistance";
			this.comboboxBackgroundDistance.Size = new Size(92, 21);
			this.comboboxBackgroundDistance.TabIndex = 3;
			// labelBackgroundDistance
			this.labelBackgroundDistance.Location = new Point(8, 32);
			this.labelBackgroundDistance.Name = "labelBackgroundDistance";
			this.labelBackgroundDistance.Size = new Size(160, 16);
			this.labelBackgroundDistance.TabIndex = 2;
			this.labelBackgroundDistance.Text = "Distance of background image:";
			this.labelBackgroundDistance.TextAlign = ContentAlignment.TopRight;
			// comboboxViewingDistance
			this.comboboxViewingDistance.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.comboboxViewingDistance.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboboxViewingDistance.FormattingEnabled = true;
			this.comboboxViewingDistance.Items.AddRange(new object[] {
				"25", "50", "75", "100", "125", "150", "175", "200",
				"225", "250", "275", "300", "325", "350", "375", "400",
				"425", "450", "475", "500", "525", "550", "575", "600" });
			this.comboboxViewingDistance.Location = new Point(168, 8);
			this.comboboxViewingDistance.Name = "comboboxViewingDistance";
			this.comboboxViewingDistance.Size = new Size(184, 21);
			this.comboboxViewingDistance.TabIndex = 1;
			// labelViewingDistance
			this.labelViewingDistance.Location = new Point(8, 8);
			this.labelViewingDistance.Name = "labelViewingDistance";
			this.labelViewingDistance.Size = new Size(160, 16);
			this.labelViewingDistance.TabIndex = 0;
			this.labelViewingDistance.Text = "Viewing distance:";
			this.labelViewingDistance.TextAlign = ContentAlignment.TopRight;
			// tabpageLanguage
			this.tabpageLanguage.Controls.Add(this.labelLanguages);
			this.tabpageLanguage.Controls.Add(this.listboxLanguages);
			this.tabpageLanguage.Location = new Point(4, 22);
			this.tabpageLanguage.Name = "tabpageLanguage";
			this.tabpageLanguage.Padding = new Padding(3);
			this.tabpageLanguage.Size = new Size(360, 150);
			this.tabpageLanguage.TabIndex = 4;
			this.tabpageLanguage.Text = "Interface language";
			this.tabpageLanguage.UseVisualStyleBackColor = true;
			// labelLanguages
			this.labelLanguages.AutoSize = true;
			this.labelLanguages.ForeColor = Color.Black;
			this.labelLanguages.Location = new Point(8, 16);
			this.labelLanguages.Name = "labelLanguages";
			this.labelLanguages.Size = new Size(203, 13);
			this.labelLanguages.TabIndex = 0;
			this.labelLanguages.Text = "Select the interface language for this tool:";
			// listboxLanguages
			this.listboxLanguages.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.listboxLanguages.FormattingEnabled = true;
			this.listboxLanguages.Location = new Point(8, 32);
			this.listboxLanguages.Name = "listboxLanguages";
			this.listboxLanguages.ScrollAlwaysVisible = true;
			this.listboxLanguages.Size = new Size(344, 108);
			this.listboxLanguages.TabIndex = 1;
			this.listboxLanguages.SelectedIndexChanged += new EventHandler(this.listboxLanguages_SelectedIndexChanged);
			// buttonRun
			this.buttonRun.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.buttonRun.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.buttonRun.Image = (Image)resources.GetObject("buttonRun.Image");
			this.buttonRun.ImageAlign = ContentAlignment.MiddleLeft;
			this.buttonRun.Location = new Point(272, 8);
			this.buttonRun.Name = "buttonRun";
			this.buttonRun.Size = new Size(104, 24);
			this.buttonRun.TabIndex = 2;
			this.buttonRun.Text = "Patch and run";
			this.buttonRun.TextAlign = ContentAlignment.MiddleRight;
			this.buttonRun.UseVisualStyleBackColor = true;
			this.buttonRun.Click += new EventHandler(this.buttonRun_Click);
			// buttonRestore
			this.buttonRestore.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.buttonRestore.Image = (Image)resources.GetObject("buttonRestore.Image");
			this.buttonRestore.ImageAlign = ContentAlignment.MiddleLeft;
			this.buttonRestore.Location = new Point(88, 8);
			this.buttonRestore.Name = "buttonRestore";
			this.buttonRestore.Size = new Size(72, 24);
			this.buttonRestore.TabIndex = 1;
			this.buttonRestore.Text = "Restore";
			this.buttonRestore.TextAlign = ContentAlignment.MiddleRight;
			this.buttonRestore.UseVisualStyleBackColor = true;
			this.buttonRestore.Click += new EventHandler(this.buttonRestore_Click);
			// buttonPatch
			this.buttonPatch.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.buttonPatch.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.buttonPatch.Image = (Image)resources.GetObject("buttonPatch.Image");
			this.buttonPatch.ImageAlign = ContentAlignment.MiddleLeft;
			this.buttonPatch.Location = new Point(384, 8);
			this.buttonPatch.Name = "buttonPatch";
			this.buttonPatch.Size = new Size(72, 24);
			this.buttonPatch.TabIndex = 3;
			this.buttonPatch.Text = "Patch";
			this.buttonPatch.TextAlign = ContentAlignment.MiddleRight;
			this.buttonPatch.UseVisualStyleBackColor = true;
			this.buttonPatch.Click += new EventHandler(this.buttonPatch_Click);
			// labelVersion
			this.labelVersion.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.labelVersion.BackColor = Color.FromArgb(153, 153, 204);
			this.labelVersion.Font = new Font("Microsoft Sans Serif", 6.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.labelVersion.ForeColor = Color.White;
			this.labelVersion.Location = new Point(8, 214);
			this.labelVersion.Name = "labelVersion";
			this.labelVersion.Size = new Size(64, 18);
			this.labelVersion.TabIndex = 13;
			this.labelVersion.Text = "[version]";
			this.labelVersion.TextAlign = ContentAlignment.TopRight;
			// labelBorderLogo
			this.labelBorderLogo.BackColor = Color.White;
			this.labelBorderLogo.Font = new Font("Microsoft Sans Serif", 6.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.labelBorderLogo.ForeColor = Color.White;
			this.labelBorderLogo.Location = new Point(0, 80);
			this.labelBorderLogo.Name = "labelBorderLogo";
			this.labelBorderLogo.Size = new Size(80, 2);
			this.labelBorderLogo.TabIndex = 10;
			// labelBorderVertical
			this.labelBorderVertical.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			this.labelBorderVertical.BackColor = Color.White;
			this.labelBorderVertical.Font = new Font("Microsoft Sans Serif", 6.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.labelBorderVertical.ForeColor = Color.White;
			this.labelBorderVertical.Location = new Point(80, 20);
			this.labelBorderVertical.Name = "labelBorderVertical";
			this.labelBorderVertical.Size = new Size(2, 212);
			this.labelBorderVertical.TabIndex = 8;
			// labelBorderGreen
			this.labelBorderGreen.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.labelBorderGreen.BackColor = Color.White;
			this.labelBorderGreen.Font = new Font("Microsoft Sans Serif", 6.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.labelBorderGreen.ForeColor = Color.White;
			this.labelBorderGreen.Location = new Point(80, 40);
			this.labelBorderGreen.Name = "labelBorderGreen";
			this.labelBorderGreen.Size = new Size(384, 2);
			this.labelBorderGreen.TabIndex = 6;
			// labelPurple
			this.labelPurple.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			this.labelPurple.BackColor = Color.FromArgb(153, 153, 204);
			this.labelPurple.Location = new Point(0, 208);
			this.labelPurple.Name = "labelPurple";
			this.labelPurple.Size = new Size(80, 24);
			this.labelPurple.TabIndex = 12;
			// pictureboxLogo
			this.pictureboxLogo.BackColor = Color.FromArgb(102, 204, 255);
			this.pictureboxLogo.Image = (Image)resources.GetObject("pictureboxLogo.Image");
			this.pictureboxLogo.Location = new Point(0, 0);
			this.pictureboxLogo.Name = "pictureboxLogo";
			this.pictureboxLogo.Size = new Size(80, 72);
			this.pictureboxLogo.SizeMode = PictureBoxSizeMode.CenterImage;
			this.pictureboxLogo.TabIndex = 25;
			this.pictureboxLogo.TabStop = false;
			// labelGreen
			this.labelGreen.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.labelGreen.BackColor = Color.FromArgb(102, 204, 153);
			this.labelGreen.Font = new Font("Microsoft Sans Serif", 6.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.labelGreen.ForeColor = Color.White;
			this.labelGreen.Location = new Point(80, 20);
			this.labelGreen.Name = "labelGreen";
			this.labelGreen.Size = new Size(384, 20);
			this.labelGreen.TabIndex = 5;
			// pictureboxVersion
			this.pictureboxVersion.BackColor = Color.Black;
			this.pictureboxVersion.Image = (Image)resources.GetObject("pictureboxVersion.Image");
			this.pictureboxVersion.Location = new Point(0, 80);
			this.pictureboxVersion.Name = "pictureboxVersion";
			this.pictureboxVersion.Size = new Size(80, 128);
			this.pictureboxVersion.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureboxVersion.TabIndex = 31;
			this.pictureboxVersion.TabStop = false;
			// labelBorderBlue
			this.labelBorderBlue.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.labelBorderBlue.BackColor = Color.White;
			this.labelBorderBlue.Font = new Font("Microsoft Sans Serif", 6.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.labelBorderBlue.ForeColor = Color.White;
			this.labelBorderBlue.Location = new Point(80, 20);
			this.labelBorderBlue.Name = "labelBorderBlue";
			this.labelBorderBlue.Size = new Size(384, 2);
			this.labelBorderBlue.TabIndex = 4;
			// labelBlue
			this.labelBlue.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.labelBlue.BackColor = Color.FromArgb(102, 204, 255);
			this.labelBlue.Font = new Font("Microsoft Sans Serif", 6.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.labelBlue.ForeColor = Color.White;
			this.labelBlue.Location = new Point(80, 0);
			this.labelBlue.Name = "labelBlue";
			this.labelBlue.Size = new Size(384, 20);
			this.labelBlue.TabIndex = 0;
			// labelBorderVersion
			this.labelBorderVersion.BackColor = Color.White;
			this.labelBorderVersion.Font = new Font("Microsoft Sans Serif", 6.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.labelBorderVersion.ForeColor = Color.White;
			this.labelBorderVersion.Location = new Point(0, 208);
			this.labelBorderVersion.Name = "labelBorderVersion";
			this.labelBorderVersion.Size = new Size(80, 2);
			this.labelBorderVersion.TabIndex = 11;
			// labelLogo
			this.labelLogo.BackColor = Color.FromArgb(102, 204, 255);
			this.labelLogo.Font = new Font("Microsoft Sans Serif", 6.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.labelLogo.ForeColor = Color.White;
			this.labelLogo.Location = new Point(0, 72);
			this.labelLogo.Name = "labelLogo";
			this.labelLogo.Size = new Size(80, 8);
			this.labelLogo.TabIndex = 9;
			// formChanger
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.FromArgb(208, 232, 255);
			this.ClientSize = new Size(464, 232);
			this.Controls.Add(this.buttonPatch);
			this.Controls.Add(this.buttonRun);
			this.Controls.Add(this.buttonRestore);
			this.Controls.Add(this.labelBorderGreen);
			this.Controls.Add(this.labelBorderBlue);
			this.Controls.Add(this.labelBorderVertical);
			this.Controls.Add(this.labelBorderVersion);
			this.Controls.Add(this.labelBorderLogo);
			this.Controls.Add(this.labelLogo);
			this.Controls.Add(this.labelBlue);
			this.Controls.Add(this.labelVersion);
			this.Controls.Add(this.labelPurple);
			this.Controls.Add(this.pictureboxLogo);
			this.Controls.Add(this.labelGreen);
			this.Controls.Add(this.pictureboxVersion);
			this.Controls.Add(this.tabcontrolFunctions);
			this.Icon = (Icon)resources.GetObject("$this.Icon");
			this.MaximizeBox = false;
			this.Name = "formChanger";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Resolution Changer for BVE Trainsim v4.2.1947.25355";
			this.Shown += new EventHandler(this.formChanger_Shown);
			this.tabcontrolFunctions.ResumeLayout(false);
			this.tabpageDisplay.ResumeLayout(false);
			this.groupboxAspectRatio.ResumeLayout(false);
			this.groupboxAspectRatio.PerformLayout();
			this.groupboxFullscreenMode.ResumeLayout(false);
			this.groupboxFullscreenMode.PerformLayout();
			this.panelFullscreenCustom.ResumeLayout(false);
			this.panelFullscreenCustom.PerformLayout();
			this.groupboxDisplayMode.ResumeLayout(false);
			this.groupboxWindowMode.ResumeLayout(false);
			this.groupboxWindowMode.PerformLayout();
			this.tabpageViewingDistance.ResumeLayout(false);
			this.tabpageLanguage.ResumeLayout(false);
			this.tabpageLanguage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.pictureboxLogo).EndInit();
			((System.ComponentModel.ISupportInitialize)this.pictureboxVersion).EndInit();
			this.ResumeLayout(false);
		}
	}
}
