/*
 * Dialog that shows and changes the forced SSM quality of one input or of the output, through the
 * IGPS5230Mib it is given. On load it sets its title and calls OnRefresh, which asks the mib for
 * the current value and checks the matching radio button. Clicking a radio button only sets
 * IsChanged. ApplyChange maps the checked button to an eQuality value and sends it, and OK closes
 * the dialog only when that succeeds. IsChanged is cleared after every successful refresh or send,
 * so Apply with no click since then sends nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CYMETRA;

namespace Logical5230Family
{
   public partial class ForcedQualityDetails : AdvForm
   {
       private IGPS5230Mib mib;
       /// <summary>
       /// Set only by a radio button Click, so the Checked changes OnRefresh makes in code do not
       /// mark the dialog as edited.
       /// </summary>
       private bool IsChanged;
       /// <summary>
       /// Index passed to the mib; for an input, 1 selects the GPS title and any other value the
       /// AUX title.
       /// </summary>
       private int number;
       /// <summary>
       /// Chooses between the input and output calls in ApplyChange and OnRefresh, and picks the
       /// dialog title.
       /// </summary>
       private bool isInput;

      public ForcedQualityDetails(int number, bool isInput, IGPS5230Mib mib)
      {
         // Required for Windows Form Designer support
         InitializeComponent();

         this.number = number;
         this.isInput = isInput;
         this.mib = mib;

         IsChanged = false;

         // All radio buttons share one fixed background colour; the buttons below take AdvForm's
         // text and dark background colours.
         this.radioPRC.BackColor = Color.FromArgb(180,197,207);
         this.radioSsuA.BackColor = Color.FromArgb(180,197,207);
         this.radioSsuB.BackColor = Color.FromArgb(180,197,207);
         this.radioSec.BackColor = Color.FromArgb(180,197,207);
         this.radioDnu.BackColor = Color.FromArgb(180,197,207);
         this.radioNone.BackColor = Color.FromArgb(180,197,207);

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
          // For example, isInput true with number 1 gives "SSM GPS Forced Quality", number 2 gives
          // the AUX title, and isInput false gives the output title whatever number is.
          if (isInput)
          {
              if (number == 1)
              {
                  this.Text = "SSM GPS Forced Quality";
              }
              else
              {
                  this.Text = "SSM AUX Forced Quality";
              }
          }
          else
          {
              this.Text = "SSM Output Forced Quality";
          }
          
          // Loading the current value here makes the dialog open on the device's setting instead
          // of no selection.
          OnRefresh(sender, e);
      }

      private void OnOK(object sender, System.EventArgs e)
      {
         // A failed apply keeps the dialog open so the error can be seen and the choice retried.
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
      /// Returns true when nothing needs sending or the send succeeded, and false when no button is
      /// checked or the mib reports an error.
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
         else if (radioNone.Checked == true)
         {
            // No Forced Quality maps to NotDefined, the same value OnRefresh shows through
            // radioNone.
            value = eQuality.NotDefined;
         }
         else
         {
            return false;
         }


         // The wait cursor covers the synchronous send.
         Cursor.Current = Cursors.WaitCursor;

         CmdResult result = null;

         if (isInput)
            result = mib.SendInputForcedQuality(number, value);
         else
            result = mib.SendOutputForcedQuality(value);

         Cursor.Current = Cursors.Default;

         // On error IsChanged stays true, so a later Apply or OK sends the choice again.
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
         eQuality value = eQuality.NotDefined;

         Cursor.Current = Cursors.WaitCursor;

         CmdResult result = mib.RetrieveInputForcedQuality(number);

         Cursor.Current = Cursors.Default;

         // When the retrieve fails, the radio buttons and IsChanged keep their state and only the
         // error is shown.
         if (result.HasError() == false)
         {
            bool RetCode;
            if (isInput)
            {
                RetCode = mib.Model.InOut.GetInputForcedQuality(number, out value);
            }
            else
            {
                RetCode = mib.Model.InOut.GetOutputForcedQuality(number, out value);
            }

            // If the model yields no value, the current selection is kept, though IsChanged is
            // still cleared below.
            if (RetCode == true)
            {
               switch (value)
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
               case eQuality.NotDefined:
                  this.radioNone.Checked = true;
                  break;
               // An unknown quality leaves no button checked; until one is clicked IsChanged stays
               // false and ApplyChange sends nothing.
               default:
                  radioPRC.Checked = false;
                  radioSsuA.Checked = false;
                  radioSsuB.Checked = false;
                  radioSec.Checked = false;
                  radioDnu.Checked = false;
                  radioNone.Checked = false;
                  break;
               }
            }

            IsChanged = false;

            return;
         }

         ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }

      /// <summary>
      /// Shared Click handler of every radio button; it records only that an edit happened, and
      /// ApplyChange later reads which button is checked.
      /// </summary>
      private void OnChange(object sender, System.EventArgs e)
      {
         IsChanged = true;
      }
   }
}
