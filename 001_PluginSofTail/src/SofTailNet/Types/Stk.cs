/*
 * Polls a text file on a background thread and forwards each newly appended line to one of three
 * outputs. Stk.Play starts TailThread, which reopens the file every interval milliseconds, resumes
 * at the saved byte offset, and removes quotes and, when enabled, a leading timestamp from each
 * line. It then sends the line to a client object, to an external process, or to the overridable
 * AddTailLine, depending on the talk engine. formatPath turns <...> segments of the configured
 * path into date placeholders, so the file followed can change with the current date. The engine,
 * encoding, path and culture are set before Play; the volatile tail_on flag is shared between the
 * caller and the thread, and two mutexes guard the timestamp flag and the encoding.
 */
using System;
using System.Text;
using System.IO;

namespace SofTailNet.Types
{
    /// <summary>
    /// 読上げ使用エンジン
    /// </summary>
    public enum TalkEngine { Softalk, Bouyomichan, SofTalk_Plugin };
}//SofTailNet.Types

namespace SofTailCore
{
    //******************************************************
    // デバッグ用 Write-Only クラス
    //******************************************************
    public static class DBG
    {
        /// <summary>
        /// The body is empty, so every DbgOut call in this namespace discards its message.
        /// </summary>
        public static void DbgOut(string msg)
        {
        }
    }

    /// <summary>
    /// Expands a path pattern into a concrete file name using the current date and time, formatted
    /// in the given culture.
    /// </summary>
    class formatPath
    {
        public string pathStr;  // 動的パス文字列
        public string cultureName;
        /// <summary>
        /// Static, so the counter is shared by every formatPath instance; getpath resets it to 0
        /// before each expansion.
        /// </summary>
        static int i;

        // 文字列置き換えコールバック用
        private string RXcounter(System.Text.RegularExpressions.Match m)
        {
            // Turns a match such as <yyyyMMdd> into {0:yyyyMMdd} when i is 0, replacing every <
            // and > inside the match, and then advances i.
            string v = m.ToString().Replace("<", "{" + i.ToString() + ":").Replace(">", "}");
            i++;
            return v;
        }

        public string getpath()
        {
            string rxString;
            string str = pathStr;
            i = 0;
            // The pattern is greedy, so C:\log\<yyyy>\<MM>.txt gives one match, "<yyyy>\<MM>",
            // which becomes {0:yyyy}\{0:MM}; every placeholder therefore points to the single
            // DateTime argument. A path with no <...> passes through unchanged.
            rxString = System.Text.RegularExpressions.Regex.Replace(str, @"<.+>", RXcounter);
            string path = "";
            // An unknown culture name throws here, outside the try below, so the exception reaches
            // the caller.
            System.Globalization.CultureInfo cul = new System.Globalization.CultureInfo(cultureName);
            try {
                // Because the chosen culture is used, MMMM or dddd produce month and weekday names
                // in that language; a stray { or } in the path throws FormatException, and the
                // path becomes an empty string.
                path = string.Format(cul, rxString, System.DateTime.Now);
            } catch(FormatException ex) {
                DBG.DbgOut(ex.Message);
                path = "";
            }
            DBG.DbgOut("path really used is " + path);
            return path;
        }
    }


    //******************************************************
    // Stk Class
    //******************************************************
    public class Stk
    {
        private formatPath fp;
        /// <summary>
        /// Written by Play, Stop and the tail thread itself, and read by the thread's loop;
        /// volatile so the loop sees changes made on other threads.
        /// </summary>
        public volatile bool tail_on;
        public string textfile { get; set; }      // 監視対象ファイル
        public string stkPath { get; set; }       // softalk.exe
        public string cultureName { get; set; }   // 月、日を翻訳するカルチャー名
        /// <summary>
        /// Milliseconds to sleep between polls, and also the wait after the file was not found.
        /// </summary>
        public int interval { get; set; }         // 監視間隔。デフォルト 1000ms

        /// <summary>
        /// Changed in setAbbrevDate under mutex_abbrevDate; the tail thread holds the same mutex
        /// while it cleans each line.
        /// </summary>
        private bool m_abbrevDate;                // [00/00/00][00:00:00] を省略するか
        private System.Threading.Mutex mutex_abbrevDate;
        /// <summary>
        /// mutex_encoding guards the assignment in setEncoding.
        /// </summary>
        private System.Text.Encoding m_encoding; // 文字コード
        private System.Threading.Mutex mutex_encoding;

        /// <summary>
        /// Decides where TailThread sends each line; setTalkEngine changes it only while stopped.
        /// </summary>
        SofTailNet.Types.TalkEngine m_talkEngine;
        // 正規表現 省略呪文
        System.Text.RegularExpressions.Regex rx_date, rx_quot;
        /// <summary>
        /// Thread running TailThread; each Play replaces it with a new one.
        /// </summary>
        System.Threading.Thread thr_stk = null;    // 監視プロセススレッド


        /// <summary>
        /// The base version discards lines; subclasses override it to receive each line when the
        /// engine is SofTalk_Plugin.
        /// </summary>
        public virtual void AddTailLine(string str)
        {
            
        }

        //------------------------------------------------
        // コンストラクタ
        //------------------------------------------------
        public Stk()
        {
            DBG.DbgOut("SofTailCore start.\n");
            // Matches a bracketed stamp at line start made of three two-digit fields separated by
            // slashes, followed by three two-digit fields separated by colons.
            rx_date = new System.Text.RegularExpressions.Regex(@"^\[\d{2}/\d{2}/\d{2}\]\[\d{2}:\d{2}:\d{2}\]");
            // Matches each single or double quote so that all of them can be removed from a line.
            rx_quot = new System.Text.RegularExpressions.Regex(@"('|"")");
            mutex_abbrevDate = new System.Threading.Mutex();
            mutex_encoding = new System.Threading.Mutex();

            // Defaults are timestamps stripped, UTF-8, stopped, and a 1000 ms poll interval.
            m_abbrevDate = true;
            m_encoding = System.Text.Encoding.UTF8;
            tail_on = false;
            interval = 1000;  // msec
            fp = new formatPath();
        }

        //------------------------------------------------
        // デストラクタ
        //------------------------------------------------
        ~Stk()
        {
            // Ends a thread that is still present before releasing both mutexes.
            if (!(thr_stk is null)) { this.thr_stk.Abort(); }
            mutex_abbrevDate.Close();
            mutex_encoding.Close();
            DBG.DbgOut("SofTailCore exit.\n");
        }


        public void setAbbrevDate(bool b)
        {
            // Waiting on the mutex delays the change until the tail thread finishes the line it is
            // cleaning.
            mutex_abbrevDate.WaitOne();
            m_abbrevDate = b;
            mutex_abbrevDate.ReleaseMutex();
        }


        public bool setEncoding(string encoding)
        {
            this.mutex_encoding.WaitOne();
            // An unknown name makes GetEncoding throw ArgumentException; the previous encoding is
            // then kept and false is returned, with the mutex released on both paths.
            try { this.m_encoding = System.Text.Encoding.GetEncoding(encoding); }
            catch (ArgumentException e)
            {
                DBG.DbgOut(e.Message + "\n");
                mutex_encoding.ReleaseMutex();
                return false;
            }
            mutex_encoding.ReleaseMutex();
            return true;
        }

        public bool setTalkEngine(SofTailNet.Types.TalkEngine engine)
        {
            // The engine can change only while stopped, so a running thread never sees it switch
            // during a pass.
            if (!this.tail_on){
                this.m_talkEngine = engine;
                return true;
            }

            return false;
        }


        // Stkプロセスを開始
        public bool Play()
        {
            DBG.DbgOut("Play");

            // The flag is set before the thread starts so that its while loop is entered.
            this.tail_on = true;
            this.thr_stk = new System.Threading.Thread(TailThread);
            this.thr_stk.Start();

            return true;
        }


        //------------------------------------------------
        // Stkプロセスを終了
        //------------------------------------------------
        public bool Stop()
        {
            if(this.thr_stk != null) {
                // Abort ends the thread wherever it is, including during Sleep; clearing the flag
                // lets callers such as the plugin's button treat the tail as stopped.
                this.thr_stk.Abort();
            }
            tail_on = false;
            return true;
        }


        /// <summary>
        /// Loop body of the tail: each pass expands the path, opens the file, picks a start offset,
        /// reads and dispatches every complete or trailing line, saves the new offset, closes the
        /// file and sleeps.
        /// </summary>
        private void TailThread()
        {
            FileStream fs = null;
            FNF.Utility.BouyomiChanClient bc = null;
            StreamReader sr = null;
            Int64 fpos = 0;      // ファイル位置ポインタ
            Int64 fposaf = 0;
            string str_lastpath = null;
           
            // ファイルが見つからなかったかどうか
            bool bol_notfound;
            bool bol_firstopen;

            DBG.DbgOut("TailThread Start.\n");
            // A TalkTaskCount read checks that the client can be reached; if it throws, tailing
            // stops before any file is opened.
            if(m_talkEngine == SofTailNet.Types.TalkEngine.Bouyomichan) {
                DBG.DbgOut("Initialize BouyomiChanClient...");
                bc = new FNF.Utility.BouyomiChanClient();
                try { _ = bc.TalkTaskCount; } 
                catch(Exception ex) {
                    DBG.DbgOut("\n" + ex.Message);
                    tail_on = false;
                    return;
                }
                DBG.DbgOut(bc.ToString() + "...Done\n");
            }

            bol_notfound = false;
            bol_firstopen = true;
            // Path pattern and culture are copied once here, so later changes to textfile or
            // cultureName apply only after Stop and Play.
            fp.pathStr = textfile;
            fp.cultureName = cultureName;

            while(tail_on)
            {
                try{
                    // The path is recomputed on every pass so a date-based name can move to a new
                    // file; FileShare.ReadWrite | FileShare.Delete lets the writer keep appending
                    // to, or delete, the file while it is open here.
                    fs = new FileStream(fp.getpath(), FileMode.Open,
                        FileAccess.Read, FileShare.ReadWrite | FileShare.Delete);
                }
                catch(FileNotFoundException ex) {
                    // Marks that the file was missing, so once it appears it is read from the
                    // start; this also applies when it is missing on the very first pass.
                    bol_notfound = true;
                    DBG.DbgOut(ex.ToString() + "\n");
                    DBG.DbgOut(fp.getpath() + " Not Found.\n");
                    System.Threading.Thread.Sleep(interval);
                    if(tail_on) continue; else {tail_on = false; return;}
                }
                catch(UnauthorizedAccessException ex) {
                    DBG.DbgOut(ex.ToString() + "\n");
                    DBG.DbgOut(fp.getpath() + " Unauthorized.\n");
                    // Denied access is retried after 50 ms rather than after the full interval.
                    System.Threading.Thread.Sleep(50);
                    if(tail_on) continue; else {tail_on = false; return;}
                }
                catch(Exception ex) {
                    // Any other failure, including an unknown culture name or an empty path from
                    // getpath, clears the flag and ends the thread.
                    DBG.DbgOut(ex.ToString() + "\n"); tail_on = false; return;
                }


                // ファイル先頭位置にシーク。
                if(bol_notfound) {
                    fpos = fs.Seek(0, SeekOrigin.Begin);
                    bol_notfound = false;
                    bol_firstopen = false;
                } else if(bol_firstopen) {
                    // First successful open of a file that already existed: start at the end so
                    // text written before Play is not read.
                    fpos = fs.Seek(0, SeekOrigin.End);
                    bol_firstopen = false;
                } else if(fs.Name != str_lastpath) {
                    // The date-based path now names another file, which is read from its start.
                    fpos = fs.Seek(0, SeekOrigin.Begin);
                } else if(fpos > fs.Seek(0, SeekOrigin.End)) {
                    // An offset beyond the current length means the file has shrunk; for example,
                    // fpos 500 with a 300-byte file moves fpos to 300, and nothing is read until
                    // the file grows.
                    fpos = fs.Seek(0, SeekOrigin.End);
                } else {
                    // Otherwise resume at the saved offset; with fpos 500 and an 800-byte file,
                    // only the last 300 bytes are read.
                    fpos = fs.Seek(fpos, SeekOrigin.Begin);

                }
                // Kept so the next pass can tell whether the expanded path now names a different
                // file.
                str_lastpath = fs.Name;

                // The encoding is read at each open, so a setEncoding call applies from the next
                // pass.
                sr = new StreamReader(fs, this.m_encoding);
                try
                {
                    string line;
                    while((line = sr.ReadLine()) != null)
                    {
                        mutex_abbrevDate.WaitOne();
                        try
                        {
                            // Quotes are always removed, the timestamp only when m_abbrevDate is
                            // set, all under the mutex so the flag cannot change partway through a
                            // line.
                            line = rx_quot.Replace(line, "");
                            if(this.m_abbrevDate)
                            {
                                line = rx_date.Replace(line, "");
                            }
                        }
                        finally
                        {
                            mutex_abbrevDate.ReleaseMutex();
                        }
                        // StreamReader reads ahead in blocks, so this is where its buffer ends,
                        // not where this line ends; after the last line it equals the end of the
                        // data read.
                        fpos = fs.Seek(0, SeekOrigin.Current);
                        DBG.DbgOut(line + "\n");
                        if(m_talkEngine == SofTailNet.Types.TalkEngine.Bouyomichan) {
                            bc.AddTalkTask(line);
                        } else if(m_talkEngine == SofTailNet.Types.TalkEngine.Softalk) {
                            // 最後にプロセスを始める感じで。
                            System.Diagnostics.Process prs = new System.Diagnostics.Process();
                            // Starts one process per line at stkPath with the line appended to its
                            // arguments, without waiting for it to finish; a failure to start is
                            // only logged.
                            prs.StartInfo.FileName = this.stkPath;
                            prs.StartInfo.UseShellExecute = false;
                            prs.StartInfo.CreateNoWindow = true;
                            prs.StartInfo.Arguments = "/X:1 /W:" + line;
                            try { prs.Start(); } catch(Exception ex) { DBG.DbgOut(ex.Message + "\n"); }
                            DBG.DbgOut("Softalk process End");
                        }
                        else if(m_talkEngine == SofTailNet.Types.TalkEngine.SofTalk_Plugin) {
                            AddTailLine(line);
                        }
                    }
                    // The offset reached after reading all available data is kept as the start for
                    // the next pass.
                    fposaf = fs.Seek(0, SeekOrigin.Current);
                    if(fpos != fposaf)
                    {
                        fpos = fposaf;
                        DBG.DbgOut("Offset: " + fpos.ToString() + "\n");
                    }
                }
                finally
                {
                    // Reader and stream are closed on every pass, including after a failure, so
                    // the file is not held open during the sleep.
                    sr.Close();
                    fs.Close();
                }
                System.Threading.Thread.Sleep(this.interval);
            }
            // The client exists only for the Bouyomichan engine, so it is disposed only in that
            // case.
            if(m_talkEngine == SofTailNet.Types.TalkEngine.Bouyomichan) {
                bc.Dispose();
            }
            DBG.DbgOut("TailThread End.\n");
            return;
        }

    }//Stk Class



}//SofTailCore
