/*
 * Opens the setup form the way the host program does, but with the registry, data folder and
 * channel groups that the static constructor lays out in a fresh temporary folder. The instance
 * constructor runs before each test and rewrites the settings file, so a test that saves or
 * overwrites it does not affect the next. Each test shows the form, finds controls by name,
 * changes them or presses a button, then checks the controls or reads the file back through
 * MPD_Xml.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MediaPortal.Configuration;
using MPDisplay.Utils;
using MPPlugin;
using Xunit;

namespace MPDisplay.Tests
{
    /// <summary>
    /// Opens the dialog as the host program does, with the registry and the data folder in a
    /// temporary folder. Needs an X display (xvfb-run) and MONO_IOMAP=all.
    /// </summary>
    public class SetupDialogTests
    {
        /// <summary>
        /// A new GUID per run keeps runs from sharing a registry or a settings file.
        /// </summary>
        private static readonly string Root = Path.Combine(Path.GetTempPath(), "mpdisplay-tests-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The trailing separator lets file names be appended by plain concatenation, as
        /// SettingsFile and the language paths are.
        /// </summary>
        private static readonly string DataPath = Path.Combine(Root, "data") + Path.DirectorySeparatorChar;
        private static readonly string SettingsFile = DataPath + "MPDisplay.xml";

        static SetupDialogTests()
        {
            // Mono keeps each registry key as a folder with its values in values.xml; this folder
            // is the key software/mpdisplay under LocalMachine.
            string _key = Path.Combine(Root, "registry", "LocalMachine", "software", "mpdisplay");
            Directory.CreateDirectory(_key);
            Directory.CreateDirectory(DataPath + "Language");
            File.WriteAllText(Path.Combine(_key, "values.xml"), "<values><value name=\"ProgramDataPath\" type=\"string\">" + DataPath + "</value></values>");
            // Set before any form is created, so the form's registry reads go to this folder.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Root, "registry"));
            // The group box text Verbindung can only come from this file, which is how the first
            // test tells that the language strings were applied.
            File.WriteAllText(DataPath + "Language/Language_en.xml", "<profile><section name=\"ConfigStrings\"><entry name=\"GroupBox_Connection\">Verbindung</entry></section></profile>");
            // Groups 1, 2 and 3 are All Channels, TV and Radio. TvBusinessLayer reads this file
            // beside its own dll, so it is found when that dll lies in the test program's base
            // folder.
            File.WriteAllText(Path.Combine(Config.GetFolder(Config.Dir.Base), "ChannelGroups.txt"), "1;All Channels;BBC,ITV,Radio1\n2;TV;BBC,ITV\n3;Radio;Radio1\n");
        }

        public SetupDialogTests()
        {
            File.WriteAllText(SettingsFile, "<profile><section name=\"Plugin\"><entry name=\"IPAddress\">10.0.0.5</entry><entry name=\"Port\">45000</entry>"
                + "<entry name=\"EnableEpgSupport\">True</entry><entry name=\"ChannelGroup\">2</entry></section>"
                + "<section name=\"Other\"><entry name=\"Skin\">Black</entry></section></profile>");
        }

        private static MPD_Setup Open()
        {
            MPD_Setup _setup = new MPD_Setup();
            // Showing the form raises its Load event, which a form that is constructed but never
            // shown has not had.
            _setup.Show();
            return _setup;
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            // Searching all children finds controls inside group boxes; a name that matches no
            // control makes [0] throw.
            return (T)form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void OpenShowsTheLanguageStringsSavedValuesAndSavedGroup()
        {
            using (MPD_Setup _setup = Open())
            {
                Assert.Equal("Verbindung", Find<GroupBox>(_setup, "groupBox_Connection").Text);
                Assert.Equal("10.0.0.5", Find<TextBox>(_setup, "txtbx_PS_IPAddress").Text);
                Assert.Equal(45000m, Find<NumericUpDown>(_setup, "numbx_PS_PortNumber").Value);
                Assert.Equal(new[] { "All Channels", "TV", "Radio" }, Find<ComboBox>(_setup, "cmbx_EPG_Groups").Items.Cast<string>());
                // The saved group id 2 maps to TV through the second line of ChannelGroups.txt.
                Assert.Equal("TV", Find<ComboBox>(_setup, "cmbx_EPG_Groups").SelectedItem);
            }
        }

        [Fact]
        public void EpgAndEqCheckBoxesEnableTheirInputs()
        {
            using (MPD_Setup _setup = Open())
            {
                // The saved settings turn EPG on and hold no EQ entry, and the test expects only
                // the EPG inputs to start enabled.
                Assert.True(Find<NumericUpDown>(_setup, "numbx_EPG_Days").Enabled);
                Assert.False(Find<NumericUpDown>(_setup, "numbx_EQ_Speed").Enabled);

                Find<CheckBox>(_setup, "chkbx_EPG_Enable").Checked = false;
                Find<CheckBox>(_setup, "chkbx_EQ_Enable").Checked = true;

                Assert.False(Find<ComboBox>(_setup, "cmbx_EPG_Groups").Enabled);
                Assert.True(Find<NumericUpDown>(_setup, "numbx_EQ_Speed").Enabled);
            }
        }

        [Fact]
        public void OkWritesThePluginSectionWithTheSelectedGroupId()
        {
            using (MPD_Setup _setup = Open())
            {
                Find<TextBox>(_setup, "txtbx_PS_IPAddress").Text = "192.168.1.9";
                Find<ComboBox>(_setup, "cmbx_EPG_Groups").SelectedItem = "Radio";
                Find<Button>(_setup, "btn_Main_OK").PerformClick();
            }

            using (MPD_Xml _xml = new MPD_Xml(SettingsFile))
            {
                Assert.Equal("192.168.1.9", _xml.GetValueAsString("Plugin", "IPAddress", null));
                Assert.Equal(45000, _xml.GetValueAsInt("Plugin", "Port", 0));
                // Radio is the group with id 3; the Other section's Skin must survive, so only the
                // Plugin entries are rewritten.
                Assert.Equal(3, _xml.GetValueAsInt("Plugin", "ChannelGroup", 0));
                Assert.Equal("Black", _xml.GetValueAsString("Other", "Skin", null));
            }
        }

        [Fact]
        public void CancelWritesNothing()
        {
            string _before = File.ReadAllText(SettingsFile);
            using (MPD_Setup _setup = Open())
            {
                Find<TextBox>(_setup, "txtbx_PS_IPAddress").Text = "192.168.1.9";
                Find<Button>(_setup, "btn_Main_Cancel").PerformClick();
            }

            Assert.Equal(_before, File.ReadAllText(SettingsFile));
        }

        [Fact]
        public void MissingFileMissingEntryOrUnparsableValueGivesTheDefault()
        {
            using (MPD_Xml _xml = new MPD_Xml(Path.Combine(Root, "missing.xml")))
                Assert.Equal(7, _xml.GetValueAsInt("Plugin", "Port", 7));

            File.WriteAllText(SettingsFile, "<profile><section name=\"Plugin\"><entry name=\"Port\">abc</entry></section></profile>");
            using (MPD_Xml _xml = new MPD_Xml(SettingsFile))
            {
                Assert.Equal("127.0.0.1", _xml.GetValueAsString("Plugin", "IPAddress", "127.0.0.1"));
                Assert.Equal(7, _xml.GetValueAsInt("Plugin", "Port", 7));
                // abc is not a bool either, so the bool default true comes back.
                Assert.True(_xml.GetValueAsBool("Plugin", "Port", true));
            }
        }

        [Fact]
        public void InvokeOnAMissingAssemblyGivesTheDefault()
        {
            // Loading a file that does not exist throws inside InvokeObjectMethod, where it is
            // caught, giving -1.
            Assert.Equal(-1, MPD_DynaInvoke.InvokeObjectMethod<int>(Path.Combine(Root, "Missing.dll"), "TvBusinessLayer", "GetGroupByName", new object[] { "TV" }, -1));
        }
    }
}
