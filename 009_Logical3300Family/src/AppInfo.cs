/*
 * Holds the catalog and installed version strings for one named item and compares them. Both sides
 * drop their leading zeros, and the current-version side also drops every "B". For example,
 * catalog "012" and current "0B12" both reduce to "12", so they count as equal.
 */
using System;

namespace Logical3300Family
{
    public struct AppInfo
    {
        public string CatalogName;
        public string FileName;
        public string CatalogVersion;
        public string CurrentVersion;

        public AppInfo(string catalogName)
        {
            this.CatalogName = catalogName;
            this.FileName = string.Empty;
            this.CatalogVersion = string.Empty;
            this.CurrentVersion = string.Empty;
        }
        public bool EqualVersions(AppInfo sys)
        {
            return this.CatalogVersion.TrimStart(new char[] { '0' })
                .Equals(sys.CurrentVersion.TrimStart(new char[] { '0' }).Replace("B", ""));
        }
        public bool UpTodate
        {
            get
            {
                return this.CatalogVersion.TrimStart(new char[] { '0' })
                   .Equals(this.CurrentVersion.TrimStart(new char[] { '0' }).Replace("B", ""));
            }
        }
    }
}
