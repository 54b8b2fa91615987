using System;
using System.Drawing;
using System.Windows.Forms;

using CYMETRA;

namespace Logical5130Family
{
  /// <summary>
  /// Class to present Alarm Mask Dialog 
  /// </summary>
  public partial class AlarmMaskDetails : AdvForm
  {
     #region Member fields

    /// <summary>
    /// Used for both reading and sending the mask; the dialog keeps no copy of the mask beyond its
    /// check boxes.
    /// </summary>
    private IGPS5130Mib mib;             // Reference to Mib object
    private bool IsChanged;              // Member if any value has been changed
    #endregion

    #region Override-Method

    /// <summary>
    /// Called to clean up any resources being used
    /// </summary>
    /// <param name="disposing">
    /// true if managed resources should be disposed; otherwise, false.
    /// </param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion

    #region Constructor
    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="mib">mib object</param>
    public AlarmMaskDetails(IGPS5130Mib mib)
      : base()
    {
      InitializeComponent();

      this.mib = mib;   

      IsChanged = false;

      // Set color of the check boxes because of the different background color of the dialog
      this.checkInitWarmUp.BackColor = Color.FromArgb(0xB4, 0xC5, 0xCF);
      this.checkHoldover.BackColor = Color.FromArgb(0xB4, 0xC5, 0xCF);
      this.checkTrackedFast.BackColor = Color.FromArgb(0xB4, 0xC5, 0xCF);
      this.checkOCXOFailure.BackColor = Color.FromArgb(0xB4, 0xC5, 0xCF);
      this.checkOOLOnInput.BackColor = Color.FromArgb(0xB4, 0xC5, 0xCF);
      this.checkLOSOnInput.BackColor = Color.FromArgb(0xB4, 0xC5, 0xCF);
      this.checkAISOnInput.BackColor = Color.FromArgb(0xB4, 0xC5, 0xCF);
      this.checkLFAOnInput.BackColor = Color.FromArgb(0xB4, 0xC5, 0xCF);
      this.checkEROnInput.BackColor = Color.FromArgb(0xB4, 0xC5, 0xCF);

      this.buttonOK.ForeColor = TextColor;
      this.buttonCancel.ForeColor = TextColor;
      this.buttonApply.ForeColor = TextColor;
      this.buttonRefresh.ForeColor = TextColor;

      this.buttonOK.BackColor = DarkBackColor;
      this.buttonCancel.BackColor = DarkBackColor;
      this.buttonApply.BackColor = DarkBackColor;
      this.buttonRefresh.BackColor = DarkBackColor;
    }
    #endregion

    #region Event Handler
    /// <summary>
    /// Called if the OK Button was pressed
    /// </summary>
    /// <param name="sender">Object where event occurred</param>
    /// <param name="e">Event arguments</param>
    private void OnOK(object sender, EventArgs e)
    {
      // The dialog closes only when the mask was sent or nothing had changed; on a send error it
      // stays open.
      if (ApplyChange())
      {
        this.Close();
      }
    }

    /// <summary>
    /// Called if the Cancel Button was pressed
    /// </summary>
    /// <param name="sender">Object where event occurred</param>
    /// <param name="e">Event arguments</param>
    private void OnCancel(object sender, EventArgs e)
    {
      // Cancel sends nothing; unapplied box changes are dropped with the form.
      this.Close();
    }

    /// <summary>
    /// Called if the Apply Button was pressed
    /// </summary>
    /// <param name="sender">Object where event occurred</param>
    /// <param name="e">Event arguments</param>
    private void OnApply(object sender, EventArgs e)
    {
      ApplyChange();
    }

    /// <summary>
    /// Called if the Refresh Button was pressed
    /// </summary>
    /// <param name="sender">Object where event occurred</param>
    /// <param name="e">Event arguments</param>
    private void OnRefresh(object sender, EventArgs e)
    {
      Cursor.Current = Cursors.WaitCursor;         // Cursor as a wait cursor
      // A failed read leaves every box as it was and clears no change flag, so edits made before
      // Refresh stay pending.
      CmdResult result = mib.RetrieveAlarmMask();  // Retrieve current alarm mask
      if (!result.HasError())
      {
        // Set controls according to the values
        if (mib.Model.GetAlarmMask((int)eAlarmMask.InitWarmUp) == CYMETRA.eOnOff.Off)
        {
          // A checked box means the alarm is masked, which the model stores as Off; an unmasked
          // alarm reads as On, so the box is the inverse of the stored value.
          this.checkInitWarmUp.Checked = true;
        }
        else
        {
          this.checkInitWarmUp.Checked = false;
        }

        if (mib.Model.GetAlarmMask((int)eAlarmMask.Holdover) == CYMETRA.eOnOff.Off)
        {
          this.checkHoldover.Checked = true;
        }
        else
        {
          this.checkHoldover.Checked = false;
        }

        if (mib.Model.GetAlarmMask((int)eAlarmMask.TrackedFast) == CYMETRA.eOnOff.Off)
        {
          this.checkTrackedFast.Checked = true;
        }
        else
        {
          this.checkTrackedFast.Checked = false;
        }

        if (mib.Model.GetAlarmMask((int)eAlarmMask.OcxoFailure) == CYMETRA.eOnOff.Off)
        {
          this.checkOCXOFailure.Checked = true;
        }
        else
        {
          this.checkOCXOFailure.Checked = false;
        }

        if (mib.Model.GetAlarmMask((int)eAlarmMask.OOLOnInput) == CYMETRA.eOnOff.Off)
        {
          this.checkOOLOnInput.Checked = true;
        }
        else
        {
          this.checkOOLOnInput.Checked = false;
        }

        if (mib.Model.GetAlarmMask((int)eAlarmMask.LOSOnInput) == CYMETRA.eOnOff.Off)
        {
          this.checkLOSOnInput.Checked = true;
        }
        else
        {
          this.checkLOSOnInput.Checked = false;
        }

        if (mib.Model.GetAlarmMask((int)eAlarmMask.AISOnInput) == CYMETRA.eOnOff.Off)
        {
          this.checkAISOnInput.Checked = true;
        }
        else
        {
          this.checkAISOnInput.Checked = false;
        }

        if (mib.Model.GetAlarmMask((int)eAlarmMask.LFAOnInput) == CYMETRA.eOnOff.Off)
        {
          this.checkLFAOnInput.Checked = true;
        }
        else
        {
          this.checkLFAOnInput.Checked = false;
        }

        if (mib.Model.GetAlarmMask((int)eAlarmMask.EROnInput) == CYMETRA.eOnOff.Off)
        {
          this.checkEROnInput.Checked = true;
        }
        else
        {
          this.checkEROnInput.Checked = false;
        }

        // Setting the boxes from the device is not a user edit, so the flag is reset here;
        // otherwise Apply would resend a mask that was just read.
        IsChanged = false;
        Cursor.Current = Cursors.Default;  // Cursor as a default cursor
      }
      else
      {
        Cursor.Current = Cursors.Default;  // Cursor as a default cursor
        ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// Called if the dialog is loaded; Refresh Alarm Mask on Load
    /// </summary>
    /// <param name="sender">Object where event occurred</param>
    /// <param name="e">Event arguments</param>
    private void OnLoad(object sender, EventArgs e)
    {
      // The boxes are filled from the device when the dialog opens, so it never shows the designer
      // defaults as if they were the device state.
      OnRefresh(sender, e);
    }

    /// <summary>
    /// Called if a value in the dialog has been changed
    /// </summary>
    /// <param name="sender">Object where event occurred</param>
    /// <param name="e">Event arguments</param>
    private void OnChange(object sender, EventArgs e)
    {
      // Wired to each box's Click, so any toggle, even one undone later, marks the mask for
      // sending.
      IsChanged = true;
    }
    #endregion

    #region Method
    /// <summary>
    /// Apply the changes to the device if something has been changed
    /// </summary>
    /// <returns>False if an error has been occured, otherwise true</returns>
    private bool ApplyChange()
    {
      // Nothing is sent when no box was clicked, so OK closes without a device round trip and
      // Apply reports success.
      if (IsChanged == false)
        return true;
        
      // Create array that stores the new Alarm Mask            
      eOnOff[] mask = new eOnOff[(int)eAlarmMask.MaxAlarmMaskEntries];

      if (this.checkInitWarmUp.Checked == true)
      {
        // Checked means masked, which is sent as Off, mirroring the inverse mapping used when the
        // boxes are filled.
        mask[(int)eAlarmMask.InitWarmUp] = eOnOff.Off;
      }
      else
      {
        mask[(int)eAlarmMask.InitWarmUp] = eOnOff.On;
      }

      if (this.checkHoldover.Checked == true)
      {
        mask[(int)eAlarmMask.Holdover] = eOnOff.Off;
      }
      else
      {
        mask[(int)eAlarmMask.Holdover] = eOnOff.On;
      }

      if (this.checkTrackedFast.Checked == true)
      {
        mask[(int)eAlarmMask.TrackedFast] = eOnOff.Off;
      }
      else
      {
        mask[(int)eAlarmMask.TrackedFast] = eOnOff.On;
      }

      if (this.checkOCXOFailure.Checked == true)
      {
        mask[(int)eAlarmMask.OcxoFailure] = eOnOff.Off;
      }
      else
      {
        mask[(int)eAlarmMask.OcxoFailure] = eOnOff.On;
      }

      if (this.checkOOLOnInput.Checked == true)
      {
        mask[(int)eAlarmMask.OOLOnInput] = eOnOff.Off;
      }
      else
      {
        mask[(int)eAlarmMask.OOLOnInput] = eOnOff.On;
      }

      if (this.checkLOSOnInput.Checked == true)
      {
        mask[(int)eAlarmMask.LOSOnInput] = eOnOff.Off;
      }
      else
      {
        mask[(int)eAlarmMask.LOSOnInput] = eOnOff.On;
      }

      if (this.checkAISOnInput.Checked == true)
      {
        mask[(int)eAlarmMask.AISOnInput] = eOnOff.Off;
      }
      else
      {
        mask[(int)eAlarmMask.AISOnInput] = eOnOff.On;
      }

      if (this.checkLFAOnInput.Checked == true)
      {
        mask[(int)eAlarmMask.LFAOnInput] = eOnOff.Off;
      }
      else
      {
        mask[(int)eAlarmMask.LFAOnInput] = eOnOff.On;
      }

      if (this.checkEROnInput.Checked == true)
      {
        mask[(int)eAlarmMask.EROnInput] = eOnOff.Off;
      }
      else
      {
        mask[(int)eAlarmMask.EROnInput] = eOnOff.On;
      }

      Cursor.Current = Cursors.WaitCursor;
      // Send the Alarm Mask
      CmdResult result = mib.SendAlarmMask(mask);
      if (!result.HasError())
      {
        Cursor.Current = Cursors.Default;
        // The flag is cleared only after the device accepted the mask, so after a failed send a
        // second Apply or OK tries again.
        IsChanged = false;
        return true;
      }

      Cursor.Current = Cursors.Default;
      ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
      // Returning false keeps the dialog open on OK, so the user sees the error and the unsent
      // selection is not lost.
      return false;

    }
    #endregion
  }
}
