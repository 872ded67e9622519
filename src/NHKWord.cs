/*
 * Holds one NHK dictionary entry: its written form, its reading and the ID of its sound file, each
 * behind a plain get/set property.
 */
using System;

namespace Learn
{
    public class NHKWord
    {
        private String writing;
        private String reading;
        /// <summary>
        /// The default "0" is the value MyTool.getNHKWavFileName treats as no sound, so a word
        /// built without an ID finds no file.
        /// </summary>
        private String fileId = "0";

        public NHKWord()
        {

        }

        public NHKWord(string writing, string reading, string fileId)
        {
            this.writing = writing;
            this.reading = reading;
            this.fileId = fileId;
        }

        /// <summary>
        /// 原型 
        /// </summary>
        public string Writing
        {
            get { return writing; }
            set { writing = value; }
        }

        /// <summary>
        /// 发音意义
        /// </summary>
        public string Reading
        {
            get { return reading; }
            set { reading = value; }
        }

        /// <summary>
        /// 发音文件编号
        /// </summary>
        public string FileId
        {
            get { return fileId; }
            set { fileId = value; }
        }
    }
}
