/*
 * Shows the analog and digital voltage and current of a Model33xx monitor as four line series on
 * one chart, with controls for the left axis scale, the point count and cursors. The constructor
 * takes the monitor info from the model, sets up the axes, series and cursors, and then hands the
 * chart to the ChartCommon base through SetChart. OnLoad attaches the cursor change handler and
 * calls Subscribe, and OnClosing calls Unsubscribe, so the two bracket the form's lifetime. Each
 * series check box switches its series and the cursor paired with it, from Series[0] for digital
 * voltage to Series[3] for analog current.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

using CYMETRA;


namespace Logical3300Family
{
    public partial class ChartAnalogDigitalPowerForm : ChartCommon
    {
        public ChartAnalogDigitalPowerForm(Model33xx model, string elementName) : base()
        {
            InitializeComponent();
			m_Monitorinfo = model.Monitoring.MonitorinfoAnalogDigitalPower;
			this.model = model;
			// A null or empty name leaves the title unchanged; a name such as "Pump" gives "Analog
			// and Digital Power [Pump]".
			if (! string.IsNullOrEmpty(elementName))
				Text = Text + " [" + elementName + "]";

			ApplySelmevoControlFormat(this);
			tChart1.Page.AutoScale = true;

			tChart1.Axes.Left.Title.Angle = 90;
			tChart1.Axes.Left.Title.Caption = "Current [mA], Voltage [V]";
			tChart1.Axes.Left.MaximumRound = true;
			tChart1.Axes.Left.MinimumRound = true;
			tChart1.Axes.Left.Visible = true;
			tChart1.Axes.Bottom.Title.Caption = "Time [s]";
			tChart1.Axes.Bottom.Automatic = true;

			tChart1.Series[0].Title = "Digital Voltage";
			tChart1.Series[1].Title = "Digital Current";
			tChart1.Series[2].Title = "Analog Voltage";
			tChart1.Series[3].Title = "Analog Current";

			tChart1.Series[0].ShowInLegend = true;
			tChart1.Series[1].ShowInLegend = true;
			tChart1.Series[2].ShowInLegend = true;
			tChart1.Series[3].ShowInLegend = true;

			// The cursors start hidden to match the unchecked Show Cursors box, and each follows
			// the series with the same number.
			cursorTool1.Active = false;
			cursorTool2.Active = false;
			cursorTool3.Active = false;
			cursorTool4.Active = false;

			ChartName = "Analog and Digital Power";
			headerText = new string[5] { "Analog and Digital Power", string.Empty, string.Empty, 
			string.Empty, string.Empty };

			// Setting the text raises TextChanged, so OnChangeNbPoints runs and sends the value to
			// setNbPoint whenever it differs from the designer's 3600.
			textBoxNbOfpoints.Text = NbPoints.ToString(CultureInfo.InvariantCulture);

			SetChart(tChart1);

		}

		void OnLoad(object sender, EventArgs e)
		{
			// The four cursor tools are the only tools on the chart, so this cast holds for each
			// item.
			foreach(Steema.TeeChart.Tools.CursorTool t in tChart1.Tools)
			{
				t.Change += OnCursorToolChange;
			}

			Subscribe();
		}

		void OnCursorToolChange(object sender, Steema.TeeChart.Tools.CursorChangeEventArgs e)
		{
			Steema.TeeChart.Tools.CursorTool cursor = sender as Steema.TeeChart.Tools.CursorTool;
			if (cursor == null)
				return;

			if (!checkShowCursor.Checked)
				return;

			// A cursor moved outside the bottom axis range leaves the header text unchanged.
			if (e.XValue < tChart1.Axes.Bottom.Minimum || e.XValue > tChart1.Axes.Bottom.Maximum)
				return;

			try 
			{
				UpdateChartHeaderTextForCursor(cursor);
			} 
			catch(Exception)
			{}
		}

		void OnClosing(object sender, FormClosingEventArgs e)
		{
			Unsubscribe ();
		}

		void OnClickAutoScale(object sender, EventArgs e)
		{
			CheckBox c = sender as CheckBox;
			if (c == null)
				return;

			double min, max;

			// Both bounds are read again on each call, so this handler and the minimum and maximum
			// handlers always pass the current pair, 0 and 110 by default.
			MibConvert.ConvertToDouble(textMinimum.Text, out min);
			MibConvert.ConvertToDouble(textMaximum.Text, out max);

			SetLeftAutoscale(c.Checked, min, max);
		}

		void OnClickLimitedPoints(object sender, EventArgs e)
		{
			DislpayLimitedPoints(sender);
		}

		void OnChangeMinimum(object sender, EventArgs e)
		{
			double max, min;
			MibConvert.ConvertToDouble(textMinimum.Text, out min);
			MibConvert.ConvertToDouble(textMaximum.Text, out max);

			SetLeftAutoscale(checkAutoScale.Checked, min, max);
		}

		void OnChangeMaximum(object sender, EventArgs e)
		{
			double max, min;
			MibConvert.ConvertToDouble(textMinimum.Text, out min);
			MibConvert.ConvertToDouble(textMaximum.Text, out max);

			SetLeftAutoscale(checkAutoScale.Checked, min, max);
		}

		void OnShowCursors(object sender, EventArgs e)
		{
			CheckBox c = sender as CheckBox;
			if (c == null)
				return;

			ShowCursors (c.Checked);
		}

		void OnChangeNbPoints(object sender, EventArgs e)
		{
			int i;
			MibConvert.ConvertToInt(textBoxNbOfpoints.Text, out i);
			setNbPoint(i);
		}

		void OnDigitalVoltage(object sender, EventArgs e)
		{
			CheckBox c = sender as CheckBox;
			if (c == null)
				return;

			try
			{
				tChart1.Series[0].Active = c.Checked;
				// A cursor is active only while its series and Show Cursors are both checked, so
				// hiding a series also hides its cursor.
				cursorTool1.Active = c.Checked && checkShowCursor.Checked;
				UpdateChartHeaderText ();
			} 
			catch (Exception)
			{}
		}

		void OnDigitalCurrent(object sender, EventArgs e)
		{
			CheckBox c = sender as CheckBox;
			if (c == null)
				return;

			try
			{
				tChart1.Series[1].Active = c.Checked;
				cursorTool2.Active = c.Checked && checkShowCursor.Checked;
				UpdateChartHeaderText ();
			} 
			catch (Exception)
			{}
		}

		void OnAnalogVoltage(object sender, EventArgs e)
		{
			CheckBox c = sender as CheckBox;
			if (c == null)
				return;
			
			try
			{
				tChart1.Series[2].Active = c.Checked;
				cursorTool3.Active = c.Checked && checkShowCursor.Checked;
				UpdateChartHeaderText ();
			} 
			catch (Exception)
			{}
		}

		void OnAnalogCurrent(object sender, EventArgs e)
		{
			CheckBox c = sender as CheckBox;
			if (c == null)
				return;
			
			try
			{
				tChart1.Series[3].Active = c.Checked;
				cursorTool4.Active = c.Checked && checkShowCursor.Checked;
				UpdateChartHeaderText ();
			} 
			catch (Exception)
			{}
		}
	}
}
