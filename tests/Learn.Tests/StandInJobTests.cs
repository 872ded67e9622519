using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Learn.form;
using Xunit;

namespace Learn.Tests
{
    /// <summary>Pronounce, dictionary, compare and the no-sound filter, reaching their stand-ins in stubs/.</summary>
    public class StandInJobTests
    {
        /// <summary>
        /// Each logged line is an MCI command with its result after -&gt;, as the asserts below
        /// read them.
        /// </summary>
        static readonly string MciLog = Path.Combine(Ui.Dir, "winmm.log");

        /// <summary>Lays the shipped files anew and sends what the winmm stand-in is asked to a fresh log.</summary>
        static void Reset()
        {
            Ui.Reset();
            // The old log is deleted so asserts see only commands from this test.
            File.Delete(MciLog);
            Environment.SetEnvironmentVariable("WINMM_LOG", MciLog);
        }

        static string[] Mci()
        {
            // No log means no command was sent, which reads as an empty list.
            return File.Exists(MciLog) ? File.ReadAllLines(MciLog) : new string[0];
        }

        /// <summary>Writes config/NHK.7z and the recordings with the NHK stand-in and sets NHKPronDir.</summary>
        static string PlaceNhk()
        {
            string dir = Path.Combine(Ui.Dir, "nhk");
            // Removing an earlier run's folder means every recording is written by this call.
            if (Directory.Exists(dir))
            {
                Directory.Delete(dir, true);
            }
            NhkStandIn.Program.Write(Ui.Dir, dir);
            // NHKPronDir is set before StartMain so the form reads it at start.
            Ui.SetSetting("NHKPronDir", dir);
            return dir;
        }

        /// <summary>Puts a copy of the tool stand-in under the given name into a new folder.</summary>
        static string PlaceTool(string folder, string name)
        {
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
            Directory.CreateDirectory(folder);
            // The copy takes the name the app starts, such as EBWin.exe, BS3.exe or DF.exe.
            File.Copy(Path.Combine(Ui.Dir, "ToolStandIn.exe"), Path.Combine(folder, name));
            return folder;
        }

        /// <summary>Waits for the tool stand-in in that folder to log its start, and returns the lines.</summary>
        static string[] ToolLog(string folder, int lines)
        {
            string log = Path.Combine(folder, "stand-in.log");
            Stopwatch watch = Stopwatch.StartNew();
            // Polls every 100 ms for up to 20 seconds, pumping messages meanwhile; on timeout it
            // returns what exists, so the equality assert fails showing the lines seen.
            while ((!File.Exists(log) || File.ReadAllLines(log).Length < lines) && watch.Elapsed.TotalSeconds < 20)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }
            return File.Exists(log) ? File.ReadAllLines(log) : new string[0];
        }

        [Fact]
        public void ReadPlaysUserRecordingListedInSoundIni()
        {
            Reset();
            string sound = Path.Combine(Ui.Dir, "sound");
            Directory.CreateDirectory(sound);
            // A line without its three fields before the entry is skipped, not the end of the list.
            File.WriteAllText(Path.Combine(sound, "sound.ini"), "学生\n学生<tab>がくせい<tab>gakusei.wav\n");
            // Four bytes are enough here: only the open and play commands are checked.
            File.WriteAllText(Path.Combine(sound, "gakusei.wav"), "RIFF");
            FrmMain main = Ui.StartMain();
            try
            {
                Ui.Click(main, "btnRead_Click");
                Assert.Contains("open \"" + sound + "/gakusei.wav\" alias MediaFile -> 0", Mci());
                Assert.Contains("play MediaFile -> 0", Mci());
                // sound.ini is rewritten with real tabs and without the incomplete line.
                Assert.Equal(new[] { "学生\tがくせい\tgakusei.wav" }, File.ReadAllLines(Path.Combine(sound, "sound.ini")));
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void ReadPlaysNhkRecordingAndFilterListsWordsWithoutSound()
        {
            Reset();
            string nhk = PlaceNhk();
            FrmMain main = Ui.StartMain();
            try
            {
                Ui.Click(main, "btnRead_Click");
                // The first word, 学生, plays its recording from the wav1 folder.
                Assert.Contains("open \"" + nhk + "/wav1/J10306.wav\" alias MediaFile -> 0", Mci());

                // Only the five words the NHK list holds get a sound id; item 5 lists the others.
                Ui.Get<ComboBox>(main, "cmbInfoCompare").SelectedIndex = 5;
                Ui.Click(main, "btnFilter_Click");
                // Split on both line endings so the count does not depend on which the box uses.
                string[] lines = Ui.Get<TextBox>(main, "txtPractise").Text.Trim().Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
                Assert.EndsWith("26", lines[0]);
                // 26 of the 31 lack a sound id, and the filter lists their readings, one per line.
                Assert.Equal(26, lines.Length - 1);
                Assert.Contains("がっこう", lines);
                Assert.DoesNotContain("がくせい", lines);
                Assert.DoesNotContain("よむ", lines);
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void ReadWithoutRecordingSpeaksWithSetRateAndVolume()
        {
            Reset();
            Ui.SetSetting("TTSIndex", 1);
            Ui.SetSetting("TTSRate", 3);
            Ui.SetSetting("TTSVolumn", 80);
            FrmMain main = Ui.StartMain();
            try
            {
                Ui.Click(main, "btnRead_Click");
                // Spoken holds each call's settings and text; the last entry is this read.
                string spoken = SpeechLib.SpVoiceClass.Spoken.Last();
                Assert.Contains("rate=3 volume=80", spoken);
                Assert.EndsWith("text=学生", spoken);
                // No MCI open shows no recording was played before speaking.
                Assert.DoesNotContain(Mci(), l => l.StartsWith("open"));
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void DicStartsEBWinAndRightClickBookshelfWithReadingWithoutBrackets()
        {
            Reset();
            string ebwin = PlaceTool(Path.Combine(Ui.Dir, "dic", "EBWin"), "EBWin.exe");
            string bs = PlaceTool(Path.Combine(Ui.Dir, "dic", "Bookshelf"), "BS3.exe");
            Ui.SetSetting("EBWinDicDir", ebwin);
            Ui.SetSetting("BSDicDir", bs);
            // StartWord 29 makes 昨日 current, whose reading is passed to both dictionaries.
            Ui.SetSetting("StartWord", 29);
            FrmMain main = Ui.StartMain();
            try
            {
                Assert.Equal("昨日", Ui.Get<Word>(main, "currentWord").getWord());
                Ui.Click(main, "btnDic_Click");
                Assert.Equal(new[] { "EBWin.exe\t/S=きのう" }, ToolLog(ebwin, 1));

                // A right mouse-up on the dictionary button starts Bookshelf instead of EBWin.
                Ui.Call(main, "btnDic_MouseUp", null, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
                Assert.Equal(new[] { "BS3.exe\t/i\tきのう" }, ToolLog(bs, 1));
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void SaveAndCompareStartsDFWithBookAndBackup()
        {
            Reset();
            string resources = PlaceTool(Path.Combine(Ui.Dir, "resources"), "DF.exe");
            FrmMain main = Ui.StartMain();
            try
            {
                // Answering Yes to the question the compare button raises lets DF.exe start.
                Ui.WithDialog<FrmSave>(() => Ui.Click(main, "miSave_Click"),
                    save => Ui.Answer(DialogResult.Yes, () => Ui.Click(save, "btnSaveCompare_Click")));
                string book = Path.Combine(Ui.Dir, "data", "sample.txt");
                // DF.exe gets the book and its .bak copy as two arguments.
                Assert.Equal(new[] { "DF.exe\t" + book + "\t" + book + ".bak" }, ToolLog(resources, 1));
            }
            finally
            {
                Ui.Close(main);
                Directory.Delete(resources, true);
            }
        }
    }
}
