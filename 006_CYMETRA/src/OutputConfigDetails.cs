/*
 * Dialog that shows and edits one output's line code, framing, CRC-4 flag and idle code. On load
 * it prunes the code and frame lists to the two entries valid for E1 or DS1, so combo index 0 or 1
 * means a different value in each mode. It then reads the current settings through the MIB and
 * copies them into the controls. Control events mark the form changed. OK and Apply send the
 * settings with SendOutputConfig only when something changed, and OK closes the form only if that
 * send succeeds.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace CYMETRA
{
   public class OutputConfigDetails : AdvForm
   {
      private NGGroup ngGroup2;
      private NGGroup ngGroup3;
      private NGGroup ngGroup4;
      private ComboBox comboCode;
      private ComboBox comboFrame;
      private NumericUpDown numericIdleCode;
      private Button buttonOK;
      private Button buttonCancel;
      private Button buttonApply;
      private Button buttonRefresh;
      private CheckBox checkCrc4;
      private System.ComponentModel.IContainer components = null;

      private ICommonMib mib;
      /// <summary>
      /// Set by every control event wired to OnChange and cleared after a successful refresh or
      /// send; when it is false, ApplyChange skips the device.
      /// </summary>
      private bool IsChanged;
      /// <summary>
      /// Output number passed to the MIB calls; 0 gives the plain title with no number.
      /// </summary>
      private int Output;
      private bool IsE1;

      public OutputConfigDetails(int output, bool isE1, ICommonMib mib)
      {
         InitializeComponent();
         IsE1 = isE1;
         this.mib = mib;
         Output = output;
         IsChanged = false;
         AdvForm.ApplySelmevoControlFormat(this);
      }

      private void OnLoad(object sender, EventArgs e)
      {
         string title;
         if (Output != 0)
            title = Utilities.Format("Output Configuration for Output {0}", Output);
         else
            title = "Output Configuration";
         Text = title;
         // Items are removed by position, so order matters: for E1 the second RemoveAt(0) drops
         // ESF, which has moved to index 0, leaving CAS and CCS; for DS1 the lists become AMI,
         // B8ZS and D4, ESF.
         if (IsE1)  // remove unused item for E1
         {
            comboCode.Items.RemoveAt(2);  // B8ZS
            comboFrame.Items.RemoveAt(0); // D4
            comboFrame.Items.RemoveAt(0); // ESF
         }
         else     // DS1
         {
            comboCode.Items.RemoveAt(1);  // HDB3
            comboFrame.Items.RemoveAt(2); // CAS
            comboFrame.Items.RemoveAt(2); // CCS
         }
         // Setting the selections in OnRefresh raises SelectedIndexChanged and so OnChange, which
         // is why OnRefresh clears IsChanged at its end.
         OnRefresh(sender, e);
      }

      private void OnOK(object sender, EventArgs e)
      {
         if (ApplyChange())
             Close();
      }

      private void OnCancel(object sender, EventArgs e)
      {
         Close();
      }

      private void OnApply(object sender, EventArgs e)
      {
         ApplyChange();
      }

      private bool ApplyChange()
      {
         // Returning true with nothing to send lets OK close the form at once.
         if (!IsChanged)
            return true;

         CmdResult ret;
         bool error = false;
         Cursor.Current = Cursors.WaitCursor;
         if (IsChanged == true)
         {
            eCode code;
            // After pruning, index 1 is HDB3 in E1 mode and B8ZS in DS1 mode; index -1 (nothing
            // selected) returns false with no message, so OK leaves the form open.
            switch (comboCode.SelectedIndex)
            {
               case 0: // AMI
                  code = eCode.AMI;
                  break;
               case 1: // HDB3 / B8ZS
                  if (IsE1)
                     code = eCode.HDB3;
                  else
                     code = eCode.B8ZS;
                  break;
               default:
                  Cursor.Current = Cursors.Default;
                  return false;
            }
            eFrame frame;
            if (IsE1)
            {
               switch (comboFrame.SelectedIndex)
               {
                  case 0: // CAS
                     frame = eFrame.CAS;
                     break;
                  case 1: // CCS
                     frame = eFrame.CCS;
                     break;
                  default:
                     Cursor.Current = Cursors.Default;
                     return false;
               }
            }
            else
            {
               switch (comboFrame.SelectedIndex)
               {
                  case 0: // D4
                     frame = eFrame.D4;
                     break;
                  case 1: // ESF
                     frame = eFrame.ESF;
                     break;
                  default:
                     Cursor.Current = Cursors.Default;
                     return false;
               }
            }
            eOnOff crc4;

            if (checkCrc4.Checked)
               crc4 = eOnOff.ON;
            else
               crc4 = eOnOff.OFF;
            // The control holds a whole number from 0 to its Maximum of 255.
            int idleCode = (int)numericIdleCode.Value;
            ret = mib.SendOutputConfig(Output, code, frame, crc4, idleCode);

            // On failure IsChanged stays true, so a later Apply or OK sends the same settings
            // again.
            if (ret.HasError() == true)
            {
               error = true;
               Cursor.Current = Cursors.Default;
               ShowMessageBox(ret.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else   // send OK
            {
               IsChanged = false;
            }
         }
         Cursor.Current = Cursors.Default;
         return !error;
      }

      private void OnRefresh(object sender, EventArgs e)
      {
         Cursor.Current = Cursors.WaitCursor;
         CmdResult ret = mib.RetrieveOutputConfig(Output);
         if (ret.HasError() == false)
         {
            eCode code; eFrame frame; eOnOff crc4; int idleCode;
            // If the model returns false, the controls and IsChanged are left as they were.
            if (mib.Model.InOut.GetOutputConfig(Output, out code, out frame, out crc4, out idleCode))
            {
               // HDB3 and B8ZS share index 1, and D4/CAS and ESF/CCS share 0 and 1, matching the
               // lists pruned in OnLoad.
               switch (code)
               {
                  case eCode.AMI : comboCode.SelectedIndex = 0; break;
                  case eCode.HDB3: comboCode.SelectedIndex = 1; break;
                  case eCode.B8ZS: comboCode.SelectedIndex = 1; break;
               }
               switch (frame)
               {
                  case eFrame.D4 : comboFrame.SelectedIndex = 0; break;
                  case eFrame.ESF: comboFrame.SelectedIndex = 1; break;
                  case eFrame.CAS: comboFrame.SelectedIndex = 0; break;
                  case eFrame.CCS: comboFrame.SelectedIndex = 1; break;
               }
               // NumericUpDown throws if the value lies outside 0 to 255.
               numericIdleCode.Value = idleCode;
               if (crc4 == eOnOff.ON)
                  checkCrc4.Checked = true;
               else
                  checkCrc4.Checked = false;
               IsChanged = false;
            }
             Cursor.Current = Cursors.Default;
         }
         else   // error while retrieving value
         {
            Cursor.Current = Cursors.Default;
            ShowMessageBox(ret.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
         }
      }

      /// <summary>
      /// Also wired to combo and checkbox Click events, so a click that leaves the value unchanged
      /// still marks the form changed.
      /// </summary>
      private void OnChange(object sender, EventArgs e)
      {
         IsChanged = true;
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Initialise
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.ngGroup2 = new NGGroup();
         this.ngGroup3 = new NGGroup();
         this.ngGroup4 = new NGGroup();
         this.comboCode = new System.Windows.Forms.ComboBox();
         this.comboFrame = new System.Windows.Forms.ComboBox();
         this.numericIdleCode = new System.Windows.Forms.NumericUpDown();
         this.buttonOK = new System.Windows.Forms.Button();
         this.buttonCancel = new System.Windows.Forms.Button();
         this.buttonApply = new System.Windows.Forms.Button();
         this.buttonRefresh = new System.Windows.Forms.Button();
         this.checkCrc4 = new System.Windows.Forms.CheckBox();
         ((System.ComponentModel.ISupportInitialize)(this.numericIdleCode)).BeginInit();
         this.SuspendLayout();
         // 
         // ngGroup2
         // 
         this.ngGroup2.Highlight = false;
         this.ngGroup2.Location = new System.Drawing.Point(12, 12);
         this.ngGroup2.Name = "ngGroup2";
         this.ngGroup2.Size = new System.Drawing.Size(163, 98);
         this.ngGroup2.Small = false;
         this.ngGroup2.State = CtrlState.Inactive;
         this.ngGroup2.TabIndex = 9;
         this.ngGroup2.Text = "Code";
         // 
         // ngGroup3
         // 
         this.ngGroup3.Highlight = false;
         this.ngGroup3.Location = new System.Drawing.Point(181, 12);
         this.ngGroup3.Name = "ngGroup3";
         this.ngGroup3.Size = new System.Drawing.Size(158, 98);
         this.ngGroup3.Small = false;
         this.ngGroup3.State = CtrlState.Inactive;
         this.ngGroup3.TabIndex = 10;
         this.ngGroup3.Text = "Frame";
         // 
         // ngGroup4
         // 
         this.ngGroup4.Highlight = false;
         this.ngGroup4.Location = new System.Drawing.Point(12, 116);
         this.ngGroup4.Name = "ngGroup4";
         this.ngGroup4.Size = new System.Drawing.Size(327, 76);
         this.ngGroup4.Small = false;
         this.ngGroup4.State = CtrlState.Inactive;
         this.ngGroup4.TabIndex = 11;
         this.ngGroup4.Text = "Idle Code";
         // 
         // comboCode
         // 
         this.comboCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboCode.FormattingEnabled = true;
         this.comboCode.Items.AddRange(new object[] {
            "AMI",
            "HDB3",
            "B8ZS"});
         this.comboCode.Location = new System.Drawing.Point(33, 48);
         this.comboCode.Name = "comboCode";
         this.comboCode.Size = new System.Drawing.Size(121, 21);
         this.comboCode.TabIndex = 12;
         this.comboCode.SelectedIndexChanged += new System.EventHandler(this.OnChange);
         this.comboCode.Click += new System.EventHandler(this.OnChange);
         // 
         // comboFrame
         // 
         this.comboFrame.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboFrame.FormattingEnabled = true;
         this.comboFrame.Items.AddRange(new object[] {
            "D4",
            "ESF",
            "CAS",
            "CCS"});
         this.comboFrame.Location = new System.Drawing.Point(198, 48);
         this.comboFrame.Name = "comboFrame";
         this.comboFrame.Size = new System.Drawing.Size(121, 21);
         this.comboFrame.TabIndex = 13;
         this.comboFrame.SelectedIndexChanged += new System.EventHandler(this.OnChange);
         this.comboFrame.Click += new System.EventHandler(this.OnChange);
         // 
         // numericIdleCode
         // 
         this.numericIdleCode.Location = new System.Drawing.Point(138, 153);
         this.numericIdleCode.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
         this.numericIdleCode.Name = "numericIdleCode";
         this.numericIdleCode.Size = new System.Drawing.Size(79, 20);
         this.numericIdleCode.TabIndex = 14;
         this.numericIdleCode.ValueChanged += new System.EventHandler(this.OnChange);
         // 
         // buttonOK
         // 
         this.buttonOK.Location = new System.Drawing.Point(12, 198);
         this.buttonOK.Name = "buttonOK";
         this.buttonOK.Size = new System.Drawing.Size(75, 23);
         this.buttonOK.TabIndex = 15;
         this.buttonOK.Text = "OK";
         this.buttonOK.UseVisualStyleBackColor = true;
         this.buttonOK.Click += new System.EventHandler(this.OnOK);
         // 
         // buttonCancel
         // 
         this.buttonCancel.Location = new System.Drawing.Point(94, 198);
         this.buttonCancel.Name = "buttonCancel";
         this.buttonCancel.Size = new System.Drawing.Size(75, 23);
         this.buttonCancel.TabIndex = 16;
         this.buttonCancel.Text = "Cancel";
         this.buttonCancel.UseVisualStyleBackColor = true;
         this.buttonCancel.Click += new System.EventHandler(this.OnCancel);
         // 
         // buttonApply
         // 
         this.buttonApply.Location = new System.Drawing.Point(176, 198);
         this.buttonApply.Name = "buttonApply";
         this.buttonApply.Size = new System.Drawing.Size(75, 23);
         this.buttonApply.TabIndex = 17;
         this.buttonApply.Text = "Apply";
         this.buttonApply.UseVisualStyleBackColor = true;
         this.buttonApply.Click += new System.EventHandler(this.OnApply);
         // 
         // buttonRefresh
         // 
         this.buttonRefresh.Location = new System.Drawing.Point(264, 198);
         this.buttonRefresh.Name = "buttonRefresh";
         this.buttonRefresh.Size = new System.Drawing.Size(75, 23);
         this.buttonRefresh.TabIndex = 18;
         this.buttonRefresh.Text = "Refresh";
         this.buttonRefresh.UseVisualStyleBackColor = true;
         this.buttonRefresh.Click += new System.EventHandler(this.OnRefresh);
         // 
         // checkCrc4
         // 
         this.checkCrc4.AutoSize = true;
         this.checkCrc4.Location = new System.Drawing.Point(198, 76);
         this.checkCrc4.Name = "checkCrc4";
         this.checkCrc4.Size = new System.Drawing.Size(57, 17);
         this.checkCrc4.TabIndex = 19;
         this.checkCrc4.Text = "CRC-4";
         this.checkCrc4.UseVisualStyleBackColor = true;
         this.checkCrc4.Click += new System.EventHandler(this.OnChange);
         // 
         // OutputConfigDetails
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(186)))), ((int)(((byte)(206)))));
         this.ClientSize = new System.Drawing.Size(354, 238);
         this.Controls.Add(this.checkCrc4);
         this.Controls.Add(this.buttonRefresh);
         this.Controls.Add(this.buttonApply);
         this.Controls.Add(this.buttonCancel);
         this.Controls.Add(this.buttonOK);
         this.Controls.Add(this.numericIdleCode);
         this.Controls.Add(this.comboFrame);
         this.Controls.Add(this.comboCode);
         this.Controls.Add(this.ngGroup4);
         this.Controls.Add(this.ngGroup3);
         this.Controls.Add(this.ngGroup2);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.Name = "OutputConfigDetails";
         this.Text = "Output Config";
         this.Load += new System.EventHandler(this.OnLoad);
         ((System.ComponentModel.ISupportInitialize)(this.numericIdleCode)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();

      }
      #endregion
   }
}
