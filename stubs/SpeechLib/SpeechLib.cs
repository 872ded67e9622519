// Stand-in for the Windows speech engine's COM interop (SpeechLib), which does not exist off
// Windows. It holds only the members Learn calls: a short fixed list of voices, and Speak writes
// one line to standard error naming the voice, rate, volume, output format and text.
using System;

namespace SpeechLib
{
    public enum SpeechAudioFormatType
    {
        SAFTDefault = -1,
        SAFT8kHz16BitMono = 6,
        SAFT11kHz16BitMono = 10,
        SAFT16kHz16BitMono = 18,
        SAFT22kHz16BitMono = 22,
        SAFT44kHz16BitMono = 34,
        SAFT48kHz16BitMono = 38
    }

    [Flags]
    public enum SpeechVoiceSpeakFlags
    {
        SVSFDefault = 0,
        SVSFlagsAsync = 1
    }

    /// <summary>One installed voice.</summary>
    public class SpObjectToken
    {
        private readonly string description;

        public SpObjectToken(string description)
        {
            this.description = description;
        }

        public string GetDescription(int locale = 0)
        {
            return description;
        }
    }

    /// <summary>The list GetVoices returns.</summary>
    public class ISpeechObjectTokens
    {
        private readonly SpObjectToken[] tokens;

        public ISpeechObjectTokens(SpObjectToken[] tokens)
        {
            this.tokens = tokens;
        }

        public int Count
        {
            get { return tokens.Length; }
        }

        public SpObjectToken Item(int index)
        {
            return tokens[index];
        }
    }

    public class SpAudioFormat
    {
        public SpeechAudioFormatType Type { get; set; } = SpeechAudioFormatType.SAFTDefault;
    }

    public class ISpeechBaseStream
    {
        public SpAudioFormat Format { get; set; } = new SpAudioFormat();
    }

    public interface SpVoice
    {
        SpObjectToken Voice { get; set; }
        ISpeechBaseStream AudioOutputStream { get; set; }
        bool AllowAudioOutputFormatChangesOnNextSet { get; set; }
        int Rate { get; set; }
        int Volume { get; set; }
        ISpeechObjectTokens GetVoices(string requiredAttributes = "", string optionalAttributes = "");
        int Speak(string text, SpeechVoiceSpeakFlags flags = SpeechVoiceSpeakFlags.SVSFDefault);
    }

    public class SpVoiceClass : SpVoice
    {
        private static readonly SpObjectToken[] voices =
        {
            new SpObjectToken("Stand-in Japanese Voice"),
            new SpObjectToken("Stand-in Chinese Voice"),
            new SpObjectToken("Stand-in English Voice")
        };

        public SpObjectToken Voice { get; set; } = voices[0];
        public ISpeechBaseStream AudioOutputStream { get; set; } = new ISpeechBaseStream();
        public bool AllowAudioOutputFormatChangesOnNextSet { get; set; } = true;
        public int Rate { get; set; }
        public int Volume { get; set; } = 100;

        /// <summary>Every line Speak wrote, oldest first.</summary>
        public static readonly System.Collections.Generic.List<string> Spoken = new System.Collections.Generic.List<string>();

        /// <summary>
        /// Both attribute filters are ignored and the same three voices always return, unlike SAPI,
        /// which returns the installed voices matching them.
        /// </summary>
        public ISpeechObjectTokens GetVoices(string requiredAttributes = "", string optionalAttributes = "")
        {
            return new ISpeechObjectTokens(voices);
        }

        /// <summary>
        /// Plays no audio and ignores flags, including SVSFlagsAsync: it logs the line and returns
        /// 0, whereas SAPI speaks the text and returns a stream number.
        /// </summary>
        public int Speak(string text, SpeechVoiceSpeakFlags flags = SpeechVoiceSpeakFlags.SVSFDefault)
        {
            string line = string.Format("SpeechLib: voice={0} rate={1} volume={2} format={3} text={4}",
                Voice.GetDescription(), Rate, Volume, AudioOutputStream.Format.Type, text);
            Spoken.Add(line);
            Console.Error.WriteLine(line);
            return 0;
        }
    }
}
