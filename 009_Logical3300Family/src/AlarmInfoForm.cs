/*
 * Shows a read-only, fixed-size dialog that lists a model's alarm definitions, either all of them
 * or only those flagged as monitored. The constructor copies each definition's id, name and
 * severity into a DataTable and binds a DataView of it to the grid. While the grid paints, the
 * CellFormatting handler reads each row's severity text and uses it to color that row's cells.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Logical3300Family
{
    public class AlarmInfoForm : ChartCommon
    {
        private DataGridView dataGridView1;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public AlarmInfoForm(Model33xx model, bool monitoredOnly )
        {
            InitializeComponent();

            DataTable dBTable = new DataTable("AlarmInfo");
            if (dBTable.Columns.Count == 0)
            {
                dBTable.Columns.Add("Alarm ID", typeof(Int32));
                dBTable.Columns.Add("Alarm Desription", typeof(string));
                dBTable.Columns.Add("Severity", typeof(string));
            }
            foreach( CYMETRA.AlarmInfo alim in model.Alarmdefinition )
            {
                if (monitoredOnly)
                {
                    if (alim.Monitored)
                    {
                        dBTable.Rows.Add(alim.Id,
                            alim.Name, alim.Severity);
                    }
                }
                else
                {
                    dBTable.Rows.Add(alim.Id,
                            alim.Name, alim.Severity);
                }
            }
            // Marks the added rows as unchanged before the view is built over them.
            dBTable.AcceptChanges();
            DataView dv = new DataView(dBTable);
            
            dataGridView1.DataSource = dv;
            // Only the id and severity columns get a fixed 50-pixel width, so the description
            // column takes the remaining width under the grid's Fill mode.
            foreach (DataGridViewColumn col in this.dataGridView1.Columns)
            {
                if (col.Name.Equals("Alarm ID") || col.Name.Equals("Severity"))
                {
                    col.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    col.Width = 50;
                    col.MinimumWidth = 40;
                }
            }
        }
        void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Header cells report index -1 and have no row value to read, so they keep their
            // default style.
            if (e.RowIndex < 0) return;
            if (e.ColumnIndex < 0) return;
            if (this.dataGridView1.Columns.Contains("Severity"))
            {
                // Every cell in a row reads the same Severity value, so the whole row gets one
                // background color.
                string severty = dataGridView1["Severity", e.RowIndex].Value.ToString().Trim();
                e.CellStyle.BackColor = CYMETRA.AlarmInfo.GetDisplayColor(severty);
            }
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            dataGridView1 = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            SuspendLayout();
            // 
            // dataGridView1
            // 
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = SystemColors.Info;
            dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridView1.BackgroundColor = Color.White;
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Location = new Point(0, 0);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.Size = new Size(373, 579);
            dataGridView1.TabIndex = 177;
            dataGridView1.CellFormatting += new DataGridViewCellFormattingEventHandler(dataGridView1_CellFormatting);
            // 
            // AlarmInfoForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(385, 591);
            Controls.Add(dataGridView1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = "AlarmInfoForm";
            ShowIcon = false;
            Text = "Alarm Info";
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            ResumeLayout(false);
        }

        #endregion

    }
}
