using System;
using System.Drawing;
using System.IO;
using System.Media;
using System.Net;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Windows.Forms;

namespace Learn
{
    /// <summary>
    /// Static helpers for message boxes, kana and sound files. An instance holds the result of one
    /// version check.
    /// </summary>
    public class MyTool
    {

        /// <summary>
        /// hiraA and kataA are parallel: the character at index i of one matches index i of the
        /// other. Both must keep the same length and order.
        /// </summary>
        private static string hiraA = "ぁあぃいぅうぇえぉおかがきぎくぐけげこごさざしじすずせぜそぞただちぢっつづてでとどなにぬねのはばぱひびぴふぶぷへべぺほぼぽまみむめもゃやゅゆょよらりるれろゎわゐゑをん";
        private static string kataA = "ァアィイゥウェエォオカガキギクグケゲコゴサザシジスズセゼソゾタダチヂッツヅテデトドナニヌネノハバパヒビピフブプヘベペホボポマミムメモャヤュユョヨラリルレロヮワヰヱヲン";

        /// <summary>
        /// 弹出警告窗口
        /// </summary>
        /// <returns></returns>
        public static DialogResult ShowWarnMessageBox(String strInfo)
        {
            return MessageBox.Show(strInfo, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning); 
        }
        /// <summary>
        /// 弹出信息窗口
        /// </summary>
        /// <returns></returns>
        public static DialogResult ShowInfoMessageBox(String strInfo)
        {
            return MessageBox.Show(strInfo, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        /// <summary>
        /// 显示询问是否操作的窗口(OK 确定, Cancel 取消)
        /// </summary>
        /// <param name="strInfo"></param>
        /// <param name="ok"></param>
        /// <returns></returns>
        public static DialogResult showConfirmOkCancelMessageBox(String strInfo, Boolean ok)
        {
            // ok = true makes OK the default button. false makes Cancel the default, so pressing
            // Enter does not confirm.
            if (ok)
            {
                return MessageBox.Show(strInfo, Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            }
            else
            {
                return MessageBox.Show(strInfo, Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            }
        }
        /// <summary>
        /// 显示询问是否操作的窗口(Yes 是, No 否)
        /// </summary>
        /// <param name="strInfo"></param>
        /// <param name="yes"></param>
        /// <returns></returns>
        public static DialogResult showConfirmYesNoMessageBox(String strInfo, Boolean yes)
        {
            // yes = true makes Yes the default button. false makes No the default.
            if (yes)
            {
                return MessageBox.Show(strInfo, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            }
            else
            {
                return MessageBox.Show(strInfo, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            }
        }

        /// <summary>
        /// 用默认程序打开文件或网址
        /// </summary>
        /// <param name="target"></param>
        public static void openFileOrUrl(String target)
        {
#if MONO_LINUX
            // Mono's shell execute does not run xdg-open itself, so the target is handed to it.
            System.Diagnostics.Process.Start("xdg-open", "\"" + target + "\"");
#else
            System.Diagnostics.Process.Start(target);
#endif
        }

        /// <summary>
        /// 复制Setting实例，用以做Setting自动保存是否有变化的判断
        /// </summary>
        /// <param name="src"></param>
        /// <returns></returns>
        public static Setting deepCopy(Object src)
        {
            // A serialize and deserialize round trip gives a copy sharing no objects with src. src
            // must be a serializable Setting graph, or Serialize throws, or the cast throws
            // InvalidCastException.
            MemoryStream memoryStream = new MemoryStream();
            BinaryFormatter binaryFormatter = new BinaryFormatter();
            binaryFormatter.Serialize(memoryStream, src);
            memoryStream.Position = 0;
            return (Setting)binaryFormatter.Deserialize(memoryStream);
        }
        
        // 获得最近是否有新的版本
        public NewVersion version;
        // 检查是否已经完成
        public bool verCheckFinished;

        public void readNewVersion()
        {
            readNewVersion(false);
        }

        /// <summary>
        /// Runs synchronously. verCheckFinished is false during the check and true at the end
        /// whether or not the request succeeded, so a caller polling it always sees the check end.
        /// </summary>
        public void readNewVersion(bool autoCheck)
        {
            version = new NewVersion();
            verCheckFinished = false;
            try
            {
                // 自动判断是否有新版本
                string url = "http://www.mibevel.example/test/wordlearn/web/update.php?"
                        + "version=" + Application.ProductVersion
                        + "&apppath=" + Application.StartupPath;
                if (autoCheck)
                {
                    // Marks the request as an automatic check in the query string.
                    url += "&auto=1";
                }

                HttpWebRequest myRequest = (HttpWebRequest)WebRequest.Create(url);
                myRequest.KeepAlive = true;
                HttpWebResponse myResponse = (HttpWebResponse)myRequest.GetResponse();
                Stream ReceiveStream = myResponse.GetResponseStream();
                StreamReader reader = new StreamReader(ReceiveStream, Encoding.UTF8);

                // #1 判断信息类型
                version.Result = reader.ReadLine();

                if (version.Result == NewVersion.INFO_HAS_NEW_VERSION)
                {
                    // #2 版本号 
                    version.Version = reader.ReadLine();
                    // #3 最终更新日期
                    version.LastUpdate = reader.ReadLine();
                    // #4 文件大小
                    version.Size = reader.ReadLine();
                    // #5 下载网址
                    version.Url = reader.ReadLine();

                    // #6 更新说明
                    string memo = string.Empty;
                    // ReadToEnd consumes the rest of the reply, so this loop runs at most once. An
                    // empty remainder leaves memo as "".
                    while (!reader.EndOfStream)
                    {
                        memo = reader.ReadToEnd();
                    }
                    version.Memo = memo;
                    ReceiveStream.Close();

                }
                else if (version.Result == NewVersion.INFO_MENTEN)
                {
                    // #2 维护信息
                    string memo = string.Empty;
                    while (!reader.EndOfStream)
                    {
                        memo = reader.ReadToEnd();
                    }
                    version.Memo = memo;
                    ReceiveStream.Close();
                }
                else if (version.Result == NewVersion.INFO_NO_NEW_VERSION)
                {
                    // #2 最新版本
                    string memo = string.Empty;
                    while (!reader.EndOfStream)
                    {
                        memo = reader.ReadToEnd();
                    }
                    version.Memo = memo;
                    ReceiveStream.Close();
                }
                myResponse.Close();
            }
            catch
            {
                // On any exception Version becomes "". Result keeps whatever was read, which is
                // null if the request failed before reading.
                version.Version = "";
                version.Memo = "无法查询最新版本，请检查网络配置。\n如果本地网络没有异常，可能是远程服务器无法连接，请与作者联系。";
            }
            verCheckFinished = true;
        }


        /// <summary>
        /// 平假 转 片假
        /// </summary>
        /// <param name="hira"></param>
        /// <returns></returns>
        public static string changeToKata(String hira)
        {
            // Each character found in hiraA is replaced by the one at the same index in kataA.
            // Anything else is kept as is. For example, "ひらがなー" gives "ヒラガナー", since ー is not in
            // the table. A null hira (a word stored without reading) gives null, so no typed text equals it.
            if (hira == null)
            {
                return null;
            }
            String strKata = string.Empty;
            char ch;
            foreach (char jChar in hira.ToCharArray())
            {
                ch = jChar;
                for (int i = 0; i < hiraA.Length; i++)
                {
                    if (jChar.ToString() == hiraA.Substring(i, 1))
                    {
                        ch = kataA.Substring(i, 1).ToCharArray()[0];
                        break;
                    }
                }
                strKata += ch;
            }
            return strKata;
        }

        /// <summary>
        /// 根据发音文件编号获取发音文件名，查找顺序：
        /// 1.语言包sound文件夹
        /// 2.语言包wav文件夹
        /// 3.NHK文件夹\wav
        /// 4.NHK文件夹
        /// 5.NHK文件夹\wav1
        /// 6.NHK文件夹\wav2
        /// 7.NHK文件夹\wav3
        /// 8.NHK文件夹\wav4
        /// 9.NHK文件夹\wav5
        /// </summary>
        /// <param name="nhkFileID"></param>
        /// <returns></returns>
        public static string getNHKWavFileName(string appPath, string nhkdir, string nhkFileID)
        {
            string fileName = null;
#if MONO_LINUX
            string wavDir = "/wav/", sep = "/";
#else
            string wavDir = "\\wav\\", sep = "\\";
#endif
            // null, "" and "0" all mean no sound. "0" is NHKWord's default file ID.
            if (string.IsNullOrEmpty(nhkFileID) || nhkFileID == "0")
            {
                return null;
            }

            // 1)
            fileName = appPath + FileMan.soundDirName + nhkFileID;
            if (MyTool.fileExist(fileName) != null)
            {
                return fileName;
            }
            // 2)
            fileName = appPath + wavDir + nhkFileID;
            if (MyTool.fileExist(fileName) != null)
            {
                return fileName;
            }

            // 查找NHK目录
            int fileNumber;
            try
            {
                // A non-numeric ID ends the search and returns the step 2 path, which was just
                // found absent.
                fileNumber = Int32.Parse(nhkFileID);
            }
            catch
            {
                return fileName;
            }

            // 3)
            fileName = nhkdir + wavDir + "J" + nhkFileID.PadLeft(5, '0') + ".wav";
            if (MyTool.fileExist(fileName) != null)
            {
                return fileName;
            }
            // 4)
            fileName = nhkdir + sep + "J" + nhkFileID.PadLeft(5, '0') + ".wav";
            if (MyTool.fileExist(fileName) != null)
            {
                return fileName;
            }
            // 5)~9)
            string dir = "";
            // Buckets of 20000: up to 19999 goes to wav1, 20000 to 39999 to wav2, and so on, with
            // 80000 and above in wav5. For example, 45678 maps to wav3\J45678.wav. Zero and
            // negative IDs fall into wav1.
            if (fileNumber <= 19999)
            {
                dir = "wav1";
            }
            else if (fileNumber <= 39999)
            {
                dir = "wav2";
            }
            else if (fileNumber <= 59999)
            {
                dir = "wav3";
            }
            else if (fileNumber <= 79999)
            {
                dir = "wav4";
            }
            else
            {
                dir = "wav5";
            }
            nhkdir = nhkdir + sep + dir;
            fileName = nhkdir + sep + "J" + nhkFileID.PadLeft(5, '0') + ".wav";

            // This last path is returned without an existence check, so the caller must test it.
            return fileName;
        }
        /// <summary>
        /// 判断发音文件是否存在
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private static string fileExist(string fileName)
        {
            // Returns the name when the file exists, otherwise null.
            if (File.Exists(fileName))
            {
                return fileName;
            }
            else
            {
                return null;
            }
        }
    }
}
