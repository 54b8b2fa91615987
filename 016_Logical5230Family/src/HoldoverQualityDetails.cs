/*
 * Dialog that shows and changes the holdover quality through the IGPS5230Mib it is given. Loading
 * calls OnRefresh, which retrieves the value, reads it from mib.Model.InOut and checks the
 * matching radio button, while clicking a button only sets IsChanged. ApplyChange turns the
 * checked button into an eQuality value and sends it with SendHoldoverQuality, and OK closes only
 * when that returns true. A successful send and a successful refresh both clear IsChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CYMETRA;

namespace Logical5230Family
{
   public partial class HoldoverQualityDetails : AdvForm
   {
       private IGPS5230Mib mib;
       /// <summary>
       /// Set by radio button Click events only; while it is false ApplyChange returns true without
       /// contacting the mib.
       /// </summary>
       private bool IsChanged;

      public HoldoverQualityDetails(IGPS5230Mib mib)
      {
         // Required for Windows Form Designer support
         InitializeComponent();

         this.mib = mib;

         IsChanged = false;

         // There are five quality buttons and none for NotDefined; all share one fixed background
         // colour.
         this.radioPRC.BackColor = Color.FromArgb(180,197,207);
         this.radioSsuA.BackColor = Color.FromArgb(180,197,207);
         this.radioSsuB.BackColor = Color.FromArgb(180,197,207);
         this.radioSec.BackColor = Color.FromArgb(180,197,207);
         this.radioDnu.BackColor = Color.FromArgb(180,197,207);

         this.buttonOK.ForeColor = AdvForm.TextColor;
         this.buttonCancel.ForeColor = AdvForm.TextColor;
         this.buttonApply.ForeColor = AdvForm.TextColor;
         this.buttonRefresh.ForeColor = AdvForm.TextColor;

         this.buttonOK.BackColor = AdvForm.DarkBackColor;
         this.buttonCancel.BackColor = AdvForm.DarkBackColor;
         this.buttonApply.BackColor = AdvForm.DarkBackColor;
         this.buttonRefresh.BackColor = AdvForm.DarkBackColor;
      }

      private void OnLoad(object sender, System.EventArgs e)
      {
         // The dialog opens showing the device's current holdover quality.
         OnRefresh(sender, e);
      }

      private void OnOK(object sender, System.EventArgs e)
      {
         // The dialog stays open when the send fails, leaving the error visible.
         if (ApplyChange() == true)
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

      /// <summary>
      /// Returns true if there is nothing to send or the send succeeded; false if no button is
      /// checked or the mib reports an error, in which case IsChanged stays true so a retry
      /// resends.
      /// </summary>
      private bool ApplyChange()
      {
         if (IsChanged == false)
         {
            return true;
         }

         eQuality value = 0;

         if (radioPRC.Checked == true)
         {
            value = eQuality.PRC;
         }
         else if (radioSsuA.Checked == true)
         {
            value = eQuality.SSUA;
         }
         else if (radioSsuB.Checked == true)
         {
            value = eQuality.SSUB;
         }
         else if (radioSec.Checked == true)
         {
            value = eQuality.SEC;
         }
         else if (radioDnu.Checked == true)
         {
            value = eQuality.DNU;
         }
         else
         {
            // No button is checked, so nothing is sent.
            return false;
         }


         // The wait cursor covers the synchronous send.
         Cursor.Current = Cursors.WaitCursor;

         CmdResult result = mib.SendHoldoverQuality(value);

         Cursor.Current = Cursors.Default;

         if (result.HasError() == false)
         {
            IsChanged = false;

            return true;
         }

         ShowMessageBox(result.Message, 
            MessageBoxButtons.OK, 
            MessageBoxIcon.Error);

         return false;
      }

      private void OnRefresh(object sender, System.EventArgs e)
      {
         Cursor.Current = Cursors.WaitCursor;

         CmdResult result = mib.RetrieveHoldoverQuality();

         Cursor.Current = Cursors.Default;

         // On a failed retrieve the buttons and IsChanged keep their state and only the message is
         // shown.
         if (result.HasError() == false)
         {
            switch (mib.Model.InOut.GetHoldoverQuality())
            {
            case eQuality.PRC:
               radioPRC.Checked = true;
               break;
            case eQuality.SSUA:
               this.radioSsuA.Checked = true;
               break;
            case eQuality.SSUB:
               this.radioSsuB.Checked = true;
               break;
            case eQuality.SEC:
               this.radioSec.Checked = true;
               break;
            case eQuality.DNU:
               this.radioDnu.Checked = true;
               break;
            // Any other value, NotDefined included, unchecks all five buttons; ApplyChange then
            // sends nothing until a button is clicked.
            default:
               radioPRC.Checked = false;
               radioSsuA.Checked = false;
               radioSsuB.Checked = false;
               radioSec.Checked = false;
               radioDnu.Checked = false;
               break;
            }

            // Setting Checked in code raises no Click, and clearing the flag here drops any
            // pending edit once the device value is shown.
            IsChanged = false;

            return;
         }

         ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }

      private void OnChange(object sender, System.EventArgs e)
      {
         IsChanged = true;
      }
   }
}
