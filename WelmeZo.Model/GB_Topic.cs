/*
 * Holds one topic's values as settable properties over private fields, with no validation. The
 * eleven-argument constructor assigns every field except _strposttime, which stays null until
 * StrPosttime is set. StrPosttime is a separate string, not derived from PostTime, so changing one
 * leaves the other unchanged.
 */
using System;

namespace WelmeZo.Model
{
    public class GB_Topic
    {
        public GB_Topic()
        { }

        /// <summary>
        /// Arguments are assigned by position with no checks. Swapping posttime and lasttime still
        /// compiles, since both are DateTime. The same holds for views, replies and qqid, which are
        /// all ints.
        /// </summary>
        public GB_Topic(int id, string topic, string username, string lastname, DateTime posttime, DateTime lasttime, int views, int replies, int qqid, string emailid, string blogurl)
        {
            _id = id;
            _topic = topic;
            _username = username;
            _lastname = lastname;
            _posttime = posttime;
            _lasttime = lasttime;
            _views = views;
            _replies = replies;
            _qqid = qqid;
            _emailid = emailid;
            _blogurl = blogurl;
        }

        private int _id;

        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _topic;

        public string Topic
        {
            get { return _topic; }
            set { _topic = value; }
        }

        private string _username;

        public string UserName
        {
            get { return _username; }
            set { _username = value; }
        }

        private string _lastname;

        public string LastName
        {
            get { return _lastname; }
            set { _lastname = value; }
        }

        private DateTime _posttime;

        public DateTime PostTime
        {
            get { return _posttime; }
            set { _posttime = value; }
        }

        /// <summary>
        /// LastTime is independent of PostTime; nothing here stops it from being earlier.
        /// </summary>
        private DateTime _lasttime;

        public DateTime LastTime
        {
            get { return _lasttime; }
            set { _lasttime = value; }
        }

        /// <summary>
        /// Views and Replies are plain counters with no bounds; nothing in this class increments
        /// them or rejects negatives.
        /// </summary>
        private int _views;

        public int Views
        {
            get { return _views; }
            set { _views = value; }
        }

        private int _replies;

        public int Replies
        {
            get { return _replies; }
            set { _replies = value; }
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
        /// Not set by either constructor and never filled from PostTime, so it reads null until
        /// assigned.
        /// </summary>
        private string _strposttime;
        
        public string StrPosttime
        {
            get { return _strposttime; }
            set { _strposttime = value; }
        }
    }
}
