/*
 * Keeps user accounts with per-user lockout and auto-logout settings. A User gets its lockout
 * values either from its authority or from the caller, and Security holds users in a list where
 * AddUser allows one entry per exact user name.
 */
using System;
using System.Collections.Generic;
using CYMETRA;

namespace Logical3300Family
{
    public struct UserLockout
    { 
        public int Threshold;
        public int Window;
        public int Duration;
        public string LockedOut;
        /// <summary>
        /// LockedOut defaults to "NO" here, but default(UserLockout) leaves it null with all the
        /// numbers zero.
        /// </summary>
        public UserLockout(int threshold, int window, int duration, string lockedout="NO")
        {
            Threshold = threshold;
            Window = window;
            Duration = duration;
            LockedOut = lockedout;
        }
        public bool Equals(UserLockout lockout)
        {
            // LockedOut is left out, so two lockouts with the same numbers are equal whatever
            // their state; this overload does not replace object.Equals.
            return ((Threshold == lockout.Threshold) && (Window == lockout.Window) && (Duration == lockout.Duration));
        }
    }

    public class User
    {
        public UserLockout Lockout { get; set; }
        public int AutoLogOut { get; set; }
        public string UserName;
        public eUserAuthority Authority;

        //constructors
        public User(string userName, eUserAuthority authority, bool lockoutDefaults=true)
        {
            UserName = userName;
            Authority = authority;
            AutoLogOut = 15;
            // lockoutDefaults means this constructor should create a user with the default settings
            // depending on the authority
            if (lockoutDefaults)
            {
                // For example, an engineer gets threshold 5, window 20 and duration 10, while
                // maintenance gets 3, 15 and 15.
                switch (authority)
                {
                    case eUserAuthority.admin:
                        Lockout = new UserLockout(10, 20, 10);
                        break;
                    case eUserAuthority.engineer:
                        Lockout = new UserLockout(5, 20, 10);
                        break;
                    case eUserAuthority.operations:
                        Lockout = new UserLockout(5, 15, 10);
                        break;
                    case eUserAuthority.maintenance:
                        Lockout = new UserLockout(3, 15, 15);
                        break;
                    default:
                        // Any other authority gets all-zero settings, the same as when
                        // lockoutDefaults is false.
                        Lockout = default(UserLockout);
                        break;
                }
            }
            else
            {
                Lockout = default(UserLockout);
            }
        }
        public User(string userName, eUserAuthority authority, UserLockout lockout, int autologout)
        {
            UserName = userName;
            Authority = authority;
            Lockout = lockout;
            AutoLogOut = autologout;
        }
    }

    public class Security
    {

        private List<User> userList;




        public Security()
        {
            userList = new List<User>(); 
        }

        public User GetUser(string userName)
        {
            // Matching is exact and case-sensitive, and null is returned when no user has that
            // name.
            return userList.Find(s => s.UserName.Equals(userName));
        }

        public List<User> UserList
        {
            get { return userList; }
        }

        public void AddUser(User user)
        {
            bool exist = userList.Exists(s => s.UserName.Equals(user.UserName));
            if (!exist)
            {
                // A duplicate name is skipped without notice, so the existing user keeps its
                // settings.
                userList.Add(user);
            }
        }

        public void RemoveUser(string username)
        {
            // Removes every user with that name; an unknown name changes nothing.
            userList.RemoveAll(s => s.UserName.Equals(username));
        }
    }
}
