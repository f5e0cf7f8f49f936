/*
 * Appends trace text to a log file, starting each new line with the time and thread id when
 * TraceOutputOptions asks for them. Write and WriteLine take one lock, so for each call the
 * line-start flag, the size check, any roll and the append happen together.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace HelperLibrary
{
    /// <summary>
    /// Writes every trace line to a text file. When the file would pass MaxFileSize it becomes
    /// piece 1 ("name.log.1"), older pieces move up one number, and at most PiecesCount pieces
    /// are kept, the file being written included.
    /// </summary>
    public class TextLogWriterTraceListener : TraceListener
    {
        private readonly object sync = new object();
        /// <summary>
        /// True when the next text begins a line: text after WriteLine gets the prefix, text after
        /// Write continues the line without it.
        /// </summary>
        private bool lineStart = true;

        public TextLogWriterTraceListener(string fileName, string name)
            : base(name)
        {
            FileName = fileName;
            MaxFileSize = 50L * 1024 * 1024;
            PiecesCount = 5;
        }

        public string FileName { get; private set; }

        public long MaxFileSize { get; set; }

        public int PiecesCount { get; set; }

        public override void Write(string message)
        {
            lock (sync)
            {
                string text = (lineStart ? Prefix() : "") + message;
                Append(text);
                lineStart = false;
            }
        }

        public override void WriteLine(string message)
        {
            lock (sync)
            {
                string text = (lineStart ? Prefix() : "") + message + Environment.NewLine;
                Append(text);
                lineStart = true;
            }
        }

        private string Prefix()
        {
            string prefix = "";
            if ((TraceOutputOptions & TraceOptions.DateTime) != 0)
                prefix += DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " ";
            if ((TraceOutputOptions & TraceOptions.ThreadId) != 0)
                prefix += "[" + Thread.CurrentThread.ManagedThreadId + "] ";
            return prefix;
        }

        private void Append(string text)
        {
            FileInfo file = new FileInfo(FileName);
            // An empty or missing file never rolls, so one text larger than MaxFileSize is still
            // written whole; the size added is the text's character count.
            if (file.Exists && file.Length > 0 && file.Length + text.Length > MaxFileSize)
                Roll();
            // The file is opened and closed on each call, and FileShare.ReadWrite lets others read
            // it meanwhile.
            using (FileStream fs = new FileStream(FileName, FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
            using (StreamWriter sw = new StreamWriter(fs))
                sw.Write(text);
        }

        private void Roll()
        {
            // Piece 0 is the file itself; the oldest piece is overwritten by the one before it.
            for (int i = PiecesCount - 1; i >= 1; i--)
            {
                string from = PieceName(i - 1);
                // With PiecesCount 5 this moves .3 to .4, .2 to .3, .1 to .2 and the file to .1;
                // deleting the target first lets File.Move succeed.
                if (File.Exists(PieceName(i)))
                    File.Delete(PieceName(i));
                if (File.Exists(from))
                    File.Move(from, PieceName(i));
            }
            // With PiecesCount 1 or less the loop does nothing and only this delete clears the
            // log.
            if (File.Exists(FileName))
                File.Delete(FileName);
        }

        private string PieceName(int piece)
        {
            return piece == 0 ? FileName : FileName + "." + piece;
        }
    }
}
