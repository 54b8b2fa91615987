/*
 * Dialog that shows and edits a unit's serial number, test date and test system version through an
 * IRTC5242Mib. On load and on Refresh it calls RetrieveInventory and copies matching entries from
 * the model's inventory into the text boxes. OK and Apply validate the three texts and send each
 * with its own SendInventory call. The IsChanged flag, set by every TextChanged and cleared after
 * a full refresh or a fully successful send, decides whether anything is sent. OnKeyDown and
 * OnKeyPress work as a pair: the first judges the key and the second suppresses its character.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Security.Cryptography;
using CYMETRA;
using System.Collections.Generic;
using System.Globalization;

namespace Logical5242Family
{
	public class SetInventoryDetails : AdvForm
	{
		private Label labelSerialNumber;
		private Label labelDateOfTest;
		private Label labelTestSystemVersion;
		private TextBox textSerialNumber;
		private TextBox textDateOfTest;
		private TextBox textTestSystemVersion;
		private NGGroup ngGroup2;
		private System.Windows.Forms.Button buttonRefresh;
		private System.Windows.Forms.Button buttonApply;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOK;
		/// <summary>
		/// Used for both reading and writing inventory and dereferenced without a null check, so
		/// the constructor needs a non-null MIB.
		/// </summary>
		private IRTC5242Mib mib;
		private bool IsChanged;
		/// <summary>
		/// Carries OnKeyDown's verdict to OnKeyPress for the same keystroke, since KeyDown is
		/// raised before KeyPress.
		/// </summary>
		private bool nonAllowedKeyEntered;
		private System.ComponentModel.IContainer components;

		public SetInventoryDetails(IRTC5242Mib mib)
		{
			InitializeComponent();
			this.mib = mib;
			this.IsChanged = false;

			this.buttonOK.ForeColor = AdvForm.TextColor;
			this.buttonCancel.ForeColor = AdvForm.TextColor;
			this.buttonApply.ForeColor = AdvForm.TextColor;
            this.buttonRefresh.ForeColor = AdvForm.TextColor;
			this.buttonOK.BackColor = AdvForm.DarkBackColor;
			this.buttonCancel.BackColor = AdvForm.DarkBackColor;
			this.buttonApply.BackColor = AdvForm.DarkBackColor;
			this.buttonRefresh.BackColor = AdvForm.DarkBackColor;
			this.labelSerialNumber.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
			this.labelDateOfTest.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
			this.labelTestSystemVersion.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
		}

		private void OnLoad(object sender, System.EventArgs e)
		{
			// Filling the fields on load means the dialog opens with the values just read from the
			// device.
			OnRefresh(sender, e);
		}
		private void OnOK(object sender, System.EventArgs e)
		{

			// The dialog stays open when validation or any send fails, so the user can correct the
			// input.
			if (ApplyChange())
			{
				Close();
			}
		}

		private void OnCancel(object sender, System.EventArgs e)
		{
			Close();
		}

		private void OnApply(object sender, System.EventArgs e)
		{
			ApplyChange();
		}

		private bool ApplyChange()
		{
			// With no edits nothing is sent and the call counts as success, so OK just closes.
			if (!IsChanged)
			{
				return true;
			}
			if (!CheckAllValues())
			{
				AdvForm.ShowMessageBox(
					"Please enter valid informations !",
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
				return false;
			}

			bool res = true;

			// One send per field; a failing send does not stop the remaining ones, and each error
			// gets its own message box.
			for (int i = 0; i < 3; ++i)
			{
				string info = string.Empty;
				eInventoryType type = eInventoryType.NOT_SET;

				switch (i)
				{
					case 0:
						type = eInventoryType.SERIAL_NUMBER;
						info = this.textSerialNumber.Text;
						break;
					case 1:
						type = eInventoryType.DATE_OF_TEST;
						info = this.textDateOfTest.Text;
						break;
					case 2:
						type = eInventoryType.VERSION_OF_TEST_SYSTEM;
						info = this.textTestSystemVersion.Text;
						break;
				}
				// The wait cursor covers only the blocking send.
				Cursor.Current = Cursors.WaitCursor;
				CmdResult retVal = this.mib.SendInventory(type, info);
				Cursor.Current = Cursors.Default;
				if (retVal.HasError())
				{
					res = false;
					AdvForm.ShowMessageBox(retVal.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			// If any send failed, IsChanged stays true, so the next OK or Apply resends all three
			// fields.
			if (res)
			{
				IsChanged = false;
				return true;
			}
			return false;
		}
		
		private void OnRefresh(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			CmdResult retVal = this.mib.RetrieveInventory();
			Cursor.Current = Cursors.Default;
			if (!retVal.HasError())
			{
				IInventoryMib inventoryMib = this.mib.Model.Inventory;
				if (inventoryMib == null)
				{
					return;
				}

				List<string> listValues = inventoryMib.GetListOfInfo();
				List<string> listNames = inventoryMib.GetListOfInfoName();
				if (listValues == null || listNames == null)
				{
					return;
				}
				// Names are matched by exact text and the same index reads listValues, so the two
				// lists must be parallel; a box whose name is absent keeps its old text.
				for (int i = 0; i < listNames.Count; ++i)
				{
					if (listNames[i] == "Serial Number")
					{
						this.textSerialNumber.Text = listValues[i];
					}
					else if (listNames[i] == "Test Date")
					{
						this.textDateOfTest.Text = listValues[i];
					}
					else if (listNames[i] == "Version of test system")
					{
						this.textTestSystemVersion.Text = listValues[i];
					}
				}
				// Must follow the loop, because assigning Text raises TextChanged and OnChanged
				// sets the flag again.
				this.IsChanged = false;
			}
			else
			{
				AdvForm.ShowMessageBox(retVal.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void OnChanged(object sender, System.EventArgs e)
		{
			this.IsChanged = true;
		}

		private bool CheckAllValues()
		{
			// check the serial number
			string serialNumber = this.textSerialNumber.Text;
			int value = 0;
			// Serial number has 1 to 6 characters (e.g. 643210)
			if (serialNumber.Length < 1 || serialNumber.Length > 6)
			{
				return false;
			}
			// Serial number contains no letters
			char[] forbiddenChars = { 'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'I', 'J', 'K', 'L', 'M', 'N', 'O', 'P', 'Q', 'R', 'S', 'T', 'U', 'V', 'W', 'X', 'Y', 'Z' };
			// Upper-casing first makes the A–Z table catch lower-case letters too, e.g. "12a4"
			// becomes "12A4" and is rejected.
			if (serialNumber.ToUpper(CultureInfo.InvariantCulture).IndexOfAny(forbiddenChars) != -1)
			{
				return false;
			}
			// Serial number is numeric from 0 to 999999
			if (!CYMETRA.MibConvert.ConvertToInt(serialNumber, out value))
			{
				return false;
			}
			if (value < 0 || value > 999999)
			{
				return false;
			}

			// check the test date
			string testDate = this.textDateOfTest.Text;
			// "15032021" splits into day 15, month 3, year 2021.
			int day = 0, month = 0, year = 0;
			// Test date is always eight digits (DDMMYYYY)
			if (testDate.Length != 8)
			{
				return false;
			}
			if (testDate.ToUpper(CultureInfo.InvariantCulture).IndexOfAny(forbiddenChars) != -1)
			{
				return false;
			}
			// Day is between 1 & 31
			if (!CYMETRA.MibConvert.ConvertToInt(testDate.Substring(0, 2), out day))
            {
				return false;
			}
			// Month is between 1 & 12
			if (!CYMETRA.MibConvert.ConvertToInt(testDate.Substring(2, 2), out month))
			{
				return false;
			}
			// Year is 2000 or later
			if (!CYMETRA.MibConvert.ConvertToInt(testDate.Substring(4, 4), out year))
			{
				return false;
			}
			if (day < 1 || day > 31 || month < 1 || month > 12 || year < 2000)
			{
				return false;
			}
			// Date must exist
			try
			{
				// Rejects dates that pass the range checks but do not exist, e.g. "31022021",
				// because DateTime throws for February 31.
				DateTime dt = new DateTime(year, month, day);
			}
			catch (ArgumentOutOfRangeException)
			{
				return false;
			}

			// check the test system version
			string version = this.textTestSystemVersion.Text;
			// Test system version has 1 to 4 characters (e.g. 0098)
			if (version.Length < 1 || version.Length > 4)
			{
				return false;
			}
            // Test system version contains no letters
			if (version.ToUpper(CultureInfo.InvariantCulture).IndexOfAny(forbiddenChars) != -1)
			{
				return false;
			}
			// Test system version is numeric
			value = 0;
            // Only parsing is required here; unlike the serial number there is no range check.
            if (!CYMETRA.MibConvert.ConvertToInt(version, out value))
			{
				return false;
			}
			return true;
		}

		private void OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			System.Windows.Forms.TextBox textBox = sender as System.Windows.Forms.TextBox;
			if (textBox == null)
			{
				return;
			}

			// Any other text box keeps a limit of 0.
			int maximumLength = 0;
			if (textBox == this.textSerialNumber)
			{
				maximumLength = 6;
			}
			else if (textBox == this.textDateOfTest)
			{
				maximumLength = 8;
			}
			else if (textBox == this.textTestSystemVersion)
			{
				maximumLength = 4;
			}

			this.nonAllowedKeyEntered = false;
			// restricted to numeric values only
			if (e.KeyCode < System.Windows.Forms.Keys.D0 || e.KeyCode > System.Windows.Forms.Keys.D9)
			{
				if (e.KeyCode < System.Windows.Forms.Keys.NumPad0 || e.KeyCode > System.Windows.Forms.Keys.NumPad9)
				{
					if (e.KeyCode != System.Windows.Forms.Keys.Back)
					{
						this.nonAllowedKeyEntered = true;
						return;
					}
				}
			}

			// A full box accepts no more digits unless its whole text is selected, since typing
			// then replaces it; e.g. with serial "123456" and no selection, pressing 7 is blocked.
			if (textBox.Text.Length >= maximumLength && e.KeyCode != System.Windows.Forms.Keys.Back &&
				textBox.SelectionLength != textBox.Text.Length)
			{
				this.nonAllowedKeyEntered = true;
			}
		}

		private void OnKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (this.nonAllowedKeyEntered)
			{
				// Marking the character handled stops the text box from inserting it.
				e.Handled = true;
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Frees designer-created components before the base form disposes its controls.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelSerialNumber = new System.Windows.Forms.Label();
			this.labelDateOfTest = new System.Windows.Forms.Label();
			this.labelTestSystemVersion = new System.Windows.Forms.Label();
			this.textSerialNumber = new System.Windows.Forms.TextBox();
			this.textDateOfTest = new System.Windows.Forms.TextBox();
			this.textTestSystemVersion = new System.Windows.Forms.TextBox();
			this.ngGroup2 = new CYMETRA.NGGroup();
			this.buttonRefresh = new System.Windows.Forms.Button();
			this.buttonApply = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelSerialNumber
			// 
			this.labelSerialNumber.AutoSize = true;
			this.labelSerialNumber.Location = new System.Drawing.Point(62, 53);
			this.labelSerialNumber.Name = "labelSerialNumber";
			this.labelSerialNumber.Size = new System.Drawing.Size(73, 13);
			this.labelSerialNumber.TabIndex = 0;
			this.labelSerialNumber.Text = "Serial Number";
			// 
			// labelDateOfTest
			// 
			this.labelDateOfTest.AutoSize = true;
			this.labelDateOfTest.Location = new System.Drawing.Point(62, 79);
			this.labelDateOfTest.Name = "labelDateOfTest";
			this.labelDateOfTest.Size = new System.Drawing.Size(66, 13);
			this.labelDateOfTest.TabIndex = 1;
			this.labelDateOfTest.Text = "Date of Test";
			// 
			// labelTestSystemVersion
			// 
			this.labelTestSystemVersion.AutoSize = true;
			this.labelTestSystemVersion.Location = new System.Drawing.Point(62, 105);
			this.labelTestSystemVersion.Name = "labelTestSystemVersion";
			this.labelTestSystemVersion.Size = new System.Drawing.Size(115, 13);
			this.labelTestSystemVersion.TabIndex = 2;
			this.labelTestSystemVersion.Text = "Version of Test System";
			// 
			// textSerialNumber
			// 
			this.textSerialNumber.Location = new System.Drawing.Point(183, 50);
			this.textSerialNumber.Name = "textSerialNumber";
			this.textSerialNumber.Size = new System.Drawing.Size(100, 20);
			this.textSerialNumber.TabIndex = 3;
			this.textSerialNumber.TextChanged += new System.EventHandler(this.OnChanged);
			this.textSerialNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
			this.textSerialNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress);
			// 
			// textDateOfTest
			// 
			this.textDateOfTest.Location = new System.Drawing.Point(183, 76);
			this.textDateOfTest.Name = "textDateOfTest";
			this.textDateOfTest.Size = new System.Drawing.Size(100, 20);
			this.textDateOfTest.TabIndex = 4;
			this.textDateOfTest.TextChanged += new System.EventHandler(this.OnChanged);
			this.textDateOfTest.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
			this.textDateOfTest.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress);
			// 
			// textTestSystemVersion
			// 
			this.textTestSystemVersion.Location = new System.Drawing.Point(183, 102);
			this.textTestSystemVersion.Name = "textTestSystemVersion";
			this.textTestSystemVersion.Size = new System.Drawing.Size(100, 20);
			this.textTestSystemVersion.TabIndex = 5;
			this.textTestSystemVersion.TextChanged += new System.EventHandler(this.OnChanged);
			// 
			// ngGroup2
			// 
			this.ngGroup2.Highlight = false;
			this.ngGroup2.Location = new System.Drawing.Point(12, 12);
			this.ngGroup2.Name = "ngGroup2";
			this.ngGroup2.Size = new System.Drawing.Size(318, 137);
			this.ngGroup2.Small = false;
			this.ngGroup2.State = CYMETRA.CtrlState.Enabled;
			this.ngGroup2.TabIndex = 78;
			this.ngGroup2.Text = "Inventory Configuration";
			// 
			// buttonRefresh
			// 
			this.buttonRefresh.Location = new System.Drawing.Point(255, 155);
			this.buttonRefresh.Name = "buttonRefresh";
			this.buttonRefresh.Size = new System.Drawing.Size(75, 23);
			this.buttonRefresh.TabIndex = 95;
			this.buttonRefresh.Text = "Refresh";
			this.buttonRefresh.UseVisualStyleBackColor = true;
			this.buttonRefresh.Click += new System.EventHandler(this.OnRefresh);
			// 
			// buttonApply
			// 
			this.buttonApply.Location = new System.Drawing.Point(174, 155);
			this.buttonApply.Name = "buttonApply";
			this.buttonApply.Size = new System.Drawing.Size(75, 23);
			this.buttonApply.TabIndex = 94;
			this.buttonApply.Text = "Apply";
			this.buttonApply.UseVisualStyleBackColor = true;
			this.buttonApply.Click += new System.EventHandler(this.OnApply);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(93, 155);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 93;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.OnCancel);
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(12, 155);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 92;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.OnOK);
			// 
			// SetInventoryDetails
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(345, 192);
			this.Controls.Add(this.buttonRefresh);
			this.Controls.Add(this.buttonApply);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.textTestSystemVersion);
			this.Controls.Add(this.textDateOfTest);
			this.Controls.Add(this.textSerialNumber);
			this.Controls.Add(this.labelTestSystemVersion);
			this.Controls.Add(this.labelDateOfTest);
			this.Controls.Add(this.labelSerialNumber);
			this.Controls.Add(this.ngGroup2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "SetInventoryDetails";
			this.Text = "Set Inventory Details";
			this.Load += new System.EventHandler(this.OnLoad);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
