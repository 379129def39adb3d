/*
 * Appends timestamped lines to the text file at the path set through LogFile, so that path must be
 * set before Write is called.
 */
using System;
using System.IO;

namespace BridaBex
{
    class CLog
    {
        private string _logfile;
        public void Write(String msg)
        {
            String st = DateTime.Now.ToString("[yyyy-MM-dd HH:mm:ss.fff][]  ");
            // Each call opens, appends to and closes the file, creating it if it is absent, and
            // ends every line with CRLF.
            File.AppendAllText(_logfile, st + msg + "\r\n");
        }
        public String LogFile
        {
            get
            {
                return _logfile;
            }
            set
            {
                _logfile = value;
            }
        }
    }
}
