/*
 * Fills the form's controls from the configuration object held by mClockFactory, with one method
 * per section of that configuration: serial ports, clock loops, ion pump, oven, OCXO, DFB, PDU,
 * PPS, METU and RFU. Each method first checks whether it runs off the UI thread. If so, it reposts
 * itself with BeginInvoke and returns. On the UI thread it copies values into text boxes, check
 * boxes, combo boxes and numeric controls. The methods share no state of their own. They only read
 * mClockFactory.clockConfig and write controls, and nothing here writes values back, so the form
 * shows whatever the configuration holds when each posted call actually runs.
 */
using System.Windows.Forms;
using Connector33xx;

namespace ClockSettings
{
    public partial class ClockParametersForm : Form
    {
        #region "Read methods"
       
        /// <summary>
        /// Shows the local and management serial port settings: baud rate, stop bits and word
        /// length as text, and parity as a combo selection.
        /// </summary>
        private void UpdateRSFromClockConfig()
        {
            // Off the UI thread the control reports InvokeRequired, and the method reposts itself
            // instead of touching controls, because WinForms controls may only be changed from the
            // thread that created them.
            if (this.buttonReadRS.InvokeRequired)
            {
                // BeginInvoke queues this same method on the form's UI thread and returns at once
                // without waiting, so a worker-thread caller carries on before the boxes are
                // filled; the queued call then sees InvokeRequired false and falls through to the
                // assignments.
                this.BeginInvoke((MethodInvoker)delegate () { UpdateRSFromClockConfig(); });
                // Returning here keeps the worker thread out of the assignments below; without it
                // every control would be set from the wrong thread, and then set again by the
                // queued call.
                return;
            }

            // Numeric values here and in the other methods go through parameterless ToString,
            // which formats with the current thread culture, so signs and decimal separators
            // follow the machine settings.
            this.textBoxRSLocalBaudRate.Text = mClockFactory.clockConfig.RSLocal.BaudRate.ToString();
            this.textBoxRSLocalStopBits.Text = mClockFactory.clockConfig.RSLocal.StopBits.ToString();
            this.textBoxRSLocalWordLength.Text = mClockFactory.clockConfig.RSLocal.WordLength.ToString();
            // The parity value is cast to its underlying integer and used as the combo index, so
            // the combo items must be in the same order as the enumeration values; an index below
            // -1 or at or past the item count makes SelectedIndex throw
            // ArgumentOutOfRangeException, which stops the method before the management port is
            // shown.
            this.comboBoxRSLocalParity.SelectedIndex = (int)mClockFactory.clockConfig.RSLocal.Parity;

            // Same four fields as the local port, read from the management port configuration.
            this.textBoxRSMnguBaudRate.Text = mClockFactory.clockConfig.RSManagement.BaudRate.ToString();
            this.textBoxRSMnguStopBits.Text = mClockFactory.clockConfig.RSManagement.StopBits.ToString();
            this.textBoxRSMnguWordLength.Text = mClockFactory.clockConfig.RSManagement.WordLength.ToString();
            // The same index-order rule as the local parity combo applies here.
            this.comboBoxRSMnguParity.SelectedIndex = (int)mClockFactory.clockConfig.RSManagement.Parity;
        }

        /// <summary>
        /// Copies the clock loop parameters. Most are four-element per-channel arrays where index n
        /// feeds the control suffixed Chan n; the rest are scalar thresholds, reserved values, CES
        /// values and two XFMControl entries.
        /// </summary>
        private void UpdateClockFromClockConfig()
        {
            // Same marshalling pattern as the serial-port method: repost through BeginInvoke and
            // return when off the UI thread.
            if (this.buttonReadClock.InvokeRequired)
            {
                this.BeginInvoke((MethodInvoker)delegate () { UpdateClockFromClockConfig(); });
                return;
            }

            // Channel names are already strings and are shown as stored; a null entry leaves the
            // box empty, because setting Control.Text to null yields an empty string.
            this.textBoxClockNameChan0.Text = mClockFactory.clockConfig.Clock.ChannelsName[0];
            this.textBoxClockNameChan1.Text = mClockFactory.clockConfig.Clock.ChannelsName[1];
            this.textBoxClockNameChan2.Text = mClockFactory.clockConfig.Clock.ChannelsName[2];
            // Each per-channel array must hold at least four elements; a shorter one throws at the
            // first missing index, leaving the boxes set before it updated and all later ones
            // stale.
            this.textBoxClockNameChan3.Text = mClockFactory.clockConfig.Clock.ChannelsName[3];

            this.textBoxClockWorkingDays.Text = mClockFactory.clockConfig.Clock.WorkingDays.ToString();
            // StandbyMode is a bool and goes straight to the check box.
            this.checkBoxClockStandby.Checked = mClockFactory.clockConfig.Clock.StandbyMode;

            // Kp[0] to Kp[3] map to Chan0 to Chan3; Ki, the Y and error limits, Sign, FPoint, Skip
            // and PIStart below follow the same index-to-suffix mapping.
            this.textBoxClockKpChan0.Text = mClockFactory.clockConfig.Clock.Kp[0].ToString();
            this.textBoxClockKpChan1.Text = mClockFactory.clockConfig.Clock.Kp[1].ToString();
            this.textBoxClockKpChan2.Text = mClockFactory.clockConfig.Clock.Kp[2].ToString();
            this.textBoxClockKpChan3.Text = mClockFactory.clockConfig.Clock.Kp[3].ToString();

            this.textBoxClockKiChan0.Text = mClockFactory.clockConfig.Clock.Ki[0].ToString();
            this.textBoxClockKiChan1.Text = mClockFactory.clockConfig.Clock.Ki[1].ToString();
            this.textBoxClockKiChan2.Text = mClockFactory.clockConfig.Clock.Ki[2].ToString();
            this.textBoxClockKiChan3.Text = mClockFactory.clockConfig.Clock.Ki[3].ToString();

            this.textBoxClockYLimHiChan0.Text = mClockFactory.clockConfig.Clock.YLimHi[0].ToString();
            this.textBoxClockYLimHiChan1.Text = mClockFactory.clockConfig.Clock.YLimHi[1].ToString();
            this.textBoxClockYLimHiChan2.Text = mClockFactory.clockConfig.Clock.YLimHi[2].ToString();
            this.textBoxClockYLimHiChan3.Text = mClockFactory.clockConfig.Clock.YLimHi[3].ToString();

            this.textBoxClockYLimLoChan0.Text = mClockFactory.clockConfig.Clock.YLimLo[0].ToString();
            this.textBoxClockYLimLoChan1.Text = mClockFactory.clockConfig.Clock.YLimLo[1].ToString();
            this.textBoxClockYLimLoChan2.Text = mClockFactory.clockConfig.Clock.YLimLo[2].ToString();
            this.textBoxClockYLimLoChan3.Text = mClockFactory.clockConfig.Clock.YLimLo[3].ToString();

            this.textBoxClockErrLimHiChan0.Text = mClockFactory.clockConfig.Clock.ErrLimHi[0].ToString();
            this.textBoxClockErrLimHiChan1.Text = mClockFactory.clockConfig.Clock.ErrLimHi[1].ToString();
            this.textBoxClockErrLimHiChan2.Text = mClockFactory.clockConfig.Clock.ErrLimHi[2].ToString();
            this.textBoxClockErrLimHiChan3.Text = mClockFactory.clockConfig.Clock.ErrLimHi[3].ToString();

            this.textBoxClockErrLimLoChan0.Text = mClockFactory.clockConfig.Clock.ErrLimLo[0].ToString();
            this.textBoxClockErrLimLoChan1.Text = mClockFactory.clockConfig.Clock.ErrLimLo[1].ToString();
            this.textBoxClockErrLimLoChan2.Text = mClockFactory.clockConfig.Clock.ErrLimLo[2].ToString();
            this.textBoxClockErrLimLoChan3.Text = mClockFactory.clockConfig.Clock.ErrLimLo[3].ToString();

            this.textBoxClockSignChan0.Text = mClockFactory.clockConfig.Clock.Sign[0].ToString();
            this.textBoxClockSignChan1.Text = mClockFactory.clockConfig.Clock.Sign[1].ToString();
            this.textBoxClockSignChan2.Text = mClockFactory.clockConfig.Clock.Sign[2].ToString();
            this.textBoxClockSignChan3.Text = mClockFactory.clockConfig.Clock.Sign[3].ToString();

            this.textBoxClockFPointChan0.Text = mClockFactory.clockConfig.Clock.FPoint[0].ToString();
            this.textBoxClockFPointChan1.Text = mClockFactory.clockConfig.Clock.FPoint[1].ToString();
            this.textBoxClockFPointChan2.Text = mClockFactory.clockConfig.Clock.FPoint[2].ToString();
            this.textBoxClockFPointChan3.Text = mClockFactory.clockConfig.Clock.FPoint[3].ToString();

            this.textBoxClockSkipChan0.Text = mClockFactory.clockConfig.Clock.Skip[0].ToString();
            this.textBoxClockSkipChan1.Text = mClockFactory.clockConfig.Clock.Skip[1].ToString();
            this.textBoxClockSkipChan2.Text = mClockFactory.clockConfig.Clock.Skip[2].ToString();
            this.textBoxClockSkipChan3.Text = mClockFactory.clockConfig.Clock.Skip[3].ToString();

            this.textBoxClockPIStartChan0.Text = mClockFactory.clockConfig.Clock.PIStart[0].ToString();
            this.textBoxClockPIStartChan1.Text = mClockFactory.clockConfig.Clock.PIStart[1].ToString();
            this.textBoxClockPIStartChan2.Text = mClockFactory.clockConfig.Clock.PIStart[2].ToString();
            this.textBoxClockPIStartChan3.Text = mClockFactory.clockConfig.Clock.PIStart[3].ToString();

            // These three thresholds are single values shared by all channels, not per-channel
            // arrays.
            this.textBoxClockZkErrThreshold.Text = mClockFactory.clockConfig.Clock.ZkErrThreshold.ToString();
            this.textBoxClockZkLossAtomicThreshold.Text = mClockFactory.clockConfig.Clock.ZkLossAtomicThreshold.ToString();
            this.textBoxClockZkSaturationThreshold.Text = mClockFactory.clockConfig.Clock.ZkSaturationThreshold.ToString();

            // Reserved values are formatted and shown like any other field.
            this.textBoxClockReserved1.Text = mClockFactory.clockConfig.Clock.Reserved1.ToString();
            this.textBoxClockReserved2.Text = mClockFactory.clockConfig.Clock.Reserved2.ToString();
            this.textBoxClockReserved3.Text = mClockFactory.clockConfig.Clock.Reserved3.ToString();

            this.textBoxClockBetaCES.Text = mClockFactory.clockConfig.Clock.BetaCES.ToString();
            this.textBoxClockOffsetCES.Text = mClockFactory.clockConfig.Clock.OffsetCES.ToString();

            // Box numbering starts at 1 while the array starts at 0: XFMControl[0] feeds
            // XFMControl1 and XFMControl[1] feeds XFMControl2.
            this.textBoxClockXFMControl1.Text = mClockFactory.clockConfig.Clock.XFMControl[0].ToString();
            this.textBoxClockXFMControl2.Text = mClockFactory.clockConfig.Clock.XFMControl[1].ToString();
        }

        /// <summary>
        /// Shows the ion pump settings. Most go to text boxes; two flags use check boxes, and the
        /// over-current occurrence, IP failure count and restart delay use numeric controls.
        /// </summary>
        private void UpdateIonPumpFromClockConfig()
        {
            // Same marshalling guard as the other read methods, keyed on this section's read
            // button.
            if (this.buttonReadIonPump.InvokeRequired)
            {
                this.BeginInvoke((MethodInvoker)delegate () { UpdateIonPumpFromClockConfig(); });
                return;
            }

            // The unit suffixes in the property names (_ms, _V, _uA, _s) are not added to the
            // text, so the boxes hold bare numbers.
            this.textBoxIonPumpRampDelay.Text = mClockFactory.clockConfig.IonPump.RampDelay_ms.ToString();
            this.textBoxIonPumpRampVoltageStep.Text = mClockFactory.clockConfig.IonPump.RampStep_V.ToString();
            this.textBoxIonPumpMaxCurrentLimit.Text = mClockFactory.clockConfig.IonPump.ILimit_uA.ToString();
            this.textBoxIonPumpStartVoltage.Text = mClockFactory.clockConfig.IonPump.StartVoltage_V.ToString();
            this.textBoxIonPumpStartVoltageTime.Text = mClockFactory.clockConfig.IonPump.StartVoltageTime_s.ToString();
            this.textBoxIonPumpFinalVoltage.Text = mClockFactory.clockConfig.IonPump.FinalVoltage_V.ToString();
            this.textBoxIonPumpLowCurrentThreshold.Text = mClockFactory.clockConfig.IonPump.LowCurrentThreshold_uA.ToString();
            this.textBoxIonPumpRatioZkBackground.Text = mClockFactory.clockConfig.IonPump.RatioZkBackground.ToString();
            // This flag is a bool and is bound directly to the check box.
            this.checkBoxIonPumpDcDcResetOnPositivePolarity.Checked = mClockFactory.clockConfig.IonPump.IsDcDcResetOnPositivePolarity;
            this.textBoxIonPumpCoeffA.Text = mClockFactory.clockConfig.IonPump.CoeffA.ToString();
            this.textBoxIonPumpCoeffB.Text = mClockFactory.clockConfig.IonPump.CoeffB.ToString();
            // HWLimEnabled is stored as a number and turned into a flag: any non-zero value ticks
            // the box, so 1 or 255 gives checked and only 0 gives unchecked.
            this.checkBoxIonPumpHwLimEnabled.Checked = (mClockFactory.clockConfig.IonPump.HWLimEnabled != 0);
            // The cast is needed because NumericUpDown.Value is decimal. A value outside the
            // control's Minimum to Maximum range makes the setter throw
            // ArgumentOutOfRangeException (for example 12 with a Maximum of 10), and the remaining
            // controls are then left unset.
            this.numericIonPumpMaxOverCurrentOccurrence.Value = (decimal)mClockFactory.clockConfig.IonPump.MaxOverCurrentTime;
            this.textBoxIonPumpMaxOverCurrent.Text = mClockFactory.clockConfig.IonPump.MaxOverCurrent_uA.ToString();
            // Same range rule as the over-current occurrence control: an out-of-range count throws
            // and skips the restart delay below.
            this.numericIonPumpMaxIPFailure.Value = (decimal)mClockFactory.clockConfig.IonPump.MaxIpFailure;
            this.numericIonPumpDelayRestartIP.Value = (decimal)mClockFactory.clockConfig.IonPump.DelayRestartIp;
        }

        /// <summary>
        /// Shows the oven section: the Oven-prefixed and Flux-prefixed PI loop settings, then
        /// setpoint and thermistor values, then heating and failure thresholds.
        /// </summary>
        private void UpdateOvenFromClockConfig()
        {
            if (this.buttonReadOven.InvokeRequired)
            {
                this.BeginInvoke((MethodInvoker)delegate () { UpdateOvenFromClockConfig(); });
                return;
            }

            // Beta is numeric and formatted with ToString like most oven fields.
            this.textBoxOvenBeta.Text = mClockFactory.clockConfig.Oven.Beta.ToString();

            // The Y and error limits are assigned without ToString, so they are string-typed and
            // appear exactly as stored, with no culture formatting; the gains, FPoint, Sign and
            // Skip just below are numeric and converted.
            this.textBoxPiOvenYLimHi.Text = mClockFactory.clockConfig.Oven.OvenYLimHi;
            this.textBoxPiOvenYLimLo.Text = mClockFactory.clockConfig.Oven.OvenYLimLo;
            this.textBoxPiOvenErrLimHi.Text = mClockFactory.clockConfig.Oven.OvenErrLimHi;
            this.textBoxPiOvenErrLimLo.Text = mClockFactory.clockConfig.Oven.OvenErrLimLo;
            this.textBoxPiOvenKi.Text = mClockFactory.clockConfig.Oven.OvenKi.ToString();
            this.textBoxPiOvenKp.Text = mClockFactory.clockConfig.Oven.OvenKp.ToString();
            this.textBoxPiOvenFPoint.Text = mClockFactory.clockConfig.Oven.OvenFPoint.ToString();
            this.textBoxPiOvenSign.Text = mClockFactory.clockConfig.Oven.OvenSign.ToString();
            this.textBoxPiOvenSkip.Text = mClockFactory.clockConfig.Oven.OvenSkip.ToString();

            // The flux loop mirrors the oven loop field by field: string limits shown as stored,
            // numeric gains and settings formatted.
            this.textBoxPiFluxYLimHi.Text = mClockFactory.clockConfig.Oven.FluxYLimHi;
            this.textBoxPiFluxYLimLo.Text = mClockFactory.clockConfig.Oven.FluxYLimLo;
            this.textBoxPiFluxErrLimHi.Text = mClockFactory.clockConfig.Oven.FluxErrLimHi;
            this.textBoxPiFluxErrLimLo.Text = mClockFactory.clockConfig.Oven.FluxErrLimLo;
            this.textBoxPiFluxKi.Text = mClockFactory.clockConfig.Oven.FluxKi.ToString();
            this.textBoxPiFluxKp.Text = mClockFactory.clockConfig.Oven.FluxKp.ToString();
            this.textBoxPiFluxFPoint.Text = mClockFactory.clockConfig.Oven.FluxFPoint.ToString();
            this.textBoxPiFluxSign.Text = mClockFactory.clockConfig.Oven.FluxSign.ToString();
            this.textBoxPiFluxSkip.Text = mClockFactory.clockConfig.Oven.FluxSkip.ToString();

            // Plain scalar values, each formatted with the current culture.
            this.textBoxOvenSetFlux.Text = mClockFactory.clockConfig.Oven.SetFlux.ToString();
            this.textBoxOvenIrg.Text = mClockFactory.clockConfig.Oven.Irg.ToString();
            this.textBoxOvenR0.Text = mClockFactory.clockConfig.Oven.R0.ToString();
            this.textBoxOvenRf.Text = mClockFactory.clockConfig.Oven.Rf.ToString();
            this.textBoxOvenSetT.Text = mClockFactory.clockConfig.Oven.SetT.ToString();
            this.textBoxOvenT0.Text = mClockFactory.clockConfig.Oven.T0.ToString();
            this.textBoxOvenVx.Text = mClockFactory.clockConfig.Oven.Vx.ToString();

            // CurrentThreshold feeds the box named IThreshold; the remaining names match their
            // boxes apart from the Oven prefix.
            this.textBoxOvenIThreshold.Text = mClockFactory.clockConfig.Oven.CurrentThreshold.ToString();
            this.textBoxOvenAdevTempThreshold.Text = mClockFactory.clockConfig.Oven.AdevTempThreshold.ToString();
            this.textBoxOvenIsWarmThresholdOffset.Text = mClockFactory.clockConfig.Oven.IsWarmThresholdOffset.ToString();
            this.textBoxOvenCurrentStartTime.Text = mClockFactory.clockConfig.Oven.CurrentStartTime.ToString();
            this.textBoxOvenMaxCurrentHeatingTime.Text = mClockFactory.clockConfig.Oven.MaxCurrentHeatingTime.ToString();
            this.textBoxOvenTFailureThreshold.Text = mClockFactory.clockConfig.Oven.OvenTFailureThreshold.ToString();
        }

        /// <summary>
        /// Shows the OCXO section: five scalar values, each formatted into its own text box.
        /// </summary>
        private void UpdateOCXOFromClockConfig()
        {
            if (this.buttonReadOCXO.InvokeRequired)
            {
                this.BeginInvoke((MethodInvoker)delegate () { UpdateOCXOFromClockConfig(); });
                return;
            }

            this.textBoxOcxoAdevCurrent.Text = mClockFactory.clockConfig.OCXO.AdevCurrent.ToString();
            this.textBoxOcxoStartupCurrent.Text = mClockFactory.clockConfig.OCXO.StartupCurrent.ToString();
            this.textBoxOcxoHeatingTimeout.Text = mClockFactory.clockConfig.OCXO.HeatingTimeout.ToString();
            this.textBoxOcxoMinCurrentThreshold.Text = mClockFactory.clockConfig.OCXO.MinCurrentThreshold.ToString();
            this.textBoxOcxoPowerOnTimeout.Text = mClockFactory.clockConfig.OCXO.PowerOnTimeout.ToString();
        }

        /// <summary>
        /// Shows the DFB common section. It has three loops, ramp, frequency and alternate
        /// frequency. Their gains are separate named properties, while the limits are string arrays
        /// indexed 0, 1, 2 in that same order; two-element TEC arrays and scalar values follow.
        /// </summary>
        private void UpdateDfbCommonFromClockConfig()
        {
            if (this.buttonDfbCommonRead.InvokeRequired)
            {
                this.BeginInvoke((MethodInvoker)delegate () { UpdateDfbCommonFromClockConfig(); });
                return;
            }

            // Gains for the ramp loop; the next two groups repeat them for the frequency and
            // alternate frequency loops.
            this.textBoxDfbCommonKpRamp.Text = mClockFactory.clockConfig.DfbCommon.KpRamp.ToString();
            this.textBoxDfbCommonKiRamp.Text = mClockFactory.clockConfig.DfbCommon.KiRamp.ToString();
            this.textBoxDfbCommonKdRamp.Text = mClockFactory.clockConfig.DfbCommon.KdRamp.ToString();

            this.textBoxDfbCommonKpFreq.Text = mClockFactory.clockConfig.DfbCommon.KpFreq.ToString();
            this.textBoxDfbCommonKiFreq.Text = mClockFactory.clockConfig.DfbCommon.KiFreq.ToString();
            this.textBoxDfbCommonKdFreq.Text = mClockFactory.clockConfig.DfbCommon.KdFreq.ToString();

            this.textBoxDfbCommonKpFreqAltn.Text = mClockFactory.clockConfig.DfbCommon.KpFreqAltn.ToString();
            this.textBoxDfbCommonKiFreqAltn.Text = mClockFactory.clockConfig.DfbCommon.KiFreqAltn.ToString();
            this.textBoxDfbCommonKdFreqAltn.Text = mClockFactory.clockConfig.DfbCommon.KdFreqAltn.ToString();

            // Index 0 feeds the Ramp box, 1 the Freq box and 2 the FreqAltn box. The same mapping
            // holds for YLimLo, ErrLimHi and ErrLimLo, which are strings shown as stored.
            this.textBoxDfbCommonYLimHiRamp.Text = mClockFactory.clockConfig.DfbCommon.YLimHi[0];
            this.textBoxDfbCommonYLimHiFreq.Text = mClockFactory.clockConfig.DfbCommon.YLimHi[1];
            this.textBoxDfbCommonYLimHiFreqAltn.Text = mClockFactory.clockConfig.DfbCommon.YLimHi[2];

            this.textBoxDfbCommonYLimLoRamp.Text = mClockFactory.clockConfig.DfbCommon.YLimLo[0];
            this.textBoxDfbCommonYLimLoFreq.Text = mClockFactory.clockConfig.DfbCommon.YLimLo[1];
            this.textBoxDfbCommonYLimLoFreqAltn.Text = mClockFactory.clockConfig.DfbCommon.YLimLo[2];

            this.textBoxDfbCommonErrLimHiRamp.Text = mClockFactory.clockConfig.DfbCommon.ErrLimHi[0];
            this.textBoxDfbCommonErrLimHiFreq.Text = mClockFactory.clockConfig.DfbCommon.ErrLimHi[1];
            this.textBoxDfbCommonErrLimHiFreqAltn.Text = mClockFactory.clockConfig.DfbCommon.ErrLimHi[2];

            this.textBoxDfbCommonErrLimLoRamp.Text = mClockFactory.clockConfig.DfbCommon.ErrLimLo[0];
            this.textBoxDfbCommonErrLimLoFreq.Text = mClockFactory.clockConfig.DfbCommon.ErrLimLo[1];
            this.textBoxDfbCommonErrLimLoFreqAltn.Text = mClockFactory.clockConfig.DfbCommon.ErrLimLo[2];

            // Sign and FPoint are separate numeric properties per loop, not arrays, and are
            // formatted with ToString.
            this.textBoxDfbCommonSignRamp.Text = mClockFactory.clockConfig.DfbCommon.SignRamp.ToString();
            this.textBoxDfbCommonSignFreq.Text = mClockFactory.clockConfig.DfbCommon.SignFreq.ToString();
            this.textBoxDfbCommonSignFreqAltn.Text = mClockFactory.clockConfig.DfbCommon.SignFreqAltn.ToString();

            this.textBoxDfbCommonFPointRamp.Text = mClockFactory.clockConfig.DfbCommon.FPointRamp.ToString();
            this.textBoxDfbCommonFPointFreq.Text = mClockFactory.clockConfig.DfbCommon.FPointFreq.ToString();
            this.textBoxDfbCommonFPointFreqAltn.Text = mClockFactory.clockConfig.DfbCommon.FPointFreqAltn.ToString();

            // TEC Loop 1 & 2 mapping
            this.textBoxDfbCommonR0Tec1.Text = mClockFactory.clockConfig.DfbCommon.NTC_R0[0].ToString();
            // Index 0 of each TEC array feeds the boxes ending in Tec1 or 1.
            this.textBoxDfbCommonBetaTec1.Text = mClockFactory.clockConfig.DfbCommon.NTC_Beta[0].ToString();
            this.textBoxDfbCommonT0Tec1.Text = mClockFactory.clockConfig.DfbCommon.NTC_T0[0].ToString();
            this.textBoxDfbCommonPeakToPeak1.Text = mClockFactory.clockConfig.DfbCommon.DemodPeakToPeak[0].ToString();
            this.textBoxDfbCommonTECILimCool1.Text = mClockFactory.clockConfig.DfbCommon.TECILimCool[0].ToString();
            this.textBoxDfbCommonTECILimHeat1.Text = mClockFactory.clockConfig.DfbCommon.TECILimHeat[0].ToString();

            // Index 1 of the same arrays feeds the boxes ending in Tec2 or 2; each array needs at
            // least two elements.
            this.textBoxDfbCommonR0Tec2.Text = mClockFactory.clockConfig.DfbCommon.NTC_R0[1].ToString();
            this.textBoxDfbCommonBetaTec2.Text = mClockFactory.clockConfig.DfbCommon.NTC_Beta[1].ToString();
            this.textBoxDfbCommonT0Tec2.Text = mClockFactory.clockConfig.DfbCommon.NTC_T0[1].ToString();
            this.textBoxDfbCommonPeakToPeak2.Text = mClockFactory.clockConfig.DfbCommon.DemodPeakToPeak[1].ToString();
            this.textBoxDfbCommonTECILimCool2.Text = mClockFactory.clockConfig.DfbCommon.TECILimCool[1].ToString();
            this.textBoxDfbCommonTECILimHeat2.Text = mClockFactory.clockConfig.DfbCommon.TECILimHeat[1].ToString();

            // Temperature bounds and the error threshold are single values shared by both TEC
            // loops.
            this.textBoxDfbCommonMinT.Text = mClockFactory.clockConfig.DfbCommon.DFBMinTemp.ToString();
            this.textBoxDfbCommonMaxT.Text = mClockFactory.clockConfig.DfbCommon.DFBMaxTemp.ToString();
            this.textBoxDfbCommonErrTThreshold.Text = mClockFactory.clockConfig.DfbCommon.ErrTempThreshold.ToString();

            // DDS frequency, phase and modulation amplitude are shown as plain formatted numbers.
            this.textBoxDfbCommonDdsFreq.Text = mClockFactory.clockConfig.DfbCommon.DDSFreq.ToString();
            this.textBoxDfbCommonDdsPhase.Text = mClockFactory.clockConfig.DfbCommon.DDSPhase.ToString();
            this.textBoxDfbCommonModulationAmplitude.Text = mClockFactory.clockConfig.DfbCommon.DFBModAmp.ToString();

            this.textBoxDfbCommonWarmUpTempo.Text = mClockFactory.clockConfig.DfbCommon.WarmUpTempo.ToString();
            this.textBoxDfbCommonDfbAdjustThreshold.Text = mClockFactory.clockConfig.DfbCommon.DfbAdjustThreshold.ToString();
        }

        /// <summary>
        /// The PDU section carries a single value here, the zone A gain.
        /// </summary>
        private void UpdatePDUFromClockConfig()
        {
            if (this.buttonReadPDU.InvokeRequired)
            {
                this.BeginInvoke((MethodInvoker)delegate () { UpdatePDUFromClockConfig(); });
                return;
            }

            this.textBoxPduZoneAGain.Text = mClockFactory.clockConfig.PDU.ZoneAGain.ToString();
        }

        /// <summary>
        /// Shows the DFB specifics: the warm-up DFB number, then nine named properties for each of
        /// Dfb1 and Dfb2. These are separate properties rather than arrays, so each laser's values
        /// are assigned one by one.
        /// </summary>
        private void UpdateDfbSpecificsFromClockConfig()
        {
            if (this.buttonDfbSpecificsRead.InvokeRequired)
            {
                this.BeginInvoke((MethodInvoker)delegate () { UpdateDfbSpecificsFromClockConfig(); });
                return;
            }

            // DfbNumberForWarmUp is a single value, not tied to either laser block below.
            this.textBoxDfbSpecificsDfbNumberWarmUp.Text = mClockFactory.clockConfig.DfbSpecifics.DfbNumberForWarmUp.ToString();
            this.textBoxDfbSpecificsDfb1TecGain.Text = mClockFactory.clockConfig.DfbSpecifics.Dfb1TECGain.ToString();
            this.textBoxDfbSpecificsDfb1CurrentIntermediate.Text = mClockFactory.clockConfig.DfbSpecifics.Dfb1CurrI.ToString();
            this.textBoxDfbSpecificsDfb1CurrentFinal.Text = mClockFactory.clockConfig.DfbSpecifics.Dfb1CurrF.ToString();
            this.textBoxDfbSpecificsDfb1TempIntermediate.Text = mClockFactory.clockConfig.DfbSpecifics.Dfb1TempI.ToString();
            this.textBoxDfbSpecificsDfb1TempFinal.Text = mClockFactory.clockConfig.DfbSpecifics.Dfb1TempF.ToString();
            this.textBoxDfbSpecificsDfb1CurrentSteering.Text = mClockFactory.clockConfig.DfbSpecifics.Dfb1CurrSteering.ToString();
            this.textBoxDfbSpecificsDfb1TempSteering.Text = mClockFactory.clockConfig.DfbSpecifics.Dfb1TempSteering.ToString();
            this.textBoxDfbSpecificsDfb1SerialResistance.Text = mClockFactory.clockConfig.DfbSpecifics.Dfb1SerialResistance.ToString();
            this.textBoxDfbSpecificsDfb1ParallelResistance.Text = mClockFactory.clockConfig.DfbSpecifics.Dfb1ParallelResistance.ToString();

            // The Dfb2 block repeats the Dfb1 block property for property, in the same order.
            this.textBoxDfbSpecificsDfb2TecGain.Text = mClockFactory.clockConfig.DfbSpecifics.Dfb2TECGain.ToString();
            this.textBoxDfbSpecificsDfb2CurrentIntermediate.Text = mClockFactory.clockConfig.DfbSpecifics.Dfb2CurrI.ToString();
            this.textBoxDfbSpecificsDfb2CurrentFinal.Text = mClockFactory.clockConfig.DfbSpecifics.Dfb2CurrF.ToString();
            this.textBoxDfbSpecificsDfb2TempIntermediate.Text = mClockFactory.clockConfig.DfbSpecifics.Dfb2TempI.ToString();
            this.textBoxDfbSpecificsDfb2TempFinal.Text = mClockFactory.clockConfig.DfbSpecifics.Dfb2TempF.ToString();
            this.textBoxDfbSpecificsDfb2CurrentSteering.Text = mClockFactory.clockConfig.DfbSpecifics.Dfb2CurrSteering.ToString();
            this.textBoxDfbSpecificsDfb2TempSteering.Text = mClockFactory.clockConfig.DfbSpecifics.Dfb2TempSteering.ToString();
            this.textBoxDfbSpecificsDfb2SerialResistance.Text = mClockFactory.clockConfig.DfbSpecifics.Dfb2SerialResistance.ToString();
            this.textBoxDfbSpecificsDfb2ParallelResistance.Text = mClockFactory.clockConfig.DfbSpecifics.Dfb2ParallelResistance.ToString();
        }

        private void UpdatePPSFromClockConfig()
        {
            if (this.buttonReadPPS.InvokeRequired && this.buttonDfbSpecificsRead.InvokeRequired)
            {
                this.BeginInvoke((MethodInvoker)delegate () { UpdatePPSFromClockConfig(); });
                return;
            }

            // OutputDelay[0] to [3] feed Output1 to Output4; width, polarity and squelch below use
            // the same 0-based to 1-based mapping.
            this.textBoxPpsOutput1Delay.Text = mClockFactory.clockConfig.PPS.OutputDelay[0].ToString();
            this.textBoxPpsOutput2Delay.Text = mClockFactory.clockConfig.PPS.OutputDelay[1].ToString();
            this.textBoxPpsOutput3Delay.Text = mClockFactory.clockConfig.PPS.OutputDelay[2].ToString();
            this.textBoxPpsOutput4Delay.Text = mClockFactory.clockConfig.PPS.OutputDelay[3].ToString();

            this.textBoxPpsOutput1Width.Text = mClockFactory.clockConfig.PPS.OutputWidth[0].ToString();
            this.textBoxPpsOutput2Width.Text = mClockFactory.clockConfig.PPS.OutputWidth[1].ToString();
            this.textBoxPpsOutput3Width.Text = mClockFactory.clockConfig.PPS.OutputWidth[2].ToString();
            this.textBoxPpsOutput4Width.Text = mClockFactory.clockConfig.PPS.OutputWidth[3].ToString();

            // The polarity indexes are used directly as SelectedIndex, with no cast, so they must
            // lie between -1 and the item count minus one, or the setter throws
            // ArgumentOutOfRangeException.
            this.comboBoxPpsOutput1Polarity.SelectedIndex = mClockFactory.clockConfig.PPS.OutputPolarityIndex[0];
            this.comboBoxPpsOutput2Polarity.SelectedIndex = mClockFactory.clockConfig.PPS.OutputPolarityIndex[1];
            this.comboBoxPpsOutput3Polarity.SelectedIndex = mClockFactory.clockConfig.PPS.OutputPolarityIndex[2];
            this.comboBoxPpsOutput4Polarity.SelectedIndex = mClockFactory.clockConfig.PPS.OutputPolarityIndex[3];

            // One hardware delay value shared by all four outputs.
            this.textBoxPpsHwDelay.Text = mClockFactory.clockConfig.PPS.HwDelay.ToString();

            // Squelch flags are bools bound directly to the check boxes.
            this.checkBoxPpsOutput1Squelch.Checked = mClockFactory.clockConfig.PPS.OutputSquelch[0];
            this.checkBoxPpsOutput2Squelch.Checked = mClockFactory.clockConfig.PPS.OutputSquelch[1];
            this.checkBoxPpsOutput3Squelch.Checked = mClockFactory.clockConfig.PPS.OutputSquelch[2];
            this.checkBoxPpsOutput4Squelch.Checked = mClockFactory.clockConfig.PPS.OutputSquelch[3];

            // The input polarity and impedance are also raw combo indexes and follow the same
            // range rule; the input state is a bool.
            this.comboBoxPpsInputPolarity.SelectedIndex = mClockFactory.clockConfig.PPS.InputPolarityIndex;
            this.comboBoxPpsInputImpedance.SelectedIndex = mClockFactory.clockConfig.PPS.InputImpedanceIndex;
            this.checkBoxPpsInputAdmState.Checked = mClockFactory.clockConfig.PPS.InputAdmState;
        }

        /// <summary>
        /// Shows the METU section: four squelch flags bound directly to check boxes, index 0 to Sq1
        /// through index 3 to Sq4.
        /// </summary>
        private void UpdateMETUFromClockConfig()
        {
            if (this.buttonReadMETU.InvokeRequired)
            {
                this.BeginInvoke((MethodInvoker)delegate () { UpdateMETUFromClockConfig(); });
                return;
            }

            this.checkMETUSq1.Checked = mClockFactory.clockConfig.METU.Squelch[0];
            this.checkMETUSq2.Checked = mClockFactory.clockConfig.METU.Squelch[1];
            this.checkMETUSq3.Checked = mClockFactory.clockConfig.METU.Squelch[2];
            this.checkMETUSq4.Checked = mClockFactory.clockConfig.METU.Squelch[3];
        }

        /// <summary>
        /// Shows the RFU section. The DDS byte buffer and the FTWCs value are shown as hexadecimal,
        /// and three two-element power arrays go to paired text boxes.
        /// </summary>
        private void UpdateRFUFromClockConfig()
        {
            if (this.buttonReadRFU.InvokeRequired)
            {
                this.BeginInvoke((MethodInvoker)delegate () { UpdateRFUFromClockConfig(); });
                return;
            }

            // The whole DDS byte buffer is turned into a hex string before being trimmed to the
            // configured length below.
            string strDDS = ByteConvert.BytesToHexaString(mClockFactory.clockConfig.RFU.DDS, false);
            // DDSLength counts bytes, and doubling it gives the hex character count at two
            // characters per byte; for example DDSLength 6 gives 12, so a 16-byte buffer rendered
            // as 32 characters is cut to its first 12.
            int maxLength = mClockFactory.clockConfig.RFU.DDSLength * 2;
            // When the string is shorter than maxLength the box is not touched and keeps its
            // previous text, because Substring would otherwise throw ArgumentOutOfRangeException;
            // an exact match shows the whole string.
            if (strDDS.Length >= maxLength)
            {
                this.textInitDDS.Text = strDDS.Substring(0, maxLength);
            }

            // The "X" format gives uppercase hexadecimal without leading zeros and without a
            // prefix, so 255 shows as "0xFF" and 4096 as "0x1000".
            this.textRFUFTWCs.Text = "0x" + mClockFactory.clockConfig.RFU.FTWCs.ToString("X");

            // Index 0 feeds the A box and index 1 the B box.
            this.textBoxRFUDacAPower.Text = mClockFactory.clockConfig.RFU.DacPower[0].ToString();
            this.textBoxRFUDacBPower.Text = mClockFactory.clockConfig.RFU.DacPower[1].ToString();

            // The modulation and offset power pairs map index 0 to the box ending in 1 and index 1
            // to the box ending in 2.
            this.textBoxModPower1.Text = mClockFactory.clockConfig.RFU.ModPower[0].ToString();
            this.textBoxModPower2.Text = mClockFactory.clockConfig.RFU.ModPower[1].ToString();

            this.textBoxOffsetPowerAlt1.Text = mClockFactory.clockConfig.RFU.OffsetPowerAlt[0].ToString();
            this.textBoxOffsetPowerAlt2.Text = mClockFactory.clockConfig.RFU.OffsetPowerAlt[1].ToString();
        }
        #endregion
    }
}
