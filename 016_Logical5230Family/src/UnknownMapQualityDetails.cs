/*
 * Fixed dialog that edits the unknown-map quality through five radio buttons. On load and on
 * Refresh it calls RetrieveUnknownMap and, if that succeeds, checks the button for the quality
 * read from the model. Any radio click sets IsChanged. OK and Apply send the checked quality
 * through SendUnknownMap only while IsChanged is set. OK closes the form only when nothing needed
 * sending or the send succeeded, and device errors are shown in a message box.
 */
namespace Logical5230Family
{
  #region Using Definitions
  using System;
  using System.Drawing;
  using System.Windows.Forms;
  using CYMETRA;
  #endregion

  public partial class UnknownMapQualityDetails : AdvForm
  {
    #region Constructors
    /// <summary>
    /// mib must not be null, because every load, refresh and apply handler dereferences it.
    /// </summary>
    public UnknownMapQualityDetails(IGPS5230Mib mib)
    {
      InitializeComponent();
      
      this.mib = mib;
      this.IsChanged = false;

      radioPRC.BackColor = Color.FromArgb(180,197,207);
      radioSsuA.BackColor = Color.FromArgb(180,197,207);
      radioSsuB.BackColor = Color.FromArgb(180,197,207);
      radioSec.BackColor = Color.FromArgb(180,197,207);
      radioDnu.BackColor = Color.FromArgb(180,197,207);

      buttonOK.ForeColor = TextColor;
      buttonCancel.ForeColor = TextColor;
      buttonApply.ForeColor = TextColor;
      buttonRefresh.ForeColor = TextColor;
      
      buttonOK.BackColor = DarkBackColor;
      buttonCancel.BackColor = DarkBackColor;
      buttonApply.BackColor = DarkBackColor;
      buttonRefresh.BackColor = DarkBackColor;
    }
    #endregion

    #region Private Methods
    private void OnLoad(object sender, EventArgs e)
    {
      OnRefresh(sender, e);
    }

    private void OnOK(object sender, EventArgs e)
    {
      // On a failed send the dialog stays open, so the user can retry or cancel.
      if(this.ApplyChange()) this.Close();
    }

    private void OnCancel(object sender, EventArgs e)
    {
      this.Close();
    }

    private void OnApply(object sender, EventArgs e)
    {
      this.ApplyChange();
    }

    /// <summary>
    /// Returns true when there is nothing to send or the send succeeds. Returns false when no radio
    /// is checked or the device reports an error.
    /// </summary>
    private bool ApplyChange()
    {
      if(false == this.IsChanged) return true;

      eQuality quality;
      if(this.radioPRC.Checked) quality = eQuality.PRC;
      else if(this.radioSsuA.Checked) quality = eQuality.SSU_A;
      else if(this.radioSsuB.Checked) quality = eQuality.SSU_B;
      else if(this.radioSec.Checked) quality = eQuality.SEC;
      else if(this.radioDnu.Checked) quality = eQuality.DNU;
      else return false;

      Cursor.Current = Cursors.WaitCursor;
      CmdResult result = this.mib.SendUnknownMap(quality);
      Cursor.Current = Cursors.Default;

      if(false == result.HasError())
      {
        // Clearing the flag here means that an OK pressed after a successful Apply closes the
        // dialog without sending the same value again.
        this.IsChanged = false;
        return true;
      }

      AdvForm.ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Stop);
      return false;
    }

    private void OnRefresh(object sender, EventArgs e)
    {
      Cursor.Current = Cursors.WaitCursor;
      CmdResult result = this.mib.RetrieveUnknownMap();
      Cursor.Current = Cursors.Default;

      if(false == result.HasError())
      {
        // The model is read only after the retrieve succeeded.
        eQuality quality = this.mib.Model.InOut.GetUnknownMapQuality();

        switch(quality)
        {
          case eQuality.PRC: radioPRC.Checked = true; break;
          case eQuality.SSU_A: radioSsuA.Checked = true; break;
          case eQuality.SSU_B: radioSsuB.Checked = true; break;
          case eQuality.SEC: radioSec.Checked = true; break;
          case eQuality.DNU: radioDnu.Checked = true; break;
          // For a quality outside the five choices, every button is unchecked so that no earlier
          // selection stays shown.
          default:
            radioPRC.Checked = false;
            radioSsuA.Checked = false;
            radioSsuB.Checked = false;
            radioSec.Checked = false;
            radioDnu.Checked = false;
            break;
        }

        // The shown selection now matches the retrieved value, so it does not count as an edit.
        this.IsChanged = false;
        return;
      }

      // On failure the radios and IsChanged keep their previous state.
      AdvForm.ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Stop);
    }

    /// <summary>
    /// The designer wires this handler to the Click event of all five radio buttons.
    /// </summary>
    private void OnChange(object sender, EventArgs e)
    {
      IsChanged = true;
    }
    #endregion
  }
}
