/*
 * Carries one announcement between the OleDb data layer and its callers. Each property just reads
 * or writes its backing field, with no checks or conversions.
 */
using System;
namespace WelmeZo.Model
{
    /// <summary>
    /// Plain data holder for one announcement. The dates are kept as the text that was entered.
    /// </summary>
    public class GB_Affiche
    {
        public GB_Affiche()
        { }
        private int _id;
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _title;
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }
        private string _content;
        public string Content
        {
            get { return _content; }
            set { _content = value; }
        }
        /// <summary>
        /// StartTime and EndTime are strings, so nothing here checks that they parse as dates or
        /// that the start comes before the end.
        /// </summary>
        private string _starttime;
        public string StartTime
        {
            get { return _starttime; }
            set { _starttime = value; }
        }
        private string _endtime;
        public string EndTime
        {
            get { return _endtime; }
            set { _endtime = value; }
        }
        private string _username;
        public string UserName
        {
            get { return _username; }
            set { _username = value; }
        }
    }
}
