/*
 * A Windows Forms dialog for clock parameters, with handlers for several settings tabs: DFB
 * Common, DFB Specifics, PDU and Lock Algorithm. Each write path first copies the tab's text boxes
 * into the shared mClockFactory.clockConfig object, gathers every conversion or validation message
 * in one list and hands that list to AddToLog once. Only if that check passes does it open
 * mInterfaceConnector and call the factory's Write method. Read and Default paths go the other
 * way: they connect, ask the factory to read or reset a section, then refresh the controls from
 * clockConfig. Each handler ends with Disconnect, except where a failed Connect returns early.
 */
namespace ClockSettings
{
    using Connector33xx;
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Windows.Forms;

    public partial class ClockParametersForm : Form
    {
        /// <summary>
        /// Copies every DFB Common text box into mClockFactory.clockConfig.DfbCommon and returns
        /// true only when AddToLog reports no problem. It works in four groups: scalar PID and
        /// adjust values, two-element NTC/TEC float arrays, and three-element hex limit arrays.
        /// Every message from every group goes into the same list, so one call to AddToLog at the
        /// end covers all of them.
        /// </summary>
        private bool UpdateClockConfigFromDfbCommonControls()
        {
            // This one list is passed by ref to every conversion and appended to directly by the
            // hex checks, so all problems from one pass are reported together.
            List<string> lLogMessages = new List<string>();

            // The leading space lets a row label and a column label join into one readable name
            // for messages, for example the Kp label plus " " plus the Ramp label.
            string lLabelDfbCommonPidRamp = " " + labelDfbCommonPidRamp.Text;
            string lLabelDfbCommonPidFreq = " " + labelDfbCommonPidFreq.Text;
            string lLabelDfbCommonPidFreqAltn = " " + labelDfbCommonPidFreqAltn.Text;

            // DBF PID
            mClockFactory.clockConfig.DfbCommon.KpRamp = HelperControls.ConvertControlTextValue(textBoxDfbCommonKpRamp.Text, ref lLogMessages, labelDfbCommonKp.Text + lLabelDfbCommonPidRamp, mClockFactory.clockConfig.DfbCommon.KpRamp);
            // Each scalar call gets the box text, the shared message list, a combined label for
            // messages, and the field's current config value as its last argument. The result is
            // then assigned back to that same field.
            mClockFactory.clockConfig.DfbCommon.KpFreq = HelperControls.ConvertControlTextValue(textBoxDfbCommonKpFreq.Text, ref lLogMessages, labelDfbCommonKp.Text + lLabelDfbCommonPidFreq, mClockFactory.clockConfig.DfbCommon.KpFreq);
            mClockFactory.clockConfig.DfbCommon.KpFreqAltn = HelperControls.ConvertControlTextValue(textBoxDfbCommonKpFreqAltn.Text, ref lLogMessages, labelDfbCommonKp.Text + lLabelDfbCommonPidFreqAltn, mClockFactory.clockConfig.DfbCommon.KpFreqAltn);
            mClockFactory.clockConfig.DfbCommon.KiRamp = HelperControls.ConvertControlTextValue(textBoxDfbCommonKiRamp.Text, ref lLogMessages, labelDfbCommonKi.Text + lLabelDfbCommonPidRamp, mClockFactory.clockConfig.DfbCommon.KiRamp);
            mClockFactory.clockConfig.DfbCommon.KiFreq = HelperControls.ConvertControlTextValue(textBoxDfbCommonKiFreq.Text, ref lLogMessages, labelDfbCommonKi.Text + lLabelDfbCommonPidFreq, mClockFactory.clockConfig.DfbCommon.KiFreq);
            mClockFactory.clockConfig.DfbCommon.KiFreqAltn = HelperControls.ConvertControlTextValue(textBoxDfbCommonKiFreqAltn.Text, ref lLogMessages, labelDfbCommonKi.Text + lLabelDfbCommonPidFreqAltn, mClockFactory.clockConfig.DfbCommon.KiFreqAltn);
            mClockFactory.clockConfig.DfbCommon.KdRamp = HelperControls.ConvertControlTextValue(textBoxDfbCommonKdRamp.Text, ref lLogMessages, labelDfbCommonKd.Text + lLabelDfbCommonPidRamp, mClockFactory.clockConfig.DfbCommon.KdRamp);
            mClockFactory.clockConfig.DfbCommon.KdFreq = HelperControls.ConvertControlTextValue(textBoxDfbCommonKdFreq.Text, ref lLogMessages, labelDfbCommonKd.Text + lLabelDfbCommonPidFreq, mClockFactory.clockConfig.DfbCommon.KdFreq);
            mClockFactory.clockConfig.DfbCommon.KdFreqAltn = HelperControls.ConvertControlTextValue(textBoxDfbCommonKdFreqAltn.Text, ref lLogMessages, labelDfbCommonKd.Text + lLabelDfbCommonPidFreqAltn, mClockFactory.clockConfig.DfbCommon.KdFreqAltn);
            mClockFactory.clockConfig.DfbCommon.SignRamp = HelperControls.ConvertControlTextValue(textBoxDfbCommonSignRamp.Text, ref lLogMessages, labelDfbCommonSign.Text + lLabelDfbCommonPidRamp, mClockFactory.clockConfig.DfbCommon.SignRamp);
            mClockFactory.clockConfig.DfbCommon.SignFreq = HelperControls.ConvertControlTextValue(textBoxDfbCommonSignFreq.Text, ref lLogMessages, labelDfbCommonSign.Text + lLabelDfbCommonPidFreq, mClockFactory.clockConfig.DfbCommon.SignFreq);
            mClockFactory.clockConfig.DfbCommon.SignFreqAltn = HelperControls.ConvertControlTextValue(textBoxDfbCommonSignFreqAltn.Text, ref lLogMessages, labelDfbCommonSign.Text + lLabelDfbCommonPidFreqAltn, mClockFactory.clockConfig.DfbCommon.SignFreqAltn);

            // DBF Adjust
            mClockFactory.clockConfig.DfbCommon.FPointRamp = HelperControls.ConvertControlTextValue(textBoxDfbCommonFPointRamp.Text, ref lLogMessages, labelDfbCommonFPoint.Text + lLabelDfbCommonPidRamp, mClockFactory.clockConfig.DfbCommon.FPointRamp);
            mClockFactory.clockConfig.DfbCommon.FPointFreq = HelperControls.ConvertControlTextValue(textBoxDfbCommonFPointFreq.Text, ref lLogMessages, labelDfbCommonFPoint.Text + lLabelDfbCommonPidFreq, mClockFactory.clockConfig.DfbCommon.FPointFreq);
            mClockFactory.clockConfig.DfbCommon.FPointFreqAltn = HelperControls.ConvertControlTextValue(textBoxDfbCommonFPointFreqAltn.Text, ref lLogMessages, labelDfbCommonFPoint.Text + lLabelDfbCommonPidFreqAltn, mClockFactory.clockConfig.DfbCommon.FPointFreqAltn);
            // These fields have no Ramp/Freq/FreqAltn variants, so the bare label text is enough
            // to name them in a message.
            mClockFactory.clockConfig.DfbCommon.DFBMinTemp = HelperControls.ConvertControlTextValue(textBoxDfbCommonMinT.Text, ref lLogMessages, labelDfbCommonMinT.Text, mClockFactory.clockConfig.DfbCommon.DFBMinTemp);
            mClockFactory.clockConfig.DfbCommon.DFBMaxTemp = HelperControls.ConvertControlTextValue(textBoxDfbCommonMaxT.Text, ref lLogMessages, labelDfbCommonMaxT.Text, mClockFactory.clockConfig.DfbCommon.DFBMaxTemp);
            mClockFactory.clockConfig.DfbCommon.ErrTempThreshold = HelperControls.ConvertControlTextValue(textBoxDfbCommonErrTThreshold.Text, ref lLogMessages, labelDfbCommonErrTThreshold.Text, mClockFactory.clockConfig.DfbCommon.ErrTempThreshold);
            mClockFactory.clockConfig.DfbCommon.DDSFreq = HelperControls.ConvertControlTextValue(textBoxDfbCommonDdsFreq.Text, ref lLogMessages, labelDfbCommonDdsFreq.Text, mClockFactory.clockConfig.DfbCommon.DDSFreq);
            mClockFactory.clockConfig.DfbCommon.DDSPhase = HelperControls.ConvertControlTextValue(textBoxDfbCommonDdsPhase.Text, ref lLogMessages, labelDfbCommonDdsPhase.Text, mClockFactory.clockConfig.DfbCommon.DDSPhase);
            mClockFactory.clockConfig.DfbCommon.DFBModAmp = HelperControls.ConvertControlTextValue(textBoxDfbCommonModulationAmplitude.Text, ref lLogMessages, labelDfbCommonModulationAmplitude.Text, mClockFactory.clockConfig.DfbCommon.DFBModAmp);
            mClockFactory.clockConfig.DfbCommon.WarmUpTempo = HelperControls.ConvertControlTextValue(textBoxDfbCommonWarmUpTempo.Text, ref lLogMessages, labelDfbCommonWarmUpTempo.Text, mClockFactory.clockConfig.DfbCommon.WarmUpTempo);
            mClockFactory.clockConfig.DfbCommon.DfbAdjustThreshold = HelperControls.ConvertControlTextValue(textBoxDfbCommonDfbAdjustThreshold.Text, ref lLogMessages, labelDfbCommonDfbAdjustThreshold.Text, mClockFactory.clockConfig.DfbCommon.DfbAdjustThreshold);

            // DBF NTC/TEC
            float[] lNeR0 = new float[2];
            // This overload writes into an array element by ref instead of returning a value, and
            // uses the suffixes " 1" and " 2" to tell the two TEC channels apart in messages.
            HelperControls.ConvertControlTextValue(textBoxDfbCommonR0Tec1.Text, ref lNeR0[0], ref lLogMessages, labelDfbCommonR0Tec.Text + " 1");
            HelperControls.ConvertControlTextValue(textBoxDfbCommonR0Tec2.Text, ref lNeR0[1], ref lLogMessages, labelDfbCommonR0Tec.Text + " 2");
            // The array is newly allocated, so each element starts at 0 before conversion. The
            // whole array is stored in the config whatever the conversions logged, replacing the
            // previous array reference.
            mClockFactory.clockConfig.DfbCommon.NTC_R0 = lNeR0;

            float[] lNeBeta = new float[2];
            HelperControls.ConvertControlTextValue(textBoxDfbCommonBetaTec1.Text, ref lNeBeta[0], ref lLogMessages, labelDfbCommonBetaTec.Text + " 1");
            HelperControls.ConvertControlTextValue(textBoxDfbCommonBetaTec2.Text, ref lNeBeta[1], ref lLogMessages, labelDfbCommonBetaTec.Text + " 2");
            mClockFactory.clockConfig.DfbCommon.NTC_Beta = lNeBeta;

            // The T0 pair follows the same pattern as R0 and Beta: channel 1 at index 0, channel 2
            // at index 1.
            float[] lNeT0 = new float[2];
            HelperControls.ConvertControlTextValue(textBoxDfbCommonT0Tec1.Text, ref lNeT0[0], ref lLogMessages, labelDfbCommonT0Tec.Text + " 1");
            HelperControls.ConvertControlTextValue(textBoxDfbCommonT0Tec2.Text, ref lNeT0[1], ref lLogMessages, labelDfbCommonT0Tec.Text + " 2");
            mClockFactory.clockConfig.DfbCommon.NTC_T0 = lNeT0;

            // The peak-to-peak pair goes into DemodPeakToPeak in the same two-channel layout as
            // the NTC arrays.
            float[] lPtoP = new float[2];
            HelperControls.ConvertControlTextValue(textBoxDfbCommonPeakToPeak1.Text, ref lPtoP[0], ref lLogMessages, labelDfbCommonPeakToPeak.Text + " 1");
            HelperControls.ConvertControlTextValue(textBoxDfbCommonPeakToPeak2.Text, ref lPtoP[1], ref lLogMessages, labelDfbCommonPeakToPeak.Text + " 2");
            mClockFactory.clockConfig.DfbCommon.DemodPeakToPeak = lPtoP;

            // The cooling and heating current limits are stored as two-element arrays indexed by
            // channel, like the other TEC values.
            float[] lNeILimCool = new float[2];
            HelperControls.ConvertControlTextValue(textBoxDfbCommonTECILimCool1.Text, ref lNeILimCool[0], ref lLogMessages, labelDfbCommonTECILimCool.Text + " 1");
            HelperControls.ConvertControlTextValue(textBoxDfbCommonTECILimCool2.Text, ref lNeILimCool[1], ref lLogMessages, labelDfbCommonTECILimCool.Text + " 2");
            mClockFactory.clockConfig.DfbCommon.TECILimCool = lNeILimCool;

            float[] lNeILimHeat = new float[2];
            HelperControls.ConvertControlTextValue(textBoxDfbCommonTECILimHeat1.Text, ref lNeILimHeat[0], ref lLogMessages, labelDfbCommonTECILimHeat.Text + " 1");
            HelperControls.ConvertControlTextValue(textBoxDfbCommonTECILimHeat2.Text, ref lNeILimHeat[1], ref lLogMessages, labelDfbCommonTECILimHeat.Text + " 2");
            mClockFactory.clockConfig.DfbCommon.TECILimHeat = lNeILimHeat;

            // DBF Controller

            string[] lStrYLimHi = new string[3];
            // Limit arrays keep the raw text, in the order Ramp, Freq, FreqAltn at indexes 0, 1
            // and 2, matching the column order used for the PID rows.
            lStrYLimHi[0] = textBoxDfbCommonYLimHiRamp.Text;
            lStrYLimHi[1] = textBoxDfbCommonYLimHiFreq.Text;
            lStrYLimHi[2] = textBoxDfbCommonYLimHiFreqAltn.Text;
            // The three strings are checked together with a length argument of 8. On success the
            // whole array replaces YLimHi. On failure the config keeps its previous array and only
            // one message names the row, not the failing column.
            if (HexaHelper.IsHexaValid(lStrYLimHi, 8)) { mClockFactory.clockConfig.DfbCommon.YLimHi = lStrYLimHi; }
            else { lLogMessages.Add("Error at " + labelDfbCommonYLimHi.Text); }

            string[] lStrYLimLo = new string[3];
            lStrYLimLo[0] = textBoxDfbCommonYLimLoRamp.Text;
            lStrYLimLo[1] = textBoxDfbCommonYLimLoFreq.Text;
            lStrYLimLo[2] = textBoxDfbCommonYLimLoFreqAltn.Text;
            // Same all-or-nothing rule as YLimHi: the low output limits are stored only if all
            // three strings pass the check.
            if (HexaHelper.IsHexaValid(lStrYLimLo, 8)) { mClockFactory.clockConfig.DfbCommon.YLimLo = lStrYLimLo; }
            else { lLogMessages.Add("Error at " + labelDfbCommonYLimLo.Text); }

            string[] lStrErrLimHi = new string[3];
            lStrErrLimHi[0] = textBoxDfbCommonErrLimHiRamp.Text;
            lStrErrLimHi[1] = textBoxDfbCommonErrLimHiFreq.Text;
            lStrErrLimHi[2] = textBoxDfbCommonErrLimHiFreqAltn.Text;
            // The error limits use the same three-column layout and the same length argument of 8
            // as the output limits.
            if (HexaHelper.IsHexaValid(lStrErrLimHi, 8)) { mClockFactory.clockConfig.DfbCommon.ErrLimHi = lStrErrLimHi; }
            else { lLogMessages.Add("Error at " + labelDfbCommonErrLimHi.Text); }

            string[] lStrErrLimLo = new string[3];
            lStrErrLimLo[0] = textBoxDfbCommonErrLimLoRamp.Text;
            lStrErrLimLo[1] = textBoxDfbCommonErrLimLoFreq.Text;
            lStrErrLimLo[2] = textBoxDfbCommonErrLimLoFreqAltn.Text;
            // This is the last check; any failure here just adds its row label to the list that
            // AddToLog receives next.
            if (HexaHelper.IsHexaValid(lStrErrLimLo, 8)) { mClockFactory.clockConfig.DfbCommon.ErrLimLo = lStrErrLimLo; }
            else { lLogMessages.Add("Error at " + labelDfbCommonErrLimLo.Text); }

            // The result is the negation of AddToLog's result, so callers treat a true from
            // AddToLog as a failed conversion.
            return (!AddToLog(lLogMessages));
        }

        /// <summary>
        /// Resets the DFB Common section on the device through the factory after the user confirms,
        /// then shows the resulting values.
        /// </summary>
        private void OnDefaultDfbCommon(object sender, EventArgs e)
        {
            // Any answer other than Yes, including closing the box, leaves before a connection is
            // attempted.
            if (MessageBox.Show("Are you sure to use default settings for DFB Common ?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) { return; }

            string lMessage;
            // If Connect fails, its message is shown and the handler returns without calling
            // Disconnect.
            if (!mInterfaceConnector.Connect(out lMessage)) { MessageBox.Show(lMessage, Application.ProductName, MessageBoxButtons.OK); return; }

            // The controls are refreshed only when the reset succeeds, so a failed reset leaves
            // the form showing what it showed before.
            if (mClockFactory.DefaultDfbCommon())
            {
                // The section is read back after the reset so the controls reflect what the
                // factory now holds. The read's own result is not checked here.
                mClockFactory.ReadDfbCommon();
                UpdateDfbCommonFromClockConfig();
                MessageBox.Show("Default DFB Common successfully updated !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("Default DFB Common update failed !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Runs after both the success and the failure message, so the connection is closed on
            // either outcome of the reset.
            mInterfaceConnector.Disconnect();
        }

        /// <summary>
        /// Connects, reads the DFB Specifics section through the factory, fills the tab from
        /// clockConfig and disconnects.
        /// </summary>
        private void OnReadDfbSpecifics(object sender, EventArgs e)
        {
            string lMessage;
            if (!mInterfaceConnector.Connect(out lMessage)) { MessageBox.Show(lMessage, Application.ProductName, MessageBoxButtons.OK); return; }

            // A failed read only shows an error and does not stop the handler, so the controls
            // below are still refreshed from whatever clockConfig holds.
            if (!mClockFactory.ReadDfbSpecifics()) { MessageBox.Show("Read DBF Specifics failed !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error); }

            // Runs on both success and failure of the read above.
            UpdateDfbSpecificsFromClockConfig();

            mInterfaceConnector.Disconnect();
        }

        /// <summary>
        /// Converts the DFB Specifics controls, then connects and writes, showing one final message
        /// chosen by the chained conditional below.
        /// </summary>
        private void OnWriteDfbSpecifics(object sender, EventArgs e)
        {
            // The version-mismatch prompt comes first, so declining it skips both conversion and
            // connection.
            if (!AccepteVersionMismatch()) { return; }

            // lMessage is only read in the branch that has just passed it to Connect, so this
            // initial text is never what gets shown.
            string lMessage = "None";
            // The conditions are checked in order and stop at the first failure. Failed conversion
            // gives an empty text, because its messages already went through AddToLog. A failed
            // connect gives the connector's message, a failed write gives "update failed" and
            // otherwise the text reports success. Conversion runs before Connect, so invalid input
            // never opens a connection.
            HelperControls.DisplayMsgBox(
                (!UpdateClockConfigFromDfbSpecificsControls()) ? string.Empty :
                !mInterfaceConnector.Connect(out lMessage) ? lMessage :
                (!mClockFactory.WriteDfbSpecifics()) ? tabPageDfbSpecifics.Text + " update failed." :
                tabPageDfbSpecifics.Text + " successfully updated.", MessageBoxIcon.None);

            // Runs on every path past the version check, including when conversion failed and
            // Connect was never called.
            mInterfaceConnector.Disconnect();
        }

        /// <summary>
        /// Copies the DFB Specifics text boxes into clockConfig.DfbSpecifics, one scalar per box.
        /// It returns true only when AddToLog reports nothing from the messages collected.
        /// </summary>
        private bool UpdateClockConfigFromDfbSpecificsControls()
		{
			List<string> lLogMessages = new List<string>();

			// The warm-up DFB number is a single shared field, separate from the two per-DFB
			// blocks below.
			mClockFactory.clockConfig.DfbSpecifics.DfbNumberForWarmUp = HelperControls.ConvertControlTextValue(textBoxDfbSpecificsDfbNumberWarmUp.Text, ref lLogMessages, labelDfbSpecificsDfbNumberWarmUp.Text, mClockFactory.clockConfig.DfbSpecifics.DfbNumberForWarmUp);

			mClockFactory.clockConfig.DfbSpecifics.Dfb1TECGain = HelperControls.ConvertControlTextValue(textBoxDfbSpecificsDfb1TecGain.Text, ref lLogMessages, labelDfbSpecificsDfb1TecGain.Text, mClockFactory.clockConfig.DfbSpecifics.Dfb1TECGain);
			// Intermediate and final values share a row label, so the quantity label and the stage
			// label are joined with a space to name each field in messages.
			mClockFactory.clockConfig.DfbSpecifics.Dfb1CurrI = HelperControls.ConvertControlTextValue(textBoxDfbSpecificsDfb1CurrentIntermediate.Text, ref lLogMessages, labelDfbSpecificsDfb1Current.Text + " " + labelDfbSpecificsDfb1Intermediate.Text, mClockFactory.clockConfig.DfbSpecifics.Dfb1CurrI);
			mClockFactory.clockConfig.DfbSpecifics.Dfb1CurrF = HelperControls.ConvertControlTextValue(textBoxDfbSpecificsDfb1CurrentFinal.Text, ref lLogMessages, labelDfbSpecificsDfb1Current.Text + " " + labelDfbSpecificsDfb1Final.Text, mClockFactory.clockConfig.DfbSpecifics.Dfb1CurrF);
			mClockFactory.clockConfig.DfbSpecifics.Dfb1TempI = HelperControls.ConvertControlTextValue(textBoxDfbSpecificsDfb1TempIntermediate.Text, ref lLogMessages, labelDfbSpecificsDfb1Temp.Text + " " + labelDfbSpecificsDfb1Intermediate.Text, mClockFactory.clockConfig.DfbSpecifics.Dfb1TempI);
			mClockFactory.clockConfig.DfbSpecifics.Dfb1TempF = HelperControls.ConvertControlTextValue(textBoxDfbSpecificsDfb1TempFinal.Text, ref lLogMessages, labelDfbSpecificsDfb1Temp.Text + " " + labelDfbSpecificsDfb1Final.Text, mClockFactory.clockConfig.DfbSpecifics.Dfb1TempF);
			mClockFactory.clockConfig.DfbSpecifics.Dfb1CurrSteering = HelperControls.ConvertControlTextValue(textBoxDfbSpecificsDfb1CurrentSteering.Text, ref lLogMessages, labelDfbSpecificsDfb1CurrentSteering.Text, mClockFactory.clockConfig.DfbSpecifics.Dfb1CurrSteering);
			mClockFactory.clockConfig.DfbSpecifics.Dfb1TempSteering = HelperControls.ConvertControlTextValue(textBoxDfbSpecificsDfb1TempSteering.Text, ref lLogMessages, labelDfbSpecificsDfb1TempSteering.Text, mClockFactory.clockConfig.DfbSpecifics.Dfb1TempSteering);
			mClockFactory.clockConfig.DfbSpecifics.Dfb1SerialResistance = HelperControls.ConvertControlTextValue(textBoxDfbSpecificsDfb1SerialResistance.Text, ref lLogMessages, labelDfbSpecificsDfb1SerialResistance.Text, mClockFactory.clockConfig.DfbSpecifics.Dfb1SerialResistance);
			mClockFactory.clockConfig.DfbSpecifics.Dfb1ParallelResistance = HelperControls.ConvertControlTextValue(textBoxDfbSpecificsDfb1ParallelResistance.Text, ref lLogMessages, labelDfbSpecificsDfb1ParallelResistance.Text, mClockFactory.clockConfig.DfbSpecifics.Dfb1ParallelResistance);

			// The DFB 2 block mirrors DFB 1 field for field, using its own DFB 2 labels and boxes.
			mClockFactory.clockConfig.DfbSpecifics.Dfb2TECGain = HelperControls.ConvertControlTextValue(textBoxDfbSpecificsDfb2TecGain.Text, ref lLogMessages, labelDfbSpecificsDfb2TecGain.Text, mClockFactory.clockConfig.DfbSpecifics.Dfb2TECGain);
			mClockFactory.clockConfig.DfbSpecifics.Dfb2CurrI = HelperControls.ConvertControlTextValue(textBoxDfbSpecificsDfb2CurrentIntermediate.Text, ref lLogMessages, labelDfbSpecificsDfb2Current.Text + " " + labelDfbSpecificsDfb2Intermediate.Text, mClockFactory.clockConfig.DfbSpecifics.Dfb2CurrI);
			mClockFactory.clockConfig.DfbSpecifics.Dfb2CurrF = HelperControls.ConvertControlTextValue(textBoxDfbSpecificsDfb2CurrentFinal.Text, ref lLogMessages, labelDfbSpecificsDfb2Current.Text + " " + labelDfbSpecificsDfb2Final.Text, mClockFactory.clockConfig.DfbSpecifics.Dfb2CurrF);
			mClockFactory.clockConfig.DfbSpecifics.Dfb2TempI = HelperControls.ConvertControlTextValue(textBoxDfbSpecificsDfb2TempIntermediate.Text, ref lLogMessages, labelDfbSpecificsDfb2Temp.Text + " " + labelDfbSpecificsDfb2Intermediate.Text, mClockFactory.clockConfig.DfbSpecifics.Dfb2TempI);
			mClockFactory.clockConfig.DfbSpecifics.Dfb2TempF = HelperControls.ConvertControlTextValue(textBoxDfbSpecificsDfb2TempFinal.Text, ref lLogMessages, labelDfbSpecificsDfb2Temp.Text + " " + labelDfbSpecificsDfb2Final.Text, mClockFactory.clockConfig.DfbSpecifics.Dfb2TempF);
			mClockFactory.clockConfig.DfbSpecifics.Dfb2CurrSteering = HelperControls.ConvertControlTextValue(textBoxDfbSpecificsDfb2CurrentSteering.Text, ref lLogMessages, labelDfbSpecificsDfb2CurrentSteering.Text, mClockFactory.clockConfig.DfbSpecifics.Dfb2CurrSteering);
			mClockFactory.clockConfig.DfbSpecifics.Dfb2TempSteering = HelperControls.ConvertControlTextValue(textBoxDfbSpecificsDfb2TempSteering.Text, ref lLogMessages, labelDfbSpecificsDfb2TempSteering.Text, mClockFactory.clockConfig.DfbSpecifics.Dfb2TempSteering);
			mClockFactory.clockConfig.DfbSpecifics.Dfb2SerialResistance = HelperControls.ConvertControlTextValue(textBoxDfbSpecificsDfb2SerialResistance.Text, ref lLogMessages, labelDfbSpecificsDfb2SerialResistance.Text, mClockFactory.clockConfig.DfbSpecifics.Dfb2SerialResistance);
			mClockFactory.clockConfig.DfbSpecifics.Dfb2ParallelResistance = HelperControls.ConvertControlTextValue(textBoxDfbSpecificsDfb2ParallelResistance.Text, ref lLogMessages, labelDfbSpecificsDfb2ParallelResistance.Text, mClockFactory.clockConfig.DfbSpecifics.Dfb2ParallelResistance);

			// Same convention as the DFB Common method: true means AddToLog reported no problem.
			return (!AddToLog(lLogMessages));
		}

        /// <summary>
        /// Same confirm, connect, reset, read-back and refresh sequence as the DFB Common default,
        /// applied to DFB Specifics.
        /// </summary>
        private void OnDefaultDfbSpecifics(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure to use default settings for DBF Specifics ?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) { return; }

            string lMessage;
            if (!mInterfaceConnector.Connect(out lMessage)) { MessageBox.Show(lMessage, Application.ProductName, MessageBoxButtons.OK); return; }

            // The read-back and refresh below happen only when the factory reports that the reset
            // succeeded.
            if (mClockFactory.DefaultDfbSpecifics())
            {
                mClockFactory.ReadDfbSpecifics();
                UpdateDfbSpecificsFromClockConfig();
                MessageBox.Show("Default DBF Specifics successfully updated !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("Default DBF Specifics update failed !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Reached after either message, so the connection is closed whether or not the reset
            // worked.
            mInterfaceConnector.Disconnect();
        }

        /// <summary>
        /// Reads the PDU section through the factory and fills the PDU tab from clockConfig.
        /// </summary>
        private void OnReadPDU(object sender, EventArgs e)
        {
            string lMessage;
            if (!mInterfaceConnector.Connect(out lMessage)) { MessageBox.Show(lMessage, Application.ProductName, MessageBoxButtons.OK); return; }

            // As with the DFB Specifics read, a failure is reported but the controls are still
            // refreshed afterwards.
            if (!mClockFactory.ReadPDU()) { MessageBox.Show("Read PDU failed !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error); }

            UpdatePDUFromClockConfig();

            mInterfaceConnector.Disconnect();
        }

        /// <summary>
        /// Writes the PDU tab using the same version check, convert, connect and write chain as the
        /// DFB Specifics write.
        /// </summary>
        private void OnWritePDU(object sender, EventArgs e)
        {
            if (!AccepteVersionMismatch()) { return; }

            string lMessage = "None";
            // The success or failure text is built from the tab's caption, so renaming the tab
            // changes the message.
            HelperControls.DisplayMsgBox(
                (!UpdateClockConfigFromPDUControls()) ? string.Empty :
                !mInterfaceConnector.Connect(out lMessage) ? lMessage :
                (!mClockFactory.WritePDU()) ? tabPagePdu.Text + " update failed." :
                tabPagePdu.Text + " successfully updated.", MessageBoxIcon.None);

            // Also runs when conversion failed and no connection was opened.
            mInterfaceConnector.Disconnect();
		}

        /// <summary>
        /// The PDU tab has one editable value, so at most one message can reach AddToLog here.
        /// </summary>
        private bool UpdateClockConfigFromPDUControls()
        {
            List<string> lLogMessages = new List<string>();

            // The current ZoneAGain is passed as the last argument, as with every other scalar
            // conversion on this form.
            mClockFactory.clockConfig.PDU.ZoneAGain = HelperControls.ConvertControlTextValue(textBoxPduZoneAGain.Text, ref lLogMessages, labelPduZoneAGain.Text, mClockFactory.clockConfig.PDU.ZoneAGain);

            return (!AddToLog(lLogMessages));
        }

        /// <summary>
        /// Resets the PDU section after confirmation and reloads it into the controls when the
        /// reset succeeds.
        /// </summary>
        private void OnDefaultPDU(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure to use default settings for PDU ?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) { return; }

            string lMessage;
            if (!mInterfaceConnector.Connect(out lMessage)) { MessageBox.Show(lMessage, Application.ProductName, MessageBoxButtons.OK); return; }

            // The ReadPDU result is ignored; the refresh that follows uses whatever clockConfig
            // holds after the read.
            if (mClockFactory.DefaultPDU())
            {
                mClockFactory.ReadPDU();
                UpdatePDUFromClockConfig();
                MessageBox.Show("Default PDU successfully updated !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("Default PDU update failed !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            mInterfaceConnector.Disconnect();
        }

        /// <summary>
        /// Reads the lock algorithm section and refreshes its tab, reporting a failed read without
        /// skipping the refresh.
        /// </summary>
        private void OnReadLockAlgorithm(object sender, EventArgs e)
        {
            string lMessage;
            if (!mInterfaceConnector.Connect(out lMessage)) { MessageBox.Show(lMessage, Application.ProductName, MessageBoxButtons.OK); return; }

            // The error box is modal, so the refresh and disconnect below run only after the user
            // closes it.
            if (!mClockFactory.ReadLockAlgorithm()) { MessageBox.Show("Read Lock Algorithm failed !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error); }

            UpdateLockAlgorithmFromClockConfig();

            mInterfaceConnector.Disconnect();
        }

        /// <summary>
        /// Writes the lock algorithm tab with the same version check, convert, connect and write
        /// chain as the other write handlers.
        /// </summary>
        private void OnWriteLockAlgorithm(object sender, EventArgs e)
        {
            if (!AccepteVersionMismatch()) { return; }

            string lMessage = "None";
            // Conversion of the lock algorithm controls runs first, so invalid input produces an
            // empty message text and no connection attempt.
            HelperControls.DisplayMsgBox(
                (!UpdateClockConfigFromLockAlgorithmControls()) ? string.Empty :
                !mInterfaceConnector.Connect(out lMessage) ? lMessage :
                (!mClockFactory.WriteLockAlgorithm()) ? tabPageLockAlgorithm.Text + " update failed." :
                tabPageLockAlgorithm.Text + " successfully updated.", MessageBoxIcon.None);

            // Runs on every path past the version check, whether or not Connect was reached.
            mInterfaceConnector.Disconnect();
        }
    }
}
