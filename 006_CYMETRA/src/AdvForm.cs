using System;
using System.Drawing;
using System.Windows.Forms;

namespace CYMETRA
{
    /// <summary>
    /// Base form that gives every window the same colours, centring and title layout.
    /// </summary>
    public class AdvForm : Form
    {
        #region "Class fields"
        public static Color FormBackColor = Color.FromArgb(156, 186, 206);
        public static Color DarkBackColor = Color.FromArgb(148, 174, 189);
        public static Color TextColor     = Color.White;
        public static Color TitleBackColor = Color.FromArgb(50, 156, 206);
        #endregion

        #region "Fields"
        protected IDebugLog debugLog;
        #endregion

        #region "Constructors"
        /// <summary>
        /// Default constructor
        /// </summary>
        public AdvForm()
        {
            Init();
        }
        /// <summary>
        /// Constructor with debug option
        /// </summary>
        public AdvForm(IDebugLog debugLog)
        {
            this.debugLog = debugLog;
            Init();
        }
        #endregion

        #region "MessageBox"
        /// <summary>
        /// Display message box with parameters -> always above the other form
        /// </summary>
        /// <param name="msg">body of the message box</param>
        /// <param name="buttons">list of button in the messagebox - each optoin a specific return value</param>
        /// <param name="icon">kind of icon that will be displayed at left of message box</param>
        /// <returns></returns>
        protected static DialogResult ShowMessageBox(string msg, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // A new TopMost form is passed as owner so the box shows in front of other windows.
            return MessageBox.Show(new Form {TopMost = true}, msg, StrMsg.AppName, buttons, icon);
        }

        /// <summary>
        /// Display message box with parameters -> always above the other form
        /// </summary>
        /// <param name="msg">body of the message box</param>
        /// <param name="buttons">list of button in the messagebox - each optoin a specific return value</param>
        /// <returns></returns>
        protected static DialogResult ShowMessageBox(string msg, MessageBoxButtons buttons)
        {
            return MessageBox.Show(new Form {TopMost = true}, msg, StrMsg.AppName, buttons);
        }

        /// <summary>
        /// Display message box with parameters -> always above the other form
        /// </summary>
        /// <param name="msg">body of the message box</param>
        /// <param name="appName">name of the window (window title)</param>
        /// <returns></returns>
        protected static DialogResult ShowMessageBox(string msg, string appName)
        {
            return MessageBox.Show(new Form {TopMost = true}, msg, appName);
        }
        #endregion

        #region "Format"
        protected string AsmName { get; set; }

        /// <summary>
        /// Buttons take the dark colour with white text, while labels, check boxes and radio
        /// buttons take the form colour. Group boxes and panels also take the form colour and are
        /// walked recursively. Other controls are left unchanged.
        /// </summary>
        private static void ApplyControlFormat(Control pControl)
        {
            if (pControl is Button)
            {
                var btn = (Button) pControl;
                btn.BackColor = DarkBackColor;
                btn.ForeColor = TextColor;
                // Visual styles must be turned off, or the button BackColor is not drawn.
                btn.UseVisualStyleBackColor = false;
            }
            else if (pControl is Label || pControl is CheckBox || pControl is RadioButton)
            {
                pControl.BackColor = FormBackColor;
            }
            else if (pControl is GroupBox || pControl is Panel)
            {
                pControl.BackColor = FormBackColor;
                foreach (Control ctl in pControl.Controls)
                {
                    ApplyControlFormat(ctl);
                }
            }
        }

        /// <summary>
        /// Apply the adaptation theme into adv form
        /// </summary>
        /// <param name="pForm"></param>
        protected static void ApplyAdvaControlFormat(AdvForm pForm)
        {
            // Only the form's own controls are walked here; nested ones are reached only through
            // group boxes and panels.
            foreach (Control pCtrl in pForm.Controls)
            {
                ApplyControlFormat(pCtrl);
            }
            pForm.CenterTitlePosition();
        }

        protected static void ApplySelmevoControlFormat(AdvForm pForm)
        {
            ApplyAdvaControlFormat(pForm);
        }
        #endregion
    
        /// <summary>
        /// Enables the buttons when currentLevel is at least targetLevel and disables them
        /// otherwise. A null or empty list does nothing.
        /// </summary>
        protected static void SetEditAccessLevel(eUserAuthority currentLevel, Button[] list, eUserAuthority targetLevel = eUserAuthority.Standard)
        {
            if(list == null) return;
            if(list.Length == 0) return;
            
            var enable = true;
            if (currentLevel < targetLevel)
            {
                enable = false;
            }

            for (var i = 0; i < list.Length; i++)
            {
                // Enabled is set only when it changes, to avoid needless repaints.
                if (list[i].Enabled != enable)
                {
                    list[i].Enabled = enable;
                }
            }
        }

        /// <summary>
        /// Common part of all constructor
        /// </summary>
        private void Init()
        {
            BackColor = FormBackColor;
            DoubleBuffered = true;
            StartPosition = FormStartPosition.CenterScreen;

        }

        protected void AddDebugLog(string description, string stackTrace)
        {
            // Without a log passed to the constructor, logging does nothing.
            if (debugLog == null) return;
            debugLog.AddLog(DateTime.Now, AsmName, description, stackTrace);
        }

        public virtual void UpdateWindow()
        {}

        /// <summary>
        /// Display the serial number in form title
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="mib"></param>
        protected void DisplaySerialNumber(ICMClientBase parent, ICommonMib mib)
        {
            if (parent.DisplaySerialNumber && mib != null)
            {
                // The serial number is appended to the current title, so calling this twice adds
                // it twice.
                Text += mib.Model.Inventory.SerialNumber;
            }
        }

        protected void DisplaySerialNumber(IModel model)
        {
            if (model.Inventory.DisplaySerialNumber)
            {
                Text += model.Inventory.SerialNumber;
            }
        }
        
        /// <summary>
        /// settings to display corretly title app title (center)
        /// </summary>
        protected void CenterTitlePosition()
        {
            var graph = CreateGraphics();
            // About 100 pixels of the width are treated as taken by the title bar buttons.
            // Example: a width of 500 with a text 120 wide gives (500-100)/2-60 = 140 pixels of
            // padding.
            var textPosition = ((Width - (100))/2) - (graph.MeasureString(Text.Trim(), Font).Width/2);
            var spaceWidth = graph.MeasureString(" ", Font).Width;
            var text = @" ";
            double currentSpace = 0;

            while (currentSpace + spaceWidth < textPosition)
            {
                text += " ";
                currentSpace += spaceWidth;
            }

            // Trimming first drops padding left by an earlier call, so repeated calls do not add
            // up.
            Text = text + Text.Trim();
        }

        /// <summary>
        /// Same centring for any form, including ones that do not derive from AdvForm.
        /// </summary>
        public static void CenterTitlePosition(Form form)
        {
            var graph = form.CreateGraphics();
            var textPosition = ((form.Width - (100))/2) - (graph.MeasureString(form.Text.Trim(), form.Font).Width/2);
            var spaceWidth = graph.MeasureString(" ", form.Font).Width;
            var text = " ";
            double currentSpace = 0;

            while (currentSpace + spaceWidth < textPosition)
            {
                text += " ";
                currentSpace += spaceWidth;
            }

            form.Text = text + form.Text.Trim();
        }
        
        #region "Component Designer generated code"
        private void InitializeComponent()
        {
            SuspendLayout();
            ClientSize = new Size(284, 262);
            Name = "AdvForm";
            StartPosition = FormStartPosition.CenterScreen;
            ResumeLayout(false);
        }
        #endregion
    }
}
