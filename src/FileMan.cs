using System;
using System.IO;
using System.Text;
using System.IO.Compression;
using System.Collections.Generic;

namespace Learn
{
    /// <summary>
    /// 文件管理、计算、逻辑处理类
    /// 包括设置、课本文件的读取写入、NHK发音文件的处理逻辑等。
    /// </summary>
    public class FileMan
    {
        /// <summary>
        /// 与文件读写相关的错误信息
        /// </summary>
        private String errorMsg;
        public static String strDefaultSettingFileName = "setting.ini";//配置文件名
        public String ErrorMsg
        {
            get { return errorMsg; }
            set { errorMsg = value; }
        }
        /// <summary>
        /// 要记忆的单词的数量（包括已经记下的）  在Form中使用该属性
        /// </summary>
        private int needMemorizedCount;

        public int NeedMemorizedCount
        {
            get { return needMemorizedCount; }
            set { needMemorizedCount = value; }
        }
        /// <summary>
        /// 程序启动目录
        /// </summary>
        private String startupPath;
        //艾宾浩斯记忆曲线逻辑类 和 随机数生成对象
        MemoryCurve memoryCurve = new MemoryCurve();
        Random random = new Random();
        /// <summary>
        /// 等号字符
        /// </summary>
        public static char CHR_EQUAL = '=';
        /// <summary>
        /// 默认注释符
        /// </summary>
        public static String STR_COMMENT_MARK = "--";//注释符号
        /// <summary>
        /// 默认单词数上限
        /// </summary>
        public static int iDefaultMaxWordCount = 6000;

        //以下三个是默认目录 实际找到的目录以win上为准
        String strEBWinDicDir = ":\\Program Files\\EBWin";//EBWin所在文件夹
        String strBSDicDir = ":\\Microsoft Reference\\Microsoft Bookshelf 3.0";//Bookshelf所在文件夹
        String strNHKDir = ":\\Program Files\\NHKアクセント辞典";//NHK所在文件夹

        //数据目录文件配置文件等的目录
#if MONO_LINUX
        public static string dataDirName = "/data/";
        public static string configDirName = "/config/";
        public static string calTempFileName = "/help/_temp.001";
        public static string nhkTempFileName = "/help/NHK.txt";
        public static string soundDirName = "/sound/";
#else
        public static String dataDirName = @"\data\";
        public static String configDirName = @"\config\";
        public static String calTempFileName = @"\help\_temp.001";
        public static String nhkTempFileName = @"\help\NHK.txt";
        public static String soundDirName = @"\sound\";
#endif
        
        /// <summary>
        /// 保存初始的设置信息
        /// </summary>
        public List<Value> iniSettingList = new List<Value>();
        /// <summary>
        /// 保存配置文件头部的注释
        /// </summary>
        public List<String> preSettingList = new List<String>();
        /// <summary>
        /// 保存配置信息
        /// </summary>
        public List<Value> settingList = new List<Value>();
        /// <summary>
        /// 保存文档列表全部 不过滤掉文件已经不存在的情况
        /// </summary>
        public List<Value> bookListAll = new List<Value>();
        /// <summary>
        /// 保存文档列表
        /// </summary>
        public List<Value> bookList = new List<Value>();
        /// <summary>
        /// 当前的配置信息
        /// </summary>
        public Setting currentSetting = new Setting();
        /// <summary>
        /// NHK发音列表
        /// </summary>
        public List<NHKWord> nhkWordList = new List<NHKWord>();
        /// <summary>
        /// 自定义发音列表
        /// </summary>
        public List<NHKWord> userNhkWordList = new List<NHKWord>();
        //NHK发音列表的检索项目
        private List<String> nhkKeyList = new List<String>();
        private List<int> nhkIndexList = new List<int>();
        private List<String> nhkKeyList2 = new List<String>();
        private List<int> nhkIndexList2 = new List<int>();

        public FileMan(String startupPath)
        {
            this.startupPath = startupPath;
        }

        /// <summary>
        /// 保存单词本
        /// </summary>
        /// <param name="startupPath">单词本路径，用于确认原始文件存在</param>
        /// <param name="value">单词本文件信息</param>
        /// <param name="wordsListAll">单词本信息，获取难度信息等</param>
        /// <param name="delWords">是否删除了单词</param>
        /// <param name="updateDifficultFlg">是否更新了难度</param>
        /// <returns></returns>
        public bool saveWordsToFile(String startupPath, Value value
                                , List<Word> wordsListAll, bool delWords, bool updateDifficultFlg)
        {
            String dataPath = startupPath + dataDirName;
            String bookName = dataPath + value.getValue();
            String bookBakName = dataPath + value.getValue() + ".bak";
            String bookBakDoubleName = dataPath + value.getValue() + ".bak.001";
            String bookOriginalName = dataPath + value.getValue() + ".original";

            if (!File.Exists(bookName))
            {
                File.Copy(dataPath + value.getValue() + ".original", dataPath + value.getValue());
            }
            else
            {
                if (!File.Exists(bookOriginalName))
                {
                    File.Copy(bookName, bookOriginalName);

                    if (!File.Exists(bookOriginalName))
                    {
                        errorMsg = "message.original_copy_error";
                        return false;
                    }
                }
            }

            if (!File.Exists(bookBakName))
            {
                File.Copy(bookName, bookBakName);
            }

            if (File.Exists(bookBakDoubleName))
            {
                File.Delete(bookBakDoubleName);
            }

            if (File.Exists(bookBakName))
            {
                File.Delete(bookBakName);
            }
            File.Copy(bookName, bookBakName);
            if (!File.Exists(bookBakName))
            {
                errorMsg = "message.bak_file_copy_error";
                return false;
            }

            try
            {
                StreamWriter sw = new StreamWriter(bookName, false, Encoding.UTF8);
                String line = String.Empty;
                char tab = '\t';
                int iFlgToWrite;
                foreach (Word w in wordsListAll)
                {
                    if (delWords && w.DelFlg)
                    {
                        continue;
                    }
                    if (updateDifficultFlg)
                    {
                        iFlgToWrite = w.NewFlg;
                    }
                    else
                    {
                        iFlgToWrite = w.getFlg();
                    }
                    if (w.getDes().IndexOf("\n") > 0)
                    {
                        line = w.getWord() + tab + w.getRead() + tab + "\"" + w.getDes() + "\"" + tab + iFlgToWrite;
                    }
                    else
                    {
                        line = w.getWord() + tab + w.getRead() + tab + w.getDes() + tab + iFlgToWrite;
                    }

                    sw.WriteLine(line);
                }
                sw.Flush();
                sw.Close();
                sw.Dispose();
            }
            catch (Exception ex)
            {
                errorMsg = ex.Message;
                if (File.Exists(bookBakDoubleName))
                {
                    if (File.Exists(bookName))
                    {
                        File.Delete(bookName);
                    }
                    File.Copy(bookBakDoubleName, bookName);
                }
                return false;
            }
            return true;
        }
        /// <summary>
        /// 另存文件
        /// </summary>
        /// <param name="source">原始文件</param>
        /// <param name="des">另存文件名</param>
        private void saveAs(String source, String des)
        {
            if (!File.Exists(source))
            {
                return;
            }
            if (File.Exists(des))
            {
                File.Delete(des);
            }
            File.Copy(source, des);
        }

        /// <summary>
        /// 恢复上次保存之前的单词本
        /// </summary>
        /// <param name="startupPath">启动路径</param>
        /// <param name="value">单词本文件信息</param>
        /// <returns></returns>
        public bool redoFile(String startupPath, Value value)
        {
            String strDataPath = startupPath + dataDirName;
            String fileName = strDataPath + value.getValue();
            String bakFileName = strDataPath + value.getValue() + ".bak";
            String originalFileName = strDataPath + value.getValue() + ".original";

            if (File.Exists(fileName) && File.Exists(bakFileName))
            {
                saveAs(bakFileName, fileName);
                return true;
            }
            else if (File.Exists(fileName) && File.Exists(originalFileName))
            {
                saveAs(originalFileName, fileName);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 根据文件名读取单词
        /// </summary>
        /// <param name="currentSetting">当前的配置信息</param>
        /// <returns>当前文件中的单词列表</returns>
        public List<Word> readWords(Setting currentSetting)
        {

            List<Word> wordsListAll = new List<Word>();
            String fileName = currentSetting.BookFileName;

            String strPath = startupPath + dataDirName;
            if (String.IsNullOrEmpty(fileName))
            {
                return wordsListAll;
            }
            wordsListAll.Clear();

            StreamReader sr = null;
            try
            {
                if (File.Exists((strPath + fileName)))
                {
                    sr = new StreamReader(strPath + fileName, Encoding.UTF8);
                }
                else
                {
                    sr = new StreamReader(strPath + fileName + ".original", Encoding.UTF8);
                }
            }
            catch
            {
                errorMsg = "message.not_found_file";
                errorMsg += fileName;
                return wordsListAll;
            }

            String line = String.Empty;
            Word word;
            String[] fields;
            int iWordCount = 0;
            int iErrorCount = 0;
            int wordsCountPre;
            int wordsListAllCount;
            string des;
            while (sr.Peek() >= 0)
            {
                line = sr.ReadLine();
                word = null;
                iWordCount++;
                iErrorCount = 0;

                if (line.IndexOf("<tab>") > -1)
                {
                    fields = line.Split(new String[] { "<tab>" }, StringSplitOptions.None);
                }
                else
                {
                    fields = line.Split('\t');
                }
                try
                {
                    if (fields.Length == 1)
                    {
                        if (fields[0].EndsWith("\""))
                        {
                            wordsListAllCount = wordsListAll.Count;
                            if (wordsListAllCount > 0
                                && !String.IsNullOrEmpty(wordsListAll[wordsListAllCount - 1].getDes())
                                && wordsListAll[wordsListAllCount - 1].getDes().StartsWith("\""))
                            {
                                word = wordsListAll[wordsListAllCount - 1];
                                word.setDes(word.getDes() + '\n' + fields[0]);
                                word.setFlg(1);//结果中含有分割符造成结果转义后算作单词结尾 把这个单词组合到上个单词里
                                iWordCount--;//因为追加到前面的单词中了，所以单词计数-1
                                continue;
                            }
                        }
                        else
                        {
                            word = new Word(iWordCount, fields[0], "", "");
                        }
                    }
                    else if (fields.Length == 2)
                    {
                        if (fields[0].EndsWith("\""))
                        {
                            wordsCountPre = wordsListAll.Count;
                            if (wordsCountPre > 0
                                && !String.IsNullOrEmpty(wordsListAll[wordsCountPre - 1].getDes())
                                && wordsListAll[wordsCountPre - 1].getDes().StartsWith("\""))
                            {
                                word = wordsListAll[wordsCountPre - 1];
                                word.setDes(word.getDes() + '\n' + fields[0]);
                                word.setFlg(fields[1]);//结果中含有分割符造成结果转义后算作单词结尾 把这个单词组合到上个单词里
                                word.NewFlg = word.getFlg();//级别在续行中读到，NewFlg随之更新
                                iWordCount--;//因为追加到前面的单词中了，所以单词计数-1
                                continue;
                            }
                        }
                        else
                        {
                            word = new Word(iWordCount, fields[0], "", fields[1]);
                        }
                    }
                    else if (fields.Length == 3)
                    {
                        if (String.IsNullOrEmpty(fields[1]))
                        {
                            word = new Word(iWordCount, fields[0], null, fields[2]);
                        }
                        else
                        {
                            word = new Word(iWordCount, fields[0], fields[1], fields[2]);
                        }
                    }
                    else if (fields.Length == 4)
                    {//容错  解释里若有\t 则会进入这一分支 flag位置有问题。
                        if (String.IsNullOrEmpty(fields[1]))
                        {
                            word = new Word(iWordCount, fields[0], null, fields[2]);
                        }
                        else
                        {
                            word = new Word(iWordCount, fields[0], fields[1], fields[2]);
                        }
                        word.setFlg(fields[3]);
                    }
                }
                catch
                {
                    iErrorCount++;
                    errorMsg = errorMsg + "message.invalid_char" + fileName + iWordCount + "\n";
                    word = null;
                    if (iErrorCount >= 5)
                    {
                        errorMsg += "message.too_many_errors";
                        return wordsListAll;
                    }
                }
                if (word != null)
                {
                    word.NewFlg = word.getFlg();
                    if (!String.IsNullOrEmpty(word.getRead())
                        && word.getRead().StartsWith("[")
                        && word.getRead().EndsWith("]"))
                    {
                        word.setRead(word.getRead().Substring(1, word.getRead().Length - 2));
                    }
                    wordsListAll.Add(word);
                    //超出测试数据上限后停止读取
                    if (currentSetting.MaxWordCount != 0
                        && wordsListAll.Count >= currentSetting.MaxWordCount)
                    {
                        errorMsg = "message.words_count_limit" + currentSetting.MaxWordCount;
                        break;
                    }
                }
            }
            sr.Close();
            sr.Dispose();
            //字符串两端有两个引号（'"'）的字符串两端去掉一对引号
            foreach (Word w in wordsListAll)
            {
                //去掉开始和结束的引导符号 为了与单词本编辑功能相兼容
                des = w.getDes();
                if (!String.IsNullOrEmpty(des)
                    && des.StartsWith("\"") && des.EndsWith("\"")){
                    w.setDes(des.Substring(1, des.Length - 2));
                }
            }
            return wordsListAll;
        }
        /// <summary>
        /// 读取NHK发音列表文件
        /// </summary>
        /// <param name="startPath">启动路径</param>
        /// <returns></returns>
        public List<NHKWord> readNHKWords(String startPath)
        {
            String tmpName = startPath + nhkTempFileName;
            //删除临时文件 如果存在的话
            if (File.Exists(tmpName))
            {
                try
                {
                    File.Delete(tmpName);
                }
                catch { }
            }
            nhkWordList.Clear();
            //解压文件
            Stream s = new FileStream(startPath + configDirName + "NHK.7z", FileMode.Open);
            GZipStream decompressedStream = new GZipStream(s, CompressionMode.Decompress);
            FileStream fs = new FileStream(tmpName, FileMode.Create);
            const int PAGE_SIZE = 1024;
            int length;
            Byte[] buf = new Byte[PAGE_SIZE];

            while ((length = decompressedStream.Read(buf, 0, buf.Length)) > 0)
            {
                fs.Write(buf, 0, length);
            }
            fs.Close();
            decompressedStream.Close();

            String line = String.Empty;

            NHKWord nhkWord;
            String[] wordLine;
            StreamReader tempFileReader = new StreamReader(tmpName, Encoding.GetEncoding("shift_jis"));
            while (tempFileReader.Peek() >= 0)
            {
                line = tempFileReader.ReadLine();
                wordLine = line.Split('\t');
                nhkWord = new NHKWord();
                nhkWord.Writing = wordLine[0];
                nhkWord.Reading = wordLine[1];
                nhkWord.FileId = wordLine[2];
                nhkWordList.Add(nhkWord);
            }
            tempFileReader.Close();
            tempFileReader.Dispose();
            //删除临时发音信息文件
            if (File.Exists(tmpName))
            {
                try
                {
                    File.Delete(tmpName);
                }
                catch { }
            }
            //初始化nhk信息文件中的检索项目
            nhkKeyList.Clear();
            nhkIndexList.Clear();
            nhkKeyList2.Clear();
            nhkIndexList2.Clear();
            //以下是针对nhk发音文件的一级请索引
            nhkKeyList.AddRange(new String[]
                { "ア","イ","ウ","エ","オ","ガ","カ","キ","ギ","グ",
                  "ク","ゲ","ケ","ゴ","コ","ザ","サ","ジ","シ","ズ",
                  "ス","ゼ","セ","ゾ","ソ","ダ","タ","チ","ツ","デ",
                  "テ","ド","ト","ナ","ニ","ヌ","ネ","ノ","バ","パ",
                  "ハ","ビ","ピ","ヒ","ブ","プ","フ","ベ","ペ","ヘ",
                  "ボ","ポ","ホ","マ","ミ","ム","メ","モ","ヤ","ユ",
                  "ヨ","ラ","リ","ル","レ","ロ","ワ"
                });
            //以下是针对nhk发音文件的二级搜索索引
            nhkKeyList2.AddRange(new String[]{
                         "アー","アノ","イゲ","イモ","ウム","オウ","オダ","ガウ","カキ","カテ",
                         "カン","キシ","キョ","ギ","クチ","ケイ","ゴウ","コエ","コケ","ザコ",
                         "サモ","ジヤ","ジラ","シテ","シユ","シヨ","シラ","スイ","ゼネ","セッ",
                         "ソウ","ソル","タイ","タハ","チュ","ツイ","デン","ド","トエ","トヤ",
                         "ニ","ネダ","バン","ハッ","ビッ","ヒナ","プラ","フニ","ボー","ホカ",
                         "マド","ミン","モー","ヤモ","ヨエ","リソ","レン"
                     });
            //以下是针对nhk发音文件的一级请索引
            int[] indexArray = new int[]
                {
                    1,2385,5121,6465,7374,10306,11054,15813,19441,20094,
                    20389,21636,22349,23631,24414,28332,28655,30617,33324,39323,
                    39481,40884,41300,43356,43690,45357,46263,48379,50574,51785,
                    52267,53624,54948,57460,58754,59937,60156,60744,61457,62093,
                    62278,64931,65428,65507,67513,68241,68358,70515,70801,70875,
                    71421,72169,72273,73975,75276,76421,77176,77848,78853,79783,
                    81036,82470,82897,84235,84350,84917,85585,0//最后一个是位置占位符 下面替换为单词总数
                };
            indexArray[indexArray.Length - 1] = nhkWordList.Count;//每组检索项目之前的单词数量（最后一位为list的count属性，表示检索项目总单词数）
            nhkIndexList.AddRange(indexArray);
            //以下是针对nhk发音文件的二级搜索索引
            int[] indexArray2 = new int[]
                {
                    1,1502,3001,4500,6005,7472,8998,10519,12063,13629,
                    14802,16307,17809,19441,20876,22360,23775,25526,26955,28452,
                    29953,31420,33059,34560,35464,36570,38211,39491,40995,42377,
                    43703,45204,46280,47785,49083,50577,52030,53624,55482,57041,
                    58754,60354,61934,63502,65095,66666,68254,69856,71422,73181,
                    74778,76342,77992,79690,81396,83096,84732,0//最后一个是位置占位符 下面替换为单词总数
                };
            indexArray2[indexArray2.Length - 1] = nhkWordList.Count;//每组检索项目之前的单词数量（最后一位为list的count属性，表示检索项目总单词数）
            nhkIndexList2.AddRange(indexArray2);

            return nhkWordList;
        }
        /// <summary>
        /// 保存自定义列表
        /// </summary>
        /// <param name="startPath">启动文件夹</param>
        public void saveUserNHKFile(String startPath)
        {
            String strSoundDir = startPath + soundDirName;
            String nhkCustomCfgFilePath = strSoundDir + "sound.ini";
            String nhkCustomCfgFilePathBak = nhkCustomCfgFilePath + ".bak";

            //删除备份文件
            if (File.Exists(nhkCustomCfgFilePathBak))
            {
                File.Delete(nhkCustomCfgFilePathBak);
            }
            File.Copy(nhkCustomCfgFilePath, nhkCustomCfgFilePathBak);

            StreamWriter sw = new StreamWriter(nhkCustomCfgFilePath, false, Encoding.UTF8);
            foreach (NHKWord nword in userNhkWordList)
            {
                sw.WriteLine(nword.Writing + "\t" + nword.Reading + "\t" + nword.FileId);
            }
            sw.Close();
            sw = null;
        }
        /// <summary>
        /// 读取自定义的nhk发音
        /// </summary>
        /// <param name="startPath">启动文件夹</param>
        /// <returns>nhk发音列表</returns>
        public List<NHKWord> readUserNHKWords(String startPath)
        {
            return readUserNHKWords(startPath, true);
        }

        /// <summary>
        /// 读取自定义的nhk发音
        /// </summary>
        /// <param name="startPath">启动文件夹</param>
        /// <param name="autoSave">是否保存自动删除了预发音文件不存在的情况</param>
        /// <returns></returns>
        public List<NHKWord> readUserNHKWords(String startPath , bool autoSave)
        {
            userNhkWordList.Clear();

            String line = String.Empty;
            NHKWord nhkWord;
            String[] wordLine;
            String strSoundDir = startPath + soundDirName;
            String nhkCustomCfgFilePath = strSoundDir + "sound.ini";
            if (File.Exists(nhkCustomCfgFilePath))
            {
                StreamReader dicFileReader = new StreamReader(nhkCustomCfgFilePath, Encoding.UTF8);
                try
                {
                    while (dicFileReader.Peek() >= 0)
                    {
                        line = dicFileReader.ReadLine();
                        line = line.Replace("<tab>", "\t");
                        wordLine = line.Split('\t');
                        // A line without its three fields is skipped, so the lines after it are kept.
                        if (wordLine.Length < 3)
                        {
                            continue;
                        }
                        nhkWord = new NHKWord();
                        nhkWord.Writing = wordLine[0];
                        nhkWord.Reading = wordLine[1];
                        nhkWord.FileId = wordLine[2];
                        if (File.Exists(strSoundDir + nhkWord.FileId))
                        {
                            userNhkWordList.Add(nhkWord);
                        }
                    }
                    dicFileReader.Close();
                }
                catch { }
                dicFileReader.Dispose();
                if (autoSave)
                {
                    // 保存文件
                    saveUserNHKFile(startPath);
                }
                
            }
            return userNhkWordList;
        }
        /// <summary>
        /// 检查是否做了修改
        /// </summary>
        /// <param name="currentSetting">当前配置</param>
        /// <param name="oldSetting">原配置</param>
        /// <returns></returns>
        public bool checkSetting(Setting currentSetting,Setting oldSetting)
        {
            bool hasModified = false;
            foreach (Value se in settingList)
            {
                se.setNewIntValue(-100);
                switch (se.getKey())
                {
                    case "ShowTime":
                        if (currentSetting.ShowTime != oldSetting.ShowTime)
                        {
                            hasModified = true;
                        }
                        se.setNewIntValue(currentSetting.ShowTime);
                        break;
                    case "ShowDesc":
                        if (currentSetting.ShowDesc != oldSetting.ShowDesc)
                        {
                            hasModified = true;
                        }
                        se.setNewIntValue(getInt(currentSetting.ShowDesc));
                        break;
                    case "ShowDescTogether":
                        if (currentSetting.ShowDescTogether != oldSetting.ShowDescTogether)
                        {
                            hasModified = true;
                        }
                        se.setNewIntValue(getInt(currentSetting.ShowDescTogether));
                        break;
                    case "Random":
                        if (currentSetting.Random != oldSetting.Random)
                        {
                            hasModified = true;
                        }
                        se.setNewIntValue(getInt(currentSetting.Random));
                        break;
                    case "Gyaku":
                        if (currentSetting.Gyaku != oldSetting.Gyaku)
                        {
                            hasModified = true;
                        }
                        se.setNewIntValue(getInt(currentSetting.Gyaku));
                        break;
                    case "HideRembered":
                        if (currentSetting.HideRembered != oldSetting.HideRembered)
                        {
                            hasModified = true;
                        }
                        se.setNewIntValue(getInt(currentSetting.HideRembered));
                        break;
                    case "ShowBalloon":
                        if (currentSetting.ShowBalloon != oldSetting.ShowBalloon)
                        {
                            hasModified = true;
                        }
                        se.setNewIntValue(getInt(currentSetting.ShowBalloon));
                        break;
                    case "EBWinDicDir":
                        if (currentSetting.EBWinDicDir != oldSetting.EBWinDicDir)
                        {
                            hasModified = true;
                        }
                        se.StrNewValue = currentSetting.EBWinDicDir;
                        break;
                    case "BSDicDir":
                        if (currentSetting.BSDicDir != oldSetting.BSDicDir)
                        {
                            hasModified = true;
                        }
                        se.StrNewValue = currentSetting.BSDicDir;
                        break;
                    case "DefaultDicIndex":
                        if (currentSetting.DefaultDicIndex != oldSetting.DefaultDicIndex)
                        {
                            hasModified = true;
                        }
                        se.setNewIntValue(currentSetting.DefaultDicIndex);
                        break;
                    case "AutoDic":
                        if (currentSetting.AutoDic != oldSetting.AutoDic)
                        {
                            hasModified = true;
                        }
                        se.setNewIntValue(getInt(currentSetting.AutoDic));
                        break;
                    case "AutoRead":
                        if (currentSetting.AutoRead != oldSetting.AutoRead)
                        {
                            hasModified = true;
                        }
                        se.setNewIntValue(getInt(currentSetting.AutoRead));
                        break;
                    case "DifficultyType":
                        if (currentSetting.DifficultyType != oldSetting.DifficultyType)
                        {
                            hasModified = true;
                        }
                        se.setNewIntValue(currentSetting.DifficultyType);
                        break;
                    case "DifficultyValue":
                        if (currentSetting.DifficultyValue != oldSetting.DifficultyValue)
                        {
                            hasModified = true;
                        }
                        se.setNewIntValue(currentSetting.DifficultyValue);
                        break;
                    case "AllCurve":
                        if (currentSetting.AllCurve != oldSetting.AllCurve)
                        {
                            hasModified = true;
                        }
                        se.setNewIntValue(getInt(currentSetting.AllCurve));
                        break;
                    case "RunType":
                        if (currentSetting.RunType != oldSetting.RunType)
                        {
                            hasModified = true;
                        }
                        se.setNewIntValue(currentSetting.RunType);
                        break;
                    case "DiffAutoAdd":
                        if (currentSetting.DiffAutoAdd != oldSetting.DiffAutoAdd)
                        {
                            hasModified = true;
                        }
                        se.setNewIntValue(getInt(currentSetting.DiffAutoAdd));
                        break;
                    case "DiffAutoMinus":
                        if (currentSetting.DiffAutoMinus != oldSetting.DiffAutoMinus)
                        {
                            hasModified = true;
                        }
                        se.setNewIntValue(getInt(currentSetting.DiffAutoMinus));
                        break;
                    case "ShowCheckPic":
                        if (currentSetting.ShowCheckPic != oldSetting.ShowCheckPic)
                        {
                            hasModified = true;
                        }
                        se.setNewIntValue(getInt(currentSetting.ShowCheckPic));
                        break;
                    case "BookIndex":
                        if (currentSetting.BookIndex != oldSetting.BookIndex)
                        {
                            hasModified = true;
                        }
                        se.setNewIntValue(currentSetting.BookIndex);
                        break;
                    case "StartWord":
                        if (currentSetting.StartWord != oldSetting.StartWord)
                        {
                            hasModified = true;
                        }
                        se.setNewIntValue(currentSetting.StartWord);
                        break;
                    case "ShowWordCount":
                        if (currentSetting.ShowWordCount != oldSetting.ShowWordCount)
                        {
                            hasModified = true;
                        }
                        se.setNewIntValue(currentSetting.ShowWordCount);
                        break;
                    case "WordsPerDay":
                        if (currentSetting.WordsPerDay != oldSetting.WordsPerDay)
                        {
                            hasModified = true;
                        }
                        se.setNewIntValue(currentSetting.WordsPerDay);
                        break;
                    case "StartDate":
                        if (currentSetting.StartDate != oldSetting.StartDate)
                        {
                            hasModified = true;
                        }
                        se.StrNewValue = currentSetting.StartDate;
                        break;
                    case "TaskType":
                        if (currentSetting.TaskType != oldSetting.TaskType)
                        {
                            hasModified = true;
                        }
                        se.setNewIntValue(currentSetting.TaskType);
                        break;
                    case "PartCurve":
                        if (currentSetting.PartCurve != oldSetting.PartCurve)
                        {
                            hasModified = true;
                        }
                        se.setNewIntValue(getInt(currentSetting.PartCurve));
                        break;
                    case "TTSIndex":
                        if (currentSetting.TtsIndex != oldSetting.TtsIndex)
                        {
                            hasModified = true;
                        }
                        se.setNewIntValue(currentSetting.TtsIndex);
                        break;
                    case "TTSRate":
                        if (currentSetting.TtsRate != oldSetting.TtsRate)
                        {
                            hasModified = true;
                        }
                        se.setNewIntValue(currentSetting.TtsRate);
                        break;
                    case "TTSVolumn":
                        if (currentSetting.TtsVolumn != oldSetting.TtsVolumn)
                        {
                            hasModified = true;
                        }
                        se.setNewIntValue(currentSetting.TtsVolumn);
                        break;
                    case "TTSFormat":
                        if (currentSetting.TtsFormat != oldSetting.TtsFormat)
                        {
                            hasModified = true;
                        }
                        se.setNewIntValue(currentSetting.TtsFormat);
                        break;
                    case "NHKPronDir":
                        if (currentSetting.NHKPronDir != oldSetting.NHKPronDir)
                        {
                            hasModified = true;
                        }
                        se.StrNewValue = currentSetting.NHKPronDir;
                        break;
                    case "NHKPronFirst":
                        if (currentSetting.NHKPronFirst != oldSetting.NHKPronFirst)
                        {
                            hasModified = true;
                        }
                        se.setNewIntValue(getInt(currentSetting.NHKPronFirst));
                        break;
                    case "WordFontSize":
                        if (currentSetting.WordFondSize != oldSetting.WordFondSize)
                        {
                            hasModified = true;
                        }
                        se.setNewIntValue(currentSetting.WordFondSize);
                        break;
                    case "MaxWordCount":
                        if (currentSetting.MaxWordCount != oldSetting.MaxWordCount)
                        {
                            hasModified = true;
                        }
                        se.setNewIntValue(currentSetting.MaxWordCount);
                        break;
                    case "Language":
                        if (currentSetting.Language != oldSetting.Language)
                        {
                            hasModified = true;
                        }
                        se.StrNewValue = currentSetting.Language;
                        break;
                    case "ShowCNCalendar":
                        bool current = currentSetting.ShowCNCalendar;
                        bool old = oldSetting.ShowCNCalendar;
                        if (current != old)
                        {
                            hasModified = true;
                        }
                        se.setNewIntValue(getInt(current));
                        break;
                    case "BackgroundImage":
                        if (currentSetting.BackgroundImage != oldSetting.BackgroundImage)
                        {
                            hasModified = true;
                        }
                        se.StrNewValue = currentSetting.BackgroundImage;
                        break;
                    case "BackColor":
                        if (currentSetting.BackColor != oldSetting.BackColor)
                        {
                            hasModified = true;
                        }
                        se.StrNewValue = currentSetting.BackColor;
                        break;
                    case "AutoCheckVer":
                        if (currentSetting.AutoCheckVer != oldSetting.AutoCheckVer)
                        {
                            hasModified = true;
                        }
                        se.setNewIntValue(getInt(currentSetting.AutoCheckVer));
                        break;
                    case "IgnoreVer":
                        if (currentSetting.IgnoreVer != oldSetting.IgnoreVer)
                        {
                            hasModified = true;
                        }
                        se.StrNewValue = currentSetting.IgnoreVer;
                        break;
                }
                if (se.getNewIntValue() == -100)
                {
                    se.setNewIntValue(se.getIntValue());
                }
            }
            return hasModified;
        }
        /// <summary>
        /// 根据标记是否存在设置为数字（Setting类中的属性）
        /// </summary>
        /// <param name="value">数字</param>
        /// <returns></returns>
        private int getInt(bool value)
        {
            if (value)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// 保存设置文件
        /// </summary>
        /// <param name="preSettingList">文件头部的注释</param>
        /// <param name="startupPath">程序启动目录</param>
        /// <returns></returns>
        public bool saveSetting(List<String> preSettingList , String startupPath)
        {
            String configPath = startupPath + configDirName;
            String strSettingFileName;
            StreamWriter sw;

            if (File.Exists(configPath + strDefaultSettingFileName))
            {
                strSettingFileName = configPath + strDefaultSettingFileName;
            }
            else
            {
                errorMsg = "message.not_found_specified_setting_file";
                strSettingFileName = configPath + strDefaultSettingFileName;
            }

            try
            {
                //备份原始设置文件
                if (!File.Exists(strSettingFileName + ".original"))
                {
                    File.Copy(strSettingFileName, strSettingFileName + ".original");
                }
                if (File.Exists(strSettingFileName + ".bak"))
                {
                    File.Delete(strSettingFileName + ".bak");
                }
                File.Copy(strSettingFileName, strSettingFileName + ".bak");
                //写入修改后的内容
                sw = new StreamWriter(strSettingFileName, false, Encoding.UTF8);
            }
            catch (FileNotFoundException ex)
            {
                errorMsg = "message.not_found_setting_file\n" + ex.ToString();
                return false;
            }
            catch (Exception ex)
            {
                errorMsg = "message.open_setting_file_error:\n" + ex.Message;
                return false;
            }
            try
            {
                //写入文件
                foreach (String comment in preSettingList)
                {
                    sw.WriteLine(comment);
                }

                sw.WriteLine("--Last updated: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                sw.WriteLine("");
                sw.WriteLine("");
                sw.WriteLine(Value.STR_SETTING_TITLE);

                foreach (Value se in settingList)
                {
                    if (se.IsComment)
                    {
                        sw.WriteLine(se.getKey());
                        continue;
                    }
                    if (se.BInt
                        && String.IsNullOrEmpty(se.StrNewValue))
                    {
                        sw.WriteLine(se.getKey() + CHR_EQUAL + se.getNewIntValue());
                    }
                    else
                    {
                        sw.WriteLine(se.getKey() + CHR_EQUAL + se.StrNewValue);
                    }
                }
                sw.WriteLine("");
                sw.WriteLine("");
                sw.WriteLine(Value.STR_BOOKLIST_TITLE);
                foreach (Value value in bookListAll)
                {
                    if (value.IsComment)
                    {
                        sw.WriteLine(value.getKey());
                        continue;
                    }
                    sw.WriteLine(value.getKey() + CHR_EQUAL + value.getValue());
                }
            }
            catch
            {
                return false;
            }
            finally
            {
                sw.Close();
            }
            return true;
        }
        /// <summary>
        /// 根据记忆难度生成的预备方法 新添加的单词难度相同，配合getMinMaxValue方法得到最大值和最小值范围（不含当前值）
        /// </summary>
        /// <param name="currentSetting">当前的设置</param>
        /// <returns> 最大值和最小值范围 min max flg in (min,max)</returns>
        private int[] getMinMaxValue(Setting currentSetting)
        {
            int iMaxFlgValue = Value.MAX_DIFFICULTY + 1; // 设置的最大值配合 <设置为上限 功能使用
            int iMinFlgValue = -1;
            int iDifficultyValue = currentSetting.DifficultyValue;
            if (iDifficultyValue >= 0)
            {
                switch (currentSetting.DifficultyType)
                {
                    case 0://'只练习选中的状态'
                        break;
                    case 1://'屏蔽比选中的小的'
                        iMinFlgValue = iDifficultyValue;
                        break;
                    case 2://'屏蔽比选中的大的'
                        iMinFlgValue = iDifficultyValue - 1;
                        break;
                    case 3://'屏蔽掉选中的'
                        iMaxFlgValue = iDifficultyValue + 1;
                        iMinFlgValue = iDifficultyValue - 1;
                        break;
                    case 4://'取消上限(取消下限相同)'
                        iMaxFlgValue = iDifficultyValue + 1;
                        iMinFlgValue = -1;
                        break;
                    case 5://'设置为上限'
                        iMaxFlgValue = iDifficultyValue;
                        iMinFlgValue = -1;
                        break;
                }
            }
            return new int[] { iMinFlgValue, iMaxFlgValue };
        }
        /// <summary>
        /// 根据当前配置生成当前的单词列表 这个列表再配合getArrangedList方法得到操作列表
        /// </summary>
        /// <param name="currentSetting">当前配置</param>
        /// <param name="wordsListAll">全部的单词列表</param>
        /// <param name="selectedDay">如果使用艾宾浩斯记忆曲线 选中的天</param>
        /// <param name="hidRem">是否隐藏记住的</param>
        /// <returns>当前的单词列表</returns>
        public List<Word> getWordsListCurrent(Setting currentSetting, List<Word> wordsListAll , int selectedDay, bool hidRem)
        {
            selectedDay += 1;
            List<Word> wordsListCurrent = new List<Word>();//记录按配置信息添加后的单词列表
            int[] iMinMaxFlgArray = getMinMaxValue(currentSetting);
            //如果使用艾宾浩斯 单词数取决于课数 而非设定的单词数 因为知道了课的数量后才能知道具体的单词数
            if (currentSetting.AllCurve)
            {
                int iAllClassCount = wordsListAll.Count / currentSetting.WordsPerDay;
                int iLastClassCount = wordsListAll.Count % currentSetting.WordsPerDay;//单词
                if(iLastClassCount > 0){
                    iAllClassCount += 1;
                }
                //注意：返回值里课数从1开始
                List<int> dayList = memoryCurve.getLearnList(selectedDay, iAllClassCount);
                int iFirstWordIndex;
                int iEndWordIndex;
                switch (currentSetting.TaskType)
                {
                    case 0://'今日任务'
                        //注意：课数判断时与“今日课”比较时用“课数”来比较，注意去掉的时候判断下标的时候课数要先-1
                        if (!dayList.Contains(selectedDay))//今天未学的课 不显示
                        {
                            break;
                        }
                        iFirstWordIndex = (selectedDay - 1) * currentSetting.WordsPerDay;
                        iEndWordIndex = selectedDay * currentSetting.WordsPerDay;
                        for (int index = iFirstWordIndex; index < iEndWordIndex; index++)
                        {
                            if (index >= wordsListAll.Count)
                            {
                                break;
                            }
                            if (checkAdd(wordsListAll[index], iMinMaxFlgArray, hidRem))
                            {
                                wordsListCurrent.Add(wordsListAll[index]);
                            }
                        }
                        break;
                    case 1://'非今日任务'
                        //注意：课数判断时与“今日课”比较时用“课数”来比较，注意去掉的时候判断下标的时候课数要先-1
                        for (int i = 0; i < dayList.Count; i++)
                        {
                            if (dayList[i] == selectedDay)
                            {
                                continue;
                            }
                            iFirstWordIndex = (dayList[i] - 1) * currentSetting.WordsPerDay;
                            iEndWordIndex = dayList[i] * currentSetting.WordsPerDay;
                            for (int index = iFirstWordIndex; index < iEndWordIndex; index++)
                            {
                                if (index >= wordsListAll.Count)
                                {
                                    break;
                                }
                                if (checkAdd(wordsListAll[index], iMinMaxFlgArray, hidRem))
                                {
                                    wordsListCurrent.Add(wordsListAll[index]);
                                }
                            }
                        }
                        break;
                    case 2://'非默写列表'
                        //注意：课数判断时与“今日课”比较时用“课数”来比较，注意去掉的时候判断下标的时候课数要先-1
                        for (int i = 0; i < dayList.Count; i++)
                        {
                            iFirstWordIndex = (dayList[i] - 1) * currentSetting.WordsPerDay;
                            iEndWordIndex = dayList[i] * currentSetting.WordsPerDay;
                            for (int index = iFirstWordIndex; index < iEndWordIndex; index++)
                            {
                                if (index >= wordsListAll.Count)
                                {
                                    break;
                                }
                                if (checkAdd(wordsListAll[index], iMinMaxFlgArray, hidRem))
                                {
                                    wordsListCurrent.Add(wordsListAll[index]);
                                }
                            }
                        }
                        break;
                }
            }
            else//直接通过指定单词数量 获取单词列表
            {
                int wordsIndex = -1;
                foreach (Word w in wordsListAll)
                {
                    if (checkAdd(w, iMinMaxFlgArray, hidRem))
                    {
                        wordsIndex++;
                        if (wordsIndex >= currentSetting.StartWord - 1)
                        {
                            if (currentSetting.ShowWordCount != 0 && currentSetting.ShowWordCount <= wordsListCurrent.Count)
                            {
                                break;
                            }
                            wordsListCurrent.Add(w);
                        }
                    }
                }
            }
            if (currentSetting.Gyaku)//如果为逆序 列表反转
            {
                wordsListCurrent.Reverse();
            }

            //nhk发音预备数据
            if (nhkWordList.Count > 0)
            {
                String furi;
                NHKWord nhkWord;
                int prefixLength;
                int[] arrCompareHani;
                int nhkIndex;
                    
                foreach (Word word in wordsListCurrent)
                {
                    if (String.IsNullOrEmpty(word.SoundId) 
                        && !String.IsNullOrEmpty(word.getRead()))
                    {
                        //假名转片假名
                        furi = MyTool.changeToKata(word.getRead());

                        //假名首字符
                        prefixLength = 2;
                        if (furi.Length == 1)
                        {
                            prefixLength = 1;
                        }
                        //取得此个数的检索判断范围
                        arrCompareHani = getCompareHani(furi.Substring(0, prefixLength));
                        
                        for (nhkIndex = arrCompareHani[0]; nhkIndex < arrCompareHani[1]; nhkIndex++)
                        {
                            nhkWord = nhkWordList[nhkIndex];
                            if (nhkWord.Writing == word.getWord()
                                || nhkWord.Reading == word.getRead()
                                || nhkWord.Reading == furi)
                            {
                                word.SoundId = nhkWord.FileId;
                                break;
                            }
                        }
                    }
                }
            }

            return wordsListCurrent;
        }
        /// <summary>
        /// 根据假名的前一到两个字符取得NHK发音列表中的检索范围
        /// </summary>
        /// <returns>检索范围的开始和结束位置 找不到时为-1</returns>
        public int[] getCompareHani(String firstChar)
        {
            int[] range = { -1, -1 };

            int keyIndex = nhkKeyList.IndexOf(firstChar.Substring(0, 1));
            if (keyIndex == -1)
            {
                return range;
            }
            range[0] = nhkIndexList[keyIndex] - 1;
            range[1] = nhkIndexList[keyIndex + 1];

            //两个假名以上的，再折半缩小判断范围
            if (firstChar.Length == 2)
            {
                keyIndex = nhkKeyList2.IndexOf(firstChar);
                if (keyIndex != -1)
                {
                    if (nhkIndexList2[keyIndex] - 1 > range[0])
                    {
                        range[0] = nhkIndexList2[keyIndex] - 1;
                    }

                    if (nhkIndexList2[keyIndex + 1] < range[1])
                    {
                        range[1] = nhkIndexList2[keyIndex + 1];
                    }
                }
            }

            return range;
        }
        /// <summary>
        /// 判断当前单词是否应被添加 即该单词是否位于难度选定的区间范围内
        /// </summary>
        /// <param name="word">当前单词</param>
        /// <param name="iMinMaxFlgArray">最大值和最小值范围</param>
        /// <param name="hideRem">是否隐藏已记住的单词</param>
        /// <returns>如果该单词位于难度选定的区间范围内 返回true 否则返回false</returns>
        private bool checkAdd(Word word, int[] iMinMaxFlgArray , bool hideRem)
        {
            bool bReturn = false;
            int iFlg = word.getFlg();
            if (iFlg > iMinMaxFlgArray[0]
                && iFlg < iMinMaxFlgArray[1])
            {
                bReturn = true;
            }
            else
            {
                bReturn = false;
            }
            //隐藏记住的
            if (bReturn)
            {
                if (hideRem && word.NewFlg == 0)
                {
                    bReturn = false;
                }
            }
            return bReturn;
        }
        /// <summary>
        /// 该方法配合getWordsListCurrent方法 将单词按配置信息添加完毕后得到的列表进行排序的预备方法 如果设置了随机方式 就对其最随机操作 再根据最终的单词顺序确认学习单词的进度
        /// </summary>
        /// <param name="currentSetting">当前的配置</param>
        /// <param name="wordsListCurrent">当前单词列表（该单词列表由getWordsListCurrent方法生成）</param>
        /// <returns>排序操作后学习该单词的顺序</returns>
        public List<int> getArrangedList(Setting currentSetting, List<Word> wordsListCurrent)
        {
            List<int> arrangedList = new List<int>();
            List<int> arrangedTempList = new List<int>();
            if (wordsListCurrent.Count == 0)
            {
                return arrangedList;
            }
            for (int i = 0; i < wordsListCurrent.Count; i++)
            {
                arrangedList.Add(wordsListCurrent[i].getNo());
            }
            //随机操作
            if (currentSetting.Random)
            {
                for (int i = 0; i < wordsListCurrent.Count; i++)
                {
                    int r = random.Next(0, arrangedList.Count);
                    for (int j = 0; j < wordsListCurrent.Count; j++)
                    {
                        if (wordsListCurrent[j].getNo() == arrangedList[r])
                        {
                            arrangedTempList.Add(j);
                            break;
                        }
                    }
                    arrangedList.RemoveAt(r);
                }
            }
            else
            {
                for (int i = 0; i < wordsListCurrent.Count; i++)
                {
                    arrangedTempList.Add(i);
                }
                arrangedList.Clear();
            }

            //操作到此步操作时 记忆顺序的编号添加到了list里 下一步对此进行操作，容易记住的单词需记忆的顺序放在后面
            for (int i = 0; i < arrangedTempList.Count; i++)
            {
                arrangedList.Add(arrangedTempList[i]);
            }
            arrangedTempList.Clear();
            //根据艾宾浩斯记忆曲线 如需设置 对arrangedList 重新排序
            if (currentSetting.PartCurve)
            {
                int iWordsSum = arrangedList.Count;
                int iMaxDay = iWordsSum + 15 - 1;//15含最后一天的复习以及休息时间 该值为15时是1个单词到15天后记完 负数腾出后面的时间展示后续单词
                int iSelectedDay = 1;
                for (; iSelectedDay <= iMaxDay; iSelectedDay++)
                {
                    //根据当前天计算当天需要的记忆的课
                    List<int> dayList = memoryCurve.getLearnList(iSelectedDay, iWordsSum);
                    //后记的单词在前面 所以倒序循环
                    for (int i = dayList.Count - 1; i >= 0; i--)
                    {
                        arrangedTempList.Add(arrangedList[dayList[i] - 1]);
                    }

                }
                //逆序操作完毕后 在arrangedList中写入结果
                arrangedList.Clear();
                for (int i = 0; i < arrangedTempList.Count; i++)
                {
                    arrangedList.Add(arrangedTempList[i]);
                }
                arrangedTempList.Clear();
            }
            //计算需要记忆的单词数量
            needMemorizedCount = 0;
            foreach (int i in arrangedList)
            {
                if (wordsListCurrent[i].getFlg() > 0)
                {
                    needMemorizedCount += 1;
                }
            }
            return arrangedList;
        }

        /// <summary>
        /// 读取设置文件并设置本类中包含的Setting类的实体类信息 
        /// </summary>
        public void readAndsSetSetting()
        {
            String strConfigPath = startupPath + configDirName;
            String strSettingFileName = "";
            StreamReader sr = null;
            try
            {
                if (File.Exists((strConfigPath + strDefaultSettingFileName)))
                {
                    strSettingFileName = strConfigPath + strDefaultSettingFileName;
                }
                else
                {
                    errorMsg = "message.not_found_specified_setting_file";
                    strSettingFileName = strConfigPath + strDefaultSettingFileName;
                }
                sr = new StreamReader(strSettingFileName, Encoding.UTF8
                );
            }
            catch (FileNotFoundException ex)
            {
                errorMsg = "message.not_found_setting_file\n" + ex.ToString();
                return;
            }
            catch
            {
                errorMsg = "message.open_setting_file_error";
                return;
            }
            
            String line = String.Empty;
            preSettingList.Clear();
            settingList.Clear();
            bookList.Clear();
            bookListAll.Clear();
            //设置已读取行数 为0时读到的是注释行 为1读到的是配置信息 为2时读到的是词库文件列表
            int settingLineCounter = 0;
            int index = -1;
            while (sr.Peek() >= 0)
            {
                line = sr.ReadLine();
                if (line == Value.STR_SETTING_TITLE)//前面3个设置为最后2行 为了格式整齐 做一点整理
                {
                    for (int i = 0; i < 2; i++)
                    {
                        if(String.IsNullOrEmpty(
                            preSettingList[preSettingList.Count - 1])){
                            preSettingList.RemoveAt(preSettingList.Count - 1);
                        }
                    }
                    settingLineCounter = 1;
                    continue;
                }
                else if (line == Value.STR_BOOKLIST_TITLE)//最后的检查却删除2行 为手动编辑时换行操作
                {
                    for (int i = 0; i < 2; i++)
                    {
                        if (String.IsNullOrEmpty(
                            settingList[settingList.Count - 1].getValue()))
                        {
                            settingList.RemoveAt(settingList.Count - 1);
                        }
                    }
                    settingLineCounter = 2;
                    continue;
                }

                switch (settingLineCounter)
                {
                    case 0:
                        if (line.StartsWith("--Last updated: "))
                        {
                            continue;
                        }
                        preSettingList.Add(line);
                        break;
                    case 1:
                        if (line.StartsWith(STR_COMMENT_MARK) || String.IsNullOrEmpty(line))//空行或注释行
                        {
                            settingList.Add(new Value(line, -1, true));
                            continue;
                        }
                        index = line.IndexOf(CHR_EQUAL);//找出等号
                        if (index > -1)
                        {
                            try
                            {
                                settingList.Add(new Value(
                                    line.Substring(0, index),
                                    int.Parse(line.Substring(index + 1))
                                    ));
                            }
                            catch
                            {
                                settingList.Add(new Value(
                                    line.Substring(0, index),
                                    line.Substring(index + 1),
                                    false
                                    ));
                            }
                        }
                        break;
                    case 2:
                        if (line.StartsWith(STR_COMMENT_MARK) || String.IsNullOrEmpty(line))//空行或注释行
                        {
                            bookListAll.Add(new Value(line, null, true));
                            continue;
                        }
                        String[] value = line.Split(CHR_EQUAL);

                        //单词设定格式为:  单词本名 = xxxxx.txt
                        if (value.Length == 2 && value[1].ToUpper().EndsWith(".TXT"))
                        {
                            bookListAll.Add(new Value(value[0], value[1], false));
                        }
                        break;
                }
            }
            foreach (Value v in bookListAll)
            {
                if (!v.IsComment)
                {
                    bookList.Add(v);
                }
            }
            sr.Close();
            sr.Dispose();
            setSetting(settingList);
        }

        private void setSetting(List<Value> settingList)
        {
            currentSetting = new Setting();
            if (settingList.Count > 0)
            {
                for (int i = 0; i < Value.defautlIniSettingList.Count; i++)
                {
                    Value defaultValue = Value.defautlIniSettingList[i];
                    valueToFind = defaultValue;
                    bool contain = settingList.Exists(find);
                    if (!contain)
                    {
                        Value added = new Value(defaultValue.getKey() , defaultValue.getIntValue());
                        added.setValue(defaultValue.getValue());
                        added.IsComment = defaultValue.IsComment;
                        added.BInt = defaultValue.BInt;
                        settingList.Add(added);
                    }
                }
                
                int iSetted;
                foreach (Value se in settingList)
                {
                    switch (se.getKey())
                    {
                        case "Language":
                            currentSetting.Language = se.getValue();
                            break;
                        case "ShowTime":
                            currentSetting.ShowTime = se.getIntValue();
                            break;
                        case "ShowDesc":
                            currentSetting.ShowDesc = getBool(se);
                            break;
                        case "ShowDescTogether":
                            currentSetting.ShowDescTogether = getBool(se);
                            if (!currentSetting.ShowDesc)
                            {
                                currentSetting.ShowDescTogether = false;
                            }
                            break;
                        case "Random":
                            currentSetting.Random = getBool(se);
                            break;
                        case "Gyaku":
                            currentSetting.Gyaku = getBool(se);
                            break;
                        case "HideRembered":
                            currentSetting.HideRembered = getBool(se);
                            break;
                        case "ShowBalloon":
                            currentSetting.ShowBalloon = getBool(se);
                            break;
                        case "EBWinDicDir":
                            String ebWinDir = se.getValue();
                            se.setValue(null);
                            if (String.IsNullOrEmpty(ebWinDir))// 没有设置
                            {
                                ebWinDir = "c" + strEBWinDicDir;
                            }
                            if (Directory.Exists(ebWinDir))//没有搜索到或搜索到的目录
                            {
                                se.setValue(ebWinDir);
                            }
                            else
                            {
                                ebWinDir = "c" + strEBWinDicDir;
                                if (Directory.Exists(ebWinDir))//没有搜索到或搜索到的目录
                                {
                                    se.setValue(ebWinDir);
                                }
                                else {
                                    ebWinDir = "d" + strEBWinDicDir;
                                    if (Directory.Exists(ebWinDir))//没有搜索到或搜索到的目录
                                    {
                                        se.setValue(ebWinDir);
                                    }
                                }
                            }
                            currentSetting.EBWinDicDir = se.getValue();
                            break;
                        case "BSDicDir":
                            String bsDir = se.getValue();
                            se.setValue(null);
                            if (String.IsNullOrEmpty(bsDir))// 没有设置
                            {
                                bsDir = "c" + strBSDicDir;
                            }
                            if (Directory.Exists(bsDir))//没有搜索到或搜索到的目录
                            {
                                se.setValue(bsDir);
                            }
                            else
                            {
                                bsDir = "c" + strBSDicDir;
                                if (Directory.Exists(bsDir))//没有搜索到或搜索到的目录
                                {
                                    se.setValue(bsDir);
                                }
                                else
                                {
                                    bsDir = "d" + strBSDicDir;
                                    if (Directory.Exists(bsDir))//没有搜索到或搜索到的目录
                                    {
                                        se.setValue(bsDir);
                                    }
                                }
                            }
                            currentSetting.BSDicDir = se.getValue();
                            break;
                        case "DefaultDicIndex":
                            currentSetting.DefaultDicIndex = se.getIntValue();
                            break;
                        case "AutoDic":
                            currentSetting.AutoDic = getBool(se);
                            break;
                        case "AutoRead":
                            currentSetting.AutoRead = getBool(se);
                            break;
                        case "DifficultyType":
                            currentSetting.DifficultyType = se.getIntValue();
                            break;
                        case "DifficultyValue":
                            currentSetting.DifficultyValue = se.getIntValue();
                            break;
                        case "AllCurve":
                            currentSetting.AllCurve = getBool(se);
                            break;
                        case "BookIndex":
                            //更换了文件名
                            currentSetting.BookIndex = se.getIntValue();
                            if (currentSetting.BookIndex > bookList.Count - 1)
                            {
                                currentSetting.BookIndex = 0;
                            }
                            if (bookList.Count > 0)
                            {
                                currentSetting.BookFileName = bookList[currentSetting.BookIndex].getValue();
                            }
                            break;
                        case "StartWord":
                            currentSetting.StartWord = se.getIntValue();
                            break;
                        case "ShowWordCount":
                            currentSetting.ShowWordCount = se.getIntValue();
                            break;
                        case "WordsPerDay":
                            if (se.getIntValue() == 0)
                            {
                                se.setIntValue(100);
                            }
                            currentSetting.WordsPerDay = se.getIntValue();
                            break;
                        case "StartDate":
                            currentSetting.StartDate = se.getValue();
                            DateTime dtStartDate = new DateTime(int.Parse(se.getValue().Substring(0, 4))
                                , int.Parse(se.getValue().Substring(5, 2))
                                , int.Parse(se.getValue().Substring(8, 2)));
                            break;
                        case "TaskType":
                            currentSetting.TaskType = se.getIntValue();
                            break;
                        case "PartCurve":
                            currentSetting.PartCurve = getBool(se);
                            break;
                        case "RunType":
                            currentSetting.RunType = se.getIntValue();
                            if (currentSetting.RunType == 3)//听写模式 跟随词典
                            {
                                //听写模式强制跟随词典
                                currentSetting.ShowCheckPic = true;
                            }
                            break;
                        case "DiffAutoAdd":
                            currentSetting.DiffAutoAdd = getBool(se);
                            break;
                        case "DiffAutoMinus":
                            currentSetting.DiffAutoMinus = getBool(se);
                            break;
                        case "ShowCheckPic":
                            if (currentSetting.RunType != 3)//听写模式 跟随词典
                            {
                                //听写模式强制跟随词典
                                currentSetting.ShowCheckPic = getBool(se);
                            }
                            break;
                        case "TTSIndex":
                            currentSetting.TtsIndex = se.getIntValue();
                            break;
                        case "TTSRate":
                            iSetted = se.getIntValue();
                            if (iSetted > 10)
                            {
                                iSetted = 10;
                            }
                            if (iSetted < -10)
                            {
                                iSetted = -10;
                            }
                            currentSetting.TtsRate = iSetted;
                            break;
                        case "TTSVolumn":
                            iSetted = se.getIntValue();
                            if (iSetted > 100)
                            {
                                iSetted = 100;
                            }
                            if (iSetted < 0)
                            {
                                iSetted = 0;
                            }
                            currentSetting.TtsVolumn = iSetted;
                            break;
                        case "TTSFormat":
                            iSetted = se.getIntValue();
                            if (iSetted > (Value.speechAudioFormatType.Length - 1))
                            {
                                iSetted = Value.speechAudioFormatType.Length - 1;
                            }
                            if (iSetted < 0)
                            {
                                iSetted = 0;
                            }
                            currentSetting.TtsFormat = iSetted;
                            break;
                        case "NHKPronDir":
                            String nhkDir = se.getValue();
                            se.setValue(null);
                            if (String.IsNullOrEmpty(nhkDir))// 没有设置
                            {
                                nhkDir = "c" + strNHKDir;
                            }
                            if (Directory.Exists(nhkDir))//没有搜索到或搜索到的目录
                            {
                                se.setValue(nhkDir);
                            }
                            else
                            {
                                nhkDir = "c" + strNHKDir;
                                if (Directory.Exists(nhkDir))//没有搜索到或搜索到的目录
                                {
                                    se.setValue(nhkDir);
                                }
                                else
                                {
                                    nhkDir = "d" + strNHKDir;
                                    if (Directory.Exists(nhkDir))//没有搜索到或搜索到的目录
                                    {
                                        se.setValue(nhkDir);
                                    }
                                }
                            }
                            currentSetting.NHKPronDir = se.getValue();
                            break;
                        case "NHKPronFirst":
                            currentSetting.NHKPronFirst = getBool(se);
                            break;
                        case "WordFontSize":
                            currentSetting.WordFondSize = se.getIntValue();
                            if (se.getIntValue() < 9 || se.getIntValue() > 40)
                            {
                                currentSetting.WordFondSize = 9;
                            }
                            break;
                        case "MaxWordCount":
                            currentSetting.MaxWordCount = se.getIntValue();
                            if (currentSetting.MaxWordCount < 0)
                            {
                                currentSetting.MaxWordCount = iDefaultMaxWordCount;
                            }
                            break;
                        case "ShowCNCalendar":
                            currentSetting.ShowCNCalendar = getBool(se);
                            break;
                        case "BackgroundImage":
                            if (!string.IsNullOrEmpty(se.getValue()))
                            {
                                if (!File.Exists(startupPath + 
#if MONO_LINUX
                                    "/images/" 
#else
                                    "\\images\\" 
#endif
                                    + se.getValue()))
                                {
                                    se.setValue("");//如果文件不存在 防止程序出错 设置为空文件
                                }
                            }
                            currentSetting.BackgroundImage = se.getValue();
                            break;
                        case "BackColor":
                            currentSetting.BackColor = se.getValue();
                            break;
                        case "AutoCheckVer":
                            currentSetting.AutoCheckVer = getBool(se);
                            break;
                        case "IgnoreVer":
                            currentSetting.IgnoreVer = se.getValue();
                            break;
                    }
                }
            }
        }
        private Value valueToFind;
        private bool find(Value value)
        {
            return valueToFind.getKey() == value.getKey();
        }
        private bool getBool(Value value)
        {
            if (value.getIntValue() == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

    }
}
