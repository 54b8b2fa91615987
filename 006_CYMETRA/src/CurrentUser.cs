namespace CYMETRA
{
    /// <summary>
    /// The user logged in on the device: name, password, authority and inactivity time.
    /// </summary>
    public class CurrentUser
    {
        public CurrentUser()
        {
            UserName = string.Empty;
            PassWord = string.Empty;
        }

        public string UserName { get; set; }
        public string PassWord { get; set; }
        public eUserAuthority AutorityLevel { get; set; }
        public int InactivityTime { get; set; }
    }
}
