/*
 * Shows a list of log lines in a multiline text box with a vertical scrollbar that fills the form.
 * The list passed to the constructor is rendered when the form loads, and UpdateWithLog swaps in a
 * new list and renders it at once. A null list leaves the box empty.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using CYMETRA;

namespace LogicalCesiumFamily
{
  /// <summary>
  /// ResultScriptDetails class.
  /// </summary>
  public class ResultScriptDetails : AdvForm
  {
    // Of the current script

    private List<string> log;

    private System.ComponentModel.IContainer components;
    private TextBox textBox;

    /// <summary>
    /// Initializes a new instance of the <see cref="ResultScriptDetails"/> class.
    /// </summary>
    /// <param name="log">The results of the log.</param>
    public ResultScriptDetails(List<string> log)
    {
      // Creates textBox and hooks OnLoad, so it must run before any call to UpdateWithLog.
      InitializeComponent();
      this.log = log;
    }

    /// <summary>
    /// The list is read only here, not copied, so lines added after construction but before the
    /// form is shown are displayed.
    /// </summary>
    private void OnLoad(Object sender, EventArgs e)
    {
      textBox.Text = string.Empty;
      if (log == null)
      {
        return;
      }

      StringBuilder sb = new StringBuilder();
      for (int i = 0; i < log.Count; i++)
      {
        // Every entry gets a trailing newline, so ["a","b"] becomes a, NewLine, b, NewLine.
        sb.Append(log[i]);
        sb.Append(Environment.NewLine);
      }

      textBox.Text = sb.ToString();
    }

    /// <summary>
    /// Update the log thanks to a new log.
    /// </summary>
    /// <param name="newLog">The new log.</param>
    public void UpdateWithLog(List<string> newLog)
    {
      // Replacing the stored reference means a later Load event also shows this list.
      log = newLog;
      textBox.Text = string.Empty;
      if (log == null)
      {
        return;
      }

      StringBuilder sb = new StringBuilder();
      for (int i = 0; i < log.Count; i++)
      {
        sb.Append(log[i]);
        sb.Append(Environment.NewLine);
      }

      textBox.Text = sb.ToString();
    }

    /// <summary>
    /// Dispose method.
    /// </summary>
    /// <param name="disposing">If true : Dispose.</param>
    ///
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.textBox = new System.Windows.Forms.TextBox();
      this.SuspendLayout();

      this.textBox.Dock = DockStyle.Fill;
      // 
      // textBox
      // 
      this.textBox.Location = new System.Drawing.Point(0, 0);
      this.textBox.Multiline = true;
      this.textBox.Name = "textBox";
      this.textBox.ScrollBars = ScrollBars.Vertical;
      this.textBox.Size = new System.Drawing.Size(508, 370);
      this.textBox.TabIndex = 0;
      // ResultScriptDetails

      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.FromArgb(156, 186, 206);
      this.ClientSize = new System.Drawing.Size(508, 370);
      this.Controls.Add(this.textBox);
      this.MaximizeBox = false;
      this.Name = "ResultScriptDetails";
      this.Text = "Script Log";
      this.Load += new EventHandler(OnLoad);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
