// Stand-in for the NHK accent dictionary, which this machine lacks: its recordings folder and the
// list Learn reads from config/NHK.7z. Run as "mono NhkStandIn.exe LEARN_DIR NHK_DIR", it writes
// LEARN_DIR/config/NHK.7z (gzip of shift_jis lines "writing TAB reading TAB file id") and, for a
// few words of the sample book, a short silent WAV NHK_DIR/wavN/Jnnnnn.wav, wavN chosen by the
// id as MyTool.getNHKWavFileName looks for it. FileMan.readNHKWords pairs the list with fixed
// index tables, so the list has their 85,585 lines and each word sits in the range its first
// kana (and first two kana) select there; the id is its line number. Other lines match no word.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace NhkStandIn
{
    public static class Program
    {
        /// <summary>The words given recordings: writing and reading in katakana.</summary>
        public static readonly string[,] Words =
        {
            { "学生", "ガクセイ" }, { "先生", "センセイ" }, { "猫", "ネコ" }, { "花", "ハナ" }, { "読む", "ヨム" }
        };

        // The index tables of FileMan.readNHKWords: the 1-based line where each key's words start.
        static readonly string[] keys =
        {
            "ア","イ","ウ","エ","オ","ガ","カ","キ","ギ","グ","ク","ゲ","ケ","ゴ","コ","ザ","サ","ジ","シ","ズ",
            "ス","ゼ","セ","ゾ","ソ","ダ","タ","チ","ツ","デ","テ","ド","ト","ナ","ニ","ヌ","ネ","ノ","バ","パ",
            "ハ","ビ","ピ","ヒ","ブ","プ","フ","ベ","ペ","ヘ","ボ","ポ","ホ","マ","ミ","ム","メ","モ","ヤ","ユ",
            "ヨ","ラ","リ","ル","レ","ロ","ワ"
        };
        static readonly int[] starts =
        {
            1,2385,5121,6465,7374,10306,11054,15813,19441,20094,20389,21636,22349,23631,24414,28332,28655,
            30617,33324,39323,39481,40884,41300,43356,43690,45357,46263,48379,50574,51785,52267,53624,54948,
            57460,58754,59937,60156,60744,61457,62093,62278,64931,65428,65507,67513,68241,68358,70515,70801,
            70875,71421,72169,72273,73975,75276,76421,77176,77848,78853,79783,81036,82470,82897,84235,84350,
            84917,85585,85585
        };
        static readonly string[] keys2 =
        {
            "アー","アノ","イゲ","イモ","ウム","オウ","オダ","ガウ","カキ","カテ","カン","キシ","キョ","ギ","クチ",
            "ケイ","ゴウ","コエ","コケ","ザコ","サモ","ジヤ","ジラ","シテ","シユ","シヨ","シラ","スイ","ゼネ","セッ",
            "ソウ","ソル","タイ","タハ","チュ","ツイ","デン","ド","トエ","トヤ","ニ","ネダ","バン","ハッ","ビッ",
            "ヒナ","プラ","フニ","ボー","ホカ","マド","ミン","モー","ヤモ","ヨエ","リソ","レン"
        };
        static readonly int[] starts2 =
        {
            1,1502,3001,4500,6005,7472,8998,10519,12063,13629,14802,16307,17809,19441,20876,22360,23775,
            25526,26955,28452,29953,31420,33059,34560,35464,36570,38211,39491,40995,42377,43703,45204,46280,
            47785,49083,50577,52030,53624,55482,57041,58754,60354,61934,63502,65095,66666,68254,69856,71422,
            73181,74778,76342,77992,79690,81396,83096,84732,85585
        };

        public static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: mono NhkStandIn.exe LEARN_DIR NHK_DIR");
                return 2;
            }
            Write(args[0], args[1]);
            return 0;
        }

        /// <summary>Writes the list into learnDir/config and the recordings into nhkDir.</summary>
        public static void Write(string learnDir, string nhkDir)
        {
            string[] lines = new string[starts[starts.Length - 1]];
            for (int w = 0; w < Words.GetLength(0); w++)
            {
                int line = Range(Words[w, 1]);
                while (lines[line] != null)
                {
                    line++;
                }
                string id = (line + 1).ToString();
                lines[line] = Words[w, 0] + "\t" + Words[w, 1] + "\t" + id;
                int n = line + 1;
                string dir = Path.Combine(nhkDir, n <= 19999 ? "wav1" : n <= 39999 ? "wav2" : n <= 59999 ? "wav3" : n <= 79999 ? "wav4" : "wav5");
                Directory.CreateDirectory(dir);
                WriteWav(Path.Combine(dir, "J" + id.PadLeft(5, '0') + ".wav"));
                Console.WriteLine(lines[line]);
            }
            Directory.CreateDirectory(Path.Combine(learnDir, "config"));
            using (FileStream file = new FileStream(Path.Combine(learnDir, "config", "NHK.7z"), FileMode.Create))
            using (GZipStream gzip = new GZipStream(file, CompressionMode.Compress))
            using (StreamWriter writer = new StreamWriter(gzip, Encoding.GetEncoding(932)))
            {
                foreach (string line in lines)
                {
                    writer.Write((line ?? "-\t-\t0") + "\r\n");
                }
            }
        }

        /// <summary>The first line (0-based) FileMan.getCompareHani searches for this reading.</summary>
        static int Range(string reading)
        {
            int k = Array.IndexOf(keys, reading.Substring(0, 1));
            int start = starts[k] - 1;
            int k2 = reading.Length > 1 ? Array.IndexOf(keys2, reading.Substring(0, 2)) : -1;
            if (k2 >= 0 && starts2[k2] - 1 > start)
            {
                start = starts2[k2] - 1;
            }
            return start;
        }

        /// <summary>A 0.1 second silent WAV: 8 kHz, 8-bit, mono PCM.</summary>
        static void WriteWav(string path)
        {
            const int samples = 800;
            using (BinaryWriter w = new BinaryWriter(File.Create(path)))
            {
                w.Write(Encoding.ASCII.GetBytes("RIFF"));
                w.Write(36 + samples);
                w.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
                w.Write(16);
                w.Write((short)1);
                w.Write((short)1);
                w.Write(8000);
                w.Write(8000);
                w.Write((short)1);
                w.Write((short)8);
                w.Write(Encoding.ASCII.GetBytes("data"));
                w.Write(samples);
                for (int i = 0; i < samples; i++)
                {
                    w.Write((byte)128);
                }
            }
        }
    }
}
