/*
 * Carries the values of one post as settable properties, each backed by a private field with no
 * validation or conversion. Only a parameterless constructor exists, so an instance starts with
 * ints at 0, strings null and PostTime at DateTime.MinValue. It is then filled one property at a
 * time, in any order.
 */
using System;

namespace WelmeZo.Model
{
    public class GB_Posts
    {
        public GB_Posts()
        { }

        /// <summary>
        /// ID and ThreadID are independent ints; nothing here relates them or checks that they are
        /// positive.
        /// </summary>
        private int _id;

        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        private int _threadid;

        public int ThreadID
        {
            get { return _threadid; }
            set { _threadid = value; }
        }

        private string _userface;

        public string UserFace
        {
            get { return _userface; }
            set { _userface = value; }
        }

        /// <summary>
        /// IsTopic is an int with no range check, so any value, not only 0 or 1, is kept.
        /// </summary>
        private int _istopic;

        public int IsTopic
        {
            get { return _istopic; }
            set { _istopic = value; }
        }

        /// <summary>
        /// IsAdmin is held as a string rather than a number or bool, so it is compared as text and
        /// may be null.
        /// </summary>
        private string _isadmin;

        public string IsAdmin
        {
            get { return _isadmin; }
            set { _isadmin = value; }
        }

        private string _username;

        public string UserName
        {
            get { return _username; }
            set { _username = value; }
        }

        private string _postsubject;

        public string PostSubject
        {
            get { return _postsubject; }
            set { _postsubject = value; }
        }

        private string _postcontent;

        public string PostContent
        {
            get { return _postcontent; }
            set { _postcontent = value; }
        }

        /// <summary>
        /// Stored as the text given; no address format is checked.
        /// </summary>
        private string _postip;

        public string PostIP
        {
            get { return _postip; }
            set { _postip = value; }
        }

        /// <summary>
        /// DateTime.MinValue until set, so an unset time cannot be told apart from a real one by
        /// this class alone.
        /// </summary>
        private DateTime _posttime;

        public DateTime PostTime
        {
            get { return _posttime; }
            set { _posttime = value; }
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

    }
}
