using System;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;

namespace CYMETRA
{
    //This class give a path of folder for a special user
    //which can be write by all user in the computer to write in this folder

    public class CommonApplicationData
    {
        /// <summary>
        /// Resolved once in the static constructor, so all three folders are created the first time
        /// any member of the class is used.
        /// </summary>
        private static readonly string directory;
        static CommonApplicationData()
        {
            directory = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            CreateFolders();
        }

        /// <summary>
        /// //return the folder path for CYMETRA
        /// <example> c:\Users\All Users\Ixdarel\CYMETRA </example>
        /// </summary>
        public static string AppFolderPath
        {
            get { return Path.Combine(CompanyFolderPath, "CYMETRA"); }
        }

        /// <summary>
        /// AlarmsPath : path where all Alarms Files are.
        /// <example> c:\Users\All Users\Ixdarel\CYMETRA\Alarms </example>
        /// </summary>
        public static string AlarmsPath { get { return Path.Combine(AppFolderPath, @"Alarms"); } }

        private static string CompanyFolderPath { get { return Path.Combine(directory, "Ixdarel"); } }

        /// <summary>
        /// Only a newly created folder gets a full-control rule for Everyone, inherited by its
        /// files and subfolders; existing folders keep their permissions. Every failure is
        /// swallowed, so a missing folder shows up only when it is first used.
        /// </summary>
        private static void CreateFolder(string folderPath)
        {
            try
            {
                if (!Directory.Exists(folderPath))
                {
                    DirectoryInfo dInfo = Directory.CreateDirectory(folderPath);
                    DirectorySecurity dSecurity = dInfo.GetAccessControl();
                    SecurityIdentifier sid = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
                    FileSystemAccessRule rule = new FileSystemAccessRule(sid, FileSystemRights.FullControl, InheritanceFlags.ObjectInherit | InheritanceFlags.ContainerInherit, PropagationFlags.None, AccessControlType.Allow);
                    dSecurity.AddAccessRule(rule);
                    Directory.SetAccessControl(folderPath, dSecurity);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Parents are created before children so each gets its own rule before the next level is
        /// made.
        /// </summary>
        private static void CreateFolders()
        {
            CreateFolder(CompanyFolderPath);
            CreateFolder(AppFolderPath);
            CreateFolder(AlarmsPath);
        }
    }
}
