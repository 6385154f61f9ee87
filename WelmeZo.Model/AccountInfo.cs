/*
 * Holds one account's values as mutable properties, each a plain get and set over a private field
 * with no checks, so null strings or negative numbers are kept exactly as given. The four-argument
 * constructor fills only id, username, password and usertype. Every other field keeps its default
 * (null for strings, 0 for ints, DateTime.MinValue for RegDate) until its property is set.
 */
using System;

namespace WelmeZo.Model
{
    public class AccountInfo
    {
        /// <summary>
        /// Leaves every field at its default, so an object built this way has id 0 and a null
        /// username until setters are called.
        /// </summary>
        public AccountInfo()
        { }

        /// <summary>
        /// Arguments are copied straight into the fields with no checks, so a null username or
        /// password is stored as is.
        /// </summary>
        public AccountInfo(int id, string username, string password, int usertype)
        {
            _id = id;
            _username = username;
            _password = password;
            _usertype = usertype;
        }

        private int _id;

        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _username;

        public string username
        {
            get { return _username; }
            set { _username = value; }
        }

        private string _userface;

        public string UserFace
        {
            get { return _userface; }
            set { _userface = value; }
        }

        private string _password;

        public string password
        {
            get { return _password; }
            set { _password = value; }
        }

        /// <summary>
        /// Any int is accepted, with no range check.
        /// </summary>
        private int _usertype;

        public int usertype
        {
            get { return _usertype; }
            set { _usertype = value; }
        }

        private int _qqid;

        public int QqId
        {
            get { return _qqid; }
            set { _qqid = value; }
        }

        private string _emailid;

        public string EmailId
        {
            get { return _emailid; }
            set { _emailid = value; }
        }

        private string _blogurl;

        public string BlogUrl
        {
            get { return _blogurl; }
            set { _blogurl = value; }
        }

        /// <summary>
        /// Stays DateTime.MinValue when never set, including after the four-argument constructor.
        /// </summary>
        private DateTime _regdate;

        public DateTime RegDate
        {
            get { return _regdate; }
            set { _regdate = value; }
        }

        private string _passwordquestion;

        public string PasswordQuestion
        {
            get { return _passwordquestion; }
            set { _passwordquestion = value; }
        }

        private string _passwordanswer;

        public string PasswordAnswer
        {
            get { return _passwordanswer; }
            set { _passwordanswer = value; }
        }
    }
}
