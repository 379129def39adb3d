/*
 * Holds a set of string values, each kept in a private field behind a plain get/set property with
 * no checks or conversion, so every value stays null until something sets it.
 */
using System;

namespace BridaBex
{
    /// <summary>
    /// Values such as Date, Total_Scores and Total_Time are kept as strings too, so any parsing or
    /// formatting is left to the code that reads or writes them.
    /// </summary>
    class DowLoadDataStruct
    {
        private string _grade;
        public string Grade
        {
            get { return _grade; }
            set { _grade = value; }
        }

        private string _school;
        public string School
        {
            get { return _school; }
            set { _school = value; }
        }

        private string _teacher;
        public string Teacher
        {
            get { return _teacher; }
            set { _teacher = value; }
        }

        private string _date;
        public string Date
        {
            get { return _date; }
            set { _date = value; }
        }

        private string _title;
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        private string _qrcode;
        public string Qrcode
        {
            get { return _qrcode; }
            set { _qrcode = value; }
        }

        private string _type;
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }

        private string _output;
        public string Output
        {
            get { return _output; }
            set { _output = value; }
        }

        private string _workdir;
        public string Workdir
        {
            get { return _workdir; }
            set { _workdir = value; }
        }

        private string _log;
        public string Log
        {
            get { return _log; }
            set { _log = value; }
        }

        /// <summary>
        /// Total_Scores and Total_Time accept any text, including empty strings; nothing here
        /// checks that they hold numbers.
        /// </summary>
        private string _total_scores;
        public string Total_Scores
        {
            get { return _total_scores; }
            set { _total_scores = value; }
        }

        private string _total_time;
        public string Total_Time
        {
            get { return _total_time; }
            set { _total_time = value; }
        }

        private string _descrip;
        public string Descrip
        {
            get { return _descrip; }
            set { _descrip = value; }
        }
        
    }
}
