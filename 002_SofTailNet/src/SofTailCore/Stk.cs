/*
 * Polls a text file on a worker thread and speaks each new line through one of three outputs. Play
 * starts TailThread, which reopens the file every interval milliseconds and resumes from a saved
 * byte offset. It strips quotes and, optionally, a leading timestamp from each line, then hands
 * the line to a speech client, to a launched process or to the overridable AddTailLine. The
 * volatile tail_on flag is shared between the caller and the worker. Stop aborts the worker, whose
 * finally block closes the streams.
 */
using System.Text;
using System.Threading;
using System.IO;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.Windows.Forms;
using FNF.Utility;
using SofTailNet.Types;
using System;

namespace SofTailCore
{
    public class Stk
    {
        #region instance variable
        private formatPath fp;
        #endregion
        #region property
        /// <summary>
        /// Written by Play, Stop and the worker, and read by the worker's loop on each pass;
        /// volatile so that a change made on another thread is seen there.
        /// </summary>
        public volatile bool tail_on;
        public string textfile { get; set; }
        /// <summary>
        /// Executable launched once per line when the engine is TalkEngine.Softalk.
        /// </summary>
        public string stkPath { get; set; }
        /// <summary>
        /// Culture name handed to formatPath to format the date parts of textfile.
        /// </summary>
        public string cultureName { get; set; }
        /// <summary>
        /// Milliseconds between polls and between retries while the file is missing; 1000 by
        /// default.
        /// </summary>
        public int interval {get; set;}
        #endregion

        private bool m_abbrevDate;
        private Mutex mutex_abbrevDate;
        private Encoding m_encoding;
        private Mutex mutex_encoding;
        private TalkEngine m_talkEngine;

        /// <summary>
        /// Matches a leading stamp of the form [nn/nn/nn][nn:nn:nn], which is removed while
        /// m_abbrevDate is true.
        /// </summary>
        Regex rx_date;
        Regex rx_quot;

        #region Function

        /// <summary>
        /// Receives each processed line when the engine is SofTalk_Plugin; it does nothing here, so
        /// a derived class must override it to use that engine.
        /// </summary>
        public virtual void AddTailLine(string str)
        {

        }

        /// <summary>
        /// Wraps text in double quotes for a process command line after removing any quotes inside
        /// it. Trailing backslashes are doubled so the closing quote is not read as escaped: ab\
        /// becomes "ab\\".
        /// </summary>
        private static string QuoteArgument(string text)
        {
            string body = text.Replace("\"", "");
            int trailing = body.Length - body.TrimEnd('\\').Length;
            return "\"" + body + new string('\\', trailing) + "\"";
        }

        public Stk()
        {
            DBG.DbgOut("SofTailCore start.\n");
            rx_date = new Regex(@"^\[\d{2}/\d{2}/\d{2}\]\[\d{2}:\d{2}:\d{2}\]");
            rx_quot = new Regex("('|\")");
            this.mutex_abbrevDate = new Mutex();
            this.mutex_encoding = new Mutex();
            this.m_abbrevDate = true;
            this.m_encoding = Encoding.UTF8;
            this.tail_on = false;
            this.interval = 1000;
            fp = new formatPath();
        }

        /// <summary>
        /// Finalizer that stops any worker thread and releases both mutexes.
        /// </summary>
        ~Stk()
        {
            if (thr_stk != null)
                thr_stk.Abort();
            mutex_abbrevDate.Close();
            mutex_encoding.Close();
            DBG.DbgOut("SofTailCore exit.\n");
        }

        public void setAbbrevDate(bool b)
        {
            this.mutex_abbrevDate.WaitOne();
            this.m_abbrevDate = b;
            this.mutex_abbrevDate.ReleaseMutex();
        }

        /// <summary>
        /// Returns false and keeps the previous encoding when the name is unknown. The worker
        /// builds a new reader on each pass, so a change applies from the next poll.
        /// </summary>
        public bool setEncoding(string encoding)
        {
            this.mutex_encoding.WaitOne();
            try
            {
                this.m_encoding = Encoding.GetEncoding(encoding);
            }
            catch (ArgumentException e)
            {
                DBG.DbgOut(e.Message + "\n");
                this.mutex_encoding.ReleaseMutex();
                return false;
            }
            this.mutex_encoding.ReleaseMutex();
            return true;
        }

        /// <summary>
        /// Refuses to change the engine while tailing is on, so the worker's output choice and its
        /// client stay matched for the whole run.
        /// </summary>
        public bool setTalkEngine(TalkEngine engine)
        {
            if (!tail_on)
            {
                this.m_talkEngine = engine;
                return true;
            }
            return false;
        }

        private Thread thr_stk;
        public bool Play()
        {
            DBG.DbgOut("Play");
            // Set before the thread starts so that its loop condition is already true.
            tail_on = true;
            thr_stk = new Thread(TailThread);
            thr_stk.Start();
            return true;
        }
        public bool Stop()
        {
            // Abort unwinds TailThread through its finally block, which closes the streams and
            // disposes the client.
            if (thr_stk != null)
                thr_stk.Abort();
            tail_on = false;
            return true;
        }

        private void TailThread()
        {
            DBG.DbgOut("TailThread Start.\n");

            // notfound records that the last open failed on a missing file; begin_end stays true
            // only until the first successful open; seek is the byte offset reached so far;
            // lastpath is the full name of the file last read.
            bool notfound = false;
            bool begin_end = true;
            long seek=0;
            long p=0;
            string lastpath=null;

            FileStream fs=null;
            StreamReader sr=null;
            BouyomiChanClient client = null;



            // The client is created once per run, outside the loop, and disposed when the loop
            // ends, however it ends, Stop's abort included.
            if (m_talkEngine == TalkEngine.Bouyomichan)
            {
                DBG.DbgOut("Initialize BouyomiChanClient...");
                client = new BouyomiChanClient();
                try{
                    //なぜかインスタンスを作った直後にプロパティを参照しないとException.
		    _ = client.TalkTaskCount;
		}catch(Exception e){
		    DBG.DbgOut("\n"+e.Message);
		    // A client that fails this first read ends the run with tailing off.
		    tail_on =false;
		    return;
		}
                DBG.DbgOut(client.ToString() + "...Done\n");
            }

            // The template and culture are copied once per run, so changes to them take effect at
            // the next Play.
            fp.pathStr = textfile;
            fp.cultureName = cultureName;
            try
            {
                while (this.tail_on)
                {
                    try
                    {
                        //FileShare.Write, Delete もつけておかないとメモ帳上書き時にエラー
                        fs = new FileStream(fp.getpath(), FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete);
                    }
                    catch (FileNotFoundException e)
                    {
                        // Makes the next successful open read the file from its start.
                        notfound = true;
                        DBG.DbgOut(e.ToString() + "\n");
                        DBG.DbgOut(fp.getpath() + " Not Found.\n");
                        Thread.Sleep(interval);
                        if (tail_on)
                            continue;
                        else
                        {
                            this.tail_on = false;
                            return;
                        }
                    }
                    catch (UnauthorizedAccessException e)
                    {
                        DBG.DbgOut(e.ToString() + "\n");
                        DBG.DbgOut(fp.getpath() + " Unauthorized.\n");
                        // Retries after 50 ms rather than after interval.
                        Thread.Sleep(50);
                        if (tail_on)
                            continue;
                        else
                        {
                            this.tail_on = false;
                            return;
                        }
                    }
                    catch (System.Exception e)
                    {
                        // Any other failure ends the thread, including the empty path that
                        // formatPath returns when its template cannot be formatted.
                        DBG.DbgOut(e.ToString() + "\n");
                        this.tail_on = false;
                        return;
                    }

                    // Chooses where reading starts. A file that has just appeared is read whole,
                    // and the first open of a run skips the existing content. A different file is
                    // read whole, and a file now shorter than the offset is read from its end.
                    // Otherwise reading resumes at the offset: with offset 120, a 150-byte file
                    // yields its last 30 bytes, while an 80-byte file starts at 80.
                    if (notfound)
                    {
                        seek = fs.Seek(0, SeekOrigin.Begin);
                        notfound = false;
                        begin_end = false;
                    }
                    else if (begin_end)
                    {
                        seek = fs.Seek(0, SeekOrigin.End);
                        begin_end = false;
                    }
                    else if (fs.Name != lastpath)
                    {
                        // The date-based path now names another file, which is read from its
                        // start.
                        seek = fs.Seek(0, SeekOrigin.Begin);
                    }
                    else if (seek > fs.Seek(0, SeekOrigin.End))
                    {
                        seek = fs.Seek(0, SeekOrigin.End);
                    }
                    else
                    {
                        seek = fs.Seek(seek, SeekOrigin.Begin);
                    }
                    lastpath = fs.Name;

                    // A new reader on each pass picks up the current m_encoding.
                    sr = new StreamReader(fs, this.m_encoding);
                    string tstr;
                    while ((tstr = sr.ReadLine()) != null)
                    {
                        // Held across both replacements so that setAbbrevDate cannot change the
                        // option partway through a line.
                        this.mutex_abbrevDate.WaitOne();
                        try
                        {
                            tstr = rx_quot.Replace(tstr, ""); //引用符はトークの邪魔なので消しておく．
                            if (m_abbrevDate)
                                tstr = rx_date.Replace(tstr, "");
                        }
                        finally
                        {
                            this.mutex_abbrevDate.ReleaseMutex();
                        }
                        // Records the stream position, which follows the reader's buffer fills
                        // rather than each line.
                        seek = fs.Seek(0, SeekOrigin.Current);
                        DBG.DbgOut(tstr + "\n");
                        if (m_talkEngine == TalkEngine.Bouyomichan)
                        {
                            client.AddTalkTask(tstr);
                        }
                        else if (m_talkEngine == TalkEngine.Softalk)
                        {
                            // Starts one process per line, without a window and without waiting
                            // for it; Dispose frees the handle without ending the process.
                            Process softalk = new Process();
                            softalk.StartInfo.FileName = this.stkPath;
                            softalk.StartInfo.UseShellExecute = false;
                            softalk.StartInfo.CreateNoWindow = true;
                   softalk.StartInfo.Arguments = "/X:1 /W:" + QuoteArgument(tstr);
                            try
                            {
                                softalk.Start();

                            }
                            catch (Exception e)
                            {
                                // A start failure is logged, and that line is not spoken.
                                DBG.DbgOut(e.Message + "\n");
                            }
                            softalk.Dispose();
                            DBG.DbgOut("Softalk process End");
                        }
                        else if (m_talkEngine == TalkEngine.SofTalk_Plugin)
                        {
                            AddTailLine(tstr);
                        }
                    }
                    // The position after reading to the end becomes the offset for the next pass.
                    p = fs.Seek(0, SeekOrigin.Current);
                    if (seek != p)
                    {
                        seek = p;
                        DBG.DbgOut("Offset: " + seek.ToString() + "\n");
                    }
                    // Closed on every pass so that the file is not held open between polls.
                    sr.Close();
                    fs.Close();
                    Thread.Sleep(interval);
                }
            }
            finally
            {
                // Reached on normal exit and on abort; closing a stream that was already closed on
                // this pass has no further effect.
                if (sr != null)
                    sr.Close();
                if (fs != null)
                    fs.Close();
                if (client != null)
                    client.Dispose();
            }

            DBG.DbgOut("TailThread End.\n");
        }
        #endregion
    }
}
namespace SofTailNet{
	namespace Types{
		/// <summary>
		/// Selects how TailThread outputs each line.
		/// </summary>
		public enum TalkEngine{
			Softalk,
			Bouyomichan,
			SofTalk_Plugin
		}
	}
}
