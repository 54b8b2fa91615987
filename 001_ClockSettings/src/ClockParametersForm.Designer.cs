namespace ClockSettings
{
    partial class ClockParametersForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// One tab page per parameter page, each with its Read, Write and Default buttons and the
        /// controls the page code names, placed in rows (a label, then its values).
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStripMain = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.defaultFromFlashToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.StagingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStripMain = new System.Windows.Forms.StatusStrip();
            this.toolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.customTabControlSettings = new System.Windows.Forms.TabControl();
            this.tabPageInventory = new System.Windows.Forms.TabPage();
            this.tabPageTorvalix = new System.Windows.Forms.TabPage();
            this.tabPageRs = new System.Windows.Forms.TabPage();
            this.tabPageClock = new System.Windows.Forms.TabPage();
            this.tabPageIonPump = new System.Windows.Forms.TabPage();
            this.tabPageOven = new System.Windows.Forms.TabPage();
            this.tabPageOcxo = new System.Windows.Forms.TabPage();
            this.tabPageDfbCommon = new System.Windows.Forms.TabPage();
            this.tabPagePdu = new System.Windows.Forms.TabPage();
            this.tabPageDfbSpecifics = new System.Windows.Forms.TabPage();
            this.tabPageLockAlgorithm = new System.Windows.Forms.TabPage();
            this.tabPagePps = new System.Windows.Forms.TabPage();
            this.tabPageMetu = new System.Windows.Forms.TabPage();
            this.tabPageRfu = new System.Windows.Forms.TabPage();
            this.tabPageSequences = new System.Windows.Forms.TabPage();
            this.tabPageZoneB = new System.Windows.Forms.TabPage();
            this.tabPageOpticalPower = new System.Windows.Forms.TabPage();
            this.tabPageScanRFPower = new System.Windows.Forms.TabPage();
            this.tabPageBattery = new System.Windows.Forms.TabPage();
            this.tabPageLaserLockMeas = new System.Windows.Forms.TabPage();
            this.tabPageFilters = new System.Windows.Forms.TabPage();
            this.buttonReadInventory = new System.Windows.Forms.Button();
            this.buttonWriteInventory = new System.Windows.Forms.Button();
            this.dataGridSysInventory = new System.Windows.Forms.DataGridView();
            this.buttonReadTORVALIX = new System.Windows.Forms.Button();
            this.buttonWriteTORVALIX = new System.Windows.Forms.Button();
            this.buttonDefaultTORVALIX = new System.Windows.Forms.Button();
            this.checkTORVALIXWarmupWait = new System.Windows.Forms.CheckBox();
            this.labelEquipmentType = new System.Windows.Forms.Label();
            this.comboBoxEquipmentType = new System.Windows.Forms.ComboBox();
            this.textBoxTorvalixPerformanceFactor1 = new System.Windows.Forms.TextBox();
            this.textBoxTorvalixPerformanceFactor2 = new System.Windows.Forms.TextBox();
            this.textBoxTorvalixFirmwareOption = new System.Windows.Forms.TextBox();
            this.textBoxTorvalixEprtcWfm = new System.Windows.Forms.TextBox();
            this.textBoxTorvalixEprtcFreqDrift = new System.Windows.Forms.TextBox();
            this.textBoxTorvalixEprtcF0 = new System.Windows.Forms.TextBox();
            this.textBoxTorvalixXmlFileVersion = new System.Windows.Forms.TextBox();
            this.textBoxTorvalixClkFileVersion = new System.Windows.Forms.TextBox();
            this.buttonReadRS = new System.Windows.Forms.Button();
            this.buttonWriteRS = new System.Windows.Forms.Button();
            this.buttonDefaultRS = new System.Windows.Forms.Button();
            this.textBoxRSLocalBaudRate = new System.Windows.Forms.TextBox();
            this.textBoxRSLocalStopBits = new System.Windows.Forms.TextBox();
            this.textBoxRSLocalWordLength = new System.Windows.Forms.TextBox();
            this.comboBoxRSLocalParity = new System.Windows.Forms.ComboBox();
            this.textBoxRSMnguBaudRate = new System.Windows.Forms.TextBox();
            this.textBoxRSMnguStopBits = new System.Windows.Forms.TextBox();
            this.textBoxRSMnguWordLength = new System.Windows.Forms.TextBox();
            this.comboBoxRSMnguParity = new System.Windows.Forms.ComboBox();
            this.buttonReadClock = new System.Windows.Forms.Button();
            this.buttonWriteClock = new System.Windows.Forms.Button();
            this.buttonDefaultClock = new System.Windows.Forms.Button();
            this.labelClockPiChannel0 = new System.Windows.Forms.Label();
            this.labelClockPiChannel1 = new System.Windows.Forms.Label();
            this.labelClockPiChannel2 = new System.Windows.Forms.Label();
            this.labelClockPiChannel3 = new System.Windows.Forms.Label();
            this.textBoxClockNameChan0 = new System.Windows.Forms.TextBox();
            this.textBoxClockNameChan1 = new System.Windows.Forms.TextBox();
            this.textBoxClockNameChan2 = new System.Windows.Forms.TextBox();
            this.textBoxClockNameChan3 = new System.Windows.Forms.TextBox();
            this.checkBoxClockStandby = new System.Windows.Forms.CheckBox();
            this.labelClockKp = new System.Windows.Forms.Label();
            this.textBoxClockKpChan0 = new System.Windows.Forms.TextBox();
            this.textBoxClockKpChan1 = new System.Windows.Forms.TextBox();
            this.textBoxClockKpChan2 = new System.Windows.Forms.TextBox();
            this.textBoxClockKpChan3 = new System.Windows.Forms.TextBox();
            this.labelClockKi = new System.Windows.Forms.Label();
            this.textBoxClockKiChan0 = new System.Windows.Forms.TextBox();
            this.textBoxClockKiChan1 = new System.Windows.Forms.TextBox();
            this.textBoxClockKiChan2 = new System.Windows.Forms.TextBox();
            this.textBoxClockKiChan3 = new System.Windows.Forms.TextBox();
            this.labelClockSign = new System.Windows.Forms.Label();
            this.textBoxClockSignChan0 = new System.Windows.Forms.TextBox();
            this.textBoxClockSignChan1 = new System.Windows.Forms.TextBox();
            this.textBoxClockSignChan2 = new System.Windows.Forms.TextBox();
            this.textBoxClockSignChan3 = new System.Windows.Forms.TextBox();
            this.labelClockFPoint = new System.Windows.Forms.Label();
            this.textBoxClockFPointChan0 = new System.Windows.Forms.TextBox();
            this.textBoxClockFPointChan1 = new System.Windows.Forms.TextBox();
            this.textBoxClockFPointChan2 = new System.Windows.Forms.TextBox();
            this.textBoxClockFPointChan3 = new System.Windows.Forms.TextBox();
            this.labelClockStart = new System.Windows.Forms.Label();
            this.textBoxClockPIStartChan0 = new System.Windows.Forms.TextBox();
            this.textBoxClockPIStartChan1 = new System.Windows.Forms.TextBox();
            this.textBoxClockPIStartChan2 = new System.Windows.Forms.TextBox();
            this.textBoxClockPIStartChan3 = new System.Windows.Forms.TextBox();
            this.labelClockSkip = new System.Windows.Forms.Label();
            this.textBoxClockSkipChan0 = new System.Windows.Forms.TextBox();
            this.textBoxClockSkipChan1 = new System.Windows.Forms.TextBox();
            this.textBoxClockSkipChan2 = new System.Windows.Forms.TextBox();
            this.textBoxClockSkipChan3 = new System.Windows.Forms.TextBox();
            this.labelClockWorkingDays = new System.Windows.Forms.Label();
            this.textBoxClockWorkingDays = new System.Windows.Forms.TextBox();
            this.labelClockZkLossAtomicThreshold = new System.Windows.Forms.Label();
            this.textBoxClockZkLossAtomicThreshold = new System.Windows.Forms.TextBox();
            this.labelClockZkSaturationThreshold = new System.Windows.Forms.Label();
            this.textBoxClockZkSaturationThreshold = new System.Windows.Forms.TextBox();
            this.labelClockZkErrThreshold = new System.Windows.Forms.Label();
            this.textBoxClockZkErrThreshold = new System.Windows.Forms.TextBox();
            this.labelClockReserved1 = new System.Windows.Forms.Label();
            this.textBoxClockReserved1 = new System.Windows.Forms.TextBox();
            this.labelClockReserved2 = new System.Windows.Forms.Label();
            this.textBoxClockReserved2 = new System.Windows.Forms.TextBox();
            this.labelClockReserved3 = new System.Windows.Forms.Label();
            this.textBoxClockReserved3 = new System.Windows.Forms.TextBox();
            this.textBoxClockBetaCES = new System.Windows.Forms.TextBox();
            this.textBoxClockOffsetCES = new System.Windows.Forms.TextBox();
            this.labelWFMControl = new System.Windows.Forms.Label();
            this.textBoxClockXFMControl1 = new System.Windows.Forms.TextBox();
            this.labelFFMControl = new System.Windows.Forms.Label();
            this.textBoxClockXFMControl2 = new System.Windows.Forms.TextBox();
            this.labelClockYLimHi = new System.Windows.Forms.Label();
            this.textBoxClockYLimHiChan0 = new System.Windows.Forms.TextBox();
            this.textBoxClockYLimHiChan1 = new System.Windows.Forms.TextBox();
            this.textBoxClockYLimHiChan2 = new System.Windows.Forms.TextBox();
            this.textBoxClockYLimHiChan3 = new System.Windows.Forms.TextBox();
            this.labelClockYLimLo = new System.Windows.Forms.Label();
            this.textBoxClockYLimLoChan0 = new System.Windows.Forms.TextBox();
            this.textBoxClockYLimLoChan1 = new System.Windows.Forms.TextBox();
            this.textBoxClockYLimLoChan2 = new System.Windows.Forms.TextBox();
            this.textBoxClockYLimLoChan3 = new System.Windows.Forms.TextBox();
            this.labelClockErrLimHi = new System.Windows.Forms.Label();
            this.textBoxClockErrLimHiChan0 = new System.Windows.Forms.TextBox();
            this.textBoxClockErrLimHiChan1 = new System.Windows.Forms.TextBox();
            this.textBoxClockErrLimHiChan2 = new System.Windows.Forms.TextBox();
            this.textBoxClockErrLimHiChan3 = new System.Windows.Forms.TextBox();
            this.labelClockErrLimLo = new System.Windows.Forms.Label();
            this.textBoxClockErrLimLoChan0 = new System.Windows.Forms.TextBox();
            this.textBoxClockErrLimLoChan1 = new System.Windows.Forms.TextBox();
            this.textBoxClockErrLimLoChan2 = new System.Windows.Forms.TextBox();
            this.textBoxClockErrLimLoChan3 = new System.Windows.Forms.TextBox();
            this.buttonReadIonPump = new System.Windows.Forms.Button();
            this.buttonWriteIonPump = new System.Windows.Forms.Button();
            this.buttonDefaultIonPump = new System.Windows.Forms.Button();
            this.labelIonPumpRampDelay = new System.Windows.Forms.Label();
            this.textBoxIonPumpRampDelay = new System.Windows.Forms.TextBox();
            this.labelIonPumpRampVoltageStep = new System.Windows.Forms.Label();
            this.textBoxIonPumpRampVoltageStep = new System.Windows.Forms.TextBox();
            this.labelIonPumpMaxCurrentLimit = new System.Windows.Forms.Label();
            this.textBoxIonPumpMaxCurrentLimit = new System.Windows.Forms.TextBox();
            this.labelIonPumpStartVoltage = new System.Windows.Forms.Label();
            this.textBoxIonPumpStartVoltage = new System.Windows.Forms.TextBox();
            this.labelIonPumpStartVoltageTime = new System.Windows.Forms.Label();
            this.textBoxIonPumpStartVoltageTime = new System.Windows.Forms.TextBox();
            this.labelIonPumpFinalVoltage = new System.Windows.Forms.Label();
            this.textBoxIonPumpFinalVoltage = new System.Windows.Forms.TextBox();
            this.labelIonPumpLowCurrentThreshold = new System.Windows.Forms.Label();
            this.textBoxIonPumpLowCurrentThreshold = new System.Windows.Forms.TextBox();
            this.labelIonPumpRatioZkBackground = new System.Windows.Forms.Label();
            this.textBoxIonPumpRatioZkBackground = new System.Windows.Forms.TextBox();
            this.checkBoxIonPumpDcDcResetOnPositivePolarity = new System.Windows.Forms.CheckBox();
            this.labelIonPumpCoeffA = new System.Windows.Forms.Label();
            this.textBoxIonPumpCoeffA = new System.Windows.Forms.TextBox();
            this.labelIonPumpCoeffB = new System.Windows.Forms.Label();
            this.textBoxIonPumpCoeffB = new System.Windows.Forms.TextBox();
            this.checkBoxIonPumpHwLimEnabled = new System.Windows.Forms.CheckBox();
            this.numericIonPumpMaxOverCurrentOccurrence = new System.Windows.Forms.NumericUpDown();
            this.labelIonPumpMaxOverCurrent = new System.Windows.Forms.Label();
            this.textBoxIonPumpMaxOverCurrent = new System.Windows.Forms.TextBox();
            this.numericIonPumpMaxIPFailure = new System.Windows.Forms.NumericUpDown();
            this.numericIonPumpDelayRestartIP = new System.Windows.Forms.NumericUpDown();
            this.buttonReadOven = new System.Windows.Forms.Button();
            this.buttonWriteOven = new System.Windows.Forms.Button();
            this.buttonDefaultOven = new System.Windows.Forms.Button();
            this.labelOvenBeta = new System.Windows.Forms.Label();
            this.textBoxOvenBeta = new System.Windows.Forms.TextBox();
            this.labelPiOven = new System.Windows.Forms.Label();
            this.textBoxPiOvenErrLimHi = new System.Windows.Forms.TextBox();
            this.textBoxPiOvenErrLimLo = new System.Windows.Forms.TextBox();
            this.textBoxPiOvenYLimHi = new System.Windows.Forms.TextBox();
            this.textBoxPiOvenYLimLo = new System.Windows.Forms.TextBox();
            this.labelOvenKi = new System.Windows.Forms.Label();
            this.textBoxPiFluxKi = new System.Windows.Forms.TextBox();
            this.textBoxPiOvenKi = new System.Windows.Forms.TextBox();
            this.labelOvenKp = new System.Windows.Forms.Label();
            this.textBoxPiFluxKp = new System.Windows.Forms.TextBox();
            this.textBoxPiOvenKp = new System.Windows.Forms.TextBox();
            this.labelOvenFPoint = new System.Windows.Forms.Label();
            this.textBoxPiFluxFPoint = new System.Windows.Forms.TextBox();
            this.textBoxPiOvenFPoint = new System.Windows.Forms.TextBox();
            this.labelOvenSign = new System.Windows.Forms.Label();
            this.textBoxPiFluxSign = new System.Windows.Forms.TextBox();
            this.textBoxPiOvenSign = new System.Windows.Forms.TextBox();
            this.labelOvenSkip = new System.Windows.Forms.Label();
            this.textBoxPiFluxSkip = new System.Windows.Forms.TextBox();
            this.textBoxPiOvenSkip = new System.Windows.Forms.TextBox();
            this.labelPiFlux = new System.Windows.Forms.Label();
            this.textBoxPiFluxErrLimHi = new System.Windows.Forms.TextBox();
            this.textBoxPiFluxErrLimLo = new System.Windows.Forms.TextBox();
            this.textBoxPiFluxYLimHi = new System.Windows.Forms.TextBox();
            this.textBoxPiFluxYLimLo = new System.Windows.Forms.TextBox();
            this.labelOvenSetFlux = new System.Windows.Forms.Label();
            this.textBoxOvenSetFlux = new System.Windows.Forms.TextBox();
            this.labelOvenIrg = new System.Windows.Forms.Label();
            this.textBoxOvenIrg = new System.Windows.Forms.TextBox();
            this.labelOvenR0 = new System.Windows.Forms.Label();
            this.textBoxOvenR0 = new System.Windows.Forms.TextBox();
            this.labelOvenRf = new System.Windows.Forms.Label();
            this.textBoxOvenRf = new System.Windows.Forms.TextBox();
            this.labelOvenSetT = new System.Windows.Forms.Label();
            this.textBoxOvenSetT = new System.Windows.Forms.TextBox();
            this.labelOvenT0 = new System.Windows.Forms.Label();
            this.textBoxOvenT0 = new System.Windows.Forms.TextBox();
            this.labelOvenVx = new System.Windows.Forms.Label();
            this.textBoxOvenVx = new System.Windows.Forms.TextBox();
            this.labelOvenIThreshold = new System.Windows.Forms.Label();
            this.textBoxOvenIThreshold = new System.Windows.Forms.TextBox();
            this.labelOvenAdevTempThreshold = new System.Windows.Forms.Label();
            this.textBoxOvenAdevTempThreshold = new System.Windows.Forms.TextBox();
            this.labelOvenIsWarmThresholdOffset = new System.Windows.Forms.Label();
            this.textBoxOvenIsWarmThresholdOffset = new System.Windows.Forms.TextBox();
            this.labelOvenCurrentStartTime = new System.Windows.Forms.Label();
            this.textBoxOvenCurrentStartTime = new System.Windows.Forms.TextBox();
            this.labelOvenMaxCurrentHeatingTime = new System.Windows.Forms.Label();
            this.textBoxOvenMaxCurrentHeatingTime = new System.Windows.Forms.TextBox();
            this.labelOvenTFailureThreshold = new System.Windows.Forms.Label();
            this.textBoxOvenTFailureThreshold = new System.Windows.Forms.TextBox();
            this.labelOvenYLimHi = new System.Windows.Forms.Label();
            this.labelOvenYLimLo = new System.Windows.Forms.Label();
            this.labelOvenErrLimHi = new System.Windows.Forms.Label();
            this.labelOvenErrLimLo = new System.Windows.Forms.Label();
            this.buttonReadOCXO = new System.Windows.Forms.Button();
            this.buttonWriteOCXO = new System.Windows.Forms.Button();
            this.buttonDefaultOCXO = new System.Windows.Forms.Button();
            this.textBoxOcxoAdevCurrent = new System.Windows.Forms.TextBox();
            this.textBoxOcxoStartupCurrent = new System.Windows.Forms.TextBox();
            this.textBoxOcxoHeatingTimeout = new System.Windows.Forms.TextBox();
            this.textBoxOcxoMinCurrentThreshold = new System.Windows.Forms.TextBox();
            this.textBoxOcxoPowerOnTimeout = new System.Windows.Forms.TextBox();
            this.buttonDfbCommonRead = new System.Windows.Forms.Button();
            this.buttonDfbCommonWrite = new System.Windows.Forms.Button();
            this.buttonDfbCommonDefault = new System.Windows.Forms.Button();
            this.labelDfbCommonPidRamp = new System.Windows.Forms.Label();
            this.labelDfbCommonPidFreq = new System.Windows.Forms.Label();
            this.labelDfbCommonPidFreqAltn = new System.Windows.Forms.Label();
            this.labelDfbCommonKp = new System.Windows.Forms.Label();
            this.textBoxDfbCommonKpFreq = new System.Windows.Forms.TextBox();
            this.textBoxDfbCommonKpFreqAltn = new System.Windows.Forms.TextBox();
            this.textBoxDfbCommonKpRamp = new System.Windows.Forms.TextBox();
            this.labelDfbCommonKi = new System.Windows.Forms.Label();
            this.textBoxDfbCommonKiFreq = new System.Windows.Forms.TextBox();
            this.textBoxDfbCommonKiFreqAltn = new System.Windows.Forms.TextBox();
            this.textBoxDfbCommonKiRamp = new System.Windows.Forms.TextBox();
            this.labelDfbCommonKd = new System.Windows.Forms.Label();
            this.textBoxDfbCommonKdFreq = new System.Windows.Forms.TextBox();
            this.textBoxDfbCommonKdFreqAltn = new System.Windows.Forms.TextBox();
            this.textBoxDfbCommonKdRamp = new System.Windows.Forms.TextBox();
            this.labelDfbCommonSign = new System.Windows.Forms.Label();
            this.textBoxDfbCommonSignFreq = new System.Windows.Forms.TextBox();
            this.textBoxDfbCommonSignFreqAltn = new System.Windows.Forms.TextBox();
            this.textBoxDfbCommonSignRamp = new System.Windows.Forms.TextBox();
            this.labelDfbCommonFPoint = new System.Windows.Forms.Label();
            this.textBoxDfbCommonFPointFreq = new System.Windows.Forms.TextBox();
            this.textBoxDfbCommonFPointFreqAltn = new System.Windows.Forms.TextBox();
            this.textBoxDfbCommonFPointRamp = new System.Windows.Forms.TextBox();
            this.labelDfbCommonMinT = new System.Windows.Forms.Label();
            this.textBoxDfbCommonMinT = new System.Windows.Forms.TextBox();
            this.labelDfbCommonMaxT = new System.Windows.Forms.Label();
            this.textBoxDfbCommonMaxT = new System.Windows.Forms.TextBox();
            this.labelDfbCommonErrTThreshold = new System.Windows.Forms.Label();
            this.textBoxDfbCommonErrTThreshold = new System.Windows.Forms.TextBox();
            this.labelDfbCommonDdsFreq = new System.Windows.Forms.Label();
            this.textBoxDfbCommonDdsFreq = new System.Windows.Forms.TextBox();
            this.labelDfbCommonDdsPhase = new System.Windows.Forms.Label();
            this.textBoxDfbCommonDdsPhase = new System.Windows.Forms.TextBox();
            this.labelDfbCommonModulationAmplitude = new System.Windows.Forms.Label();
            this.textBoxDfbCommonModulationAmplitude = new System.Windows.Forms.TextBox();
            this.labelDfbCommonWarmUpTempo = new System.Windows.Forms.Label();
            this.textBoxDfbCommonWarmUpTempo = new System.Windows.Forms.TextBox();
            this.labelDfbCommonDfbAdjustThreshold = new System.Windows.Forms.Label();
            this.textBoxDfbCommonDfbAdjustThreshold = new System.Windows.Forms.TextBox();
            this.labelDfbCommonR0Tec = new System.Windows.Forms.Label();
            this.textBoxDfbCommonR0Tec1 = new System.Windows.Forms.TextBox();
            this.textBoxDfbCommonR0Tec2 = new System.Windows.Forms.TextBox();
            this.labelDfbCommonBetaTec = new System.Windows.Forms.Label();
            this.textBoxDfbCommonBetaTec1 = new System.Windows.Forms.TextBox();
            this.textBoxDfbCommonBetaTec2 = new System.Windows.Forms.TextBox();
            this.labelDfbCommonT0Tec = new System.Windows.Forms.Label();
            this.textBoxDfbCommonT0Tec1 = new System.Windows.Forms.TextBox();
            this.textBoxDfbCommonT0Tec2 = new System.Windows.Forms.TextBox();
            this.labelDfbCommonPeakToPeak = new System.Windows.Forms.Label();
            this.textBoxDfbCommonPeakToPeak1 = new System.Windows.Forms.TextBox();
            this.textBoxDfbCommonPeakToPeak2 = new System.Windows.Forms.TextBox();
            this.labelDfbCommonTECILimCool = new System.Windows.Forms.Label();
            this.textBoxDfbCommonTECILimCool1 = new System.Windows.Forms.TextBox();
            this.textBoxDfbCommonTECILimCool2 = new System.Windows.Forms.TextBox();
            this.labelDfbCommonTECILimHeat = new System.Windows.Forms.Label();
            this.textBoxDfbCommonTECILimHeat1 = new System.Windows.Forms.TextBox();
            this.textBoxDfbCommonTECILimHeat2 = new System.Windows.Forms.TextBox();
            this.textBoxDfbCommonYLimHiRamp = new System.Windows.Forms.TextBox();
            this.textBoxDfbCommonYLimHiFreq = new System.Windows.Forms.TextBox();
            this.textBoxDfbCommonYLimHiFreqAltn = new System.Windows.Forms.TextBox();
            this.labelDfbCommonYLimHi = new System.Windows.Forms.Label();
            this.textBoxDfbCommonYLimLoRamp = new System.Windows.Forms.TextBox();
            this.textBoxDfbCommonYLimLoFreq = new System.Windows.Forms.TextBox();
            this.textBoxDfbCommonYLimLoFreqAltn = new System.Windows.Forms.TextBox();
            this.labelDfbCommonYLimLo = new System.Windows.Forms.Label();
            this.textBoxDfbCommonErrLimHiRamp = new System.Windows.Forms.TextBox();
            this.textBoxDfbCommonErrLimHiFreq = new System.Windows.Forms.TextBox();
            this.textBoxDfbCommonErrLimHiFreqAltn = new System.Windows.Forms.TextBox();
            this.labelDfbCommonErrLimHi = new System.Windows.Forms.Label();
            this.textBoxDfbCommonErrLimLoRamp = new System.Windows.Forms.TextBox();
            this.textBoxDfbCommonErrLimLoFreq = new System.Windows.Forms.TextBox();
            this.textBoxDfbCommonErrLimLoFreqAltn = new System.Windows.Forms.TextBox();
            this.labelDfbCommonErrLimLo = new System.Windows.Forms.Label();
            this.buttonReadPDU = new System.Windows.Forms.Button();
            this.buttonWritePDU = new System.Windows.Forms.Button();
            this.buttonDefaultPDU = new System.Windows.Forms.Button();
            this.labelPduZoneAGain = new System.Windows.Forms.Label();
            this.textBoxPduZoneAGain = new System.Windows.Forms.TextBox();
            this.buttonDfbSpecificsRead = new System.Windows.Forms.Button();
            this.buttonDfbSpecificsWrite = new System.Windows.Forms.Button();
            this.buttonDfbSpecificsDefault = new System.Windows.Forms.Button();
            this.labelDfbSpecificsDfbNumberWarmUp = new System.Windows.Forms.Label();
            this.textBoxDfbSpecificsDfbNumberWarmUp = new System.Windows.Forms.TextBox();
            this.labelDfbSpecificsDfb1TecGain = new System.Windows.Forms.Label();
            this.textBoxDfbSpecificsDfb1TecGain = new System.Windows.Forms.TextBox();
            this.labelDfbSpecificsDfb1Current = new System.Windows.Forms.Label();
            this.textBoxDfbSpecificsDfb1CurrentFinal = new System.Windows.Forms.TextBox();
            this.textBoxDfbSpecificsDfb1CurrentIntermediate = new System.Windows.Forms.TextBox();
            this.labelDfbSpecificsDfb1Intermediate = new System.Windows.Forms.Label();
            this.labelDfbSpecificsDfb1Final = new System.Windows.Forms.Label();
            this.labelDfbSpecificsDfb1Temp = new System.Windows.Forms.Label();
            this.textBoxDfbSpecificsDfb1TempFinal = new System.Windows.Forms.TextBox();
            this.textBoxDfbSpecificsDfb1TempIntermediate = new System.Windows.Forms.TextBox();
            this.labelDfbSpecificsDfb1CurrentSteering = new System.Windows.Forms.Label();
            this.textBoxDfbSpecificsDfb1CurrentSteering = new System.Windows.Forms.TextBox();
            this.labelDfbSpecificsDfb1TempSteering = new System.Windows.Forms.Label();
            this.textBoxDfbSpecificsDfb1TempSteering = new System.Windows.Forms.TextBox();
            this.labelDfbSpecificsDfb1SerialResistance = new System.Windows.Forms.Label();
            this.textBoxDfbSpecificsDfb1SerialResistance = new System.Windows.Forms.TextBox();
            this.labelDfbSpecificsDfb1ParallelResistance = new System.Windows.Forms.Label();
            this.textBoxDfbSpecificsDfb1ParallelResistance = new System.Windows.Forms.TextBox();
            this.labelDfbSpecificsDfb2TecGain = new System.Windows.Forms.Label();
            this.textBoxDfbSpecificsDfb2TecGain = new System.Windows.Forms.TextBox();
            this.labelDfbSpecificsDfb2Current = new System.Windows.Forms.Label();
            this.textBoxDfbSpecificsDfb2CurrentFinal = new System.Windows.Forms.TextBox();
            this.textBoxDfbSpecificsDfb2CurrentIntermediate = new System.Windows.Forms.TextBox();
            this.labelDfbSpecificsDfb2Intermediate = new System.Windows.Forms.Label();
            this.labelDfbSpecificsDfb2Final = new System.Windows.Forms.Label();
            this.labelDfbSpecificsDfb2Temp = new System.Windows.Forms.Label();
            this.textBoxDfbSpecificsDfb2TempFinal = new System.Windows.Forms.TextBox();
            this.textBoxDfbSpecificsDfb2TempIntermediate = new System.Windows.Forms.TextBox();
            this.labelDfbSpecificsDfb2CurrentSteering = new System.Windows.Forms.Label();
            this.textBoxDfbSpecificsDfb2CurrentSteering = new System.Windows.Forms.TextBox();
            this.labelDfbSpecificsDfb2TempSteering = new System.Windows.Forms.Label();
            this.textBoxDfbSpecificsDfb2TempSteering = new System.Windows.Forms.TextBox();
            this.labelDfbSpecificsDfb2SerialResistance = new System.Windows.Forms.Label();
            this.textBoxDfbSpecificsDfb2SerialResistance = new System.Windows.Forms.TextBox();
            this.labelDfbSpecificsDfb2ParallelResistance = new System.Windows.Forms.Label();
            this.textBoxDfbSpecificsDfb2ParallelResistance = new System.Windows.Forms.TextBox();
            this.buttonLockAlgorithmRead = new System.Windows.Forms.Button();
            this.buttonLockAlgorithmWrite = new System.Windows.Forms.Button();
            this.buttonLockAlgorithmDefault = new System.Windows.Forms.Button();
            this.textBoxLockAlgorithmScanWindow = new System.Windows.Forms.TextBox();
            this.textBoxLockAlgorithmDfStep = new System.Windows.Forms.TextBox();
            this.textBoxLockAlgorithmDISearchMax = new System.Windows.Forms.TextBox();
            this.textBoxLockAlgorithmDTSearchMax = new System.Windows.Forms.TextBox();
            this.textBoxLockAlgorithmMaxLockError = new System.Windows.Forms.TextBox();
            this.textBoxLockAlgorithmDIStepWait = new System.Windows.Forms.TextBox();
            this.textBoxLockAlgorithmDTStepWait = new System.Windows.Forms.TextBox();
            this.textBoxLockAlgorithmRampeRate = new System.Windows.Forms.TextBox();
            this.textBoxLockAlgorithmMaxScanNb = new System.Windows.Forms.TextBox();
            this.textBoxLockAlgorithmLockTransition = new System.Windows.Forms.TextBox();
            this.buttonReadPPS = new System.Windows.Forms.Button();
            this.buttonWritePPS = new System.Windows.Forms.Button();
            this.buttonDefaultPPS = new System.Windows.Forms.Button();
            this.labelPpsOutput1 = new System.Windows.Forms.Label();
            this.labelPpsOutput2 = new System.Windows.Forms.Label();
            this.labelPpsOutput3 = new System.Windows.Forms.Label();
            this.labelPpsOutput4 = new System.Windows.Forms.Label();
            this.labelPpsOutputDelay = new System.Windows.Forms.Label();
            this.textBoxPpsOutput1Delay = new System.Windows.Forms.TextBox();
            this.textBoxPpsOutput2Delay = new System.Windows.Forms.TextBox();
            this.textBoxPpsOutput3Delay = new System.Windows.Forms.TextBox();
            this.textBoxPpsOutput4Delay = new System.Windows.Forms.TextBox();
            this.labelPpsOutputWidth = new System.Windows.Forms.Label();
            this.textBoxPpsOutput1Width = new System.Windows.Forms.TextBox();
            this.textBoxPpsOutput2Width = new System.Windows.Forms.TextBox();
            this.textBoxPpsOutput3Width = new System.Windows.Forms.TextBox();
            this.textBoxPpsOutput4Width = new System.Windows.Forms.TextBox();
            this.labelPpsHwDelay = new System.Windows.Forms.Label();
            this.textBoxPpsHwDelay = new System.Windows.Forms.TextBox();
            this.comboBoxPpsOutput1Polarity = new System.Windows.Forms.ComboBox();
            this.comboBoxPpsOutput2Polarity = new System.Windows.Forms.ComboBox();
            this.comboBoxPpsOutput3Polarity = new System.Windows.Forms.ComboBox();
            this.comboBoxPpsOutput4Polarity = new System.Windows.Forms.ComboBox();
            this.checkBoxPpsOutput1Squelch = new System.Windows.Forms.CheckBox();
            this.checkBoxPpsOutput2Squelch = new System.Windows.Forms.CheckBox();
            this.checkBoxPpsOutput3Squelch = new System.Windows.Forms.CheckBox();
            this.checkBoxPpsOutput4Squelch = new System.Windows.Forms.CheckBox();
            this.comboBoxPpsInputPolarity = new System.Windows.Forms.ComboBox();
            this.comboBoxPpsInputImpedance = new System.Windows.Forms.ComboBox();
            this.checkBoxPpsInputAdmState = new System.Windows.Forms.CheckBox();
            this.buttonReadMETU = new System.Windows.Forms.Button();
            this.buttonWriteMETU = new System.Windows.Forms.Button();
            this.buttonDefaultMETU = new System.Windows.Forms.Button();
            this.checkMETUSq1 = new System.Windows.Forms.CheckBox();
            this.checkMETUSq2 = new System.Windows.Forms.CheckBox();
            this.checkMETUSq3 = new System.Windows.Forms.CheckBox();
            this.checkMETUSq4 = new System.Windows.Forms.CheckBox();
            this.buttonReadRFU = new System.Windows.Forms.Button();
            this.buttonWriteRFU = new System.Windows.Forms.Button();
            this.buttonDefaultRFU = new System.Windows.Forms.Button();
            this.labelDds = new System.Windows.Forms.Label();
            this.textInitDDS = new System.Windows.Forms.TextBox();
            this.labelFtwCs = new System.Windows.Forms.Label();
            this.textRFUFTWCs = new System.Windows.Forms.TextBox();
            this.labelRFUDacAPower = new System.Windows.Forms.Label();
            this.textBoxRFUDacAPower = new System.Windows.Forms.TextBox();
            this.labelRFUDacBPower = new System.Windows.Forms.Label();
            this.textBoxRFUDacBPower = new System.Windows.Forms.TextBox();
            this.labelModPower = new System.Windows.Forms.Label();
            this.textBoxModPower1 = new System.Windows.Forms.TextBox();
            this.textBoxModPower2 = new System.Windows.Forms.TextBox();
            this.labelOffsetPowerAlt = new System.Windows.Forms.Label();
            this.textBoxOffsetPowerAlt1 = new System.Windows.Forms.TextBox();
            this.textBoxOffsetPowerAlt2 = new System.Windows.Forms.TextBox();
            this.buttonReadSequence = new System.Windows.Forms.Button();
            this.buttonWriteSequence = new System.Windows.Forms.Button();
            this.buttonDefaultSequence = new System.Windows.Forms.Button();
            this.SpinelessNumericUpDownSequenceSlot0 = new System.Windows.Forms.NumericUpDown();
            this.SpinelessNumericUpDownSequenceSlot1 = new System.Windows.Forms.NumericUpDown();
            this.SpinelessNumericUpDownSequenceSlot2 = new System.Windows.Forms.NumericUpDown();
            this.SpinelessNumericUpDownSequenceSlot3 = new System.Windows.Forms.NumericUpDown();
            this.SpinelessNumericUpDownSequenceSlot4 = new System.Windows.Forms.NumericUpDown();
            this.SpinelessNumericUpDownSequenceSlot5 = new System.Windows.Forms.NumericUpDown();
            this.SpinelessNumericUpDownSequenceSlot6 = new System.Windows.Forms.NumericUpDown();
            this.SpinelessNumericUpDownSequenceSlot7 = new System.Windows.Forms.NumericUpDown();
            this.SpinelessNumericUpDownSequenceSlot8 = new System.Windows.Forms.NumericUpDown();
            this.SpinelessNumericUpDownSequenceSlot9 = new System.Windows.Forms.NumericUpDown();
            this.SpinelessNumericUpDownSequenceSlot10 = new System.Windows.Forms.NumericUpDown();
            this.SpinelessNumericUpDownSequenceSlot11 = new System.Windows.Forms.NumericUpDown();
            this.SpinelessNumericUpDownSequenceSlot12 = new System.Windows.Forms.NumericUpDown();
            this.SpinelessNumericUpDownSequenceSlot13 = new System.Windows.Forms.NumericUpDown();
            this.SpinelessNumericUpDownSequenceSlot14 = new System.Windows.Forms.NumericUpDown();
            this.SpinelessNumericUpDownSequenceSlot15 = new System.Windows.Forms.NumericUpDown();
            this.SpinelessNumericUpDownSequenceSlot16 = new System.Windows.Forms.NumericUpDown();
            this.SpinelessNumericUpDownSequenceSlot17 = new System.Windows.Forms.NumericUpDown();
            this.SpinelessNumericUpDownSequenceSlot18 = new System.Windows.Forms.NumericUpDown();
            this.SpinelessNumericUpDownSequenceSlot19 = new System.Windows.Forms.NumericUpDown();
            this.SpinelessNumericUpDownSequenceSlot20 = new System.Windows.Forms.NumericUpDown();
            this.SpinelessNumericUpDownSequenceSlot21 = new System.Windows.Forms.NumericUpDown();
            this.SpinelessNumericUpDownSequenceSlot22 = new System.Windows.Forms.NumericUpDown();
            this.SpinelessNumericUpDownSequenceSlot23 = new System.Windows.Forms.NumericUpDown();
            this.SpinelessNumericUpDownSequenceSlot24 = new System.Windows.Forms.NumericUpDown();
            this.SpinelessNumericUpDownSequenceSlot25 = new System.Windows.Forms.NumericUpDown();
            this.SpinelessNumericUpDownSequenceSlot26 = new System.Windows.Forms.NumericUpDown();
            this.SpinelessNumericUpDownSequenceSlot27 = new System.Windows.Forms.NumericUpDown();
            this.SpinelessNumericUpDownSequenceSlot28 = new System.Windows.Forms.NumericUpDown();
            this.SpinelessNumericUpDownSequenceSlot29 = new System.Windows.Forms.NumericUpDown();
            this.SpinelessNumericUpDownSequenceSlot30 = new System.Windows.Forms.NumericUpDown();
            this.SpinelessNumericUpDownSequenceSlot31 = new System.Windows.Forms.NumericUpDown();
            this.labelSequenceAccuracyFactory = new System.Windows.Forms.Label();
            this.textboxSequenceAccuracyFactory = new System.Windows.Forms.TextBox();
            this.textboxSequenceAccuracyUser = new System.Windows.Forms.TextBox();
            this.labelSequenceToff = new System.Windows.Forms.Label();
            this.textboxSequenceToff0 = new System.Windows.Forms.TextBox();
            this.textboxSequenceToff1 = new System.Windows.Forms.TextBox();
            this.textboxSequenceToff2 = new System.Windows.Forms.TextBox();
            this.textboxSequenceToff3 = new System.Windows.Forms.TextBox();
            this.labelSequenceTint = new System.Windows.Forms.Label();
            this.textboxSequenceTint0 = new System.Windows.Forms.TextBox();
            this.textboxSequenceTint1 = new System.Windows.Forms.TextBox();
            this.textboxSequenceTint2 = new System.Windows.Forms.TextBox();
            this.textboxSequenceTint3 = new System.Windows.Forms.TextBox();
            this.labelSequenceRFProfile0 = new System.Windows.Forms.Label();
            this.textboxSequenceRFProfile0 = new System.Windows.Forms.TextBox();
            this.labelSequenceRFProfile1 = new System.Windows.Forms.Label();
            this.textboxSequenceRFProfile1 = new System.Windows.Forms.TextBox();
            this.labelSequenceRFProfile2 = new System.Windows.Forms.Label();
            this.textboxSequenceRFProfile2 = new System.Windows.Forms.TextBox();
            this.labelSequenceRFProfile3 = new System.Windows.Forms.Label();
            this.textboxSequenceRFProfile3 = new System.Windows.Forms.TextBox();
            this.labelSequenceRFProfile4 = new System.Windows.Forms.Label();
            this.textboxSequenceRFProfile4 = new System.Windows.Forms.TextBox();
            this.labelSequenceRFProfile5 = new System.Windows.Forms.Label();
            this.textboxSequenceRFProfile5 = new System.Windows.Forms.TextBox();
            this.labelSequenceRFProfile6 = new System.Windows.Forms.Label();
            this.textboxSequenceRFProfile6 = new System.Windows.Forms.TextBox();
            this.labelSequenceRFProfile7 = new System.Windows.Forms.Label();
            this.textboxSequenceRFProfile7 = new System.Windows.Forms.TextBox();
            this.labelSequenceRFProfile8 = new System.Windows.Forms.Label();
            this.textboxSequenceRFProfile8 = new System.Windows.Forms.TextBox();
            this.labelSequenceRFProfile9 = new System.Windows.Forms.Label();
            this.textboxSequenceRFProfile9 = new System.Windows.Forms.TextBox();
            this.labelSequenceRFProfile10 = new System.Windows.Forms.Label();
            this.textboxSequenceRFProfile10 = new System.Windows.Forms.TextBox();
            this.labelSequenceRFProfile11 = new System.Windows.Forms.Label();
            this.textboxSequenceRFProfile11 = new System.Windows.Forms.TextBox();
            this.labelSequenceRFProfile12 = new System.Windows.Forms.Label();
            this.textboxSequenceRFProfile12 = new System.Windows.Forms.TextBox();
            this.labelSequenceRFProfile13 = new System.Windows.Forms.Label();
            this.textboxSequenceRFProfile13 = new System.Windows.Forms.TextBox();
            this.labelSequenceRFProfile14 = new System.Windows.Forms.Label();
            this.textboxSequenceRFProfile14 = new System.Windows.Forms.TextBox();
            this.labelSequenceRFProfile15 = new System.Windows.Forms.Label();
            this.textboxSequenceRFProfile15 = new System.Windows.Forms.TextBox();
            this.labelSequenceSequence = new System.Windows.Forms.Label();
            this.textboxSequenceSequence = new System.Windows.Forms.TextBox();
            this.labelSequenceNbSlotInSequence = new System.Windows.Forms.Label();
            this.textboxSequenceNbSlotInSequence = new System.Windows.Forms.TextBox();
            this.labelSequenceKDDS = new System.Windows.Forms.Label();
            this.textboxSequenceKDDS = new System.Windows.Forms.TextBox();
            this.labelSequenceKDDSAccuracy = new System.Windows.Forms.Label();
            this.textboxSequenceKDDSAccuracy = new System.Windows.Forms.TextBox();
            this.labelSequenceCFieldFreq = new System.Windows.Forms.Label();
            this.textboxSequenceCFieldFreq = new System.Windows.Forms.TextBox();
            this.numericSequenceAltitude1 = new System.Windows.Forms.NumericUpDown();
            this.labelSequenceReserved = new System.Windows.Forms.Label();
            this.textboxSequenceReserved = new System.Windows.Forms.TextBox();
            this.buttonReadZoneB = new System.Windows.Forms.Button();
            this.buttonWriteZoneB = new System.Windows.Forms.Button();
            this.buttonDefaultZoneB = new System.Windows.Forms.Button();
            this.labelZoneBRf = new System.Windows.Forms.Label();
            this.textBoxZoneBRf = new System.Windows.Forms.TextBox();
            this.labelZoneBG = new System.Windows.Forms.Label();
            this.textBoxZoneBG = new System.Windows.Forms.TextBox();
            this.buttonReadOptPwr = new System.Windows.Forms.Button();
            this.buttonWriteOptPwr = new System.Windows.Forms.Button();
            this.buttonDefaultOptPwr = new System.Windows.Forms.Button();
            this.labelOpticalPowerDelay = new System.Windows.Forms.Label();
            this.textBoxOpticalPowerDelay = new System.Windows.Forms.TextBox();
            this.labelOpticalPowerZkToggleId = new System.Windows.Forms.Label();
            this.textBoxOpticalPowerZkToggleId = new System.Windows.Forms.TextBox();
            this.numericUpDownOpticalPowerDecimation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownOpticalPowerPowerSource = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownOpticalZkPowerSel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownOpticalPowerSigmaFilterThreshold = new System.Windows.Forms.NumericUpDown();
            this.labelOpticalPowerKp = new System.Windows.Forms.Label();
            this.textBoxOpticalPowerKpDfbTemp = new System.Windows.Forms.TextBox();
            this.textBoxOpticalPowerKpDfbToggle = new System.Windows.Forms.TextBox();
            this.labelOpticalPowerKi = new System.Windows.Forms.Label();
            this.textBoxOpticalPowerKiDfbTemp = new System.Windows.Forms.TextBox();
            this.textBoxOpticalPowerKiDfbToggle = new System.Windows.Forms.TextBox();
            this.textBoxOpticalPowerYLimHiDfbTemp = new System.Windows.Forms.TextBox();
            this.textBoxOpticalPowerYLimLoDfbTemp = new System.Windows.Forms.TextBox();
            this.textBoxOpticalPowerErrLimHiDfbTemp = new System.Windows.Forms.TextBox();
            this.textBoxOpticalPowerErrLimLoDfbTemp = new System.Windows.Forms.TextBox();
            this.labelOpticalPowerSign = new System.Windows.Forms.Label();
            this.textBoxOpticalPowerSignDfbTemp = new System.Windows.Forms.TextBox();
            this.textBoxOpticalPowerSignDfbToggle = new System.Windows.Forms.TextBox();
            this.labelOpticalPowerFPoint = new System.Windows.Forms.Label();
            this.textBoxOpticalPowerFPointDfbTemp = new System.Windows.Forms.TextBox();
            this.textBoxOpticalPowerFPointDfbToggle = new System.Windows.Forms.TextBox();
            this.labelOpticalPowerSkip = new System.Windows.Forms.Label();
            this.textBoxOpticalPowerSkipDfbTemp = new System.Windows.Forms.TextBox();
            this.textBoxOpticalPowerSkipDfbToggle = new System.Windows.Forms.TextBox();
            this.labelOpticalPowerPiStart = new System.Windows.Forms.Label();
            this.textBoxOpticalPowerPiStartDfbTemp = new System.Windows.Forms.TextBox();
            this.textBoxOpticalPowerPiStartDfbToggle = new System.Windows.Forms.TextBox();
            this.labelOpticalPowerSetPoint = new System.Windows.Forms.Label();
            this.textBoxOpticalPowerSetPointDfbTemp = new System.Windows.Forms.TextBox();
            this.textBoxOpticalPowerSetPointDfbToggle = new System.Windows.Forms.TextBox();
            this.textBoxOpticalPowerYLimHiDfbToggle = new System.Windows.Forms.TextBox();
            this.textBoxOpticalPowerYLimLoDfbToggle = new System.Windows.Forms.TextBox();
            this.textBoxOpticalPowerErrLimHiDfbToggle = new System.Windows.Forms.TextBox();
            this.textBoxOpticalPowerErrLimLoDfbToggle = new System.Windows.Forms.TextBox();
            this.checkBoxOpticalPowerEnable = new System.Windows.Forms.CheckBox();
            this.labelOpticalPowerDacToggle = new System.Windows.Forms.Label();
            this.textBoxOpticalPowerDacToggle1 = new System.Windows.Forms.TextBox();
            this.textBoxOpticalPowerDacToggle2 = new System.Windows.Forms.TextBox();
            this.textBoxOpticalPowerDacToggle3 = new System.Windows.Forms.TextBox();
            this.labelOpticalPowerDacHold = new System.Windows.Forms.Label();
            this.textBoxOpticalPowerDacHold = new System.Windows.Forms.TextBox();
            this.labelOpticalPowerToggleRes = new System.Windows.Forms.Label();
            this.textBoxOpticalPowerToggleRes1 = new System.Windows.Forms.TextBox();
            this.textBoxOpticalPowerToggleRes2 = new System.Windows.Forms.TextBox();
            this.textBoxOpticalPowerToggleRes3 = new System.Windows.Forms.TextBox();
            this.labelOpticalPowerDfbTemp = new System.Windows.Forms.Label();
            this.labelOpticalPowerYLimHi = new System.Windows.Forms.Label();
            this.labelOpticalPowerYLimLo = new System.Windows.Forms.Label();
            this.labelOpticalPowerErrLimHi = new System.Windows.Forms.Label();
            this.labelOpticalPowerErrLimLo = new System.Windows.Forms.Label();
            this.labelOpticalPowerDfbToggle = new System.Windows.Forms.Label();
            this.buttonReadScanRFPower = new System.Windows.Forms.Button();
            this.buttonWriteScanRFPower = new System.Windows.Forms.Button();
            this.buttonDefaultScanRFPower = new System.Windows.Forms.Button();
            this.numericScanRFPowerThreshold = new System.Windows.Forms.NumericUpDown();
            this.textBoxScanRFPowerOffsetFreq = new System.Windows.Forms.TextBox();
            this.buttonReadBattery = new System.Windows.Forms.Button();
            this.buttonWriteBattery = new System.Windows.Forms.Button();
            this.buttonDefaultBattery = new System.Windows.Forms.Button();
            this.labelBatteryLowVoltageThreshold = new System.Windows.Forms.Label();
            this.textBoxBatteryLowVoltageThreshold = new System.Windows.Forms.TextBox();
            this.checkBoxBatteryAvailable = new System.Windows.Forms.CheckBox();
            this.buttonReadLaserLockMeas = new System.Windows.Forms.Button();
            this.buttonWriteLaserLockMeas = new System.Windows.Forms.Button();
            this.buttonDefaultLaserLockMeas = new System.Windows.Forms.Button();
            this.labelLaserLockMeasAmplitude = new System.Windows.Forms.Label();
            this.textBoxLaserLockMeasAmplitude = new System.Windows.Forms.TextBox();
            this.labelLaserLockMeasFrequency = new System.Windows.Forms.Label();
            this.textBoxLaserLockMeasFrequency = new System.Windows.Forms.TextBox();
            this.buttonReadFilters = new System.Windows.Forms.Button();
            this.buttonWriteFilters = new System.Windows.Forms.Button();
            this.buttonDefaultFilters = new System.Windows.Forms.Button();
            this.dataGridFilter = new System.Windows.Forms.DataGridView();
            this.dataGridFilterCoeff = new System.Windows.Forms.DataGridView();
            this.labelFilterName = new System.Windows.Forms.Label();
            this.menuStripMain.SuspendLayout();
            this.statusStripMain.SuspendLayout();
            this.customTabControlSettings.SuspendLayout();
            this.tabPageInventory.SuspendLayout();
            this.tabPageTorvalix.SuspendLayout();
            this.tabPageRs.SuspendLayout();
            this.tabPageClock.SuspendLayout();
            this.tabPageIonPump.SuspendLayout();
            this.tabPageOven.SuspendLayout();
            this.tabPageOcxo.SuspendLayout();
            this.tabPageDfbCommon.SuspendLayout();
            this.tabPagePdu.SuspendLayout();
            this.tabPageDfbSpecifics.SuspendLayout();
            this.tabPageLockAlgorithm.SuspendLayout();
            this.tabPagePps.SuspendLayout();
            this.tabPageMetu.SuspendLayout();
            this.tabPageRfu.SuspendLayout();
            this.tabPageSequences.SuspendLayout();
            this.tabPageZoneB.SuspendLayout();
            this.tabPageOpticalPower.SuspendLayout();
            this.tabPageScanRFPower.SuspendLayout();
            this.tabPageBattery.SuspendLayout();
            this.tabPageLaserLockMeas.SuspendLayout();
            this.tabPageFilters.SuspendLayout();
            this.SuspendLayout();
            //
            // menuStripMain
            //
            this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.fileToolStripMenuItem,
                this.defaultFromFlashToolStripMenuItem,
                this.StagingToolStripMenuItem,
                this.showLogToolStripMenuItem});
            this.menuStripMain.Location = new System.Drawing.Point(0, 0);
            this.menuStripMain.Name = "menuStripMain";
            this.menuStripMain.Size = new System.Drawing.Size(1200, 24);
            //
            // fileToolStripMenuItem
            //
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "File";
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.importStripMenuItem,
                this.exportStripMenuItem});
            //
            // importStripMenuItem
            //
            this.importStripMenuItem.Name = "importStripMenuItem";
            this.importStripMenuItem.Text = "Import...";
            this.importStripMenuItem.Click += new System.EventHandler(this.importStripMenuItem_Click);
            //
            // exportStripMenuItem
            //
            this.exportStripMenuItem.Name = "exportStripMenuItem";
            this.exportStripMenuItem.Text = "Export...";
            this.exportStripMenuItem.Click += new System.EventHandler(this.exportStripMenuItem_Click);
            //
            // defaultFromFlashToolStripMenuItem
            //
            this.defaultFromFlashToolStripMenuItem.Name = "defaultFromFlashToolStripMenuItem";
            this.defaultFromFlashToolStripMenuItem.Text = "Default from flash";
            this.defaultFromFlashToolStripMenuItem.Click += new System.EventHandler(this.OnDefaultFromFlash);
            //
            // StagingToolStripMenuItem
            //
            this.StagingToolStripMenuItem.Name = "StagingToolStripMenuItem";
            this.StagingToolStripMenuItem.Text = "Staging";
            this.StagingToolStripMenuItem.Click += new System.EventHandler(this.StagingToolStripMenuItem_Click);
            //
            // showLogToolStripMenuItem
            //
            this.showLogToolStripMenuItem.Name = "showLogToolStripMenuItem";
            this.showLogToolStripMenuItem.Text = "Debug log";
            this.showLogToolStripMenuItem.Click += new System.EventHandler(this.showLogToolStripMenuItem_Click);
            //
            // statusStripMain
            //
            this.statusStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.toolStripProgressBar,
                this.toolStripStatusLabel});
            this.statusStripMain.Name = "statusStripMain";
            this.statusStripMain.Size = new System.Drawing.Size(1200, 22);
            //
            // toolStripProgressBar
            //
            this.toolStripProgressBar.Name = "toolStripProgressBar";
            this.toolStripProgressBar.Size = new System.Drawing.Size(200, 16);
            //
            // toolStripStatusLabel
            //
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Text = "Ready";
            //
            // customTabControlSettings
            //
            this.customTabControlSettings.Controls.Add(this.tabPageInventory);
            this.customTabControlSettings.Controls.Add(this.tabPageTorvalix);
            this.customTabControlSettings.Controls.Add(this.tabPageRs);
            this.customTabControlSettings.Controls.Add(this.tabPageClock);
            this.customTabControlSettings.Controls.Add(this.tabPageIonPump);
            this.customTabControlSettings.Controls.Add(this.tabPageOven);
            this.customTabControlSettings.Controls.Add(this.tabPageOcxo);
            this.customTabControlSettings.Controls.Add(this.tabPageDfbCommon);
            this.customTabControlSettings.Controls.Add(this.tabPagePdu);
            this.customTabControlSettings.Controls.Add(this.tabPageDfbSpecifics);
            this.customTabControlSettings.Controls.Add(this.tabPageLockAlgorithm);
            this.customTabControlSettings.Controls.Add(this.tabPagePps);
            this.customTabControlSettings.Controls.Add(this.tabPageMetu);
            this.customTabControlSettings.Controls.Add(this.tabPageRfu);
            this.customTabControlSettings.Controls.Add(this.tabPageSequences);
            this.customTabControlSettings.Controls.Add(this.tabPageZoneB);
            this.customTabControlSettings.Controls.Add(this.tabPageOpticalPower);
            this.customTabControlSettings.Controls.Add(this.tabPageScanRFPower);
            this.customTabControlSettings.Controls.Add(this.tabPageBattery);
            this.customTabControlSettings.Controls.Add(this.tabPageLaserLockMeas);
            this.customTabControlSettings.Controls.Add(this.tabPageFilters);
            this.customTabControlSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customTabControlSettings.Name = "customTabControlSettings";
            this.customTabControlSettings.SelectedIndex = 0;
            this.customTabControlSettings.Selected += new System.Windows.Forms.TabControlEventHandler(this.customTabControlSettings_Selected);
            //
            // tabPageInventory
            //
            this.tabPageInventory.AutoScroll = true;
            this.tabPageInventory.Controls.Add(this.buttonReadInventory);
            this.tabPageInventory.Controls.Add(this.buttonWriteInventory);
            this.tabPageInventory.Controls.Add(this.dataGridSysInventory);
            this.tabPageInventory.Name = "tabPageInventory";
            this.tabPageInventory.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageInventory.Text = "Inventory";
            this.tabPageInventory.UseVisualStyleBackColor = true;
            //
            // buttonReadInventory
            //
            this.buttonReadInventory.Location = new System.Drawing.Point(8, 8);
            this.buttonReadInventory.Name = "buttonReadInventory";
            this.buttonReadInventory.Size = new System.Drawing.Size(90, 25);
            this.buttonReadInventory.Text = "Read";
            this.buttonReadInventory.UseVisualStyleBackColor = true;
            this.buttonReadInventory.Click += new System.EventHandler(this.OnReadInventory);
            //
            // buttonWriteInventory
            //
            this.buttonWriteInventory.Location = new System.Drawing.Point(104, 8);
            this.buttonWriteInventory.Name = "buttonWriteInventory";
            this.buttonWriteInventory.Size = new System.Drawing.Size(90, 25);
            this.buttonWriteInventory.Text = "Write";
            this.buttonWriteInventory.UseVisualStyleBackColor = true;
            this.buttonWriteInventory.Click += new System.EventHandler(this.OnWriteInventory);
            //
            // dataGridSysInventory
            //
            this.dataGridSysInventory.AllowUserToAddRows = false;
            this.dataGridSysInventory.AllowUserToDeleteRows = false;
            this.dataGridSysInventory.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridSysInventory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridSysInventory.Location = new System.Drawing.Point(8, 40);
            this.dataGridSysInventory.Name = "dataGridSysInventory";
            this.dataGridSysInventory.Size = new System.Drawing.Size(700, 500);
            this.dataGridSysInventory.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridSysInventory_ValueChanged);
            //
            // tabPageTorvalix
            //
            this.tabPageTorvalix.AutoScroll = true;
            this.tabPageTorvalix.Controls.Add(this.buttonReadTORVALIX);
            this.tabPageTorvalix.Controls.Add(this.buttonWriteTORVALIX);
            this.tabPageTorvalix.Controls.Add(this.buttonDefaultTORVALIX);
            this.tabPageTorvalix.Controls.Add(this.checkTORVALIXWarmupWait);
            this.tabPageTorvalix.Controls.Add(this.labelEquipmentType);
            this.tabPageTorvalix.Controls.Add(this.comboBoxEquipmentType);
            this.tabPageTorvalix.Controls.Add(this.textBoxTorvalixPerformanceFactor1);
            this.tabPageTorvalix.Controls.Add(this.textBoxTorvalixPerformanceFactor2);
            this.tabPageTorvalix.Controls.Add(this.textBoxTorvalixFirmwareOption);
            this.tabPageTorvalix.Controls.Add(this.textBoxTorvalixEprtcWfm);
            this.tabPageTorvalix.Controls.Add(this.textBoxTorvalixEprtcFreqDrift);
            this.tabPageTorvalix.Controls.Add(this.textBoxTorvalixEprtcF0);
            this.tabPageTorvalix.Controls.Add(this.textBoxTorvalixXmlFileVersion);
            this.tabPageTorvalix.Controls.Add(this.textBoxTorvalixClkFileVersion);
            this.tabPageTorvalix.Name = "tabPageTorvalix";
            this.tabPageTorvalix.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTorvalix.Text = "TORVALIX";
            this.tabPageTorvalix.UseVisualStyleBackColor = true;
            //
            // buttonReadTORVALIX
            //
            this.buttonReadTORVALIX.Location = new System.Drawing.Point(8, 8);
            this.buttonReadTORVALIX.Name = "buttonReadTORVALIX";
            this.buttonReadTORVALIX.Size = new System.Drawing.Size(90, 25);
            this.buttonReadTORVALIX.Text = "Read";
            this.buttonReadTORVALIX.UseVisualStyleBackColor = true;
            this.buttonReadTORVALIX.Click += new System.EventHandler(this.OnReadTORVALIX);
            //
            // buttonWriteTORVALIX
            //
            this.buttonWriteTORVALIX.Location = new System.Drawing.Point(104, 8);
            this.buttonWriteTORVALIX.Name = "buttonWriteTORVALIX";
            this.buttonWriteTORVALIX.Size = new System.Drawing.Size(90, 25);
            this.buttonWriteTORVALIX.Text = "Write";
            this.buttonWriteTORVALIX.UseVisualStyleBackColor = true;
            this.buttonWriteTORVALIX.Click += new System.EventHandler(this.OnWriteTORVALIX);
            //
            // buttonDefaultTORVALIX
            //
            this.buttonDefaultTORVALIX.Location = new System.Drawing.Point(200, 8);
            this.buttonDefaultTORVALIX.Name = "buttonDefaultTORVALIX";
            this.buttonDefaultTORVALIX.Size = new System.Drawing.Size(90, 25);
            this.buttonDefaultTORVALIX.Text = "Default";
            this.buttonDefaultTORVALIX.UseVisualStyleBackColor = true;
            this.buttonDefaultTORVALIX.Click += new System.EventHandler(this.OnDefaultTORVALIX);
            //
            // checkTORVALIXWarmupWait
            //
            this.checkTORVALIXWarmupWait.Location = new System.Drawing.Point(212, 40);
            this.checkTORVALIXWarmupWait.Name = "checkTORVALIXWarmupWait";
            this.checkTORVALIXWarmupWait.Size = new System.Drawing.Size(110, 20);
            this.checkTORVALIXWarmupWait.AutoSize = true;
            this.checkTORVALIXWarmupWait.Text = "Warmup Wait";
            this.checkTORVALIXWarmupWait.UseVisualStyleBackColor = true;
            //
            // labelEquipmentType
            //
            this.labelEquipmentType.Location = new System.Drawing.Point(8, 66);
            this.labelEquipmentType.Name = "labelEquipmentType";
            this.labelEquipmentType.Size = new System.Drawing.Size(200, 20);
            this.labelEquipmentType.Text = "Equipment Type";
            this.labelEquipmentType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // comboBoxEquipmentType
            //
            this.comboBoxEquipmentType.Location = new System.Drawing.Point(212, 66);
            this.comboBoxEquipmentType.Name = "comboBoxEquipmentType";
            this.comboBoxEquipmentType.Size = new System.Drawing.Size(110, 20);
            this.comboBoxEquipmentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEquipmentType.Items.AddRange(new object[] { "3300 HP", "3300 SHP", "3300 SP", "3350 SP" });
            this.comboBoxEquipmentType.DropDown += new System.EventHandler(this.comboBoxEquipmentType_DropDown);
            //
            // textBoxTorvalixPerformanceFactor1
            //
            this.textBoxTorvalixPerformanceFactor1.Location = new System.Drawing.Point(212, 92);
            this.textBoxTorvalixPerformanceFactor1.Name = "textBoxTorvalixPerformanceFactor1";
            this.textBoxTorvalixPerformanceFactor1.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxTorvalixPerformanceFactor2
            //
            this.textBoxTorvalixPerformanceFactor2.Location = new System.Drawing.Point(327, 92);
            this.textBoxTorvalixPerformanceFactor2.Name = "textBoxTorvalixPerformanceFactor2";
            this.textBoxTorvalixPerformanceFactor2.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxTorvalixFirmwareOption
            //
            this.textBoxTorvalixFirmwareOption.Location = new System.Drawing.Point(212, 118);
            this.textBoxTorvalixFirmwareOption.Name = "textBoxTorvalixFirmwareOption";
            this.textBoxTorvalixFirmwareOption.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxTorvalixEprtcWfm
            //
            this.textBoxTorvalixEprtcWfm.Location = new System.Drawing.Point(212, 144);
            this.textBoxTorvalixEprtcWfm.Name = "textBoxTorvalixEprtcWfm";
            this.textBoxTorvalixEprtcWfm.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxTorvalixEprtcFreqDrift
            //
            this.textBoxTorvalixEprtcFreqDrift.Location = new System.Drawing.Point(212, 170);
            this.textBoxTorvalixEprtcFreqDrift.Name = "textBoxTorvalixEprtcFreqDrift";
            this.textBoxTorvalixEprtcFreqDrift.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxTorvalixEprtcF0
            //
            this.textBoxTorvalixEprtcF0.Location = new System.Drawing.Point(212, 196);
            this.textBoxTorvalixEprtcF0.Name = "textBoxTorvalixEprtcF0";
            this.textBoxTorvalixEprtcF0.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxTorvalixXmlFileVersion
            //
            this.textBoxTorvalixXmlFileVersion.Location = new System.Drawing.Point(212, 222);
            this.textBoxTorvalixXmlFileVersion.Name = "textBoxTorvalixXmlFileVersion";
            this.textBoxTorvalixXmlFileVersion.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxTorvalixClkFileVersion
            //
            this.textBoxTorvalixClkFileVersion.Location = new System.Drawing.Point(212, 248);
            this.textBoxTorvalixClkFileVersion.Name = "textBoxTorvalixClkFileVersion";
            this.textBoxTorvalixClkFileVersion.Size = new System.Drawing.Size(110, 20);
            //
            // tabPageRs
            //
            this.tabPageRs.AutoScroll = true;
            this.tabPageRs.Controls.Add(this.buttonReadRS);
            this.tabPageRs.Controls.Add(this.buttonWriteRS);
            this.tabPageRs.Controls.Add(this.buttonDefaultRS);
            this.tabPageRs.Controls.Add(this.textBoxRSLocalBaudRate);
            this.tabPageRs.Controls.Add(this.textBoxRSLocalStopBits);
            this.tabPageRs.Controls.Add(this.textBoxRSLocalWordLength);
            this.tabPageRs.Controls.Add(this.comboBoxRSLocalParity);
            this.tabPageRs.Controls.Add(this.textBoxRSMnguBaudRate);
            this.tabPageRs.Controls.Add(this.textBoxRSMnguStopBits);
            this.tabPageRs.Controls.Add(this.textBoxRSMnguWordLength);
            this.tabPageRs.Controls.Add(this.comboBoxRSMnguParity);
            this.tabPageRs.Name = "tabPageRs";
            this.tabPageRs.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRs.Text = "RS";
            this.tabPageRs.UseVisualStyleBackColor = true;
            //
            // buttonReadRS
            //
            this.buttonReadRS.Location = new System.Drawing.Point(8, 8);
            this.buttonReadRS.Name = "buttonReadRS";
            this.buttonReadRS.Size = new System.Drawing.Size(90, 25);
            this.buttonReadRS.Text = "Read";
            this.buttonReadRS.UseVisualStyleBackColor = true;
            this.buttonReadRS.Click += new System.EventHandler(this.OnReadRS);
            //
            // buttonWriteRS
            //
            this.buttonWriteRS.Location = new System.Drawing.Point(104, 8);
            this.buttonWriteRS.Name = "buttonWriteRS";
            this.buttonWriteRS.Size = new System.Drawing.Size(90, 25);
            this.buttonWriteRS.Text = "Write";
            this.buttonWriteRS.UseVisualStyleBackColor = true;
            this.buttonWriteRS.Click += new System.EventHandler(this.OnWriteRS);
            //
            // buttonDefaultRS
            //
            this.buttonDefaultRS.Location = new System.Drawing.Point(200, 8);
            this.buttonDefaultRS.Name = "buttonDefaultRS";
            this.buttonDefaultRS.Size = new System.Drawing.Size(90, 25);
            this.buttonDefaultRS.Text = "Default";
            this.buttonDefaultRS.UseVisualStyleBackColor = true;
            this.buttonDefaultRS.Click += new System.EventHandler(this.OnDefaultRS);
            //
            // textBoxRSLocalBaudRate
            //
            this.textBoxRSLocalBaudRate.Location = new System.Drawing.Point(212, 40);
            this.textBoxRSLocalBaudRate.Name = "textBoxRSLocalBaudRate";
            this.textBoxRSLocalBaudRate.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxRSLocalStopBits
            //
            this.textBoxRSLocalStopBits.Location = new System.Drawing.Point(212, 66);
            this.textBoxRSLocalStopBits.Name = "textBoxRSLocalStopBits";
            this.textBoxRSLocalStopBits.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxRSLocalWordLength
            //
            this.textBoxRSLocalWordLength.Location = new System.Drawing.Point(212, 92);
            this.textBoxRSLocalWordLength.Name = "textBoxRSLocalWordLength";
            this.textBoxRSLocalWordLength.Size = new System.Drawing.Size(110, 20);
            //
            // comboBoxRSLocalParity
            //
            this.comboBoxRSLocalParity.Location = new System.Drawing.Point(212, 118);
            this.comboBoxRSLocalParity.Name = "comboBoxRSLocalParity";
            this.comboBoxRSLocalParity.Size = new System.Drawing.Size(110, 20);
            this.comboBoxRSLocalParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRSLocalParity.Items.AddRange(new object[] { "None", "Even", "Odd" });
            //
            // textBoxRSMnguBaudRate
            //
            this.textBoxRSMnguBaudRate.Location = new System.Drawing.Point(212, 144);
            this.textBoxRSMnguBaudRate.Name = "textBoxRSMnguBaudRate";
            this.textBoxRSMnguBaudRate.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxRSMnguStopBits
            //
            this.textBoxRSMnguStopBits.Location = new System.Drawing.Point(212, 170);
            this.textBoxRSMnguStopBits.Name = "textBoxRSMnguStopBits";
            this.textBoxRSMnguStopBits.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxRSMnguWordLength
            //
            this.textBoxRSMnguWordLength.Location = new System.Drawing.Point(212, 196);
            this.textBoxRSMnguWordLength.Name = "textBoxRSMnguWordLength";
            this.textBoxRSMnguWordLength.Size = new System.Drawing.Size(110, 20);
            //
            // comboBoxRSMnguParity
            //
            this.comboBoxRSMnguParity.Location = new System.Drawing.Point(212, 222);
            this.comboBoxRSMnguParity.Name = "comboBoxRSMnguParity";
            this.comboBoxRSMnguParity.Size = new System.Drawing.Size(110, 20);
            this.comboBoxRSMnguParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRSMnguParity.Items.AddRange(new object[] { "None", "Even", "Odd" });
            //
            // tabPageClock
            //
            this.tabPageClock.AutoScroll = true;
            this.tabPageClock.Controls.Add(this.buttonReadClock);
            this.tabPageClock.Controls.Add(this.buttonWriteClock);
            this.tabPageClock.Controls.Add(this.buttonDefaultClock);
            this.tabPageClock.Controls.Add(this.labelClockPiChannel0);
            this.tabPageClock.Controls.Add(this.labelClockPiChannel1);
            this.tabPageClock.Controls.Add(this.labelClockPiChannel2);
            this.tabPageClock.Controls.Add(this.labelClockPiChannel3);
            this.tabPageClock.Controls.Add(this.textBoxClockNameChan0);
            this.tabPageClock.Controls.Add(this.textBoxClockNameChan1);
            this.tabPageClock.Controls.Add(this.textBoxClockNameChan2);
            this.tabPageClock.Controls.Add(this.textBoxClockNameChan3);
            this.tabPageClock.Controls.Add(this.checkBoxClockStandby);
            this.tabPageClock.Controls.Add(this.labelClockKp);
            this.tabPageClock.Controls.Add(this.textBoxClockKpChan0);
            this.tabPageClock.Controls.Add(this.textBoxClockKpChan1);
            this.tabPageClock.Controls.Add(this.textBoxClockKpChan2);
            this.tabPageClock.Controls.Add(this.textBoxClockKpChan3);
            this.tabPageClock.Controls.Add(this.labelClockKi);
            this.tabPageClock.Controls.Add(this.textBoxClockKiChan0);
            this.tabPageClock.Controls.Add(this.textBoxClockKiChan1);
            this.tabPageClock.Controls.Add(this.textBoxClockKiChan2);
            this.tabPageClock.Controls.Add(this.textBoxClockKiChan3);
            this.tabPageClock.Controls.Add(this.labelClockSign);
            this.tabPageClock.Controls.Add(this.textBoxClockSignChan0);
            this.tabPageClock.Controls.Add(this.textBoxClockSignChan1);
            this.tabPageClock.Controls.Add(this.textBoxClockSignChan2);
            this.tabPageClock.Controls.Add(this.textBoxClockSignChan3);
            this.tabPageClock.Controls.Add(this.labelClockFPoint);
            this.tabPageClock.Controls.Add(this.textBoxClockFPointChan0);
            this.tabPageClock.Controls.Add(this.textBoxClockFPointChan1);
            this.tabPageClock.Controls.Add(this.textBoxClockFPointChan2);
            this.tabPageClock.Controls.Add(this.textBoxClockFPointChan3);
            this.tabPageClock.Controls.Add(this.labelClockStart);
            this.tabPageClock.Controls.Add(this.textBoxClockPIStartChan0);
            this.tabPageClock.Controls.Add(this.textBoxClockPIStartChan1);
            this.tabPageClock.Controls.Add(this.textBoxClockPIStartChan2);
            this.tabPageClock.Controls.Add(this.textBoxClockPIStartChan3);
            this.tabPageClock.Controls.Add(this.labelClockSkip);
            this.tabPageClock.Controls.Add(this.textBoxClockSkipChan0);
            this.tabPageClock.Controls.Add(this.textBoxClockSkipChan1);
            this.tabPageClock.Controls.Add(this.textBoxClockSkipChan2);
            this.tabPageClock.Controls.Add(this.textBoxClockSkipChan3);
            this.tabPageClock.Controls.Add(this.labelClockWorkingDays);
            this.tabPageClock.Controls.Add(this.textBoxClockWorkingDays);
            this.tabPageClock.Controls.Add(this.labelClockZkLossAtomicThreshold);
            this.tabPageClock.Controls.Add(this.textBoxClockZkLossAtomicThreshold);
            this.tabPageClock.Controls.Add(this.labelClockZkSaturationThreshold);
            this.tabPageClock.Controls.Add(this.textBoxClockZkSaturationThreshold);
            this.tabPageClock.Controls.Add(this.labelClockZkErrThreshold);
            this.tabPageClock.Controls.Add(this.textBoxClockZkErrThreshold);
            this.tabPageClock.Controls.Add(this.labelClockReserved1);
            this.tabPageClock.Controls.Add(this.textBoxClockReserved1);
            this.tabPageClock.Controls.Add(this.labelClockReserved2);
            this.tabPageClock.Controls.Add(this.textBoxClockReserved2);
            this.tabPageClock.Controls.Add(this.labelClockReserved3);
            this.tabPageClock.Controls.Add(this.textBoxClockReserved3);
            this.tabPageClock.Controls.Add(this.textBoxClockBetaCES);
            this.tabPageClock.Controls.Add(this.textBoxClockOffsetCES);
            this.tabPageClock.Controls.Add(this.labelWFMControl);
            this.tabPageClock.Controls.Add(this.textBoxClockXFMControl1);
            this.tabPageClock.Controls.Add(this.labelFFMControl);
            this.tabPageClock.Controls.Add(this.textBoxClockXFMControl2);
            this.tabPageClock.Controls.Add(this.labelClockYLimHi);
            this.tabPageClock.Controls.Add(this.textBoxClockYLimHiChan0);
            this.tabPageClock.Controls.Add(this.textBoxClockYLimHiChan1);
            this.tabPageClock.Controls.Add(this.textBoxClockYLimHiChan2);
            this.tabPageClock.Controls.Add(this.textBoxClockYLimHiChan3);
            this.tabPageClock.Controls.Add(this.labelClockYLimLo);
            this.tabPageClock.Controls.Add(this.textBoxClockYLimLoChan0);
            this.tabPageClock.Controls.Add(this.textBoxClockYLimLoChan1);
            this.tabPageClock.Controls.Add(this.textBoxClockYLimLoChan2);
            this.tabPageClock.Controls.Add(this.textBoxClockYLimLoChan3);
            this.tabPageClock.Controls.Add(this.labelClockErrLimHi);
            this.tabPageClock.Controls.Add(this.textBoxClockErrLimHiChan0);
            this.tabPageClock.Controls.Add(this.textBoxClockErrLimHiChan1);
            this.tabPageClock.Controls.Add(this.textBoxClockErrLimHiChan2);
            this.tabPageClock.Controls.Add(this.textBoxClockErrLimHiChan3);
            this.tabPageClock.Controls.Add(this.labelClockErrLimLo);
            this.tabPageClock.Controls.Add(this.textBoxClockErrLimLoChan0);
            this.tabPageClock.Controls.Add(this.textBoxClockErrLimLoChan1);
            this.tabPageClock.Controls.Add(this.textBoxClockErrLimLoChan2);
            this.tabPageClock.Controls.Add(this.textBoxClockErrLimLoChan3);
            this.tabPageClock.Name = "tabPageClock";
            this.tabPageClock.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageClock.Text = "Clock";
            this.tabPageClock.UseVisualStyleBackColor = true;
            //
            // buttonReadClock
            //
            this.buttonReadClock.Location = new System.Drawing.Point(8, 8);
            this.buttonReadClock.Name = "buttonReadClock";
            this.buttonReadClock.Size = new System.Drawing.Size(90, 25);
            this.buttonReadClock.Text = "Read";
            this.buttonReadClock.UseVisualStyleBackColor = true;
            this.buttonReadClock.Click += new System.EventHandler(this.OnReadClock);
            //
            // buttonWriteClock
            //
            this.buttonWriteClock.Location = new System.Drawing.Point(104, 8);
            this.buttonWriteClock.Name = "buttonWriteClock";
            this.buttonWriteClock.Size = new System.Drawing.Size(90, 25);
            this.buttonWriteClock.Text = "Write";
            this.buttonWriteClock.UseVisualStyleBackColor = true;
            this.buttonWriteClock.Click += new System.EventHandler(this.OnWriteClock);
            //
            // buttonDefaultClock
            //
            this.buttonDefaultClock.Location = new System.Drawing.Point(200, 8);
            this.buttonDefaultClock.Name = "buttonDefaultClock";
            this.buttonDefaultClock.Size = new System.Drawing.Size(90, 25);
            this.buttonDefaultClock.Text = "Default";
            this.buttonDefaultClock.UseVisualStyleBackColor = true;
            this.buttonDefaultClock.Click += new System.EventHandler(this.OnDefaultClock);
            //
            // labelClockPiChannel0
            //
            this.labelClockPiChannel0.Location = new System.Drawing.Point(212, 40);
            this.labelClockPiChannel0.Name = "labelClockPiChannel0";
            this.labelClockPiChannel0.Size = new System.Drawing.Size(110, 20);
            this.labelClockPiChannel0.Text = "Pi Channel0";
            this.labelClockPiChannel0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // labelClockPiChannel1
            //
            this.labelClockPiChannel1.Location = new System.Drawing.Point(327, 40);
            this.labelClockPiChannel1.Name = "labelClockPiChannel1";
            this.labelClockPiChannel1.Size = new System.Drawing.Size(110, 20);
            this.labelClockPiChannel1.Text = "Pi Channel1";
            this.labelClockPiChannel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // labelClockPiChannel2
            //
            this.labelClockPiChannel2.Location = new System.Drawing.Point(442, 40);
            this.labelClockPiChannel2.Name = "labelClockPiChannel2";
            this.labelClockPiChannel2.Size = new System.Drawing.Size(110, 20);
            this.labelClockPiChannel2.Text = "Pi Channel2";
            this.labelClockPiChannel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // labelClockPiChannel3
            //
            this.labelClockPiChannel3.Location = new System.Drawing.Point(557, 40);
            this.labelClockPiChannel3.Name = "labelClockPiChannel3";
            this.labelClockPiChannel3.Size = new System.Drawing.Size(110, 20);
            this.labelClockPiChannel3.Text = "Pi Channel3";
            this.labelClockPiChannel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxClockNameChan0
            //
            this.textBoxClockNameChan0.Location = new System.Drawing.Point(212, 66);
            this.textBoxClockNameChan0.Name = "textBoxClockNameChan0";
            this.textBoxClockNameChan0.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxClockNameChan1
            //
            this.textBoxClockNameChan1.Location = new System.Drawing.Point(327, 66);
            this.textBoxClockNameChan1.Name = "textBoxClockNameChan1";
            this.textBoxClockNameChan1.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxClockNameChan2
            //
            this.textBoxClockNameChan2.Location = new System.Drawing.Point(442, 66);
            this.textBoxClockNameChan2.Name = "textBoxClockNameChan2";
            this.textBoxClockNameChan2.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxClockNameChan3
            //
            this.textBoxClockNameChan3.Location = new System.Drawing.Point(557, 66);
            this.textBoxClockNameChan3.Name = "textBoxClockNameChan3";
            this.textBoxClockNameChan3.Size = new System.Drawing.Size(110, 20);
            //
            // checkBoxClockStandby
            //
            this.checkBoxClockStandby.Location = new System.Drawing.Point(212, 92);
            this.checkBoxClockStandby.Name = "checkBoxClockStandby";
            this.checkBoxClockStandby.Size = new System.Drawing.Size(110, 20);
            this.checkBoxClockStandby.AutoSize = true;
            this.checkBoxClockStandby.Text = "Standby";
            this.checkBoxClockStandby.UseVisualStyleBackColor = true;
            //
            // labelClockKp
            //
            this.labelClockKp.Location = new System.Drawing.Point(8, 118);
            this.labelClockKp.Name = "labelClockKp";
            this.labelClockKp.Size = new System.Drawing.Size(200, 20);
            this.labelClockKp.Text = "Kp";
            this.labelClockKp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxClockKpChan0
            //
            this.textBoxClockKpChan0.Location = new System.Drawing.Point(212, 118);
            this.textBoxClockKpChan0.Name = "textBoxClockKpChan0";
            this.textBoxClockKpChan0.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxClockKpChan1
            //
            this.textBoxClockKpChan1.Location = new System.Drawing.Point(327, 118);
            this.textBoxClockKpChan1.Name = "textBoxClockKpChan1";
            this.textBoxClockKpChan1.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxClockKpChan2
            //
            this.textBoxClockKpChan2.Location = new System.Drawing.Point(442, 118);
            this.textBoxClockKpChan2.Name = "textBoxClockKpChan2";
            this.textBoxClockKpChan2.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxClockKpChan3
            //
            this.textBoxClockKpChan3.Location = new System.Drawing.Point(557, 118);
            this.textBoxClockKpChan3.Name = "textBoxClockKpChan3";
            this.textBoxClockKpChan3.Size = new System.Drawing.Size(110, 20);
            //
            // labelClockKi
            //
            this.labelClockKi.Location = new System.Drawing.Point(8, 144);
            this.labelClockKi.Name = "labelClockKi";
            this.labelClockKi.Size = new System.Drawing.Size(200, 20);
            this.labelClockKi.Text = "Ki";
            this.labelClockKi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxClockKiChan0
            //
            this.textBoxClockKiChan0.Location = new System.Drawing.Point(212, 144);
            this.textBoxClockKiChan0.Name = "textBoxClockKiChan0";
            this.textBoxClockKiChan0.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxClockKiChan1
            //
            this.textBoxClockKiChan1.Location = new System.Drawing.Point(327, 144);
            this.textBoxClockKiChan1.Name = "textBoxClockKiChan1";
            this.textBoxClockKiChan1.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxClockKiChan2
            //
            this.textBoxClockKiChan2.Location = new System.Drawing.Point(442, 144);
            this.textBoxClockKiChan2.Name = "textBoxClockKiChan2";
            this.textBoxClockKiChan2.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxClockKiChan3
            //
            this.textBoxClockKiChan3.Location = new System.Drawing.Point(557, 144);
            this.textBoxClockKiChan3.Name = "textBoxClockKiChan3";
            this.textBoxClockKiChan3.Size = new System.Drawing.Size(110, 20);
            //
            // labelClockSign
            //
            this.labelClockSign.Location = new System.Drawing.Point(8, 170);
            this.labelClockSign.Name = "labelClockSign";
            this.labelClockSign.Size = new System.Drawing.Size(200, 20);
            this.labelClockSign.Text = "Sign";
            this.labelClockSign.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxClockSignChan0
            //
            this.textBoxClockSignChan0.Location = new System.Drawing.Point(212, 170);
            this.textBoxClockSignChan0.Name = "textBoxClockSignChan0";
            this.textBoxClockSignChan0.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxClockSignChan1
            //
            this.textBoxClockSignChan1.Location = new System.Drawing.Point(327, 170);
            this.textBoxClockSignChan1.Name = "textBoxClockSignChan1";
            this.textBoxClockSignChan1.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxClockSignChan2
            //
            this.textBoxClockSignChan2.Location = new System.Drawing.Point(442, 170);
            this.textBoxClockSignChan2.Name = "textBoxClockSignChan2";
            this.textBoxClockSignChan2.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxClockSignChan3
            //
            this.textBoxClockSignChan3.Location = new System.Drawing.Point(557, 170);
            this.textBoxClockSignChan3.Name = "textBoxClockSignChan3";
            this.textBoxClockSignChan3.Size = new System.Drawing.Size(110, 20);
            //
            // labelClockFPoint
            //
            this.labelClockFPoint.Location = new System.Drawing.Point(8, 196);
            this.labelClockFPoint.Name = "labelClockFPoint";
            this.labelClockFPoint.Size = new System.Drawing.Size(200, 20);
            this.labelClockFPoint.Text = "F Point";
            this.labelClockFPoint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxClockFPointChan0
            //
            this.textBoxClockFPointChan0.Location = new System.Drawing.Point(212, 196);
            this.textBoxClockFPointChan0.Name = "textBoxClockFPointChan0";
            this.textBoxClockFPointChan0.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxClockFPointChan1
            //
            this.textBoxClockFPointChan1.Location = new System.Drawing.Point(327, 196);
            this.textBoxClockFPointChan1.Name = "textBoxClockFPointChan1";
            this.textBoxClockFPointChan1.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxClockFPointChan2
            //
            this.textBoxClockFPointChan2.Location = new System.Drawing.Point(442, 196);
            this.textBoxClockFPointChan2.Name = "textBoxClockFPointChan2";
            this.textBoxClockFPointChan2.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxClockFPointChan3
            //
            this.textBoxClockFPointChan3.Location = new System.Drawing.Point(557, 196);
            this.textBoxClockFPointChan3.Name = "textBoxClockFPointChan3";
            this.textBoxClockFPointChan3.Size = new System.Drawing.Size(110, 20);
            //
            // labelClockStart
            //
            this.labelClockStart.Location = new System.Drawing.Point(8, 222);
            this.labelClockStart.Name = "labelClockStart";
            this.labelClockStart.Size = new System.Drawing.Size(200, 20);
            this.labelClockStart.Text = "Start";
            this.labelClockStart.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxClockPIStartChan0
            //
            this.textBoxClockPIStartChan0.Location = new System.Drawing.Point(212, 222);
            this.textBoxClockPIStartChan0.Name = "textBoxClockPIStartChan0";
            this.textBoxClockPIStartChan0.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxClockPIStartChan1
            //
            this.textBoxClockPIStartChan1.Location = new System.Drawing.Point(327, 222);
            this.textBoxClockPIStartChan1.Name = "textBoxClockPIStartChan1";
            this.textBoxClockPIStartChan1.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxClockPIStartChan2
            //
            this.textBoxClockPIStartChan2.Location = new System.Drawing.Point(442, 222);
            this.textBoxClockPIStartChan2.Name = "textBoxClockPIStartChan2";
            this.textBoxClockPIStartChan2.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxClockPIStartChan3
            //
            this.textBoxClockPIStartChan3.Location = new System.Drawing.Point(557, 222);
            this.textBoxClockPIStartChan3.Name = "textBoxClockPIStartChan3";
            this.textBoxClockPIStartChan3.Size = new System.Drawing.Size(110, 20);
            //
            // labelClockSkip
            //
            this.labelClockSkip.Location = new System.Drawing.Point(8, 248);
            this.labelClockSkip.Name = "labelClockSkip";
            this.labelClockSkip.Size = new System.Drawing.Size(200, 20);
            this.labelClockSkip.Text = "Skip";
            this.labelClockSkip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxClockSkipChan0
            //
            this.textBoxClockSkipChan0.Location = new System.Drawing.Point(212, 248);
            this.textBoxClockSkipChan0.Name = "textBoxClockSkipChan0";
            this.textBoxClockSkipChan0.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxClockSkipChan1
            //
            this.textBoxClockSkipChan1.Location = new System.Drawing.Point(327, 248);
            this.textBoxClockSkipChan1.Name = "textBoxClockSkipChan1";
            this.textBoxClockSkipChan1.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxClockSkipChan2
            //
            this.textBoxClockSkipChan2.Location = new System.Drawing.Point(442, 248);
            this.textBoxClockSkipChan2.Name = "textBoxClockSkipChan2";
            this.textBoxClockSkipChan2.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxClockSkipChan3
            //
            this.textBoxClockSkipChan3.Location = new System.Drawing.Point(557, 248);
            this.textBoxClockSkipChan3.Name = "textBoxClockSkipChan3";
            this.textBoxClockSkipChan3.Size = new System.Drawing.Size(110, 20);
            //
            // labelClockWorkingDays
            //
            this.labelClockWorkingDays.Location = new System.Drawing.Point(8, 274);
            this.labelClockWorkingDays.Name = "labelClockWorkingDays";
            this.labelClockWorkingDays.Size = new System.Drawing.Size(200, 20);
            this.labelClockWorkingDays.Text = "Working Days";
            this.labelClockWorkingDays.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxClockWorkingDays
            //
            this.textBoxClockWorkingDays.Location = new System.Drawing.Point(212, 274);
            this.textBoxClockWorkingDays.Name = "textBoxClockWorkingDays";
            this.textBoxClockWorkingDays.Size = new System.Drawing.Size(110, 20);
            //
            // labelClockZkLossAtomicThreshold
            //
            this.labelClockZkLossAtomicThreshold.Location = new System.Drawing.Point(8, 300);
            this.labelClockZkLossAtomicThreshold.Name = "labelClockZkLossAtomicThreshold";
            this.labelClockZkLossAtomicThreshold.Size = new System.Drawing.Size(200, 20);
            this.labelClockZkLossAtomicThreshold.Text = "Zk Loss Atomic Threshold";
            this.labelClockZkLossAtomicThreshold.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxClockZkLossAtomicThreshold
            //
            this.textBoxClockZkLossAtomicThreshold.Location = new System.Drawing.Point(212, 300);
            this.textBoxClockZkLossAtomicThreshold.Name = "textBoxClockZkLossAtomicThreshold";
            this.textBoxClockZkLossAtomicThreshold.Size = new System.Drawing.Size(110, 20);
            //
            // labelClockZkSaturationThreshold
            //
            this.labelClockZkSaturationThreshold.Location = new System.Drawing.Point(8, 326);
            this.labelClockZkSaturationThreshold.Name = "labelClockZkSaturationThreshold";
            this.labelClockZkSaturationThreshold.Size = new System.Drawing.Size(200, 20);
            this.labelClockZkSaturationThreshold.Text = "Zk Saturation Threshold";
            this.labelClockZkSaturationThreshold.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxClockZkSaturationThreshold
            //
            this.textBoxClockZkSaturationThreshold.Location = new System.Drawing.Point(212, 326);
            this.textBoxClockZkSaturationThreshold.Name = "textBoxClockZkSaturationThreshold";
            this.textBoxClockZkSaturationThreshold.Size = new System.Drawing.Size(110, 20);
            //
            // labelClockZkErrThreshold
            //
            this.labelClockZkErrThreshold.Location = new System.Drawing.Point(8, 352);
            this.labelClockZkErrThreshold.Name = "labelClockZkErrThreshold";
            this.labelClockZkErrThreshold.Size = new System.Drawing.Size(200, 20);
            this.labelClockZkErrThreshold.Text = "Zk Err Threshold";
            this.labelClockZkErrThreshold.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxClockZkErrThreshold
            //
            this.textBoxClockZkErrThreshold.Location = new System.Drawing.Point(212, 352);
            this.textBoxClockZkErrThreshold.Name = "textBoxClockZkErrThreshold";
            this.textBoxClockZkErrThreshold.Size = new System.Drawing.Size(110, 20);
            //
            // labelClockReserved1
            //
            this.labelClockReserved1.Location = new System.Drawing.Point(8, 378);
            this.labelClockReserved1.Name = "labelClockReserved1";
            this.labelClockReserved1.Size = new System.Drawing.Size(200, 20);
            this.labelClockReserved1.Text = "Reserved1";
            this.labelClockReserved1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxClockReserved1
            //
            this.textBoxClockReserved1.Location = new System.Drawing.Point(212, 378);
            this.textBoxClockReserved1.Name = "textBoxClockReserved1";
            this.textBoxClockReserved1.Size = new System.Drawing.Size(110, 20);
            //
            // labelClockReserved2
            //
            this.labelClockReserved2.Location = new System.Drawing.Point(8, 404);
            this.labelClockReserved2.Name = "labelClockReserved2";
            this.labelClockReserved2.Size = new System.Drawing.Size(200, 20);
            this.labelClockReserved2.Text = "Reserved2";
            this.labelClockReserved2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxClockReserved2
            //
            this.textBoxClockReserved2.Location = new System.Drawing.Point(212, 404);
            this.textBoxClockReserved2.Name = "textBoxClockReserved2";
            this.textBoxClockReserved2.Size = new System.Drawing.Size(110, 20);
            //
            // labelClockReserved3
            //
            this.labelClockReserved3.Location = new System.Drawing.Point(8, 430);
            this.labelClockReserved3.Name = "labelClockReserved3";
            this.labelClockReserved3.Size = new System.Drawing.Size(200, 20);
            this.labelClockReserved3.Text = "Reserved3";
            this.labelClockReserved3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxClockReserved3
            //
            this.textBoxClockReserved3.Location = new System.Drawing.Point(212, 430);
            this.textBoxClockReserved3.Name = "textBoxClockReserved3";
            this.textBoxClockReserved3.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxClockBetaCES
            //
            this.textBoxClockBetaCES.Location = new System.Drawing.Point(212, 456);
            this.textBoxClockBetaCES.Name = "textBoxClockBetaCES";
            this.textBoxClockBetaCES.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxClockOffsetCES
            //
            this.textBoxClockOffsetCES.Location = new System.Drawing.Point(212, 482);
            this.textBoxClockOffsetCES.Name = "textBoxClockOffsetCES";
            this.textBoxClockOffsetCES.Size = new System.Drawing.Size(110, 20);
            //
            // labelWFMControl
            //
            this.labelWFMControl.Location = new System.Drawing.Point(8, 508);
            this.labelWFMControl.Name = "labelWFMControl";
            this.labelWFMControl.Size = new System.Drawing.Size(200, 20);
            this.labelWFMControl.Text = "WFM Control";
            this.labelWFMControl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxClockXFMControl1
            //
            this.textBoxClockXFMControl1.Location = new System.Drawing.Point(212, 508);
            this.textBoxClockXFMControl1.Name = "textBoxClockXFMControl1";
            this.textBoxClockXFMControl1.Size = new System.Drawing.Size(110, 20);
            //
            // labelFFMControl
            //
            this.labelFFMControl.Location = new System.Drawing.Point(8, 534);
            this.labelFFMControl.Name = "labelFFMControl";
            this.labelFFMControl.Size = new System.Drawing.Size(200, 20);
            this.labelFFMControl.Text = "FFM Control";
            this.labelFFMControl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxClockXFMControl2
            //
            this.textBoxClockXFMControl2.Location = new System.Drawing.Point(212, 534);
            this.textBoxClockXFMControl2.Name = "textBoxClockXFMControl2";
            this.textBoxClockXFMControl2.Size = new System.Drawing.Size(110, 20);
            //
            // labelClockYLimHi
            //
            this.labelClockYLimHi.Location = new System.Drawing.Point(8, 560);
            this.labelClockYLimHi.Name = "labelClockYLimHi";
            this.labelClockYLimHi.Size = new System.Drawing.Size(200, 20);
            this.labelClockYLimHi.Text = "Y Lim Hi";
            this.labelClockYLimHi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxClockYLimHiChan0
            //
            this.textBoxClockYLimHiChan0.Location = new System.Drawing.Point(212, 560);
            this.textBoxClockYLimHiChan0.Name = "textBoxClockYLimHiChan0";
            this.textBoxClockYLimHiChan0.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxClockYLimHiChan1
            //
            this.textBoxClockYLimHiChan1.Location = new System.Drawing.Point(327, 560);
            this.textBoxClockYLimHiChan1.Name = "textBoxClockYLimHiChan1";
            this.textBoxClockYLimHiChan1.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxClockYLimHiChan2
            //
            this.textBoxClockYLimHiChan2.Location = new System.Drawing.Point(442, 560);
            this.textBoxClockYLimHiChan2.Name = "textBoxClockYLimHiChan2";
            this.textBoxClockYLimHiChan2.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxClockYLimHiChan3
            //
            this.textBoxClockYLimHiChan3.Location = new System.Drawing.Point(557, 560);
            this.textBoxClockYLimHiChan3.Name = "textBoxClockYLimHiChan3";
            this.textBoxClockYLimHiChan3.Size = new System.Drawing.Size(110, 20);
            //
            // labelClockYLimLo
            //
            this.labelClockYLimLo.Location = new System.Drawing.Point(8, 586);
            this.labelClockYLimLo.Name = "labelClockYLimLo";
            this.labelClockYLimLo.Size = new System.Drawing.Size(200, 20);
            this.labelClockYLimLo.Text = "Y Lim Lo";
            this.labelClockYLimLo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxClockYLimLoChan0
            //
            this.textBoxClockYLimLoChan0.Location = new System.Drawing.Point(212, 586);
            this.textBoxClockYLimLoChan0.Name = "textBoxClockYLimLoChan0";
            this.textBoxClockYLimLoChan0.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxClockYLimLoChan1
            //
            this.textBoxClockYLimLoChan1.Location = new System.Drawing.Point(327, 586);
            this.textBoxClockYLimLoChan1.Name = "textBoxClockYLimLoChan1";
            this.textBoxClockYLimLoChan1.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxClockYLimLoChan2
            //
            this.textBoxClockYLimLoChan2.Location = new System.Drawing.Point(442, 586);
            this.textBoxClockYLimLoChan2.Name = "textBoxClockYLimLoChan2";
            this.textBoxClockYLimLoChan2.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxClockYLimLoChan3
            //
            this.textBoxClockYLimLoChan3.Location = new System.Drawing.Point(557, 586);
            this.textBoxClockYLimLoChan3.Name = "textBoxClockYLimLoChan3";
            this.textBoxClockYLimLoChan3.Size = new System.Drawing.Size(110, 20);
            //
            // labelClockErrLimHi
            //
            this.labelClockErrLimHi.Location = new System.Drawing.Point(8, 612);
            this.labelClockErrLimHi.Name = "labelClockErrLimHi";
            this.labelClockErrLimHi.Size = new System.Drawing.Size(200, 20);
            this.labelClockErrLimHi.Text = "Err Lim Hi";
            this.labelClockErrLimHi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxClockErrLimHiChan0
            //
            this.textBoxClockErrLimHiChan0.Location = new System.Drawing.Point(212, 612);
            this.textBoxClockErrLimHiChan0.Name = "textBoxClockErrLimHiChan0";
            this.textBoxClockErrLimHiChan0.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxClockErrLimHiChan1
            //
            this.textBoxClockErrLimHiChan1.Location = new System.Drawing.Point(327, 612);
            this.textBoxClockErrLimHiChan1.Name = "textBoxClockErrLimHiChan1";
            this.textBoxClockErrLimHiChan1.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxClockErrLimHiChan2
            //
            this.textBoxClockErrLimHiChan2.Location = new System.Drawing.Point(442, 612);
            this.textBoxClockErrLimHiChan2.Name = "textBoxClockErrLimHiChan2";
            this.textBoxClockErrLimHiChan2.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxClockErrLimHiChan3
            //
            this.textBoxClockErrLimHiChan3.Location = new System.Drawing.Point(557, 612);
            this.textBoxClockErrLimHiChan3.Name = "textBoxClockErrLimHiChan3";
            this.textBoxClockErrLimHiChan3.Size = new System.Drawing.Size(110, 20);
            //
            // labelClockErrLimLo
            //
            this.labelClockErrLimLo.Location = new System.Drawing.Point(8, 638);
            this.labelClockErrLimLo.Name = "labelClockErrLimLo";
            this.labelClockErrLimLo.Size = new System.Drawing.Size(200, 20);
            this.labelClockErrLimLo.Text = "Err Lim Lo";
            this.labelClockErrLimLo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxClockErrLimLoChan0
            //
            this.textBoxClockErrLimLoChan0.Location = new System.Drawing.Point(212, 638);
            this.textBoxClockErrLimLoChan0.Name = "textBoxClockErrLimLoChan0";
            this.textBoxClockErrLimLoChan0.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxClockErrLimLoChan1
            //
            this.textBoxClockErrLimLoChan1.Location = new System.Drawing.Point(327, 638);
            this.textBoxClockErrLimLoChan1.Name = "textBoxClockErrLimLoChan1";
            this.textBoxClockErrLimLoChan1.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxClockErrLimLoChan2
            //
            this.textBoxClockErrLimLoChan2.Location = new System.Drawing.Point(442, 638);
            this.textBoxClockErrLimLoChan2.Name = "textBoxClockErrLimLoChan2";
            this.textBoxClockErrLimLoChan2.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxClockErrLimLoChan3
            //
            this.textBoxClockErrLimLoChan3.Location = new System.Drawing.Point(557, 638);
            this.textBoxClockErrLimLoChan3.Name = "textBoxClockErrLimLoChan3";
            this.textBoxClockErrLimLoChan3.Size = new System.Drawing.Size(110, 20);
            //
            // tabPageIonPump
            //
            this.tabPageIonPump.AutoScroll = true;
            this.tabPageIonPump.Controls.Add(this.buttonReadIonPump);
            this.tabPageIonPump.Controls.Add(this.buttonWriteIonPump);
            this.tabPageIonPump.Controls.Add(this.buttonDefaultIonPump);
            this.tabPageIonPump.Controls.Add(this.labelIonPumpRampDelay);
            this.tabPageIonPump.Controls.Add(this.textBoxIonPumpRampDelay);
            this.tabPageIonPump.Controls.Add(this.labelIonPumpRampVoltageStep);
            this.tabPageIonPump.Controls.Add(this.textBoxIonPumpRampVoltageStep);
            this.tabPageIonPump.Controls.Add(this.labelIonPumpMaxCurrentLimit);
            this.tabPageIonPump.Controls.Add(this.textBoxIonPumpMaxCurrentLimit);
            this.tabPageIonPump.Controls.Add(this.labelIonPumpStartVoltage);
            this.tabPageIonPump.Controls.Add(this.textBoxIonPumpStartVoltage);
            this.tabPageIonPump.Controls.Add(this.labelIonPumpStartVoltageTime);
            this.tabPageIonPump.Controls.Add(this.textBoxIonPumpStartVoltageTime);
            this.tabPageIonPump.Controls.Add(this.labelIonPumpFinalVoltage);
            this.tabPageIonPump.Controls.Add(this.textBoxIonPumpFinalVoltage);
            this.tabPageIonPump.Controls.Add(this.labelIonPumpLowCurrentThreshold);
            this.tabPageIonPump.Controls.Add(this.textBoxIonPumpLowCurrentThreshold);
            this.tabPageIonPump.Controls.Add(this.labelIonPumpRatioZkBackground);
            this.tabPageIonPump.Controls.Add(this.textBoxIonPumpRatioZkBackground);
            this.tabPageIonPump.Controls.Add(this.checkBoxIonPumpDcDcResetOnPositivePolarity);
            this.tabPageIonPump.Controls.Add(this.labelIonPumpCoeffA);
            this.tabPageIonPump.Controls.Add(this.textBoxIonPumpCoeffA);
            this.tabPageIonPump.Controls.Add(this.labelIonPumpCoeffB);
            this.tabPageIonPump.Controls.Add(this.textBoxIonPumpCoeffB);
            this.tabPageIonPump.Controls.Add(this.checkBoxIonPumpHwLimEnabled);
            this.tabPageIonPump.Controls.Add(this.numericIonPumpMaxOverCurrentOccurrence);
            this.tabPageIonPump.Controls.Add(this.labelIonPumpMaxOverCurrent);
            this.tabPageIonPump.Controls.Add(this.textBoxIonPumpMaxOverCurrent);
            this.tabPageIonPump.Controls.Add(this.numericIonPumpMaxIPFailure);
            this.tabPageIonPump.Controls.Add(this.numericIonPumpDelayRestartIP);
            this.tabPageIonPump.Name = "tabPageIonPump";
            this.tabPageIonPump.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageIonPump.Text = "Ion Pump";
            this.tabPageIonPump.UseVisualStyleBackColor = true;
            //
            // buttonReadIonPump
            //
            this.buttonReadIonPump.Location = new System.Drawing.Point(8, 8);
            this.buttonReadIonPump.Name = "buttonReadIonPump";
            this.buttonReadIonPump.Size = new System.Drawing.Size(90, 25);
            this.buttonReadIonPump.Text = "Read";
            this.buttonReadIonPump.UseVisualStyleBackColor = true;
            this.buttonReadIonPump.Click += new System.EventHandler(this.OnReadIonPump);
            //
            // buttonWriteIonPump
            //
            this.buttonWriteIonPump.Location = new System.Drawing.Point(104, 8);
            this.buttonWriteIonPump.Name = "buttonWriteIonPump";
            this.buttonWriteIonPump.Size = new System.Drawing.Size(90, 25);
            this.buttonWriteIonPump.Text = "Write";
            this.buttonWriteIonPump.UseVisualStyleBackColor = true;
            this.buttonWriteIonPump.Click += new System.EventHandler(this.OnWriteIonPump);
            //
            // buttonDefaultIonPump
            //
            this.buttonDefaultIonPump.Location = new System.Drawing.Point(200, 8);
            this.buttonDefaultIonPump.Name = "buttonDefaultIonPump";
            this.buttonDefaultIonPump.Size = new System.Drawing.Size(90, 25);
            this.buttonDefaultIonPump.Text = "Default";
            this.buttonDefaultIonPump.UseVisualStyleBackColor = true;
            this.buttonDefaultIonPump.Click += new System.EventHandler(this.OnDefaultIonPump);
            //
            // labelIonPumpRampDelay
            //
            this.labelIonPumpRampDelay.Location = new System.Drawing.Point(8, 40);
            this.labelIonPumpRampDelay.Name = "labelIonPumpRampDelay";
            this.labelIonPumpRampDelay.Size = new System.Drawing.Size(200, 20);
            this.labelIonPumpRampDelay.Text = "Ramp Delay";
            this.labelIonPumpRampDelay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxIonPumpRampDelay
            //
            this.textBoxIonPumpRampDelay.Location = new System.Drawing.Point(212, 40);
            this.textBoxIonPumpRampDelay.Name = "textBoxIonPumpRampDelay";
            this.textBoxIonPumpRampDelay.Size = new System.Drawing.Size(110, 20);
            //
            // labelIonPumpRampVoltageStep
            //
            this.labelIonPumpRampVoltageStep.Location = new System.Drawing.Point(8, 66);
            this.labelIonPumpRampVoltageStep.Name = "labelIonPumpRampVoltageStep";
            this.labelIonPumpRampVoltageStep.Size = new System.Drawing.Size(200, 20);
            this.labelIonPumpRampVoltageStep.Text = "Ramp Voltage Step";
            this.labelIonPumpRampVoltageStep.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxIonPumpRampVoltageStep
            //
            this.textBoxIonPumpRampVoltageStep.Location = new System.Drawing.Point(212, 66);
            this.textBoxIonPumpRampVoltageStep.Name = "textBoxIonPumpRampVoltageStep";
            this.textBoxIonPumpRampVoltageStep.Size = new System.Drawing.Size(110, 20);
            //
            // labelIonPumpMaxCurrentLimit
            //
            this.labelIonPumpMaxCurrentLimit.Location = new System.Drawing.Point(8, 92);
            this.labelIonPumpMaxCurrentLimit.Name = "labelIonPumpMaxCurrentLimit";
            this.labelIonPumpMaxCurrentLimit.Size = new System.Drawing.Size(200, 20);
            this.labelIonPumpMaxCurrentLimit.Text = "Max Current Limit";
            this.labelIonPumpMaxCurrentLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxIonPumpMaxCurrentLimit
            //
            this.textBoxIonPumpMaxCurrentLimit.Location = new System.Drawing.Point(212, 92);
            this.textBoxIonPumpMaxCurrentLimit.Name = "textBoxIonPumpMaxCurrentLimit";
            this.textBoxIonPumpMaxCurrentLimit.Size = new System.Drawing.Size(110, 20);
            //
            // labelIonPumpStartVoltage
            //
            this.labelIonPumpStartVoltage.Location = new System.Drawing.Point(8, 118);
            this.labelIonPumpStartVoltage.Name = "labelIonPumpStartVoltage";
            this.labelIonPumpStartVoltage.Size = new System.Drawing.Size(200, 20);
            this.labelIonPumpStartVoltage.Text = "Start Voltage";
            this.labelIonPumpStartVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxIonPumpStartVoltage
            //
            this.textBoxIonPumpStartVoltage.Location = new System.Drawing.Point(212, 118);
            this.textBoxIonPumpStartVoltage.Name = "textBoxIonPumpStartVoltage";
            this.textBoxIonPumpStartVoltage.Size = new System.Drawing.Size(110, 20);
            //
            // labelIonPumpStartVoltageTime
            //
            this.labelIonPumpStartVoltageTime.Location = new System.Drawing.Point(8, 144);
            this.labelIonPumpStartVoltageTime.Name = "labelIonPumpStartVoltageTime";
            this.labelIonPumpStartVoltageTime.Size = new System.Drawing.Size(200, 20);
            this.labelIonPumpStartVoltageTime.Text = "Start Voltage Time";
            this.labelIonPumpStartVoltageTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxIonPumpStartVoltageTime
            //
            this.textBoxIonPumpStartVoltageTime.Location = new System.Drawing.Point(212, 144);
            this.textBoxIonPumpStartVoltageTime.Name = "textBoxIonPumpStartVoltageTime";
            this.textBoxIonPumpStartVoltageTime.Size = new System.Drawing.Size(110, 20);
            //
            // labelIonPumpFinalVoltage
            //
            this.labelIonPumpFinalVoltage.Location = new System.Drawing.Point(8, 170);
            this.labelIonPumpFinalVoltage.Name = "labelIonPumpFinalVoltage";
            this.labelIonPumpFinalVoltage.Size = new System.Drawing.Size(200, 20);
            this.labelIonPumpFinalVoltage.Text = "Final Voltage";
            this.labelIonPumpFinalVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxIonPumpFinalVoltage
            //
            this.textBoxIonPumpFinalVoltage.Location = new System.Drawing.Point(212, 170);
            this.textBoxIonPumpFinalVoltage.Name = "textBoxIonPumpFinalVoltage";
            this.textBoxIonPumpFinalVoltage.Size = new System.Drawing.Size(110, 20);
            //
            // labelIonPumpLowCurrentThreshold
            //
            this.labelIonPumpLowCurrentThreshold.Location = new System.Drawing.Point(8, 196);
            this.labelIonPumpLowCurrentThreshold.Name = "labelIonPumpLowCurrentThreshold";
            this.labelIonPumpLowCurrentThreshold.Size = new System.Drawing.Size(200, 20);
            this.labelIonPumpLowCurrentThreshold.Text = "Low Current Threshold";
            this.labelIonPumpLowCurrentThreshold.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxIonPumpLowCurrentThreshold
            //
            this.textBoxIonPumpLowCurrentThreshold.Location = new System.Drawing.Point(212, 196);
            this.textBoxIonPumpLowCurrentThreshold.Name = "textBoxIonPumpLowCurrentThreshold";
            this.textBoxIonPumpLowCurrentThreshold.Size = new System.Drawing.Size(110, 20);
            //
            // labelIonPumpRatioZkBackground
            //
            this.labelIonPumpRatioZkBackground.Location = new System.Drawing.Point(8, 222);
            this.labelIonPumpRatioZkBackground.Name = "labelIonPumpRatioZkBackground";
            this.labelIonPumpRatioZkBackground.Size = new System.Drawing.Size(200, 20);
            this.labelIonPumpRatioZkBackground.Text = "Ratio Zk Background";
            this.labelIonPumpRatioZkBackground.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxIonPumpRatioZkBackground
            //
            this.textBoxIonPumpRatioZkBackground.Location = new System.Drawing.Point(212, 222);
            this.textBoxIonPumpRatioZkBackground.Name = "textBoxIonPumpRatioZkBackground";
            this.textBoxIonPumpRatioZkBackground.Size = new System.Drawing.Size(110, 20);
            //
            // checkBoxIonPumpDcDcResetOnPositivePolarity
            //
            this.checkBoxIonPumpDcDcResetOnPositivePolarity.Location = new System.Drawing.Point(212, 248);
            this.checkBoxIonPumpDcDcResetOnPositivePolarity.Name = "checkBoxIonPumpDcDcResetOnPositivePolarity";
            this.checkBoxIonPumpDcDcResetOnPositivePolarity.Size = new System.Drawing.Size(110, 20);
            this.checkBoxIonPumpDcDcResetOnPositivePolarity.AutoSize = true;
            this.checkBoxIonPumpDcDcResetOnPositivePolarity.Text = "Dc Dc Reset On Positive Polarity";
            this.checkBoxIonPumpDcDcResetOnPositivePolarity.UseVisualStyleBackColor = true;
            //
            // labelIonPumpCoeffA
            //
            this.labelIonPumpCoeffA.Location = new System.Drawing.Point(8, 274);
            this.labelIonPumpCoeffA.Name = "labelIonPumpCoeffA";
            this.labelIonPumpCoeffA.Size = new System.Drawing.Size(200, 20);
            this.labelIonPumpCoeffA.Text = "Coeff A";
            this.labelIonPumpCoeffA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxIonPumpCoeffA
            //
            this.textBoxIonPumpCoeffA.Location = new System.Drawing.Point(212, 274);
            this.textBoxIonPumpCoeffA.Name = "textBoxIonPumpCoeffA";
            this.textBoxIonPumpCoeffA.Size = new System.Drawing.Size(110, 20);
            //
            // labelIonPumpCoeffB
            //
            this.labelIonPumpCoeffB.Location = new System.Drawing.Point(8, 300);
            this.labelIonPumpCoeffB.Name = "labelIonPumpCoeffB";
            this.labelIonPumpCoeffB.Size = new System.Drawing.Size(200, 20);
            this.labelIonPumpCoeffB.Text = "Coeff B";
            this.labelIonPumpCoeffB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxIonPumpCoeffB
            //
            this.textBoxIonPumpCoeffB.Location = new System.Drawing.Point(212, 300);
            this.textBoxIonPumpCoeffB.Name = "textBoxIonPumpCoeffB";
            this.textBoxIonPumpCoeffB.Size = new System.Drawing.Size(110, 20);
            //
            // checkBoxIonPumpHwLimEnabled
            //
            this.checkBoxIonPumpHwLimEnabled.Location = new System.Drawing.Point(212, 326);
            this.checkBoxIonPumpHwLimEnabled.Name = "checkBoxIonPumpHwLimEnabled";
            this.checkBoxIonPumpHwLimEnabled.Size = new System.Drawing.Size(110, 20);
            this.checkBoxIonPumpHwLimEnabled.AutoSize = true;
            this.checkBoxIonPumpHwLimEnabled.Text = "Hw Lim Enabled";
            this.checkBoxIonPumpHwLimEnabled.UseVisualStyleBackColor = true;
            //
            // numericIonPumpMaxOverCurrentOccurrence
            //
            this.numericIonPumpMaxOverCurrentOccurrence.Location = new System.Drawing.Point(212, 352);
            this.numericIonPumpMaxOverCurrentOccurrence.Name = "numericIonPumpMaxOverCurrentOccurrence";
            this.numericIonPumpMaxOverCurrentOccurrence.Size = new System.Drawing.Size(110, 20);
            this.numericIonPumpMaxOverCurrentOccurrence.Maximum = 4294967295M;
            this.numericIonPumpMaxOverCurrentOccurrence.Minimum = -2147483648M;
            //
            // labelIonPumpMaxOverCurrent
            //
            this.labelIonPumpMaxOverCurrent.Location = new System.Drawing.Point(8, 378);
            this.labelIonPumpMaxOverCurrent.Name = "labelIonPumpMaxOverCurrent";
            this.labelIonPumpMaxOverCurrent.Size = new System.Drawing.Size(200, 20);
            this.labelIonPumpMaxOverCurrent.Text = "Max Over Current";
            this.labelIonPumpMaxOverCurrent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxIonPumpMaxOverCurrent
            //
            this.textBoxIonPumpMaxOverCurrent.Location = new System.Drawing.Point(212, 378);
            this.textBoxIonPumpMaxOverCurrent.Name = "textBoxIonPumpMaxOverCurrent";
            this.textBoxIonPumpMaxOverCurrent.Size = new System.Drawing.Size(110, 20);
            //
            // numericIonPumpMaxIPFailure
            //
            this.numericIonPumpMaxIPFailure.Location = new System.Drawing.Point(212, 404);
            this.numericIonPumpMaxIPFailure.Name = "numericIonPumpMaxIPFailure";
            this.numericIonPumpMaxIPFailure.Size = new System.Drawing.Size(110, 20);
            this.numericIonPumpMaxIPFailure.Maximum = 4294967295M;
            this.numericIonPumpMaxIPFailure.Minimum = -2147483648M;
            //
            // numericIonPumpDelayRestartIP
            //
            this.numericIonPumpDelayRestartIP.Location = new System.Drawing.Point(212, 430);
            this.numericIonPumpDelayRestartIP.Name = "numericIonPumpDelayRestartIP";
            this.numericIonPumpDelayRestartIP.Size = new System.Drawing.Size(110, 20);
            this.numericIonPumpDelayRestartIP.Maximum = 4294967295M;
            this.numericIonPumpDelayRestartIP.Minimum = -2147483648M;
            //
            // tabPageOven
            //
            this.tabPageOven.AutoScroll = true;
            this.tabPageOven.Controls.Add(this.buttonReadOven);
            this.tabPageOven.Controls.Add(this.buttonWriteOven);
            this.tabPageOven.Controls.Add(this.buttonDefaultOven);
            this.tabPageOven.Controls.Add(this.labelOvenBeta);
            this.tabPageOven.Controls.Add(this.textBoxOvenBeta);
            this.tabPageOven.Controls.Add(this.labelPiOven);
            this.tabPageOven.Controls.Add(this.textBoxPiOvenErrLimHi);
            this.tabPageOven.Controls.Add(this.textBoxPiOvenErrLimLo);
            this.tabPageOven.Controls.Add(this.textBoxPiOvenYLimHi);
            this.tabPageOven.Controls.Add(this.textBoxPiOvenYLimLo);
            this.tabPageOven.Controls.Add(this.labelOvenKi);
            this.tabPageOven.Controls.Add(this.textBoxPiFluxKi);
            this.tabPageOven.Controls.Add(this.textBoxPiOvenKi);
            this.tabPageOven.Controls.Add(this.labelOvenKp);
            this.tabPageOven.Controls.Add(this.textBoxPiFluxKp);
            this.tabPageOven.Controls.Add(this.textBoxPiOvenKp);
            this.tabPageOven.Controls.Add(this.labelOvenFPoint);
            this.tabPageOven.Controls.Add(this.textBoxPiFluxFPoint);
            this.tabPageOven.Controls.Add(this.textBoxPiOvenFPoint);
            this.tabPageOven.Controls.Add(this.labelOvenSign);
            this.tabPageOven.Controls.Add(this.textBoxPiFluxSign);
            this.tabPageOven.Controls.Add(this.textBoxPiOvenSign);
            this.tabPageOven.Controls.Add(this.labelOvenSkip);
            this.tabPageOven.Controls.Add(this.textBoxPiFluxSkip);
            this.tabPageOven.Controls.Add(this.textBoxPiOvenSkip);
            this.tabPageOven.Controls.Add(this.labelPiFlux);
            this.tabPageOven.Controls.Add(this.textBoxPiFluxErrLimHi);
            this.tabPageOven.Controls.Add(this.textBoxPiFluxErrLimLo);
            this.tabPageOven.Controls.Add(this.textBoxPiFluxYLimHi);
            this.tabPageOven.Controls.Add(this.textBoxPiFluxYLimLo);
            this.tabPageOven.Controls.Add(this.labelOvenSetFlux);
            this.tabPageOven.Controls.Add(this.textBoxOvenSetFlux);
            this.tabPageOven.Controls.Add(this.labelOvenIrg);
            this.tabPageOven.Controls.Add(this.textBoxOvenIrg);
            this.tabPageOven.Controls.Add(this.labelOvenR0);
            this.tabPageOven.Controls.Add(this.textBoxOvenR0);
            this.tabPageOven.Controls.Add(this.labelOvenRf);
            this.tabPageOven.Controls.Add(this.textBoxOvenRf);
            this.tabPageOven.Controls.Add(this.labelOvenSetT);
            this.tabPageOven.Controls.Add(this.textBoxOvenSetT);
            this.tabPageOven.Controls.Add(this.labelOvenT0);
            this.tabPageOven.Controls.Add(this.textBoxOvenT0);
            this.tabPageOven.Controls.Add(this.labelOvenVx);
            this.tabPageOven.Controls.Add(this.textBoxOvenVx);
            this.tabPageOven.Controls.Add(this.labelOvenIThreshold);
            this.tabPageOven.Controls.Add(this.textBoxOvenIThreshold);
            this.tabPageOven.Controls.Add(this.labelOvenAdevTempThreshold);
            this.tabPageOven.Controls.Add(this.textBoxOvenAdevTempThreshold);
            this.tabPageOven.Controls.Add(this.labelOvenIsWarmThresholdOffset);
            this.tabPageOven.Controls.Add(this.textBoxOvenIsWarmThresholdOffset);
            this.tabPageOven.Controls.Add(this.labelOvenCurrentStartTime);
            this.tabPageOven.Controls.Add(this.textBoxOvenCurrentStartTime);
            this.tabPageOven.Controls.Add(this.labelOvenMaxCurrentHeatingTime);
            this.tabPageOven.Controls.Add(this.textBoxOvenMaxCurrentHeatingTime);
            this.tabPageOven.Controls.Add(this.labelOvenTFailureThreshold);
            this.tabPageOven.Controls.Add(this.textBoxOvenTFailureThreshold);
            this.tabPageOven.Controls.Add(this.labelOvenYLimHi);
            this.tabPageOven.Controls.Add(this.labelOvenYLimLo);
            this.tabPageOven.Controls.Add(this.labelOvenErrLimHi);
            this.tabPageOven.Controls.Add(this.labelOvenErrLimLo);
            this.tabPageOven.Name = "tabPageOven";
            this.tabPageOven.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageOven.Text = "Oven";
            this.tabPageOven.UseVisualStyleBackColor = true;
            //
            // buttonReadOven
            //
            this.buttonReadOven.Location = new System.Drawing.Point(8, 8);
            this.buttonReadOven.Name = "buttonReadOven";
            this.buttonReadOven.Size = new System.Drawing.Size(90, 25);
            this.buttonReadOven.Text = "Read";
            this.buttonReadOven.UseVisualStyleBackColor = true;
            this.buttonReadOven.Click += new System.EventHandler(this.OnReadOven);
            //
            // buttonWriteOven
            //
            this.buttonWriteOven.Location = new System.Drawing.Point(104, 8);
            this.buttonWriteOven.Name = "buttonWriteOven";
            this.buttonWriteOven.Size = new System.Drawing.Size(90, 25);
            this.buttonWriteOven.Text = "Write";
            this.buttonWriteOven.UseVisualStyleBackColor = true;
            this.buttonWriteOven.Click += new System.EventHandler(this.OnWriteOven);
            //
            // buttonDefaultOven
            //
            this.buttonDefaultOven.Location = new System.Drawing.Point(200, 8);
            this.buttonDefaultOven.Name = "buttonDefaultOven";
            this.buttonDefaultOven.Size = new System.Drawing.Size(90, 25);
            this.buttonDefaultOven.Text = "Default";
            this.buttonDefaultOven.UseVisualStyleBackColor = true;
            this.buttonDefaultOven.Click += new System.EventHandler(this.OnDefaultOven);
            //
            // labelOvenBeta
            //
            this.labelOvenBeta.Location = new System.Drawing.Point(8, 40);
            this.labelOvenBeta.Name = "labelOvenBeta";
            this.labelOvenBeta.Size = new System.Drawing.Size(200, 20);
            this.labelOvenBeta.Text = "Beta";
            this.labelOvenBeta.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxOvenBeta
            //
            this.textBoxOvenBeta.Location = new System.Drawing.Point(212, 40);
            this.textBoxOvenBeta.Name = "textBoxOvenBeta";
            this.textBoxOvenBeta.Size = new System.Drawing.Size(110, 20);
            //
            // labelPiOven
            //
            this.labelPiOven.Location = new System.Drawing.Point(8, 66);
            this.labelPiOven.Name = "labelPiOven";
            this.labelPiOven.Size = new System.Drawing.Size(200, 20);
            this.labelPiOven.Text = "Pi Oven";
            this.labelPiOven.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxPiOvenErrLimHi
            //
            this.textBoxPiOvenErrLimHi.Location = new System.Drawing.Point(212, 66);
            this.textBoxPiOvenErrLimHi.Name = "textBoxPiOvenErrLimHi";
            this.textBoxPiOvenErrLimHi.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxPiOvenErrLimLo
            //
            this.textBoxPiOvenErrLimLo.Location = new System.Drawing.Point(327, 66);
            this.textBoxPiOvenErrLimLo.Name = "textBoxPiOvenErrLimLo";
            this.textBoxPiOvenErrLimLo.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxPiOvenYLimHi
            //
            this.textBoxPiOvenYLimHi.Location = new System.Drawing.Point(442, 66);
            this.textBoxPiOvenYLimHi.Name = "textBoxPiOvenYLimHi";
            this.textBoxPiOvenYLimHi.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxPiOvenYLimLo
            //
            this.textBoxPiOvenYLimLo.Location = new System.Drawing.Point(557, 66);
            this.textBoxPiOvenYLimLo.Name = "textBoxPiOvenYLimLo";
            this.textBoxPiOvenYLimLo.Size = new System.Drawing.Size(110, 20);
            //
            // labelOvenKi
            //
            this.labelOvenKi.Location = new System.Drawing.Point(8, 92);
            this.labelOvenKi.Name = "labelOvenKi";
            this.labelOvenKi.Size = new System.Drawing.Size(200, 20);
            this.labelOvenKi.Text = "Ki";
            this.labelOvenKi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxPiFluxKi
            //
            this.textBoxPiFluxKi.Location = new System.Drawing.Point(212, 92);
            this.textBoxPiFluxKi.Name = "textBoxPiFluxKi";
            this.textBoxPiFluxKi.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxPiOvenKi
            //
            this.textBoxPiOvenKi.Location = new System.Drawing.Point(327, 92);
            this.textBoxPiOvenKi.Name = "textBoxPiOvenKi";
            this.textBoxPiOvenKi.Size = new System.Drawing.Size(110, 20);
            //
            // labelOvenKp
            //
            this.labelOvenKp.Location = new System.Drawing.Point(8, 118);
            this.labelOvenKp.Name = "labelOvenKp";
            this.labelOvenKp.Size = new System.Drawing.Size(200, 20);
            this.labelOvenKp.Text = "Kp";
            this.labelOvenKp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxPiFluxKp
            //
            this.textBoxPiFluxKp.Location = new System.Drawing.Point(212, 118);
            this.textBoxPiFluxKp.Name = "textBoxPiFluxKp";
            this.textBoxPiFluxKp.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxPiOvenKp
            //
            this.textBoxPiOvenKp.Location = new System.Drawing.Point(327, 118);
            this.textBoxPiOvenKp.Name = "textBoxPiOvenKp";
            this.textBoxPiOvenKp.Size = new System.Drawing.Size(110, 20);
            //
            // labelOvenFPoint
            //
            this.labelOvenFPoint.Location = new System.Drawing.Point(8, 144);
            this.labelOvenFPoint.Name = "labelOvenFPoint";
            this.labelOvenFPoint.Size = new System.Drawing.Size(200, 20);
            this.labelOvenFPoint.Text = "F Point";
            this.labelOvenFPoint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxPiFluxFPoint
            //
            this.textBoxPiFluxFPoint.Location = new System.Drawing.Point(212, 144);
            this.textBoxPiFluxFPoint.Name = "textBoxPiFluxFPoint";
            this.textBoxPiFluxFPoint.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxPiOvenFPoint
            //
            this.textBoxPiOvenFPoint.Location = new System.Drawing.Point(327, 144);
            this.textBoxPiOvenFPoint.Name = "textBoxPiOvenFPoint";
            this.textBoxPiOvenFPoint.Size = new System.Drawing.Size(110, 20);
            //
            // labelOvenSign
            //
            this.labelOvenSign.Location = new System.Drawing.Point(8, 170);
            this.labelOvenSign.Name = "labelOvenSign";
            this.labelOvenSign.Size = new System.Drawing.Size(200, 20);
            this.labelOvenSign.Text = "Sign";
            this.labelOvenSign.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxPiFluxSign
            //
            this.textBoxPiFluxSign.Location = new System.Drawing.Point(212, 170);
            this.textBoxPiFluxSign.Name = "textBoxPiFluxSign";
            this.textBoxPiFluxSign.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxPiOvenSign
            //
            this.textBoxPiOvenSign.Location = new System.Drawing.Point(327, 170);
            this.textBoxPiOvenSign.Name = "textBoxPiOvenSign";
            this.textBoxPiOvenSign.Size = new System.Drawing.Size(110, 20);
            //
            // labelOvenSkip
            //
            this.labelOvenSkip.Location = new System.Drawing.Point(8, 196);
            this.labelOvenSkip.Name = "labelOvenSkip";
            this.labelOvenSkip.Size = new System.Drawing.Size(200, 20);
            this.labelOvenSkip.Text = "Skip";
            this.labelOvenSkip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxPiFluxSkip
            //
            this.textBoxPiFluxSkip.Location = new System.Drawing.Point(212, 196);
            this.textBoxPiFluxSkip.Name = "textBoxPiFluxSkip";
            this.textBoxPiFluxSkip.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxPiOvenSkip
            //
            this.textBoxPiOvenSkip.Location = new System.Drawing.Point(327, 196);
            this.textBoxPiOvenSkip.Name = "textBoxPiOvenSkip";
            this.textBoxPiOvenSkip.Size = new System.Drawing.Size(110, 20);
            //
            // labelPiFlux
            //
            this.labelPiFlux.Location = new System.Drawing.Point(8, 222);
            this.labelPiFlux.Name = "labelPiFlux";
            this.labelPiFlux.Size = new System.Drawing.Size(200, 20);
            this.labelPiFlux.Text = "Pi Flux";
            this.labelPiFlux.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxPiFluxErrLimHi
            //
            this.textBoxPiFluxErrLimHi.Location = new System.Drawing.Point(212, 222);
            this.textBoxPiFluxErrLimHi.Name = "textBoxPiFluxErrLimHi";
            this.textBoxPiFluxErrLimHi.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxPiFluxErrLimLo
            //
            this.textBoxPiFluxErrLimLo.Location = new System.Drawing.Point(327, 222);
            this.textBoxPiFluxErrLimLo.Name = "textBoxPiFluxErrLimLo";
            this.textBoxPiFluxErrLimLo.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxPiFluxYLimHi
            //
            this.textBoxPiFluxYLimHi.Location = new System.Drawing.Point(442, 222);
            this.textBoxPiFluxYLimHi.Name = "textBoxPiFluxYLimHi";
            this.textBoxPiFluxYLimHi.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxPiFluxYLimLo
            //
            this.textBoxPiFluxYLimLo.Location = new System.Drawing.Point(557, 222);
            this.textBoxPiFluxYLimLo.Name = "textBoxPiFluxYLimLo";
            this.textBoxPiFluxYLimLo.Size = new System.Drawing.Size(110, 20);
            //
            // labelOvenSetFlux
            //
            this.labelOvenSetFlux.Location = new System.Drawing.Point(8, 248);
            this.labelOvenSetFlux.Name = "labelOvenSetFlux";
            this.labelOvenSetFlux.Size = new System.Drawing.Size(200, 20);
            this.labelOvenSetFlux.Text = "Set Flux";
            this.labelOvenSetFlux.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxOvenSetFlux
            //
            this.textBoxOvenSetFlux.Location = new System.Drawing.Point(212, 248);
            this.textBoxOvenSetFlux.Name = "textBoxOvenSetFlux";
            this.textBoxOvenSetFlux.Size = new System.Drawing.Size(110, 20);
            //
            // labelOvenIrg
            //
            this.labelOvenIrg.Location = new System.Drawing.Point(8, 274);
            this.labelOvenIrg.Name = "labelOvenIrg";
            this.labelOvenIrg.Size = new System.Drawing.Size(200, 20);
            this.labelOvenIrg.Text = "Irg";
            this.labelOvenIrg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxOvenIrg
            //
            this.textBoxOvenIrg.Location = new System.Drawing.Point(212, 274);
            this.textBoxOvenIrg.Name = "textBoxOvenIrg";
            this.textBoxOvenIrg.Size = new System.Drawing.Size(110, 20);
            //
            // labelOvenR0
            //
            this.labelOvenR0.Location = new System.Drawing.Point(8, 300);
            this.labelOvenR0.Name = "labelOvenR0";
            this.labelOvenR0.Size = new System.Drawing.Size(200, 20);
            this.labelOvenR0.Text = "R0";
            this.labelOvenR0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxOvenR0
            //
            this.textBoxOvenR0.Location = new System.Drawing.Point(212, 300);
            this.textBoxOvenR0.Name = "textBoxOvenR0";
            this.textBoxOvenR0.Size = new System.Drawing.Size(110, 20);
            //
            // labelOvenRf
            //
            this.labelOvenRf.Location = new System.Drawing.Point(8, 326);
            this.labelOvenRf.Name = "labelOvenRf";
            this.labelOvenRf.Size = new System.Drawing.Size(200, 20);
            this.labelOvenRf.Text = "Rf";
            this.labelOvenRf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxOvenRf
            //
            this.textBoxOvenRf.Location = new System.Drawing.Point(212, 326);
            this.textBoxOvenRf.Name = "textBoxOvenRf";
            this.textBoxOvenRf.Size = new System.Drawing.Size(110, 20);
            //
            // labelOvenSetT
            //
            this.labelOvenSetT.Location = new System.Drawing.Point(8, 352);
            this.labelOvenSetT.Name = "labelOvenSetT";
            this.labelOvenSetT.Size = new System.Drawing.Size(200, 20);
            this.labelOvenSetT.Text = "Set T";
            this.labelOvenSetT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxOvenSetT
            //
            this.textBoxOvenSetT.Location = new System.Drawing.Point(212, 352);
            this.textBoxOvenSetT.Name = "textBoxOvenSetT";
            this.textBoxOvenSetT.Size = new System.Drawing.Size(110, 20);
            //
            // labelOvenT0
            //
            this.labelOvenT0.Location = new System.Drawing.Point(8, 378);
            this.labelOvenT0.Name = "labelOvenT0";
            this.labelOvenT0.Size = new System.Drawing.Size(200, 20);
            this.labelOvenT0.Text = "T0";
            this.labelOvenT0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxOvenT0
            //
            this.textBoxOvenT0.Location = new System.Drawing.Point(212, 378);
            this.textBoxOvenT0.Name = "textBoxOvenT0";
            this.textBoxOvenT0.Size = new System.Drawing.Size(110, 20);
            //
            // labelOvenVx
            //
            this.labelOvenVx.Location = new System.Drawing.Point(8, 404);
            this.labelOvenVx.Name = "labelOvenVx";
            this.labelOvenVx.Size = new System.Drawing.Size(200, 20);
            this.labelOvenVx.Text = "Vx";
            this.labelOvenVx.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxOvenVx
            //
            this.textBoxOvenVx.Location = new System.Drawing.Point(212, 404);
            this.textBoxOvenVx.Name = "textBoxOvenVx";
            this.textBoxOvenVx.Size = new System.Drawing.Size(110, 20);
            //
            // labelOvenIThreshold
            //
            this.labelOvenIThreshold.Location = new System.Drawing.Point(8, 430);
            this.labelOvenIThreshold.Name = "labelOvenIThreshold";
            this.labelOvenIThreshold.Size = new System.Drawing.Size(200, 20);
            this.labelOvenIThreshold.Text = "I Threshold";
            this.labelOvenIThreshold.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxOvenIThreshold
            //
            this.textBoxOvenIThreshold.Location = new System.Drawing.Point(212, 430);
            this.textBoxOvenIThreshold.Name = "textBoxOvenIThreshold";
            this.textBoxOvenIThreshold.Size = new System.Drawing.Size(110, 20);
            //
            // labelOvenAdevTempThreshold
            //
            this.labelOvenAdevTempThreshold.Location = new System.Drawing.Point(8, 456);
            this.labelOvenAdevTempThreshold.Name = "labelOvenAdevTempThreshold";
            this.labelOvenAdevTempThreshold.Size = new System.Drawing.Size(200, 20);
            this.labelOvenAdevTempThreshold.Text = "Adev Temp Threshold";
            this.labelOvenAdevTempThreshold.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxOvenAdevTempThreshold
            //
            this.textBoxOvenAdevTempThreshold.Location = new System.Drawing.Point(212, 456);
            this.textBoxOvenAdevTempThreshold.Name = "textBoxOvenAdevTempThreshold";
            this.textBoxOvenAdevTempThreshold.Size = new System.Drawing.Size(110, 20);
            //
            // labelOvenIsWarmThresholdOffset
            //
            this.labelOvenIsWarmThresholdOffset.Location = new System.Drawing.Point(8, 482);
            this.labelOvenIsWarmThresholdOffset.Name = "labelOvenIsWarmThresholdOffset";
            this.labelOvenIsWarmThresholdOffset.Size = new System.Drawing.Size(200, 20);
            this.labelOvenIsWarmThresholdOffset.Text = "Is Warm Threshold Offset";
            this.labelOvenIsWarmThresholdOffset.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxOvenIsWarmThresholdOffset
            //
            this.textBoxOvenIsWarmThresholdOffset.Location = new System.Drawing.Point(212, 482);
            this.textBoxOvenIsWarmThresholdOffset.Name = "textBoxOvenIsWarmThresholdOffset";
            this.textBoxOvenIsWarmThresholdOffset.Size = new System.Drawing.Size(110, 20);
            //
            // labelOvenCurrentStartTime
            //
            this.labelOvenCurrentStartTime.Location = new System.Drawing.Point(8, 508);
            this.labelOvenCurrentStartTime.Name = "labelOvenCurrentStartTime";
            this.labelOvenCurrentStartTime.Size = new System.Drawing.Size(200, 20);
            this.labelOvenCurrentStartTime.Text = "Current Start Time";
            this.labelOvenCurrentStartTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxOvenCurrentStartTime
            //
            this.textBoxOvenCurrentStartTime.Location = new System.Drawing.Point(212, 508);
            this.textBoxOvenCurrentStartTime.Name = "textBoxOvenCurrentStartTime";
            this.textBoxOvenCurrentStartTime.Size = new System.Drawing.Size(110, 20);
            //
            // labelOvenMaxCurrentHeatingTime
            //
            this.labelOvenMaxCurrentHeatingTime.Location = new System.Drawing.Point(8, 534);
            this.labelOvenMaxCurrentHeatingTime.Name = "labelOvenMaxCurrentHeatingTime";
            this.labelOvenMaxCurrentHeatingTime.Size = new System.Drawing.Size(200, 20);
            this.labelOvenMaxCurrentHeatingTime.Text = "Max Current Heating Time";
            this.labelOvenMaxCurrentHeatingTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxOvenMaxCurrentHeatingTime
            //
            this.textBoxOvenMaxCurrentHeatingTime.Location = new System.Drawing.Point(212, 534);
            this.textBoxOvenMaxCurrentHeatingTime.Name = "textBoxOvenMaxCurrentHeatingTime";
            this.textBoxOvenMaxCurrentHeatingTime.Size = new System.Drawing.Size(110, 20);
            //
            // labelOvenTFailureThreshold
            //
            this.labelOvenTFailureThreshold.Location = new System.Drawing.Point(8, 560);
            this.labelOvenTFailureThreshold.Name = "labelOvenTFailureThreshold";
            this.labelOvenTFailureThreshold.Size = new System.Drawing.Size(200, 20);
            this.labelOvenTFailureThreshold.Text = "T Failure Threshold";
            this.labelOvenTFailureThreshold.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxOvenTFailureThreshold
            //
            this.textBoxOvenTFailureThreshold.Location = new System.Drawing.Point(212, 560);
            this.textBoxOvenTFailureThreshold.Name = "textBoxOvenTFailureThreshold";
            this.textBoxOvenTFailureThreshold.Size = new System.Drawing.Size(110, 20);
            //
            // labelOvenYLimHi
            //
            this.labelOvenYLimHi.Location = new System.Drawing.Point(8, 586);
            this.labelOvenYLimHi.Name = "labelOvenYLimHi";
            this.labelOvenYLimHi.Size = new System.Drawing.Size(200, 20);
            this.labelOvenYLimHi.Text = "Y Lim Hi";
            this.labelOvenYLimHi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // labelOvenYLimLo
            //
            this.labelOvenYLimLo.Location = new System.Drawing.Point(8, 612);
            this.labelOvenYLimLo.Name = "labelOvenYLimLo";
            this.labelOvenYLimLo.Size = new System.Drawing.Size(200, 20);
            this.labelOvenYLimLo.Text = "Y Lim Lo";
            this.labelOvenYLimLo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // labelOvenErrLimHi
            //
            this.labelOvenErrLimHi.Location = new System.Drawing.Point(8, 638);
            this.labelOvenErrLimHi.Name = "labelOvenErrLimHi";
            this.labelOvenErrLimHi.Size = new System.Drawing.Size(200, 20);
            this.labelOvenErrLimHi.Text = "Err Lim Hi";
            this.labelOvenErrLimHi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // labelOvenErrLimLo
            //
            this.labelOvenErrLimLo.Location = new System.Drawing.Point(8, 664);
            this.labelOvenErrLimLo.Name = "labelOvenErrLimLo";
            this.labelOvenErrLimLo.Size = new System.Drawing.Size(200, 20);
            this.labelOvenErrLimLo.Text = "Err Lim Lo";
            this.labelOvenErrLimLo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // tabPageOcxo
            //
            this.tabPageOcxo.AutoScroll = true;
            this.tabPageOcxo.Controls.Add(this.buttonReadOCXO);
            this.tabPageOcxo.Controls.Add(this.buttonWriteOCXO);
            this.tabPageOcxo.Controls.Add(this.buttonDefaultOCXO);
            this.tabPageOcxo.Controls.Add(this.textBoxOcxoAdevCurrent);
            this.tabPageOcxo.Controls.Add(this.textBoxOcxoStartupCurrent);
            this.tabPageOcxo.Controls.Add(this.textBoxOcxoHeatingTimeout);
            this.tabPageOcxo.Controls.Add(this.textBoxOcxoMinCurrentThreshold);
            this.tabPageOcxo.Controls.Add(this.textBoxOcxoPowerOnTimeout);
            this.tabPageOcxo.Name = "tabPageOcxo";
            this.tabPageOcxo.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageOcxo.Text = "OCXO";
            this.tabPageOcxo.UseVisualStyleBackColor = true;
            //
            // buttonReadOCXO
            //
            this.buttonReadOCXO.Location = new System.Drawing.Point(8, 8);
            this.buttonReadOCXO.Name = "buttonReadOCXO";
            this.buttonReadOCXO.Size = new System.Drawing.Size(90, 25);
            this.buttonReadOCXO.Text = "Read";
            this.buttonReadOCXO.UseVisualStyleBackColor = true;
            this.buttonReadOCXO.Click += new System.EventHandler(this.OnReadOCXO);
            //
            // buttonWriteOCXO
            //
            this.buttonWriteOCXO.Location = new System.Drawing.Point(104, 8);
            this.buttonWriteOCXO.Name = "buttonWriteOCXO";
            this.buttonWriteOCXO.Size = new System.Drawing.Size(90, 25);
            this.buttonWriteOCXO.Text = "Write";
            this.buttonWriteOCXO.UseVisualStyleBackColor = true;
            this.buttonWriteOCXO.Click += new System.EventHandler(this.OnWriteOCXO);
            //
            // buttonDefaultOCXO
            //
            this.buttonDefaultOCXO.Location = new System.Drawing.Point(200, 8);
            this.buttonDefaultOCXO.Name = "buttonDefaultOCXO";
            this.buttonDefaultOCXO.Size = new System.Drawing.Size(90, 25);
            this.buttonDefaultOCXO.Text = "Default";
            this.buttonDefaultOCXO.UseVisualStyleBackColor = true;
            this.buttonDefaultOCXO.Click += new System.EventHandler(this.OnDefaultOCXO);
            //
            // textBoxOcxoAdevCurrent
            //
            this.textBoxOcxoAdevCurrent.Location = new System.Drawing.Point(212, 40);
            this.textBoxOcxoAdevCurrent.Name = "textBoxOcxoAdevCurrent";
            this.textBoxOcxoAdevCurrent.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxOcxoStartupCurrent
            //
            this.textBoxOcxoStartupCurrent.Location = new System.Drawing.Point(212, 66);
            this.textBoxOcxoStartupCurrent.Name = "textBoxOcxoStartupCurrent";
            this.textBoxOcxoStartupCurrent.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxOcxoHeatingTimeout
            //
            this.textBoxOcxoHeatingTimeout.Location = new System.Drawing.Point(212, 92);
            this.textBoxOcxoHeatingTimeout.Name = "textBoxOcxoHeatingTimeout";
            this.textBoxOcxoHeatingTimeout.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxOcxoMinCurrentThreshold
            //
            this.textBoxOcxoMinCurrentThreshold.Location = new System.Drawing.Point(212, 118);
            this.textBoxOcxoMinCurrentThreshold.Name = "textBoxOcxoMinCurrentThreshold";
            this.textBoxOcxoMinCurrentThreshold.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxOcxoPowerOnTimeout
            //
            this.textBoxOcxoPowerOnTimeout.Location = new System.Drawing.Point(212, 144);
            this.textBoxOcxoPowerOnTimeout.Name = "textBoxOcxoPowerOnTimeout";
            this.textBoxOcxoPowerOnTimeout.Size = new System.Drawing.Size(110, 20);
            //
            // tabPageDfbCommon
            //
            this.tabPageDfbCommon.AutoScroll = true;
            this.tabPageDfbCommon.Controls.Add(this.buttonDfbCommonRead);
            this.tabPageDfbCommon.Controls.Add(this.buttonDfbCommonWrite);
            this.tabPageDfbCommon.Controls.Add(this.buttonDfbCommonDefault);
            this.tabPageDfbCommon.Controls.Add(this.labelDfbCommonPidRamp);
            this.tabPageDfbCommon.Controls.Add(this.labelDfbCommonPidFreq);
            this.tabPageDfbCommon.Controls.Add(this.labelDfbCommonPidFreqAltn);
            this.tabPageDfbCommon.Controls.Add(this.labelDfbCommonKp);
            this.tabPageDfbCommon.Controls.Add(this.textBoxDfbCommonKpFreq);
            this.tabPageDfbCommon.Controls.Add(this.textBoxDfbCommonKpFreqAltn);
            this.tabPageDfbCommon.Controls.Add(this.textBoxDfbCommonKpRamp);
            this.tabPageDfbCommon.Controls.Add(this.labelDfbCommonKi);
            this.tabPageDfbCommon.Controls.Add(this.textBoxDfbCommonKiFreq);
            this.tabPageDfbCommon.Controls.Add(this.textBoxDfbCommonKiFreqAltn);
            this.tabPageDfbCommon.Controls.Add(this.textBoxDfbCommonKiRamp);
            this.tabPageDfbCommon.Controls.Add(this.labelDfbCommonKd);
            this.tabPageDfbCommon.Controls.Add(this.textBoxDfbCommonKdFreq);
            this.tabPageDfbCommon.Controls.Add(this.textBoxDfbCommonKdFreqAltn);
            this.tabPageDfbCommon.Controls.Add(this.textBoxDfbCommonKdRamp);
            this.tabPageDfbCommon.Controls.Add(this.labelDfbCommonSign);
            this.tabPageDfbCommon.Controls.Add(this.textBoxDfbCommonSignFreq);
            this.tabPageDfbCommon.Controls.Add(this.textBoxDfbCommonSignFreqAltn);
            this.tabPageDfbCommon.Controls.Add(this.textBoxDfbCommonSignRamp);
            this.tabPageDfbCommon.Controls.Add(this.labelDfbCommonFPoint);
            this.tabPageDfbCommon.Controls.Add(this.textBoxDfbCommonFPointFreq);
            this.tabPageDfbCommon.Controls.Add(this.textBoxDfbCommonFPointFreqAltn);
            this.tabPageDfbCommon.Controls.Add(this.textBoxDfbCommonFPointRamp);
            this.tabPageDfbCommon.Controls.Add(this.labelDfbCommonMinT);
            this.tabPageDfbCommon.Controls.Add(this.textBoxDfbCommonMinT);
            this.tabPageDfbCommon.Controls.Add(this.labelDfbCommonMaxT);
            this.tabPageDfbCommon.Controls.Add(this.textBoxDfbCommonMaxT);
            this.tabPageDfbCommon.Controls.Add(this.labelDfbCommonErrTThreshold);
            this.tabPageDfbCommon.Controls.Add(this.textBoxDfbCommonErrTThreshold);
            this.tabPageDfbCommon.Controls.Add(this.labelDfbCommonDdsFreq);
            this.tabPageDfbCommon.Controls.Add(this.textBoxDfbCommonDdsFreq);
            this.tabPageDfbCommon.Controls.Add(this.labelDfbCommonDdsPhase);
            this.tabPageDfbCommon.Controls.Add(this.textBoxDfbCommonDdsPhase);
            this.tabPageDfbCommon.Controls.Add(this.labelDfbCommonModulationAmplitude);
            this.tabPageDfbCommon.Controls.Add(this.textBoxDfbCommonModulationAmplitude);
            this.tabPageDfbCommon.Controls.Add(this.labelDfbCommonWarmUpTempo);
            this.tabPageDfbCommon.Controls.Add(this.textBoxDfbCommonWarmUpTempo);
            this.tabPageDfbCommon.Controls.Add(this.labelDfbCommonDfbAdjustThreshold);
            this.tabPageDfbCommon.Controls.Add(this.textBoxDfbCommonDfbAdjustThreshold);
            this.tabPageDfbCommon.Controls.Add(this.labelDfbCommonR0Tec);
            this.tabPageDfbCommon.Controls.Add(this.textBoxDfbCommonR0Tec1);
            this.tabPageDfbCommon.Controls.Add(this.textBoxDfbCommonR0Tec2);
            this.tabPageDfbCommon.Controls.Add(this.labelDfbCommonBetaTec);
            this.tabPageDfbCommon.Controls.Add(this.textBoxDfbCommonBetaTec1);
            this.tabPageDfbCommon.Controls.Add(this.textBoxDfbCommonBetaTec2);
            this.tabPageDfbCommon.Controls.Add(this.labelDfbCommonT0Tec);
            this.tabPageDfbCommon.Controls.Add(this.textBoxDfbCommonT0Tec1);
            this.tabPageDfbCommon.Controls.Add(this.textBoxDfbCommonT0Tec2);
            this.tabPageDfbCommon.Controls.Add(this.labelDfbCommonPeakToPeak);
            this.tabPageDfbCommon.Controls.Add(this.textBoxDfbCommonPeakToPeak1);
            this.tabPageDfbCommon.Controls.Add(this.textBoxDfbCommonPeakToPeak2);
            this.tabPageDfbCommon.Controls.Add(this.labelDfbCommonTECILimCool);
            this.tabPageDfbCommon.Controls.Add(this.textBoxDfbCommonTECILimCool1);
            this.tabPageDfbCommon.Controls.Add(this.textBoxDfbCommonTECILimCool2);
            this.tabPageDfbCommon.Controls.Add(this.labelDfbCommonTECILimHeat);
            this.tabPageDfbCommon.Controls.Add(this.textBoxDfbCommonTECILimHeat1);
            this.tabPageDfbCommon.Controls.Add(this.textBoxDfbCommonTECILimHeat2);
            this.tabPageDfbCommon.Controls.Add(this.textBoxDfbCommonYLimHiRamp);
            this.tabPageDfbCommon.Controls.Add(this.textBoxDfbCommonYLimHiFreq);
            this.tabPageDfbCommon.Controls.Add(this.textBoxDfbCommonYLimHiFreqAltn);
            this.tabPageDfbCommon.Controls.Add(this.labelDfbCommonYLimHi);
            this.tabPageDfbCommon.Controls.Add(this.textBoxDfbCommonYLimLoRamp);
            this.tabPageDfbCommon.Controls.Add(this.textBoxDfbCommonYLimLoFreq);
            this.tabPageDfbCommon.Controls.Add(this.textBoxDfbCommonYLimLoFreqAltn);
            this.tabPageDfbCommon.Controls.Add(this.labelDfbCommonYLimLo);
            this.tabPageDfbCommon.Controls.Add(this.textBoxDfbCommonErrLimHiRamp);
            this.tabPageDfbCommon.Controls.Add(this.textBoxDfbCommonErrLimHiFreq);
            this.tabPageDfbCommon.Controls.Add(this.textBoxDfbCommonErrLimHiFreqAltn);
            this.tabPageDfbCommon.Controls.Add(this.labelDfbCommonErrLimHi);
            this.tabPageDfbCommon.Controls.Add(this.textBoxDfbCommonErrLimLoRamp);
            this.tabPageDfbCommon.Controls.Add(this.textBoxDfbCommonErrLimLoFreq);
            this.tabPageDfbCommon.Controls.Add(this.textBoxDfbCommonErrLimLoFreqAltn);
            this.tabPageDfbCommon.Controls.Add(this.labelDfbCommonErrLimLo);
            this.tabPageDfbCommon.Name = "tabPageDfbCommon";
            this.tabPageDfbCommon.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDfbCommon.Text = "DFB Common";
            this.tabPageDfbCommon.UseVisualStyleBackColor = true;
            //
            // buttonDfbCommonRead
            //
            this.buttonDfbCommonRead.Location = new System.Drawing.Point(8, 8);
            this.buttonDfbCommonRead.Name = "buttonDfbCommonRead";
            this.buttonDfbCommonRead.Size = new System.Drawing.Size(90, 25);
            this.buttonDfbCommonRead.Text = "Read";
            this.buttonDfbCommonRead.UseVisualStyleBackColor = true;
            this.buttonDfbCommonRead.Click += new System.EventHandler(this.OnReadDfbCommon);
            //
            // buttonDfbCommonWrite
            //
            this.buttonDfbCommonWrite.Location = new System.Drawing.Point(104, 8);
            this.buttonDfbCommonWrite.Name = "buttonDfbCommonWrite";
            this.buttonDfbCommonWrite.Size = new System.Drawing.Size(90, 25);
            this.buttonDfbCommonWrite.Text = "Write";
            this.buttonDfbCommonWrite.UseVisualStyleBackColor = true;
            this.buttonDfbCommonWrite.Click += new System.EventHandler(this.OnWriteDfbCommon);
            //
            // buttonDfbCommonDefault
            //
            this.buttonDfbCommonDefault.Location = new System.Drawing.Point(200, 8);
            this.buttonDfbCommonDefault.Name = "buttonDfbCommonDefault";
            this.buttonDfbCommonDefault.Size = new System.Drawing.Size(90, 25);
            this.buttonDfbCommonDefault.Text = "Default";
            this.buttonDfbCommonDefault.UseVisualStyleBackColor = true;
            this.buttonDfbCommonDefault.Click += new System.EventHandler(this.OnDefaultDfbCommon);
            //
            // labelDfbCommonPidRamp
            //
            this.labelDfbCommonPidRamp.Location = new System.Drawing.Point(8, 40);
            this.labelDfbCommonPidRamp.Name = "labelDfbCommonPidRamp";
            this.labelDfbCommonPidRamp.Size = new System.Drawing.Size(200, 20);
            this.labelDfbCommonPidRamp.Text = "Pid Ramp";
            this.labelDfbCommonPidRamp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // labelDfbCommonPidFreq
            //
            this.labelDfbCommonPidFreq.Location = new System.Drawing.Point(8, 66);
            this.labelDfbCommonPidFreq.Name = "labelDfbCommonPidFreq";
            this.labelDfbCommonPidFreq.Size = new System.Drawing.Size(200, 20);
            this.labelDfbCommonPidFreq.Text = "Pid Freq";
            this.labelDfbCommonPidFreq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // labelDfbCommonPidFreqAltn
            //
            this.labelDfbCommonPidFreqAltn.Location = new System.Drawing.Point(8, 92);
            this.labelDfbCommonPidFreqAltn.Name = "labelDfbCommonPidFreqAltn";
            this.labelDfbCommonPidFreqAltn.Size = new System.Drawing.Size(200, 20);
            this.labelDfbCommonPidFreqAltn.Text = "Pid Freq Altn";
            this.labelDfbCommonPidFreqAltn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // labelDfbCommonKp
            //
            this.labelDfbCommonKp.Location = new System.Drawing.Point(8, 118);
            this.labelDfbCommonKp.Name = "labelDfbCommonKp";
            this.labelDfbCommonKp.Size = new System.Drawing.Size(200, 20);
            this.labelDfbCommonKp.Text = "Kp";
            this.labelDfbCommonKp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxDfbCommonKpFreq
            //
            this.textBoxDfbCommonKpFreq.Location = new System.Drawing.Point(212, 118);
            this.textBoxDfbCommonKpFreq.Name = "textBoxDfbCommonKpFreq";
            this.textBoxDfbCommonKpFreq.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxDfbCommonKpFreqAltn
            //
            this.textBoxDfbCommonKpFreqAltn.Location = new System.Drawing.Point(327, 118);
            this.textBoxDfbCommonKpFreqAltn.Name = "textBoxDfbCommonKpFreqAltn";
            this.textBoxDfbCommonKpFreqAltn.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxDfbCommonKpRamp
            //
            this.textBoxDfbCommonKpRamp.Location = new System.Drawing.Point(442, 118);
            this.textBoxDfbCommonKpRamp.Name = "textBoxDfbCommonKpRamp";
            this.textBoxDfbCommonKpRamp.Size = new System.Drawing.Size(110, 20);
            //
            // labelDfbCommonKi
            //
            this.labelDfbCommonKi.Location = new System.Drawing.Point(8, 144);
            this.labelDfbCommonKi.Name = "labelDfbCommonKi";
            this.labelDfbCommonKi.Size = new System.Drawing.Size(200, 20);
            this.labelDfbCommonKi.Text = "Ki";
            this.labelDfbCommonKi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxDfbCommonKiFreq
            //
            this.textBoxDfbCommonKiFreq.Location = new System.Drawing.Point(212, 144);
            this.textBoxDfbCommonKiFreq.Name = "textBoxDfbCommonKiFreq";
            this.textBoxDfbCommonKiFreq.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxDfbCommonKiFreqAltn
            //
            this.textBoxDfbCommonKiFreqAltn.Location = new System.Drawing.Point(327, 144);
            this.textBoxDfbCommonKiFreqAltn.Name = "textBoxDfbCommonKiFreqAltn";
            this.textBoxDfbCommonKiFreqAltn.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxDfbCommonKiRamp
            //
            this.textBoxDfbCommonKiRamp.Location = new System.Drawing.Point(442, 144);
            this.textBoxDfbCommonKiRamp.Name = "textBoxDfbCommonKiRamp";
            this.textBoxDfbCommonKiRamp.Size = new System.Drawing.Size(110, 20);
            //
            // labelDfbCommonKd
            //
            this.labelDfbCommonKd.Location = new System.Drawing.Point(8, 170);
            this.labelDfbCommonKd.Name = "labelDfbCommonKd";
            this.labelDfbCommonKd.Size = new System.Drawing.Size(200, 20);
            this.labelDfbCommonKd.Text = "Kd";
            this.labelDfbCommonKd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxDfbCommonKdFreq
            //
            this.textBoxDfbCommonKdFreq.Location = new System.Drawing.Point(212, 170);
            this.textBoxDfbCommonKdFreq.Name = "textBoxDfbCommonKdFreq";
            this.textBoxDfbCommonKdFreq.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxDfbCommonKdFreqAltn
            //
            this.textBoxDfbCommonKdFreqAltn.Location = new System.Drawing.Point(327, 170);
            this.textBoxDfbCommonKdFreqAltn.Name = "textBoxDfbCommonKdFreqAltn";
            this.textBoxDfbCommonKdFreqAltn.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxDfbCommonKdRamp
            //
            this.textBoxDfbCommonKdRamp.Location = new System.Drawing.Point(442, 170);
            this.textBoxDfbCommonKdRamp.Name = "textBoxDfbCommonKdRamp";
            this.textBoxDfbCommonKdRamp.Size = new System.Drawing.Size(110, 20);
            //
            // labelDfbCommonSign
            //
            this.labelDfbCommonSign.Location = new System.Drawing.Point(8, 196);
            this.labelDfbCommonSign.Name = "labelDfbCommonSign";
            this.labelDfbCommonSign.Size = new System.Drawing.Size(200, 20);
            this.labelDfbCommonSign.Text = "Sign";
            this.labelDfbCommonSign.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxDfbCommonSignFreq
            //
            this.textBoxDfbCommonSignFreq.Location = new System.Drawing.Point(212, 196);
            this.textBoxDfbCommonSignFreq.Name = "textBoxDfbCommonSignFreq";
            this.textBoxDfbCommonSignFreq.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxDfbCommonSignFreqAltn
            //
            this.textBoxDfbCommonSignFreqAltn.Location = new System.Drawing.Point(327, 196);
            this.textBoxDfbCommonSignFreqAltn.Name = "textBoxDfbCommonSignFreqAltn";
            this.textBoxDfbCommonSignFreqAltn.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxDfbCommonSignRamp
            //
            this.textBoxDfbCommonSignRamp.Location = new System.Drawing.Point(442, 196);
            this.textBoxDfbCommonSignRamp.Name = "textBoxDfbCommonSignRamp";
            this.textBoxDfbCommonSignRamp.Size = new System.Drawing.Size(110, 20);
            //
            // labelDfbCommonFPoint
            //
            this.labelDfbCommonFPoint.Location = new System.Drawing.Point(8, 222);
            this.labelDfbCommonFPoint.Name = "labelDfbCommonFPoint";
            this.labelDfbCommonFPoint.Size = new System.Drawing.Size(200, 20);
            this.labelDfbCommonFPoint.Text = "F Point";
            this.labelDfbCommonFPoint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxDfbCommonFPointFreq
            //
            this.textBoxDfbCommonFPointFreq.Location = new System.Drawing.Point(212, 222);
            this.textBoxDfbCommonFPointFreq.Name = "textBoxDfbCommonFPointFreq";
            this.textBoxDfbCommonFPointFreq.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxDfbCommonFPointFreqAltn
            //
            this.textBoxDfbCommonFPointFreqAltn.Location = new System.Drawing.Point(327, 222);
            this.textBoxDfbCommonFPointFreqAltn.Name = "textBoxDfbCommonFPointFreqAltn";
            this.textBoxDfbCommonFPointFreqAltn.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxDfbCommonFPointRamp
            //
            this.textBoxDfbCommonFPointRamp.Location = new System.Drawing.Point(442, 222);
            this.textBoxDfbCommonFPointRamp.Name = "textBoxDfbCommonFPointRamp";
            this.textBoxDfbCommonFPointRamp.Size = new System.Drawing.Size(110, 20);
            //
            // labelDfbCommonMinT
            //
            this.labelDfbCommonMinT.Location = new System.Drawing.Point(8, 248);
            this.labelDfbCommonMinT.Name = "labelDfbCommonMinT";
            this.labelDfbCommonMinT.Size = new System.Drawing.Size(200, 20);
            this.labelDfbCommonMinT.Text = "Min T";
            this.labelDfbCommonMinT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxDfbCommonMinT
            //
            this.textBoxDfbCommonMinT.Location = new System.Drawing.Point(212, 248);
            this.textBoxDfbCommonMinT.Name = "textBoxDfbCommonMinT";
            this.textBoxDfbCommonMinT.Size = new System.Drawing.Size(110, 20);
            //
            // labelDfbCommonMaxT
            //
            this.labelDfbCommonMaxT.Location = new System.Drawing.Point(8, 274);
            this.labelDfbCommonMaxT.Name = "labelDfbCommonMaxT";
            this.labelDfbCommonMaxT.Size = new System.Drawing.Size(200, 20);
            this.labelDfbCommonMaxT.Text = "Max T";
            this.labelDfbCommonMaxT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxDfbCommonMaxT
            //
            this.textBoxDfbCommonMaxT.Location = new System.Drawing.Point(212, 274);
            this.textBoxDfbCommonMaxT.Name = "textBoxDfbCommonMaxT";
            this.textBoxDfbCommonMaxT.Size = new System.Drawing.Size(110, 20);
            //
            // labelDfbCommonErrTThreshold
            //
            this.labelDfbCommonErrTThreshold.Location = new System.Drawing.Point(8, 300);
            this.labelDfbCommonErrTThreshold.Name = "labelDfbCommonErrTThreshold";
            this.labelDfbCommonErrTThreshold.Size = new System.Drawing.Size(200, 20);
            this.labelDfbCommonErrTThreshold.Text = "Err T Threshold";
            this.labelDfbCommonErrTThreshold.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxDfbCommonErrTThreshold
            //
            this.textBoxDfbCommonErrTThreshold.Location = new System.Drawing.Point(212, 300);
            this.textBoxDfbCommonErrTThreshold.Name = "textBoxDfbCommonErrTThreshold";
            this.textBoxDfbCommonErrTThreshold.Size = new System.Drawing.Size(110, 20);
            //
            // labelDfbCommonDdsFreq
            //
            this.labelDfbCommonDdsFreq.Location = new System.Drawing.Point(8, 326);
            this.labelDfbCommonDdsFreq.Name = "labelDfbCommonDdsFreq";
            this.labelDfbCommonDdsFreq.Size = new System.Drawing.Size(200, 20);
            this.labelDfbCommonDdsFreq.Text = "Dds Freq";
            this.labelDfbCommonDdsFreq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxDfbCommonDdsFreq
            //
            this.textBoxDfbCommonDdsFreq.Location = new System.Drawing.Point(212, 326);
            this.textBoxDfbCommonDdsFreq.Name = "textBoxDfbCommonDdsFreq";
            this.textBoxDfbCommonDdsFreq.Size = new System.Drawing.Size(110, 20);
            //
            // labelDfbCommonDdsPhase
            //
            this.labelDfbCommonDdsPhase.Location = new System.Drawing.Point(8, 352);
            this.labelDfbCommonDdsPhase.Name = "labelDfbCommonDdsPhase";
            this.labelDfbCommonDdsPhase.Size = new System.Drawing.Size(200, 20);
            this.labelDfbCommonDdsPhase.Text = "Dds Phase";
            this.labelDfbCommonDdsPhase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxDfbCommonDdsPhase
            //
            this.textBoxDfbCommonDdsPhase.Location = new System.Drawing.Point(212, 352);
            this.textBoxDfbCommonDdsPhase.Name = "textBoxDfbCommonDdsPhase";
            this.textBoxDfbCommonDdsPhase.Size = new System.Drawing.Size(110, 20);
            //
            // labelDfbCommonModulationAmplitude
            //
            this.labelDfbCommonModulationAmplitude.Location = new System.Drawing.Point(8, 378);
            this.labelDfbCommonModulationAmplitude.Name = "labelDfbCommonModulationAmplitude";
            this.labelDfbCommonModulationAmplitude.Size = new System.Drawing.Size(200, 20);
            this.labelDfbCommonModulationAmplitude.Text = "Modulation Amplitude";
            this.labelDfbCommonModulationAmplitude.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxDfbCommonModulationAmplitude
            //
            this.textBoxDfbCommonModulationAmplitude.Location = new System.Drawing.Point(212, 378);
            this.textBoxDfbCommonModulationAmplitude.Name = "textBoxDfbCommonModulationAmplitude";
            this.textBoxDfbCommonModulationAmplitude.Size = new System.Drawing.Size(110, 20);
            //
            // labelDfbCommonWarmUpTempo
            //
            this.labelDfbCommonWarmUpTempo.Location = new System.Drawing.Point(8, 404);
            this.labelDfbCommonWarmUpTempo.Name = "labelDfbCommonWarmUpTempo";
            this.labelDfbCommonWarmUpTempo.Size = new System.Drawing.Size(200, 20);
            this.labelDfbCommonWarmUpTempo.Text = "Warm Up Tempo";
            this.labelDfbCommonWarmUpTempo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxDfbCommonWarmUpTempo
            //
            this.textBoxDfbCommonWarmUpTempo.Location = new System.Drawing.Point(212, 404);
            this.textBoxDfbCommonWarmUpTempo.Name = "textBoxDfbCommonWarmUpTempo";
            this.textBoxDfbCommonWarmUpTempo.Size = new System.Drawing.Size(110, 20);
            //
            // labelDfbCommonDfbAdjustThreshold
            //
            this.labelDfbCommonDfbAdjustThreshold.Location = new System.Drawing.Point(8, 430);
            this.labelDfbCommonDfbAdjustThreshold.Name = "labelDfbCommonDfbAdjustThreshold";
            this.labelDfbCommonDfbAdjustThreshold.Size = new System.Drawing.Size(200, 20);
            this.labelDfbCommonDfbAdjustThreshold.Text = "Dfb Adjust Threshold";
            this.labelDfbCommonDfbAdjustThreshold.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxDfbCommonDfbAdjustThreshold
            //
            this.textBoxDfbCommonDfbAdjustThreshold.Location = new System.Drawing.Point(212, 430);
            this.textBoxDfbCommonDfbAdjustThreshold.Name = "textBoxDfbCommonDfbAdjustThreshold";
            this.textBoxDfbCommonDfbAdjustThreshold.Size = new System.Drawing.Size(110, 20);
            //
            // labelDfbCommonR0Tec
            //
            this.labelDfbCommonR0Tec.Location = new System.Drawing.Point(8, 456);
            this.labelDfbCommonR0Tec.Name = "labelDfbCommonR0Tec";
            this.labelDfbCommonR0Tec.Size = new System.Drawing.Size(200, 20);
            this.labelDfbCommonR0Tec.Text = "R0 Tec";
            this.labelDfbCommonR0Tec.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxDfbCommonR0Tec1
            //
            this.textBoxDfbCommonR0Tec1.Location = new System.Drawing.Point(212, 456);
            this.textBoxDfbCommonR0Tec1.Name = "textBoxDfbCommonR0Tec1";
            this.textBoxDfbCommonR0Tec1.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxDfbCommonR0Tec2
            //
            this.textBoxDfbCommonR0Tec2.Location = new System.Drawing.Point(327, 456);
            this.textBoxDfbCommonR0Tec2.Name = "textBoxDfbCommonR0Tec2";
            this.textBoxDfbCommonR0Tec2.Size = new System.Drawing.Size(110, 20);
            //
            // labelDfbCommonBetaTec
            //
            this.labelDfbCommonBetaTec.Location = new System.Drawing.Point(8, 482);
            this.labelDfbCommonBetaTec.Name = "labelDfbCommonBetaTec";
            this.labelDfbCommonBetaTec.Size = new System.Drawing.Size(200, 20);
            this.labelDfbCommonBetaTec.Text = "Beta Tec";
            this.labelDfbCommonBetaTec.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxDfbCommonBetaTec1
            //
            this.textBoxDfbCommonBetaTec1.Location = new System.Drawing.Point(212, 482);
            this.textBoxDfbCommonBetaTec1.Name = "textBoxDfbCommonBetaTec1";
            this.textBoxDfbCommonBetaTec1.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxDfbCommonBetaTec2
            //
            this.textBoxDfbCommonBetaTec2.Location = new System.Drawing.Point(327, 482);
            this.textBoxDfbCommonBetaTec2.Name = "textBoxDfbCommonBetaTec2";
            this.textBoxDfbCommonBetaTec2.Size = new System.Drawing.Size(110, 20);
            //
            // labelDfbCommonT0Tec
            //
            this.labelDfbCommonT0Tec.Location = new System.Drawing.Point(8, 508);
            this.labelDfbCommonT0Tec.Name = "labelDfbCommonT0Tec";
            this.labelDfbCommonT0Tec.Size = new System.Drawing.Size(200, 20);
            this.labelDfbCommonT0Tec.Text = "T0 Tec";
            this.labelDfbCommonT0Tec.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxDfbCommonT0Tec1
            //
            this.textBoxDfbCommonT0Tec1.Location = new System.Drawing.Point(212, 508);
            this.textBoxDfbCommonT0Tec1.Name = "textBoxDfbCommonT0Tec1";
            this.textBoxDfbCommonT0Tec1.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxDfbCommonT0Tec2
            //
            this.textBoxDfbCommonT0Tec2.Location = new System.Drawing.Point(327, 508);
            this.textBoxDfbCommonT0Tec2.Name = "textBoxDfbCommonT0Tec2";
            this.textBoxDfbCommonT0Tec2.Size = new System.Drawing.Size(110, 20);
            //
            // labelDfbCommonPeakToPeak
            //
            this.labelDfbCommonPeakToPeak.Location = new System.Drawing.Point(8, 534);
            this.labelDfbCommonPeakToPeak.Name = "labelDfbCommonPeakToPeak";
            this.labelDfbCommonPeakToPeak.Size = new System.Drawing.Size(200, 20);
            this.labelDfbCommonPeakToPeak.Text = "Peak To Peak";
            this.labelDfbCommonPeakToPeak.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxDfbCommonPeakToPeak1
            //
            this.textBoxDfbCommonPeakToPeak1.Location = new System.Drawing.Point(212, 534);
            this.textBoxDfbCommonPeakToPeak1.Name = "textBoxDfbCommonPeakToPeak1";
            this.textBoxDfbCommonPeakToPeak1.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxDfbCommonPeakToPeak2
            //
            this.textBoxDfbCommonPeakToPeak2.Location = new System.Drawing.Point(327, 534);
            this.textBoxDfbCommonPeakToPeak2.Name = "textBoxDfbCommonPeakToPeak2";
            this.textBoxDfbCommonPeakToPeak2.Size = new System.Drawing.Size(110, 20);
            //
            // labelDfbCommonTECILimCool
            //
            this.labelDfbCommonTECILimCool.Location = new System.Drawing.Point(8, 560);
            this.labelDfbCommonTECILimCool.Name = "labelDfbCommonTECILimCool";
            this.labelDfbCommonTECILimCool.Size = new System.Drawing.Size(200, 20);
            this.labelDfbCommonTECILimCool.Text = "TECI Lim Cool";
            this.labelDfbCommonTECILimCool.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxDfbCommonTECILimCool1
            //
            this.textBoxDfbCommonTECILimCool1.Location = new System.Drawing.Point(212, 560);
            this.textBoxDfbCommonTECILimCool1.Name = "textBoxDfbCommonTECILimCool1";
            this.textBoxDfbCommonTECILimCool1.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxDfbCommonTECILimCool2
            //
            this.textBoxDfbCommonTECILimCool2.Location = new System.Drawing.Point(327, 560);
            this.textBoxDfbCommonTECILimCool2.Name = "textBoxDfbCommonTECILimCool2";
            this.textBoxDfbCommonTECILimCool2.Size = new System.Drawing.Size(110, 20);
            //
            // labelDfbCommonTECILimHeat
            //
            this.labelDfbCommonTECILimHeat.Location = new System.Drawing.Point(8, 586);
            this.labelDfbCommonTECILimHeat.Name = "labelDfbCommonTECILimHeat";
            this.labelDfbCommonTECILimHeat.Size = new System.Drawing.Size(200, 20);
            this.labelDfbCommonTECILimHeat.Text = "TECI Lim Heat";
            this.labelDfbCommonTECILimHeat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxDfbCommonTECILimHeat1
            //
            this.textBoxDfbCommonTECILimHeat1.Location = new System.Drawing.Point(212, 586);
            this.textBoxDfbCommonTECILimHeat1.Name = "textBoxDfbCommonTECILimHeat1";
            this.textBoxDfbCommonTECILimHeat1.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxDfbCommonTECILimHeat2
            //
            this.textBoxDfbCommonTECILimHeat2.Location = new System.Drawing.Point(327, 586);
            this.textBoxDfbCommonTECILimHeat2.Name = "textBoxDfbCommonTECILimHeat2";
            this.textBoxDfbCommonTECILimHeat2.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxDfbCommonYLimHiRamp
            //
            this.textBoxDfbCommonYLimHiRamp.Location = new System.Drawing.Point(212, 612);
            this.textBoxDfbCommonYLimHiRamp.Name = "textBoxDfbCommonYLimHiRamp";
            this.textBoxDfbCommonYLimHiRamp.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxDfbCommonYLimHiFreq
            //
            this.textBoxDfbCommonYLimHiFreq.Location = new System.Drawing.Point(212, 638);
            this.textBoxDfbCommonYLimHiFreq.Name = "textBoxDfbCommonYLimHiFreq";
            this.textBoxDfbCommonYLimHiFreq.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxDfbCommonYLimHiFreqAltn
            //
            this.textBoxDfbCommonYLimHiFreqAltn.Location = new System.Drawing.Point(212, 664);
            this.textBoxDfbCommonYLimHiFreqAltn.Name = "textBoxDfbCommonYLimHiFreqAltn";
            this.textBoxDfbCommonYLimHiFreqAltn.Size = new System.Drawing.Size(110, 20);
            //
            // labelDfbCommonYLimHi
            //
            this.labelDfbCommonYLimHi.Location = new System.Drawing.Point(8, 690);
            this.labelDfbCommonYLimHi.Name = "labelDfbCommonYLimHi";
            this.labelDfbCommonYLimHi.Size = new System.Drawing.Size(200, 20);
            this.labelDfbCommonYLimHi.Text = "Y Lim Hi";
            this.labelDfbCommonYLimHi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxDfbCommonYLimLoRamp
            //
            this.textBoxDfbCommonYLimLoRamp.Location = new System.Drawing.Point(212, 716);
            this.textBoxDfbCommonYLimLoRamp.Name = "textBoxDfbCommonYLimLoRamp";
            this.textBoxDfbCommonYLimLoRamp.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxDfbCommonYLimLoFreq
            //
            this.textBoxDfbCommonYLimLoFreq.Location = new System.Drawing.Point(212, 742);
            this.textBoxDfbCommonYLimLoFreq.Name = "textBoxDfbCommonYLimLoFreq";
            this.textBoxDfbCommonYLimLoFreq.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxDfbCommonYLimLoFreqAltn
            //
            this.textBoxDfbCommonYLimLoFreqAltn.Location = new System.Drawing.Point(212, 768);
            this.textBoxDfbCommonYLimLoFreqAltn.Name = "textBoxDfbCommonYLimLoFreqAltn";
            this.textBoxDfbCommonYLimLoFreqAltn.Size = new System.Drawing.Size(110, 20);
            //
            // labelDfbCommonYLimLo
            //
            this.labelDfbCommonYLimLo.Location = new System.Drawing.Point(8, 794);
            this.labelDfbCommonYLimLo.Name = "labelDfbCommonYLimLo";
            this.labelDfbCommonYLimLo.Size = new System.Drawing.Size(200, 20);
            this.labelDfbCommonYLimLo.Text = "Y Lim Lo";
            this.labelDfbCommonYLimLo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxDfbCommonErrLimHiRamp
            //
            this.textBoxDfbCommonErrLimHiRamp.Location = new System.Drawing.Point(212, 820);
            this.textBoxDfbCommonErrLimHiRamp.Name = "textBoxDfbCommonErrLimHiRamp";
            this.textBoxDfbCommonErrLimHiRamp.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxDfbCommonErrLimHiFreq
            //
            this.textBoxDfbCommonErrLimHiFreq.Location = new System.Drawing.Point(212, 846);
            this.textBoxDfbCommonErrLimHiFreq.Name = "textBoxDfbCommonErrLimHiFreq";
            this.textBoxDfbCommonErrLimHiFreq.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxDfbCommonErrLimHiFreqAltn
            //
            this.textBoxDfbCommonErrLimHiFreqAltn.Location = new System.Drawing.Point(212, 872);
            this.textBoxDfbCommonErrLimHiFreqAltn.Name = "textBoxDfbCommonErrLimHiFreqAltn";
            this.textBoxDfbCommonErrLimHiFreqAltn.Size = new System.Drawing.Size(110, 20);
            //
            // labelDfbCommonErrLimHi
            //
            this.labelDfbCommonErrLimHi.Location = new System.Drawing.Point(8, 898);
            this.labelDfbCommonErrLimHi.Name = "labelDfbCommonErrLimHi";
            this.labelDfbCommonErrLimHi.Size = new System.Drawing.Size(200, 20);
            this.labelDfbCommonErrLimHi.Text = "Err Lim Hi";
            this.labelDfbCommonErrLimHi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxDfbCommonErrLimLoRamp
            //
            this.textBoxDfbCommonErrLimLoRamp.Location = new System.Drawing.Point(212, 924);
            this.textBoxDfbCommonErrLimLoRamp.Name = "textBoxDfbCommonErrLimLoRamp";
            this.textBoxDfbCommonErrLimLoRamp.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxDfbCommonErrLimLoFreq
            //
            this.textBoxDfbCommonErrLimLoFreq.Location = new System.Drawing.Point(212, 950);
            this.textBoxDfbCommonErrLimLoFreq.Name = "textBoxDfbCommonErrLimLoFreq";
            this.textBoxDfbCommonErrLimLoFreq.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxDfbCommonErrLimLoFreqAltn
            //
            this.textBoxDfbCommonErrLimLoFreqAltn.Location = new System.Drawing.Point(212, 976);
            this.textBoxDfbCommonErrLimLoFreqAltn.Name = "textBoxDfbCommonErrLimLoFreqAltn";
            this.textBoxDfbCommonErrLimLoFreqAltn.Size = new System.Drawing.Size(110, 20);
            //
            // labelDfbCommonErrLimLo
            //
            this.labelDfbCommonErrLimLo.Location = new System.Drawing.Point(8, 1002);
            this.labelDfbCommonErrLimLo.Name = "labelDfbCommonErrLimLo";
            this.labelDfbCommonErrLimLo.Size = new System.Drawing.Size(200, 20);
            this.labelDfbCommonErrLimLo.Text = "Err Lim Lo";
            this.labelDfbCommonErrLimLo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // tabPagePdu
            //
            this.tabPagePdu.AutoScroll = true;
            this.tabPagePdu.Controls.Add(this.buttonReadPDU);
            this.tabPagePdu.Controls.Add(this.buttonWritePDU);
            this.tabPagePdu.Controls.Add(this.buttonDefaultPDU);
            this.tabPagePdu.Controls.Add(this.labelPduZoneAGain);
            this.tabPagePdu.Controls.Add(this.textBoxPduZoneAGain);
            this.tabPagePdu.Name = "tabPagePdu";
            this.tabPagePdu.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePdu.Text = "PDU";
            this.tabPagePdu.UseVisualStyleBackColor = true;
            //
            // buttonReadPDU
            //
            this.buttonReadPDU.Location = new System.Drawing.Point(8, 8);
            this.buttonReadPDU.Name = "buttonReadPDU";
            this.buttonReadPDU.Size = new System.Drawing.Size(90, 25);
            this.buttonReadPDU.Text = "Read";
            this.buttonReadPDU.UseVisualStyleBackColor = true;
            this.buttonReadPDU.Click += new System.EventHandler(this.OnReadPDU);
            //
            // buttonWritePDU
            //
            this.buttonWritePDU.Location = new System.Drawing.Point(104, 8);
            this.buttonWritePDU.Name = "buttonWritePDU";
            this.buttonWritePDU.Size = new System.Drawing.Size(90, 25);
            this.buttonWritePDU.Text = "Write";
            this.buttonWritePDU.UseVisualStyleBackColor = true;
            this.buttonWritePDU.Click += new System.EventHandler(this.OnWritePDU);
            //
            // buttonDefaultPDU
            //
            this.buttonDefaultPDU.Location = new System.Drawing.Point(200, 8);
            this.buttonDefaultPDU.Name = "buttonDefaultPDU";
            this.buttonDefaultPDU.Size = new System.Drawing.Size(90, 25);
            this.buttonDefaultPDU.Text = "Default";
            this.buttonDefaultPDU.UseVisualStyleBackColor = true;
            this.buttonDefaultPDU.Click += new System.EventHandler(this.OnDefaultPDU);
            //
            // labelPduZoneAGain
            //
            this.labelPduZoneAGain.Location = new System.Drawing.Point(8, 40);
            this.labelPduZoneAGain.Name = "labelPduZoneAGain";
            this.labelPduZoneAGain.Size = new System.Drawing.Size(200, 20);
            this.labelPduZoneAGain.Text = "Zone A Gain";
            this.labelPduZoneAGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxPduZoneAGain
            //
            this.textBoxPduZoneAGain.Location = new System.Drawing.Point(212, 40);
            this.textBoxPduZoneAGain.Name = "textBoxPduZoneAGain";
            this.textBoxPduZoneAGain.Size = new System.Drawing.Size(110, 20);
            //
            // tabPageDfbSpecifics
            //
            this.tabPageDfbSpecifics.AutoScroll = true;
            this.tabPageDfbSpecifics.Controls.Add(this.buttonDfbSpecificsRead);
            this.tabPageDfbSpecifics.Controls.Add(this.buttonDfbSpecificsWrite);
            this.tabPageDfbSpecifics.Controls.Add(this.buttonDfbSpecificsDefault);
            this.tabPageDfbSpecifics.Controls.Add(this.labelDfbSpecificsDfbNumberWarmUp);
            this.tabPageDfbSpecifics.Controls.Add(this.textBoxDfbSpecificsDfbNumberWarmUp);
            this.tabPageDfbSpecifics.Controls.Add(this.labelDfbSpecificsDfb1TecGain);
            this.tabPageDfbSpecifics.Controls.Add(this.textBoxDfbSpecificsDfb1TecGain);
            this.tabPageDfbSpecifics.Controls.Add(this.labelDfbSpecificsDfb1Current);
            this.tabPageDfbSpecifics.Controls.Add(this.textBoxDfbSpecificsDfb1CurrentFinal);
            this.tabPageDfbSpecifics.Controls.Add(this.textBoxDfbSpecificsDfb1CurrentIntermediate);
            this.tabPageDfbSpecifics.Controls.Add(this.labelDfbSpecificsDfb1Intermediate);
            this.tabPageDfbSpecifics.Controls.Add(this.labelDfbSpecificsDfb1Final);
            this.tabPageDfbSpecifics.Controls.Add(this.labelDfbSpecificsDfb1Temp);
            this.tabPageDfbSpecifics.Controls.Add(this.textBoxDfbSpecificsDfb1TempFinal);
            this.tabPageDfbSpecifics.Controls.Add(this.textBoxDfbSpecificsDfb1TempIntermediate);
            this.tabPageDfbSpecifics.Controls.Add(this.labelDfbSpecificsDfb1CurrentSteering);
            this.tabPageDfbSpecifics.Controls.Add(this.textBoxDfbSpecificsDfb1CurrentSteering);
            this.tabPageDfbSpecifics.Controls.Add(this.labelDfbSpecificsDfb1TempSteering);
            this.tabPageDfbSpecifics.Controls.Add(this.textBoxDfbSpecificsDfb1TempSteering);
            this.tabPageDfbSpecifics.Controls.Add(this.labelDfbSpecificsDfb1SerialResistance);
            this.tabPageDfbSpecifics.Controls.Add(this.textBoxDfbSpecificsDfb1SerialResistance);
            this.tabPageDfbSpecifics.Controls.Add(this.labelDfbSpecificsDfb1ParallelResistance);
            this.tabPageDfbSpecifics.Controls.Add(this.textBoxDfbSpecificsDfb1ParallelResistance);
            this.tabPageDfbSpecifics.Controls.Add(this.labelDfbSpecificsDfb2TecGain);
            this.tabPageDfbSpecifics.Controls.Add(this.textBoxDfbSpecificsDfb2TecGain);
            this.tabPageDfbSpecifics.Controls.Add(this.labelDfbSpecificsDfb2Current);
            this.tabPageDfbSpecifics.Controls.Add(this.textBoxDfbSpecificsDfb2CurrentFinal);
            this.tabPageDfbSpecifics.Controls.Add(this.textBoxDfbSpecificsDfb2CurrentIntermediate);
            this.tabPageDfbSpecifics.Controls.Add(this.labelDfbSpecificsDfb2Intermediate);
            this.tabPageDfbSpecifics.Controls.Add(this.labelDfbSpecificsDfb2Final);
            this.tabPageDfbSpecifics.Controls.Add(this.labelDfbSpecificsDfb2Temp);
            this.tabPageDfbSpecifics.Controls.Add(this.textBoxDfbSpecificsDfb2TempFinal);
            this.tabPageDfbSpecifics.Controls.Add(this.textBoxDfbSpecificsDfb2TempIntermediate);
            this.tabPageDfbSpecifics.Controls.Add(this.labelDfbSpecificsDfb2CurrentSteering);
            this.tabPageDfbSpecifics.Controls.Add(this.textBoxDfbSpecificsDfb2CurrentSteering);
            this.tabPageDfbSpecifics.Controls.Add(this.labelDfbSpecificsDfb2TempSteering);
            this.tabPageDfbSpecifics.Controls.Add(this.textBoxDfbSpecificsDfb2TempSteering);
            this.tabPageDfbSpecifics.Controls.Add(this.labelDfbSpecificsDfb2SerialResistance);
            this.tabPageDfbSpecifics.Controls.Add(this.textBoxDfbSpecificsDfb2SerialResistance);
            this.tabPageDfbSpecifics.Controls.Add(this.labelDfbSpecificsDfb2ParallelResistance);
            this.tabPageDfbSpecifics.Controls.Add(this.textBoxDfbSpecificsDfb2ParallelResistance);
            this.tabPageDfbSpecifics.Name = "tabPageDfbSpecifics";
            this.tabPageDfbSpecifics.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDfbSpecifics.Text = "DFB Specifics";
            this.tabPageDfbSpecifics.UseVisualStyleBackColor = true;
            //
            // buttonDfbSpecificsRead
            //
            this.buttonDfbSpecificsRead.Location = new System.Drawing.Point(8, 8);
            this.buttonDfbSpecificsRead.Name = "buttonDfbSpecificsRead";
            this.buttonDfbSpecificsRead.Size = new System.Drawing.Size(90, 25);
            this.buttonDfbSpecificsRead.Text = "Read";
            this.buttonDfbSpecificsRead.UseVisualStyleBackColor = true;
            this.buttonDfbSpecificsRead.Click += new System.EventHandler(this.OnReadDfbSpecifics);
            //
            // buttonDfbSpecificsWrite
            //
            this.buttonDfbSpecificsWrite.Location = new System.Drawing.Point(104, 8);
            this.buttonDfbSpecificsWrite.Name = "buttonDfbSpecificsWrite";
            this.buttonDfbSpecificsWrite.Size = new System.Drawing.Size(90, 25);
            this.buttonDfbSpecificsWrite.Text = "Write";
            this.buttonDfbSpecificsWrite.UseVisualStyleBackColor = true;
            this.buttonDfbSpecificsWrite.Click += new System.EventHandler(this.OnWriteDfbSpecifics);
            //
            // buttonDfbSpecificsDefault
            //
            this.buttonDfbSpecificsDefault.Location = new System.Drawing.Point(200, 8);
            this.buttonDfbSpecificsDefault.Name = "buttonDfbSpecificsDefault";
            this.buttonDfbSpecificsDefault.Size = new System.Drawing.Size(90, 25);
            this.buttonDfbSpecificsDefault.Text = "Default";
            this.buttonDfbSpecificsDefault.UseVisualStyleBackColor = true;
            this.buttonDfbSpecificsDefault.Click += new System.EventHandler(this.OnDefaultDfbSpecifics);
            //
            // labelDfbSpecificsDfbNumberWarmUp
            //
            this.labelDfbSpecificsDfbNumberWarmUp.Location = new System.Drawing.Point(8, 40);
            this.labelDfbSpecificsDfbNumberWarmUp.Name = "labelDfbSpecificsDfbNumberWarmUp";
            this.labelDfbSpecificsDfbNumberWarmUp.Size = new System.Drawing.Size(200, 20);
            this.labelDfbSpecificsDfbNumberWarmUp.Text = "Dfb Number Warm Up";
            this.labelDfbSpecificsDfbNumberWarmUp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxDfbSpecificsDfbNumberWarmUp
            //
            this.textBoxDfbSpecificsDfbNumberWarmUp.Location = new System.Drawing.Point(212, 40);
            this.textBoxDfbSpecificsDfbNumberWarmUp.Name = "textBoxDfbSpecificsDfbNumberWarmUp";
            this.textBoxDfbSpecificsDfbNumberWarmUp.Size = new System.Drawing.Size(110, 20);
            //
            // labelDfbSpecificsDfb1TecGain
            //
            this.labelDfbSpecificsDfb1TecGain.Location = new System.Drawing.Point(8, 66);
            this.labelDfbSpecificsDfb1TecGain.Name = "labelDfbSpecificsDfb1TecGain";
            this.labelDfbSpecificsDfb1TecGain.Size = new System.Drawing.Size(200, 20);
            this.labelDfbSpecificsDfb1TecGain.Text = "Dfb1 Tec Gain";
            this.labelDfbSpecificsDfb1TecGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxDfbSpecificsDfb1TecGain
            //
            this.textBoxDfbSpecificsDfb1TecGain.Location = new System.Drawing.Point(212, 66);
            this.textBoxDfbSpecificsDfb1TecGain.Name = "textBoxDfbSpecificsDfb1TecGain";
            this.textBoxDfbSpecificsDfb1TecGain.Size = new System.Drawing.Size(110, 20);
            //
            // labelDfbSpecificsDfb1Current
            //
            this.labelDfbSpecificsDfb1Current.Location = new System.Drawing.Point(8, 92);
            this.labelDfbSpecificsDfb1Current.Name = "labelDfbSpecificsDfb1Current";
            this.labelDfbSpecificsDfb1Current.Size = new System.Drawing.Size(200, 20);
            this.labelDfbSpecificsDfb1Current.Text = "Dfb1 Current";
            this.labelDfbSpecificsDfb1Current.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxDfbSpecificsDfb1CurrentFinal
            //
            this.textBoxDfbSpecificsDfb1CurrentFinal.Location = new System.Drawing.Point(212, 92);
            this.textBoxDfbSpecificsDfb1CurrentFinal.Name = "textBoxDfbSpecificsDfb1CurrentFinal";
            this.textBoxDfbSpecificsDfb1CurrentFinal.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxDfbSpecificsDfb1CurrentIntermediate
            //
            this.textBoxDfbSpecificsDfb1CurrentIntermediate.Location = new System.Drawing.Point(327, 92);
            this.textBoxDfbSpecificsDfb1CurrentIntermediate.Name = "textBoxDfbSpecificsDfb1CurrentIntermediate";
            this.textBoxDfbSpecificsDfb1CurrentIntermediate.Size = new System.Drawing.Size(110, 20);
            //
            // labelDfbSpecificsDfb1Intermediate
            //
            this.labelDfbSpecificsDfb1Intermediate.Location = new System.Drawing.Point(8, 118);
            this.labelDfbSpecificsDfb1Intermediate.Name = "labelDfbSpecificsDfb1Intermediate";
            this.labelDfbSpecificsDfb1Intermediate.Size = new System.Drawing.Size(200, 20);
            this.labelDfbSpecificsDfb1Intermediate.Text = "Dfb1 Intermediate";
            this.labelDfbSpecificsDfb1Intermediate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // labelDfbSpecificsDfb1Final
            //
            this.labelDfbSpecificsDfb1Final.Location = new System.Drawing.Point(8, 144);
            this.labelDfbSpecificsDfb1Final.Name = "labelDfbSpecificsDfb1Final";
            this.labelDfbSpecificsDfb1Final.Size = new System.Drawing.Size(200, 20);
            this.labelDfbSpecificsDfb1Final.Text = "Dfb1 Final";
            this.labelDfbSpecificsDfb1Final.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // labelDfbSpecificsDfb1Temp
            //
            this.labelDfbSpecificsDfb1Temp.Location = new System.Drawing.Point(8, 170);
            this.labelDfbSpecificsDfb1Temp.Name = "labelDfbSpecificsDfb1Temp";
            this.labelDfbSpecificsDfb1Temp.Size = new System.Drawing.Size(200, 20);
            this.labelDfbSpecificsDfb1Temp.Text = "Dfb1 Temp";
            this.labelDfbSpecificsDfb1Temp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxDfbSpecificsDfb1TempFinal
            //
            this.textBoxDfbSpecificsDfb1TempFinal.Location = new System.Drawing.Point(212, 170);
            this.textBoxDfbSpecificsDfb1TempFinal.Name = "textBoxDfbSpecificsDfb1TempFinal";
            this.textBoxDfbSpecificsDfb1TempFinal.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxDfbSpecificsDfb1TempIntermediate
            //
            this.textBoxDfbSpecificsDfb1TempIntermediate.Location = new System.Drawing.Point(327, 170);
            this.textBoxDfbSpecificsDfb1TempIntermediate.Name = "textBoxDfbSpecificsDfb1TempIntermediate";
            this.textBoxDfbSpecificsDfb1TempIntermediate.Size = new System.Drawing.Size(110, 20);
            //
            // labelDfbSpecificsDfb1CurrentSteering
            //
            this.labelDfbSpecificsDfb1CurrentSteering.Location = new System.Drawing.Point(8, 196);
            this.labelDfbSpecificsDfb1CurrentSteering.Name = "labelDfbSpecificsDfb1CurrentSteering";
            this.labelDfbSpecificsDfb1CurrentSteering.Size = new System.Drawing.Size(200, 20);
            this.labelDfbSpecificsDfb1CurrentSteering.Text = "Dfb1 Current Steering";
            this.labelDfbSpecificsDfb1CurrentSteering.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxDfbSpecificsDfb1CurrentSteering
            //
            this.textBoxDfbSpecificsDfb1CurrentSteering.Location = new System.Drawing.Point(212, 196);
            this.textBoxDfbSpecificsDfb1CurrentSteering.Name = "textBoxDfbSpecificsDfb1CurrentSteering";
            this.textBoxDfbSpecificsDfb1CurrentSteering.Size = new System.Drawing.Size(110, 20);
            //
            // labelDfbSpecificsDfb1TempSteering
            //
            this.labelDfbSpecificsDfb1TempSteering.Location = new System.Drawing.Point(8, 222);
            this.labelDfbSpecificsDfb1TempSteering.Name = "labelDfbSpecificsDfb1TempSteering";
            this.labelDfbSpecificsDfb1TempSteering.Size = new System.Drawing.Size(200, 20);
            this.labelDfbSpecificsDfb1TempSteering.Text = "Dfb1 Temp Steering";
            this.labelDfbSpecificsDfb1TempSteering.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxDfbSpecificsDfb1TempSteering
            //
            this.textBoxDfbSpecificsDfb1TempSteering.Location = new System.Drawing.Point(212, 222);
            this.textBoxDfbSpecificsDfb1TempSteering.Name = "textBoxDfbSpecificsDfb1TempSteering";
            this.textBoxDfbSpecificsDfb1TempSteering.Size = new System.Drawing.Size(110, 20);
            //
            // labelDfbSpecificsDfb1SerialResistance
            //
            this.labelDfbSpecificsDfb1SerialResistance.Location = new System.Drawing.Point(8, 248);
            this.labelDfbSpecificsDfb1SerialResistance.Name = "labelDfbSpecificsDfb1SerialResistance";
            this.labelDfbSpecificsDfb1SerialResistance.Size = new System.Drawing.Size(200, 20);
            this.labelDfbSpecificsDfb1SerialResistance.Text = "Dfb1 Serial Resistance";
            this.labelDfbSpecificsDfb1SerialResistance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxDfbSpecificsDfb1SerialResistance
            //
            this.textBoxDfbSpecificsDfb1SerialResistance.Location = new System.Drawing.Point(212, 248);
            this.textBoxDfbSpecificsDfb1SerialResistance.Name = "textBoxDfbSpecificsDfb1SerialResistance";
            this.textBoxDfbSpecificsDfb1SerialResistance.Size = new System.Drawing.Size(110, 20);
            //
            // labelDfbSpecificsDfb1ParallelResistance
            //
            this.labelDfbSpecificsDfb1ParallelResistance.Location = new System.Drawing.Point(8, 274);
            this.labelDfbSpecificsDfb1ParallelResistance.Name = "labelDfbSpecificsDfb1ParallelResistance";
            this.labelDfbSpecificsDfb1ParallelResistance.Size = new System.Drawing.Size(200, 20);
            this.labelDfbSpecificsDfb1ParallelResistance.Text = "Dfb1 Parallel Resistance";
            this.labelDfbSpecificsDfb1ParallelResistance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxDfbSpecificsDfb1ParallelResistance
            //
            this.textBoxDfbSpecificsDfb1ParallelResistance.Location = new System.Drawing.Point(212, 274);
            this.textBoxDfbSpecificsDfb1ParallelResistance.Name = "textBoxDfbSpecificsDfb1ParallelResistance";
            this.textBoxDfbSpecificsDfb1ParallelResistance.Size = new System.Drawing.Size(110, 20);
            //
            // labelDfbSpecificsDfb2TecGain
            //
            this.labelDfbSpecificsDfb2TecGain.Location = new System.Drawing.Point(8, 300);
            this.labelDfbSpecificsDfb2TecGain.Name = "labelDfbSpecificsDfb2TecGain";
            this.labelDfbSpecificsDfb2TecGain.Size = new System.Drawing.Size(200, 20);
            this.labelDfbSpecificsDfb2TecGain.Text = "Dfb2 Tec Gain";
            this.labelDfbSpecificsDfb2TecGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxDfbSpecificsDfb2TecGain
            //
            this.textBoxDfbSpecificsDfb2TecGain.Location = new System.Drawing.Point(212, 300);
            this.textBoxDfbSpecificsDfb2TecGain.Name = "textBoxDfbSpecificsDfb2TecGain";
            this.textBoxDfbSpecificsDfb2TecGain.Size = new System.Drawing.Size(110, 20);
            //
            // labelDfbSpecificsDfb2Current
            //
            this.labelDfbSpecificsDfb2Current.Location = new System.Drawing.Point(8, 326);
            this.labelDfbSpecificsDfb2Current.Name = "labelDfbSpecificsDfb2Current";
            this.labelDfbSpecificsDfb2Current.Size = new System.Drawing.Size(200, 20);
            this.labelDfbSpecificsDfb2Current.Text = "Dfb2 Current";
            this.labelDfbSpecificsDfb2Current.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxDfbSpecificsDfb2CurrentFinal
            //
            this.textBoxDfbSpecificsDfb2CurrentFinal.Location = new System.Drawing.Point(212, 326);
            this.textBoxDfbSpecificsDfb2CurrentFinal.Name = "textBoxDfbSpecificsDfb2CurrentFinal";
            this.textBoxDfbSpecificsDfb2CurrentFinal.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxDfbSpecificsDfb2CurrentIntermediate
            //
            this.textBoxDfbSpecificsDfb2CurrentIntermediate.Location = new System.Drawing.Point(327, 326);
            this.textBoxDfbSpecificsDfb2CurrentIntermediate.Name = "textBoxDfbSpecificsDfb2CurrentIntermediate";
            this.textBoxDfbSpecificsDfb2CurrentIntermediate.Size = new System.Drawing.Size(110, 20);
            //
            // labelDfbSpecificsDfb2Intermediate
            //
            this.labelDfbSpecificsDfb2Intermediate.Location = new System.Drawing.Point(8, 352);
            this.labelDfbSpecificsDfb2Intermediate.Name = "labelDfbSpecificsDfb2Intermediate";
            this.labelDfbSpecificsDfb2Intermediate.Size = new System.Drawing.Size(200, 20);
            this.labelDfbSpecificsDfb2Intermediate.Text = "Dfb2 Intermediate";
            this.labelDfbSpecificsDfb2Intermediate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // labelDfbSpecificsDfb2Final
            //
            this.labelDfbSpecificsDfb2Final.Location = new System.Drawing.Point(8, 378);
            this.labelDfbSpecificsDfb2Final.Name = "labelDfbSpecificsDfb2Final";
            this.labelDfbSpecificsDfb2Final.Size = new System.Drawing.Size(200, 20);
            this.labelDfbSpecificsDfb2Final.Text = "Dfb2 Final";
            this.labelDfbSpecificsDfb2Final.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // labelDfbSpecificsDfb2Temp
            //
            this.labelDfbSpecificsDfb2Temp.Location = new System.Drawing.Point(8, 404);
            this.labelDfbSpecificsDfb2Temp.Name = "labelDfbSpecificsDfb2Temp";
            this.labelDfbSpecificsDfb2Temp.Size = new System.Drawing.Size(200, 20);
            this.labelDfbSpecificsDfb2Temp.Text = "Dfb2 Temp";
            this.labelDfbSpecificsDfb2Temp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxDfbSpecificsDfb2TempFinal
            //
            this.textBoxDfbSpecificsDfb2TempFinal.Location = new System.Drawing.Point(212, 404);
            this.textBoxDfbSpecificsDfb2TempFinal.Name = "textBoxDfbSpecificsDfb2TempFinal";
            this.textBoxDfbSpecificsDfb2TempFinal.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxDfbSpecificsDfb2TempIntermediate
            //
            this.textBoxDfbSpecificsDfb2TempIntermediate.Location = new System.Drawing.Point(327, 404);
            this.textBoxDfbSpecificsDfb2TempIntermediate.Name = "textBoxDfbSpecificsDfb2TempIntermediate";
            this.textBoxDfbSpecificsDfb2TempIntermediate.Size = new System.Drawing.Size(110, 20);
            //
            // labelDfbSpecificsDfb2CurrentSteering
            //
            this.labelDfbSpecificsDfb2CurrentSteering.Location = new System.Drawing.Point(8, 430);
            this.labelDfbSpecificsDfb2CurrentSteering.Name = "labelDfbSpecificsDfb2CurrentSteering";
            this.labelDfbSpecificsDfb2CurrentSteering.Size = new System.Drawing.Size(200, 20);
            this.labelDfbSpecificsDfb2CurrentSteering.Text = "Dfb2 Current Steering";
            this.labelDfbSpecificsDfb2CurrentSteering.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxDfbSpecificsDfb2CurrentSteering
            //
            this.textBoxDfbSpecificsDfb2CurrentSteering.Location = new System.Drawing.Point(212, 430);
            this.textBoxDfbSpecificsDfb2CurrentSteering.Name = "textBoxDfbSpecificsDfb2CurrentSteering";
            this.textBoxDfbSpecificsDfb2CurrentSteering.Size = new System.Drawing.Size(110, 20);
            //
            // labelDfbSpecificsDfb2TempSteering
            //
            this.labelDfbSpecificsDfb2TempSteering.Location = new System.Drawing.Point(8, 456);
            this.labelDfbSpecificsDfb2TempSteering.Name = "labelDfbSpecificsDfb2TempSteering";
            this.labelDfbSpecificsDfb2TempSteering.Size = new System.Drawing.Size(200, 20);
            this.labelDfbSpecificsDfb2TempSteering.Text = "Dfb2 Temp Steering";
            this.labelDfbSpecificsDfb2TempSteering.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxDfbSpecificsDfb2TempSteering
            //
            this.textBoxDfbSpecificsDfb2TempSteering.Location = new System.Drawing.Point(212, 456);
            this.textBoxDfbSpecificsDfb2TempSteering.Name = "textBoxDfbSpecificsDfb2TempSteering";
            this.textBoxDfbSpecificsDfb2TempSteering.Size = new System.Drawing.Size(110, 20);
            //
            // labelDfbSpecificsDfb2SerialResistance
            //
            this.labelDfbSpecificsDfb2SerialResistance.Location = new System.Drawing.Point(8, 482);
            this.labelDfbSpecificsDfb2SerialResistance.Name = "labelDfbSpecificsDfb2SerialResistance";
            this.labelDfbSpecificsDfb2SerialResistance.Size = new System.Drawing.Size(200, 20);
            this.labelDfbSpecificsDfb2SerialResistance.Text = "Dfb2 Serial Resistance";
            this.labelDfbSpecificsDfb2SerialResistance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxDfbSpecificsDfb2SerialResistance
            //
            this.textBoxDfbSpecificsDfb2SerialResistance.Location = new System.Drawing.Point(212, 482);
            this.textBoxDfbSpecificsDfb2SerialResistance.Name = "textBoxDfbSpecificsDfb2SerialResistance";
            this.textBoxDfbSpecificsDfb2SerialResistance.Size = new System.Drawing.Size(110, 20);
            //
            // labelDfbSpecificsDfb2ParallelResistance
            //
            this.labelDfbSpecificsDfb2ParallelResistance.Location = new System.Drawing.Point(8, 508);
            this.labelDfbSpecificsDfb2ParallelResistance.Name = "labelDfbSpecificsDfb2ParallelResistance";
            this.labelDfbSpecificsDfb2ParallelResistance.Size = new System.Drawing.Size(200, 20);
            this.labelDfbSpecificsDfb2ParallelResistance.Text = "Dfb2 Parallel Resistance";
            this.labelDfbSpecificsDfb2ParallelResistance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxDfbSpecificsDfb2ParallelResistance
            //
            this.textBoxDfbSpecificsDfb2ParallelResistance.Location = new System.Drawing.Point(212, 508);
            this.textBoxDfbSpecificsDfb2ParallelResistance.Name = "textBoxDfbSpecificsDfb2ParallelResistance";
            this.textBoxDfbSpecificsDfb2ParallelResistance.Size = new System.Drawing.Size(110, 20);
            //
            // tabPageLockAlgorithm
            //
            this.tabPageLockAlgorithm.AutoScroll = true;
            this.tabPageLockAlgorithm.Controls.Add(this.buttonLockAlgorithmRead);
            this.tabPageLockAlgorithm.Controls.Add(this.buttonLockAlgorithmWrite);
            this.tabPageLockAlgorithm.Controls.Add(this.buttonLockAlgorithmDefault);
            this.tabPageLockAlgorithm.Controls.Add(this.textBoxLockAlgorithmScanWindow);
            this.tabPageLockAlgorithm.Controls.Add(this.textBoxLockAlgorithmDfStep);
            this.tabPageLockAlgorithm.Controls.Add(this.textBoxLockAlgorithmDISearchMax);
            this.tabPageLockAlgorithm.Controls.Add(this.textBoxLockAlgorithmDTSearchMax);
            this.tabPageLockAlgorithm.Controls.Add(this.textBoxLockAlgorithmMaxLockError);
            this.tabPageLockAlgorithm.Controls.Add(this.textBoxLockAlgorithmDIStepWait);
            this.tabPageLockAlgorithm.Controls.Add(this.textBoxLockAlgorithmDTStepWait);
            this.tabPageLockAlgorithm.Controls.Add(this.textBoxLockAlgorithmRampeRate);
            this.tabPageLockAlgorithm.Controls.Add(this.textBoxLockAlgorithmMaxScanNb);
            this.tabPageLockAlgorithm.Controls.Add(this.textBoxLockAlgorithmLockTransition);
            this.tabPageLockAlgorithm.Name = "tabPageLockAlgorithm";
            this.tabPageLockAlgorithm.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLockAlgorithm.Text = "Lock Algorithm";
            this.tabPageLockAlgorithm.UseVisualStyleBackColor = true;
            //
            // buttonLockAlgorithmRead
            //
            this.buttonLockAlgorithmRead.Location = new System.Drawing.Point(8, 8);
            this.buttonLockAlgorithmRead.Name = "buttonLockAlgorithmRead";
            this.buttonLockAlgorithmRead.Size = new System.Drawing.Size(90, 25);
            this.buttonLockAlgorithmRead.Text = "Read";
            this.buttonLockAlgorithmRead.UseVisualStyleBackColor = true;
            this.buttonLockAlgorithmRead.Click += new System.EventHandler(this.OnReadLockAlgorithm);
            //
            // buttonLockAlgorithmWrite
            //
            this.buttonLockAlgorithmWrite.Location = new System.Drawing.Point(104, 8);
            this.buttonLockAlgorithmWrite.Name = "buttonLockAlgorithmWrite";
            this.buttonLockAlgorithmWrite.Size = new System.Drawing.Size(90, 25);
            this.buttonLockAlgorithmWrite.Text = "Write";
            this.buttonLockAlgorithmWrite.UseVisualStyleBackColor = true;
            this.buttonLockAlgorithmWrite.Click += new System.EventHandler(this.OnWriteLockAlgorithm);
            //
            // buttonLockAlgorithmDefault
            //
            this.buttonLockAlgorithmDefault.Location = new System.Drawing.Point(200, 8);
            this.buttonLockAlgorithmDefault.Name = "buttonLockAlgorithmDefault";
            this.buttonLockAlgorithmDefault.Size = new System.Drawing.Size(90, 25);
            this.buttonLockAlgorithmDefault.Text = "Default";
            this.buttonLockAlgorithmDefault.UseVisualStyleBackColor = true;
            this.buttonLockAlgorithmDefault.Click += new System.EventHandler(this.OnDefaultLockAlgorithm);
            //
            // textBoxLockAlgorithmScanWindow
            //
            this.textBoxLockAlgorithmScanWindow.Location = new System.Drawing.Point(212, 40);
            this.textBoxLockAlgorithmScanWindow.Name = "textBoxLockAlgorithmScanWindow";
            this.textBoxLockAlgorithmScanWindow.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxLockAlgorithmDfStep
            //
            this.textBoxLockAlgorithmDfStep.Location = new System.Drawing.Point(212, 66);
            this.textBoxLockAlgorithmDfStep.Name = "textBoxLockAlgorithmDfStep";
            this.textBoxLockAlgorithmDfStep.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxLockAlgorithmDISearchMax
            //
            this.textBoxLockAlgorithmDISearchMax.Location = new System.Drawing.Point(212, 92);
            this.textBoxLockAlgorithmDISearchMax.Name = "textBoxLockAlgorithmDISearchMax";
            this.textBoxLockAlgorithmDISearchMax.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxLockAlgorithmDTSearchMax
            //
            this.textBoxLockAlgorithmDTSearchMax.Location = new System.Drawing.Point(212, 118);
            this.textBoxLockAlgorithmDTSearchMax.Name = "textBoxLockAlgorithmDTSearchMax";
            this.textBoxLockAlgorithmDTSearchMax.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxLockAlgorithmMaxLockError
            //
            this.textBoxLockAlgorithmMaxLockError.Location = new System.Drawing.Point(212, 144);
            this.textBoxLockAlgorithmMaxLockError.Name = "textBoxLockAlgorithmMaxLockError";
            this.textBoxLockAlgorithmMaxLockError.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxLockAlgorithmDIStepWait
            //
            this.textBoxLockAlgorithmDIStepWait.Location = new System.Drawing.Point(212, 170);
            this.textBoxLockAlgorithmDIStepWait.Name = "textBoxLockAlgorithmDIStepWait";
            this.textBoxLockAlgorithmDIStepWait.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxLockAlgorithmDTStepWait
            //
            this.textBoxLockAlgorithmDTStepWait.Location = new System.Drawing.Point(212, 196);
            this.textBoxLockAlgorithmDTStepWait.Name = "textBoxLockAlgorithmDTStepWait";
            this.textBoxLockAlgorithmDTStepWait.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxLockAlgorithmRampeRate
            //
            this.textBoxLockAlgorithmRampeRate.Location = new System.Drawing.Point(212, 222);
            this.textBoxLockAlgorithmRampeRate.Name = "textBoxLockAlgorithmRampeRate";
            this.textBoxLockAlgorithmRampeRate.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxLockAlgorithmMaxScanNb
            //
            this.textBoxLockAlgorithmMaxScanNb.Location = new System.Drawing.Point(212, 248);
            this.textBoxLockAlgorithmMaxScanNb.Name = "textBoxLockAlgorithmMaxScanNb";
            this.textBoxLockAlgorithmMaxScanNb.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxLockAlgorithmLockTransition
            //
            this.textBoxLockAlgorithmLockTransition.Location = new System.Drawing.Point(212, 274);
            this.textBoxLockAlgorithmLockTransition.Name = "textBoxLockAlgorithmLockTransition";
            this.textBoxLockAlgorithmLockTransition.Size = new System.Drawing.Size(110, 20);
            //
            // tabPagePps
            //
            this.tabPagePps.AutoScroll = true;
            this.tabPagePps.Controls.Add(this.buttonReadPPS);
            this.tabPagePps.Controls.Add(this.buttonWritePPS);
            this.tabPagePps.Controls.Add(this.buttonDefaultPPS);
            this.tabPagePps.Controls.Add(this.labelPpsOutput1);
            this.tabPagePps.Controls.Add(this.labelPpsOutput2);
            this.tabPagePps.Controls.Add(this.labelPpsOutput3);
            this.tabPagePps.Controls.Add(this.labelPpsOutput4);
            this.tabPagePps.Controls.Add(this.labelPpsOutputDelay);
            this.tabPagePps.Controls.Add(this.textBoxPpsOutput1Delay);
            this.tabPagePps.Controls.Add(this.textBoxPpsOutput2Delay);
            this.tabPagePps.Controls.Add(this.textBoxPpsOutput3Delay);
            this.tabPagePps.Controls.Add(this.textBoxPpsOutput4Delay);
            this.tabPagePps.Controls.Add(this.labelPpsOutputWidth);
            this.tabPagePps.Controls.Add(this.textBoxPpsOutput1Width);
            this.tabPagePps.Controls.Add(this.textBoxPpsOutput2Width);
            this.tabPagePps.Controls.Add(this.textBoxPpsOutput3Width);
            this.tabPagePps.Controls.Add(this.textBoxPpsOutput4Width);
            this.tabPagePps.Controls.Add(this.labelPpsHwDelay);
            this.tabPagePps.Controls.Add(this.textBoxPpsHwDelay);
            this.tabPagePps.Controls.Add(this.comboBoxPpsOutput1Polarity);
            this.tabPagePps.Controls.Add(this.comboBoxPpsOutput2Polarity);
            this.tabPagePps.Controls.Add(this.comboBoxPpsOutput3Polarity);
            this.tabPagePps.Controls.Add(this.comboBoxPpsOutput4Polarity);
            this.tabPagePps.Controls.Add(this.checkBoxPpsOutput1Squelch);
            this.tabPagePps.Controls.Add(this.checkBoxPpsOutput2Squelch);
            this.tabPagePps.Controls.Add(this.checkBoxPpsOutput3Squelch);
            this.tabPagePps.Controls.Add(this.checkBoxPpsOutput4Squelch);
            this.tabPagePps.Controls.Add(this.comboBoxPpsInputPolarity);
            this.tabPagePps.Controls.Add(this.comboBoxPpsInputImpedance);
            this.tabPagePps.Controls.Add(this.checkBoxPpsInputAdmState);
            this.tabPagePps.Name = "tabPagePps";
            this.tabPagePps.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePps.Text = "PPS";
            this.tabPagePps.UseVisualStyleBackColor = true;
            //
            // buttonReadPPS
            //
            this.buttonReadPPS.Location = new System.Drawing.Point(8, 8);
            this.buttonReadPPS.Name = "buttonReadPPS";
            this.buttonReadPPS.Size = new System.Drawing.Size(90, 25);
            this.buttonReadPPS.Text = "Read";
            this.buttonReadPPS.UseVisualStyleBackColor = true;
            this.buttonReadPPS.Click += new System.EventHandler(this.OnReadPPS);
            //
            // buttonWritePPS
            //
            this.buttonWritePPS.Location = new System.Drawing.Point(104, 8);
            this.buttonWritePPS.Name = "buttonWritePPS";
            this.buttonWritePPS.Size = new System.Drawing.Size(90, 25);
            this.buttonWritePPS.Text = "Write";
            this.buttonWritePPS.UseVisualStyleBackColor = true;
            this.buttonWritePPS.Click += new System.EventHandler(this.OnWritePPS);
            //
            // buttonDefaultPPS
            //
            this.buttonDefaultPPS.Location = new System.Drawing.Point(200, 8);
            this.buttonDefaultPPS.Name = "buttonDefaultPPS";
            this.buttonDefaultPPS.Size = new System.Drawing.Size(90, 25);
            this.buttonDefaultPPS.Text = "Default";
            this.buttonDefaultPPS.UseVisualStyleBackColor = true;
            this.buttonDefaultPPS.Click += new System.EventHandler(this.OnDefaultPPS);
            //
            // labelPpsOutput1
            //
            this.labelPpsOutput1.Location = new System.Drawing.Point(212, 40);
            this.labelPpsOutput1.Name = "labelPpsOutput1";
            this.labelPpsOutput1.Size = new System.Drawing.Size(110, 20);
            this.labelPpsOutput1.Text = "Output1";
            this.labelPpsOutput1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // labelPpsOutput2
            //
            this.labelPpsOutput2.Location = new System.Drawing.Point(327, 40);
            this.labelPpsOutput2.Name = "labelPpsOutput2";
            this.labelPpsOutput2.Size = new System.Drawing.Size(110, 20);
            this.labelPpsOutput2.Text = "Output2";
            this.labelPpsOutput2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // labelPpsOutput3
            //
            this.labelPpsOutput3.Location = new System.Drawing.Point(442, 40);
            this.labelPpsOutput3.Name = "labelPpsOutput3";
            this.labelPpsOutput3.Size = new System.Drawing.Size(110, 20);
            this.labelPpsOutput3.Text = "Output3";
            this.labelPpsOutput3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // labelPpsOutput4
            //
            this.labelPpsOutput4.Location = new System.Drawing.Point(557, 40);
            this.labelPpsOutput4.Name = "labelPpsOutput4";
            this.labelPpsOutput4.Size = new System.Drawing.Size(110, 20);
            this.labelPpsOutput4.Text = "Output4";
            this.labelPpsOutput4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // labelPpsOutputDelay
            //
            this.labelPpsOutputDelay.Location = new System.Drawing.Point(8, 66);
            this.labelPpsOutputDelay.Name = "labelPpsOutputDelay";
            this.labelPpsOutputDelay.Size = new System.Drawing.Size(200, 20);
            this.labelPpsOutputDelay.Text = "Output Delay";
            this.labelPpsOutputDelay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxPpsOutput1Delay
            //
            this.textBoxPpsOutput1Delay.Location = new System.Drawing.Point(212, 66);
            this.textBoxPpsOutput1Delay.Name = "textBoxPpsOutput1Delay";
            this.textBoxPpsOutput1Delay.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxPpsOutput2Delay
            //
            this.textBoxPpsOutput2Delay.Location = new System.Drawing.Point(327, 66);
            this.textBoxPpsOutput2Delay.Name = "textBoxPpsOutput2Delay";
            this.textBoxPpsOutput2Delay.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxPpsOutput3Delay
            //
            this.textBoxPpsOutput3Delay.Location = new System.Drawing.Point(442, 66);
            this.textBoxPpsOutput3Delay.Name = "textBoxPpsOutput3Delay";
            this.textBoxPpsOutput3Delay.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxPpsOutput4Delay
            //
            this.textBoxPpsOutput4Delay.Location = new System.Drawing.Point(557, 66);
            this.textBoxPpsOutput4Delay.Name = "textBoxPpsOutput4Delay";
            this.textBoxPpsOutput4Delay.Size = new System.Drawing.Size(110, 20);
            //
            // labelPpsOutputWidth
            //
            this.labelPpsOutputWidth.Location = new System.Drawing.Point(8, 92);
            this.labelPpsOutputWidth.Name = "labelPpsOutputWidth";
            this.labelPpsOutputWidth.Size = new System.Drawing.Size(200, 20);
            this.labelPpsOutputWidth.Text = "Output Width";
            this.labelPpsOutputWidth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxPpsOutput1Width
            //
            this.textBoxPpsOutput1Width.Location = new System.Drawing.Point(212, 92);
            this.textBoxPpsOutput1Width.Name = "textBoxPpsOutput1Width";
            this.textBoxPpsOutput1Width.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxPpsOutput2Width
            //
            this.textBoxPpsOutput2Width.Location = new System.Drawing.Point(327, 92);
            this.textBoxPpsOutput2Width.Name = "textBoxPpsOutput2Width";
            this.textBoxPpsOutput2Width.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxPpsOutput3Width
            //
            this.textBoxPpsOutput3Width.Location = new System.Drawing.Point(442, 92);
            this.textBoxPpsOutput3Width.Name = "textBoxPpsOutput3Width";
            this.textBoxPpsOutput3Width.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxPpsOutput4Width
            //
            this.textBoxPpsOutput4Width.Location = new System.Drawing.Point(557, 92);
            this.textBoxPpsOutput4Width.Name = "textBoxPpsOutput4Width";
            this.textBoxPpsOutput4Width.Size = new System.Drawing.Size(110, 20);
            //
            // labelPpsHwDelay
            //
            this.labelPpsHwDelay.Location = new System.Drawing.Point(8, 118);
            this.labelPpsHwDelay.Name = "labelPpsHwDelay";
            this.labelPpsHwDelay.Size = new System.Drawing.Size(200, 20);
            this.labelPpsHwDelay.Text = "Hw Delay";
            this.labelPpsHwDelay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxPpsHwDelay
            //
            this.textBoxPpsHwDelay.Location = new System.Drawing.Point(212, 118);
            this.textBoxPpsHwDelay.Name = "textBoxPpsHwDelay";
            this.textBoxPpsHwDelay.Size = new System.Drawing.Size(110, 20);
            //
            // comboBoxPpsOutput1Polarity
            //
            this.comboBoxPpsOutput1Polarity.Location = new System.Drawing.Point(212, 144);
            this.comboBoxPpsOutput1Polarity.Name = "comboBoxPpsOutput1Polarity";
            this.comboBoxPpsOutput1Polarity.Size = new System.Drawing.Size(110, 20);
            this.comboBoxPpsOutput1Polarity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPpsOutput1Polarity.Items.AddRange(new object[] { "Positive", "Negative" });
            //
            // comboBoxPpsOutput2Polarity
            //
            this.comboBoxPpsOutput2Polarity.Location = new System.Drawing.Point(212, 170);
            this.comboBoxPpsOutput2Polarity.Name = "comboBoxPpsOutput2Polarity";
            this.comboBoxPpsOutput2Polarity.Size = new System.Drawing.Size(110, 20);
            this.comboBoxPpsOutput2Polarity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPpsOutput2Polarity.Items.AddRange(new object[] { "Positive", "Negative" });
            //
            // comboBoxPpsOutput3Polarity
            //
            this.comboBoxPpsOutput3Polarity.Location = new System.Drawing.Point(212, 196);
            this.comboBoxPpsOutput3Polarity.Name = "comboBoxPpsOutput3Polarity";
            this.comboBoxPpsOutput3Polarity.Size = new System.Drawing.Size(110, 20);
            this.comboBoxPpsOutput3Polarity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPpsOutput3Polarity.Items.AddRange(new object[] { "Positive", "Negative" });
            //
            // comboBoxPpsOutput4Polarity
            //
            this.comboBoxPpsOutput4Polarity.Location = new System.Drawing.Point(212, 222);
            this.comboBoxPpsOutput4Polarity.Name = "comboBoxPpsOutput4Polarity";
            this.comboBoxPpsOutput4Polarity.Size = new System.Drawing.Size(110, 20);
            this.comboBoxPpsOutput4Polarity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPpsOutput4Polarity.Items.AddRange(new object[] { "Positive", "Negative" });
            //
            // checkBoxPpsOutput1Squelch
            //
            this.checkBoxPpsOutput1Squelch.Location = new System.Drawing.Point(212, 248);
            this.checkBoxPpsOutput1Squelch.Name = "checkBoxPpsOutput1Squelch";
            this.checkBoxPpsOutput1Squelch.Size = new System.Drawing.Size(110, 20);
            this.checkBoxPpsOutput1Squelch.AutoSize = true;
            this.checkBoxPpsOutput1Squelch.Text = "Output1 Squelch";
            this.checkBoxPpsOutput1Squelch.UseVisualStyleBackColor = true;
            //
            // checkBoxPpsOutput2Squelch
            //
            this.checkBoxPpsOutput2Squelch.Location = new System.Drawing.Point(212, 274);
            this.checkBoxPpsOutput2Squelch.Name = "checkBoxPpsOutput2Squelch";
            this.checkBoxPpsOutput2Squelch.Size = new System.Drawing.Size(110, 20);
            this.checkBoxPpsOutput2Squelch.AutoSize = true;
            this.checkBoxPpsOutput2Squelch.Text = "Output2 Squelch";
            this.checkBoxPpsOutput2Squelch.UseVisualStyleBackColor = true;
            //
            // checkBoxPpsOutput3Squelch
            //
            this.checkBoxPpsOutput3Squelch.Location = new System.Drawing.Point(212, 300);
            this.checkBoxPpsOutput3Squelch.Name = "checkBoxPpsOutput3Squelch";
            this.checkBoxPpsOutput3Squelch.Size = new System.Drawing.Size(110, 20);
            this.checkBoxPpsOutput3Squelch.AutoSize = true;
            this.checkBoxPpsOutput3Squelch.Text = "Output3 Squelch";
            this.checkBoxPpsOutput3Squelch.UseVisualStyleBackColor = true;
            //
            // checkBoxPpsOutput4Squelch
            //
            this.checkBoxPpsOutput4Squelch.Location = new System.Drawing.Point(212, 326);
            this.checkBoxPpsOutput4Squelch.Name = "checkBoxPpsOutput4Squelch";
            this.checkBoxPpsOutput4Squelch.Size = new System.Drawing.Size(110, 20);
            this.checkBoxPpsOutput4Squelch.AutoSize = true;
            this.checkBoxPpsOutput4Squelch.Text = "Output4 Squelch";
            this.checkBoxPpsOutput4Squelch.UseVisualStyleBackColor = true;
            //
            // comboBoxPpsInputPolarity
            //
            this.comboBoxPpsInputPolarity.Location = new System.Drawing.Point(212, 352);
            this.comboBoxPpsInputPolarity.Name = "comboBoxPpsInputPolarity";
            this.comboBoxPpsInputPolarity.Size = new System.Drawing.Size(110, 20);
            this.comboBoxPpsInputPolarity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPpsInputPolarity.Items.AddRange(new object[] { "Positive", "Negative" });
            //
            // comboBoxPpsInputImpedance
            //
            this.comboBoxPpsInputImpedance.Location = new System.Drawing.Point(212, 378);
            this.comboBoxPpsInputImpedance.Name = "comboBoxPpsInputImpedance";
            this.comboBoxPpsInputImpedance.Size = new System.Drawing.Size(110, 20);
            this.comboBoxPpsInputImpedance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPpsInputImpedance.Items.AddRange(new object[] { "50 Ohm", "High Z" });
            //
            // checkBoxPpsInputAdmState
            //
            this.checkBoxPpsInputAdmState.Location = new System.Drawing.Point(212, 404);
            this.checkBoxPpsInputAdmState.Name = "checkBoxPpsInputAdmState";
            this.checkBoxPpsInputAdmState.Size = new System.Drawing.Size(110, 20);
            this.checkBoxPpsInputAdmState.AutoSize = true;
            this.checkBoxPpsInputAdmState.Text = "Input Adm State";
            this.checkBoxPpsInputAdmState.UseVisualStyleBackColor = true;
            //
            // tabPageMetu
            //
            this.tabPageMetu.AutoScroll = true;
            this.tabPageMetu.Controls.Add(this.buttonReadMETU);
            this.tabPageMetu.Controls.Add(this.buttonWriteMETU);
            this.tabPageMetu.Controls.Add(this.buttonDefaultMETU);
            this.tabPageMetu.Controls.Add(this.checkMETUSq1);
            this.tabPageMetu.Controls.Add(this.checkMETUSq2);
            this.tabPageMetu.Controls.Add(this.checkMETUSq3);
            this.tabPageMetu.Controls.Add(this.checkMETUSq4);
            this.tabPageMetu.Name = "tabPageMetu";
            this.tabPageMetu.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMetu.Text = "METU";
            this.tabPageMetu.UseVisualStyleBackColor = true;
            //
            // buttonReadMETU
            //
            this.buttonReadMETU.Location = new System.Drawing.Point(8, 8);
            this.buttonReadMETU.Name = "buttonReadMETU";
            this.buttonReadMETU.Size = new System.Drawing.Size(90, 25);
            this.buttonReadMETU.Text = "Read";
            this.buttonReadMETU.UseVisualStyleBackColor = true;
            this.buttonReadMETU.Click += new System.EventHandler(this.OnReadMETU);
            //
            // buttonWriteMETU
            //
            this.buttonWriteMETU.Location = new System.Drawing.Point(104, 8);
            this.buttonWriteMETU.Name = "buttonWriteMETU";
            this.buttonWriteMETU.Size = new System.Drawing.Size(90, 25);
            this.buttonWriteMETU.Text = "Write";
            this.buttonWriteMETU.UseVisualStyleBackColor = true;
            this.buttonWriteMETU.Click += new System.EventHandler(this.OnWriteMETU);
            //
            // buttonDefaultMETU
            //
            this.buttonDefaultMETU.Location = new System.Drawing.Point(200, 8);
            this.buttonDefaultMETU.Name = "buttonDefaultMETU";
            this.buttonDefaultMETU.Size = new System.Drawing.Size(90, 25);
            this.buttonDefaultMETU.Text = "Default";
            this.buttonDefaultMETU.UseVisualStyleBackColor = true;
            this.buttonDefaultMETU.Click += new System.EventHandler(this.OnDefaultMETU);
            //
            // checkMETUSq1
            //
            this.checkMETUSq1.Location = new System.Drawing.Point(212, 40);
            this.checkMETUSq1.Name = "checkMETUSq1";
            this.checkMETUSq1.Size = new System.Drawing.Size(110, 20);
            this.checkMETUSq1.AutoSize = true;
            this.checkMETUSq1.Text = "Sq1";
            this.checkMETUSq1.UseVisualStyleBackColor = true;
            //
            // checkMETUSq2
            //
            this.checkMETUSq2.Location = new System.Drawing.Point(327, 40);
            this.checkMETUSq2.Name = "checkMETUSq2";
            this.checkMETUSq2.Size = new System.Drawing.Size(110, 20);
            this.checkMETUSq2.AutoSize = true;
            this.checkMETUSq2.Text = "Sq2";
            this.checkMETUSq2.UseVisualStyleBackColor = true;
            //
            // checkMETUSq3
            //
            this.checkMETUSq3.Location = new System.Drawing.Point(442, 40);
            this.checkMETUSq3.Name = "checkMETUSq3";
            this.checkMETUSq3.Size = new System.Drawing.Size(110, 20);
            this.checkMETUSq3.AutoSize = true;
            this.checkMETUSq3.Text = "Sq3";
            this.checkMETUSq3.UseVisualStyleBackColor = true;
            //
            // checkMETUSq4
            //
            this.checkMETUSq4.Location = new System.Drawing.Point(557, 40);
            this.checkMETUSq4.Name = "checkMETUSq4";
            this.checkMETUSq4.Size = new System.Drawing.Size(110, 20);
            this.checkMETUSq4.AutoSize = true;
            this.checkMETUSq4.Text = "Sq4";
            this.checkMETUSq4.UseVisualStyleBackColor = true;
            //
            // tabPageRfu
            //
            this.tabPageRfu.AutoScroll = true;
            this.tabPageRfu.Controls.Add(this.buttonReadRFU);
            this.tabPageRfu.Controls.Add(this.buttonWriteRFU);
            this.tabPageRfu.Controls.Add(this.buttonDefaultRFU);
            this.tabPageRfu.Controls.Add(this.labelDds);
            this.tabPageRfu.Controls.Add(this.textInitDDS);
            this.tabPageRfu.Controls.Add(this.labelFtwCs);
            this.tabPageRfu.Controls.Add(this.textRFUFTWCs);
            this.tabPageRfu.Controls.Add(this.labelRFUDacAPower);
            this.tabPageRfu.Controls.Add(this.textBoxRFUDacAPower);
            this.tabPageRfu.Controls.Add(this.labelRFUDacBPower);
            this.tabPageRfu.Controls.Add(this.textBoxRFUDacBPower);
            this.tabPageRfu.Controls.Add(this.labelModPower);
            this.tabPageRfu.Controls.Add(this.textBoxModPower1);
            this.tabPageRfu.Controls.Add(this.textBoxModPower2);
            this.tabPageRfu.Controls.Add(this.labelOffsetPowerAlt);
            this.tabPageRfu.Controls.Add(this.textBoxOffsetPowerAlt1);
            this.tabPageRfu.Controls.Add(this.textBoxOffsetPowerAlt2);
            this.tabPageRfu.Name = "tabPageRfu";
            this.tabPageRfu.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRfu.Text = "RFU";
            this.tabPageRfu.UseVisualStyleBackColor = true;
            //
            // buttonReadRFU
            //
            this.buttonReadRFU.Location = new System.Drawing.Point(8, 8);
            this.buttonReadRFU.Name = "buttonReadRFU";
            this.buttonReadRFU.Size = new System.Drawing.Size(90, 25);
            this.buttonReadRFU.Text = "Read";
            this.buttonReadRFU.UseVisualStyleBackColor = true;
            this.buttonReadRFU.Click += new System.EventHandler(this.OnReadRFU);
            //
            // buttonWriteRFU
            //
            this.buttonWriteRFU.Location = new System.Drawing.Point(104, 8);
            this.buttonWriteRFU.Name = "buttonWriteRFU";
            this.buttonWriteRFU.Size = new System.Drawing.Size(90, 25);
            this.buttonWriteRFU.Text = "Write";
            this.buttonWriteRFU.UseVisualStyleBackColor = true;
            this.buttonWriteRFU.Click += new System.EventHandler(this.OnWriteRFU);
            //
            // buttonDefaultRFU
            //
            this.buttonDefaultRFU.Location = new System.Drawing.Point(200, 8);
            this.buttonDefaultRFU.Name = "buttonDefaultRFU";
            this.buttonDefaultRFU.Size = new System.Drawing.Size(90, 25);
            this.buttonDefaultRFU.Text = "Default";
            this.buttonDefaultRFU.UseVisualStyleBackColor = true;
            this.buttonDefaultRFU.Click += new System.EventHandler(this.OnDefaultRFU);
            //
            // labelDds
            //
            this.labelDds.Location = new System.Drawing.Point(8, 40);
            this.labelDds.Name = "labelDds";
            this.labelDds.Size = new System.Drawing.Size(200, 20);
            this.labelDds.Text = "Dds";
            this.labelDds.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textInitDDS
            //
            this.textInitDDS.Location = new System.Drawing.Point(212, 40);
            this.textInitDDS.Name = "textInitDDS";
            this.textInitDDS.Size = new System.Drawing.Size(110, 20);
            //
            // labelFtwCs
            //
            this.labelFtwCs.Location = new System.Drawing.Point(8, 66);
            this.labelFtwCs.Name = "labelFtwCs";
            this.labelFtwCs.Size = new System.Drawing.Size(200, 20);
            this.labelFtwCs.Text = "Ftw Cs";
            this.labelFtwCs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textRFUFTWCs
            //
            this.textRFUFTWCs.Location = new System.Drawing.Point(212, 66);
            this.textRFUFTWCs.Name = "textRFUFTWCs";
            this.textRFUFTWCs.Size = new System.Drawing.Size(110, 20);
            //
            // labelRFUDacAPower
            //
            this.labelRFUDacAPower.Location = new System.Drawing.Point(8, 92);
            this.labelRFUDacAPower.Name = "labelRFUDacAPower";
            this.labelRFUDacAPower.Size = new System.Drawing.Size(200, 20);
            this.labelRFUDacAPower.Text = "Dac A Power";
            this.labelRFUDacAPower.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxRFUDacAPower
            //
            this.textBoxRFUDacAPower.Location = new System.Drawing.Point(212, 92);
            this.textBoxRFUDacAPower.Name = "textBoxRFUDacAPower";
            this.textBoxRFUDacAPower.Size = new System.Drawing.Size(110, 20);
            //
            // labelRFUDacBPower
            //
            this.labelRFUDacBPower.Location = new System.Drawing.Point(8, 118);
            this.labelRFUDacBPower.Name = "labelRFUDacBPower";
            this.labelRFUDacBPower.Size = new System.Drawing.Size(200, 20);
            this.labelRFUDacBPower.Text = "Dac B Power";
            this.labelRFUDacBPower.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxRFUDacBPower
            //
            this.textBoxRFUDacBPower.Location = new System.Drawing.Point(212, 118);
            this.textBoxRFUDacBPower.Name = "textBoxRFUDacBPower";
            this.textBoxRFUDacBPower.Size = new System.Drawing.Size(110, 20);
            //
            // labelModPower
            //
            this.labelModPower.Location = new System.Drawing.Point(8, 144);
            this.labelModPower.Name = "labelModPower";
            this.labelModPower.Size = new System.Drawing.Size(200, 20);
            this.labelModPower.Text = "Mod Power";
            this.labelModPower.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxModPower1
            //
            this.textBoxModPower1.Location = new System.Drawing.Point(212, 144);
            this.textBoxModPower1.Name = "textBoxModPower1";
            this.textBoxModPower1.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxModPower2
            //
            this.textBoxModPower2.Location = new System.Drawing.Point(327, 144);
            this.textBoxModPower2.Name = "textBoxModPower2";
            this.textBoxModPower2.Size = new System.Drawing.Size(110, 20);
            //
            // labelOffsetPowerAlt
            //
            this.labelOffsetPowerAlt.Location = new System.Drawing.Point(8, 170);
            this.labelOffsetPowerAlt.Name = "labelOffsetPowerAlt";
            this.labelOffsetPowerAlt.Size = new System.Drawing.Size(200, 20);
            this.labelOffsetPowerAlt.Text = "Offset Power Alt";
            this.labelOffsetPowerAlt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxOffsetPowerAlt1
            //
            this.textBoxOffsetPowerAlt1.Location = new System.Drawing.Point(212, 170);
            this.textBoxOffsetPowerAlt1.Name = "textBoxOffsetPowerAlt1";
            this.textBoxOffsetPowerAlt1.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxOffsetPowerAlt2
            //
            this.textBoxOffsetPowerAlt2.Location = new System.Drawing.Point(327, 170);
            this.textBoxOffsetPowerAlt2.Name = "textBoxOffsetPowerAlt2";
            this.textBoxOffsetPowerAlt2.Size = new System.Drawing.Size(110, 20);
            //
            // tabPageSequences
            //
            this.tabPageSequences.AutoScroll = true;
            this.tabPageSequences.Controls.Add(this.buttonReadSequence);
            this.tabPageSequences.Controls.Add(this.buttonWriteSequence);
            this.tabPageSequences.Controls.Add(this.buttonDefaultSequence);
            this.tabPageSequences.Controls.Add(this.SpinelessNumericUpDownSequenceSlot0);
            this.tabPageSequences.Controls.Add(this.SpinelessNumericUpDownSequenceSlot1);
            this.tabPageSequences.Controls.Add(this.SpinelessNumericUpDownSequenceSlot2);
            this.tabPageSequences.Controls.Add(this.SpinelessNumericUpDownSequenceSlot3);
            this.tabPageSequences.Controls.Add(this.SpinelessNumericUpDownSequenceSlot4);
            this.tabPageSequences.Controls.Add(this.SpinelessNumericUpDownSequenceSlot5);
            this.tabPageSequences.Controls.Add(this.SpinelessNumericUpDownSequenceSlot6);
            this.tabPageSequences.Controls.Add(this.SpinelessNumericUpDownSequenceSlot7);
            this.tabPageSequences.Controls.Add(this.SpinelessNumericUpDownSequenceSlot8);
            this.tabPageSequences.Controls.Add(this.SpinelessNumericUpDownSequenceSlot9);
            this.tabPageSequences.Controls.Add(this.SpinelessNumericUpDownSequenceSlot10);
            this.tabPageSequences.Controls.Add(this.SpinelessNumericUpDownSequenceSlot11);
            this.tabPageSequences.Controls.Add(this.SpinelessNumericUpDownSequenceSlot12);
            this.tabPageSequences.Controls.Add(this.SpinelessNumericUpDownSequenceSlot13);
            this.tabPageSequences.Controls.Add(this.SpinelessNumericUpDownSequenceSlot14);
            this.tabPageSequences.Controls.Add(this.SpinelessNumericUpDownSequenceSlot15);
            this.tabPageSequences.Controls.Add(this.SpinelessNumericUpDownSequenceSlot16);
            this.tabPageSequences.Controls.Add(this.SpinelessNumericUpDownSequenceSlot17);
            this.tabPageSequences.Controls.Add(this.SpinelessNumericUpDownSequenceSlot18);
            this.tabPageSequences.Controls.Add(this.SpinelessNumericUpDownSequenceSlot19);
            this.tabPageSequences.Controls.Add(this.SpinelessNumericUpDownSequenceSlot20);
            this.tabPageSequences.Controls.Add(this.SpinelessNumericUpDownSequenceSlot21);
            this.tabPageSequences.Controls.Add(this.SpinelessNumericUpDownSequenceSlot22);
            this.tabPageSequences.Controls.Add(this.SpinelessNumericUpDownSequenceSlot23);
            this.tabPageSequences.Controls.Add(this.SpinelessNumericUpDownSequenceSlot24);
            this.tabPageSequences.Controls.Add(this.SpinelessNumericUpDownSequenceSlot25);
            this.tabPageSequences.Controls.Add(this.SpinelessNumericUpDownSequenceSlot26);
            this.tabPageSequences.Controls.Add(this.SpinelessNumericUpDownSequenceSlot27);
            this.tabPageSequences.Controls.Add(this.SpinelessNumericUpDownSequenceSlot28);
            this.tabPageSequences.Controls.Add(this.SpinelessNumericUpDownSequenceSlot29);
            this.tabPageSequences.Controls.Add(this.SpinelessNumericUpDownSequenceSlot30);
            this.tabPageSequences.Controls.Add(this.SpinelessNumericUpDownSequenceSlot31);
            this.tabPageSequences.Controls.Add(this.labelSequenceAccuracyFactory);
            this.tabPageSequences.Controls.Add(this.textboxSequenceAccuracyFactory);
            this.tabPageSequences.Controls.Add(this.textboxSequenceAccuracyUser);
            this.tabPageSequences.Controls.Add(this.labelSequenceToff);
            this.tabPageSequences.Controls.Add(this.textboxSequenceToff0);
            this.tabPageSequences.Controls.Add(this.textboxSequenceToff1);
            this.tabPageSequences.Controls.Add(this.textboxSequenceToff2);
            this.tabPageSequences.Controls.Add(this.textboxSequenceToff3);
            this.tabPageSequences.Controls.Add(this.labelSequenceTint);
            this.tabPageSequences.Controls.Add(this.textboxSequenceTint0);
            this.tabPageSequences.Controls.Add(this.textboxSequenceTint1);
            this.tabPageSequences.Controls.Add(this.textboxSequenceTint2);
            this.tabPageSequences.Controls.Add(this.textboxSequenceTint3);
            this.tabPageSequences.Controls.Add(this.labelSequenceRFProfile0);
            this.tabPageSequences.Controls.Add(this.textboxSequenceRFProfile0);
            this.tabPageSequences.Controls.Add(this.labelSequenceRFProfile1);
            this.tabPageSequences.Controls.Add(this.textboxSequenceRFProfile1);
            this.tabPageSequences.Controls.Add(this.labelSequenceRFProfile2);
            this.tabPageSequences.Controls.Add(this.textboxSequenceRFProfile2);
            this.tabPageSequences.Controls.Add(this.labelSequenceRFProfile3);
            this.tabPageSequences.Controls.Add(this.textboxSequenceRFProfile3);
            this.tabPageSequences.Controls.Add(this.labelSequenceRFProfile4);
            this.tabPageSequences.Controls.Add(this.textboxSequenceRFProfile4);
            this.tabPageSequences.Controls.Add(this.labelSequenceRFProfile5);
            this.tabPageSequences.Controls.Add(this.textboxSequenceRFProfile5);
            this.tabPageSequences.Controls.Add(this.labelSequenceRFProfile6);
            this.tabPageSequences.Controls.Add(this.textboxSequenceRFProfile6);
            this.tabPageSequences.Controls.Add(this.labelSequenceRFProfile7);
            this.tabPageSequences.Controls.Add(this.textboxSequenceRFProfile7);
            this.tabPageSequences.Controls.Add(this.labelSequenceRFProfile8);
            this.tabPageSequences.Controls.Add(this.textboxSequenceRFProfile8);
            this.tabPageSequences.Controls.Add(this.labelSequenceRFProfile9);
            this.tabPageSequences.Controls.Add(this.textboxSequenceRFProfile9);
            this.tabPageSequences.Controls.Add(this.labelSequenceRFProfile10);
            this.tabPageSequences.Controls.Add(this.textboxSequenceRFProfile10);
            this.tabPageSequences.Controls.Add(this.labelSequenceRFProfile11);
            this.tabPageSequences.Controls.Add(this.textboxSequenceRFProfile11);
            this.tabPageSequences.Controls.Add(this.labelSequenceRFProfile12);
            this.tabPageSequences.Controls.Add(this.textboxSequenceRFProfile12);
            this.tabPageSequences.Controls.Add(this.labelSequenceRFProfile13);
            this.tabPageSequences.Controls.Add(this.textboxSequenceRFProfile13);
            this.tabPageSequences.Controls.Add(this.labelSequenceRFProfile14);
            this.tabPageSequences.Controls.Add(this.textboxSequenceRFProfile14);
            this.tabPageSequences.Controls.Add(this.labelSequenceRFProfile15);
            this.tabPageSequences.Controls.Add(this.textboxSequenceRFProfile15);
            this.tabPageSequences.Controls.Add(this.labelSequenceSequence);
            this.tabPageSequences.Controls.Add(this.textboxSequenceSequence);
            this.tabPageSequences.Controls.Add(this.labelSequenceNbSlotInSequence);
            this.tabPageSequences.Controls.Add(this.textboxSequenceNbSlotInSequence);
            this.tabPageSequences.Controls.Add(this.labelSequenceKDDS);
            this.tabPageSequences.Controls.Add(this.textboxSequenceKDDS);
            this.tabPageSequences.Controls.Add(this.labelSequenceKDDSAccuracy);
            this.tabPageSequences.Controls.Add(this.textboxSequenceKDDSAccuracy);
            this.tabPageSequences.Controls.Add(this.labelSequenceCFieldFreq);
            this.tabPageSequences.Controls.Add(this.textboxSequenceCFieldFreq);
            this.tabPageSequences.Controls.Add(this.numericSequenceAltitude1);
            this.tabPageSequences.Controls.Add(this.labelSequenceReserved);
            this.tabPageSequences.Controls.Add(this.textboxSequenceReserved);
            this.tabPageSequences.Name = "tabPageSequences";
            this.tabPageSequences.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSequences.Text = "Sequences";
            this.tabPageSequences.UseVisualStyleBackColor = true;
            //
            // buttonReadSequence
            //
            this.buttonReadSequence.Location = new System.Drawing.Point(8, 8);
            this.buttonReadSequence.Name = "buttonReadSequence";
            this.buttonReadSequence.Size = new System.Drawing.Size(90, 25);
            this.buttonReadSequence.Text = "Read";
            this.buttonReadSequence.UseVisualStyleBackColor = true;
            this.buttonReadSequence.Click += new System.EventHandler(this.OnReadSequence);
            //
            // buttonWriteSequence
            //
            this.buttonWriteSequence.Location = new System.Drawing.Point(104, 8);
            this.buttonWriteSequence.Name = "buttonWriteSequence";
            this.buttonWriteSequence.Size = new System.Drawing.Size(90, 25);
            this.buttonWriteSequence.Text = "Write";
            this.buttonWriteSequence.UseVisualStyleBackColor = true;
            this.buttonWriteSequence.Click += new System.EventHandler(this.OnWriteSequence);
            //
            // buttonDefaultSequence
            //
            this.buttonDefaultSequence.Location = new System.Drawing.Point(200, 8);
            this.buttonDefaultSequence.Name = "buttonDefaultSequence";
            this.buttonDefaultSequence.Size = new System.Drawing.Size(90, 25);
            this.buttonDefaultSequence.Text = "Default";
            this.buttonDefaultSequence.UseVisualStyleBackColor = true;
            this.buttonDefaultSequence.Click += new System.EventHandler(this.OnDefaultSequence);
            //
            // SpinelessNumericUpDownSequenceSlot0
            //
            this.SpinelessNumericUpDownSequenceSlot0.Location = new System.Drawing.Point(212, 40);
            this.SpinelessNumericUpDownSequenceSlot0.Name = "SpinelessNumericUpDownSequenceSlot0";
            this.SpinelessNumericUpDownSequenceSlot0.Size = new System.Drawing.Size(110, 20);
            this.SpinelessNumericUpDownSequenceSlot0.Maximum = 4294967295M;
            this.SpinelessNumericUpDownSequenceSlot0.Minimum = -2147483648M;
            //
            // SpinelessNumericUpDownSequenceSlot1
            //
            this.SpinelessNumericUpDownSequenceSlot1.Location = new System.Drawing.Point(327, 40);
            this.SpinelessNumericUpDownSequenceSlot1.Name = "SpinelessNumericUpDownSequenceSlot1";
            this.SpinelessNumericUpDownSequenceSlot1.Size = new System.Drawing.Size(110, 20);
            this.SpinelessNumericUpDownSequenceSlot1.Maximum = 4294967295M;
            this.SpinelessNumericUpDownSequenceSlot1.Minimum = -2147483648M;
            //
            // SpinelessNumericUpDownSequenceSlot2
            //
            this.SpinelessNumericUpDownSequenceSlot2.Location = new System.Drawing.Point(442, 40);
            this.SpinelessNumericUpDownSequenceSlot2.Name = "SpinelessNumericUpDownSequenceSlot2";
            this.SpinelessNumericUpDownSequenceSlot2.Size = new System.Drawing.Size(110, 20);
            this.SpinelessNumericUpDownSequenceSlot2.Maximum = 4294967295M;
            this.SpinelessNumericUpDownSequenceSlot2.Minimum = -2147483648M;
            //
            // SpinelessNumericUpDownSequenceSlot3
            //
            this.SpinelessNumericUpDownSequenceSlot3.Location = new System.Drawing.Point(557, 40);
            this.SpinelessNumericUpDownSequenceSlot3.Name = "SpinelessNumericUpDownSequenceSlot3";
            this.SpinelessNumericUpDownSequenceSlot3.Size = new System.Drawing.Size(110, 20);
            this.SpinelessNumericUpDownSequenceSlot3.Maximum = 4294967295M;
            this.SpinelessNumericUpDownSequenceSlot3.Minimum = -2147483648M;
            //
            // SpinelessNumericUpDownSequenceSlot4
            //
            this.SpinelessNumericUpDownSequenceSlot4.Location = new System.Drawing.Point(672, 40);
            this.SpinelessNumericUpDownSequenceSlot4.Name = "SpinelessNumericUpDownSequenceSlot4";
            this.SpinelessNumericUpDownSequenceSlot4.Size = new System.Drawing.Size(110, 20);
            this.SpinelessNumericUpDownSequenceSlot4.Maximum = 4294967295M;
            this.SpinelessNumericUpDownSequenceSlot4.Minimum = -2147483648M;
            //
            // SpinelessNumericUpDownSequenceSlot5
            //
            this.SpinelessNumericUpDownSequenceSlot5.Location = new System.Drawing.Point(787, 40);
            this.SpinelessNumericUpDownSequenceSlot5.Name = "SpinelessNumericUpDownSequenceSlot5";
            this.SpinelessNumericUpDownSequenceSlot5.Size = new System.Drawing.Size(110, 20);
            this.SpinelessNumericUpDownSequenceSlot5.Maximum = 4294967295M;
            this.SpinelessNumericUpDownSequenceSlot5.Minimum = -2147483648M;
            //
            // SpinelessNumericUpDownSequenceSlot6
            //
            this.SpinelessNumericUpDownSequenceSlot6.Location = new System.Drawing.Point(902, 40);
            this.SpinelessNumericUpDownSequenceSlot6.Name = "SpinelessNumericUpDownSequenceSlot6";
            this.SpinelessNumericUpDownSequenceSlot6.Size = new System.Drawing.Size(110, 20);
            this.SpinelessNumericUpDownSequenceSlot6.Maximum = 4294967295M;
            this.SpinelessNumericUpDownSequenceSlot6.Minimum = -2147483648M;
            //
            // SpinelessNumericUpDownSequenceSlot7
            //
            this.SpinelessNumericUpDownSequenceSlot7.Location = new System.Drawing.Point(1017, 40);
            this.SpinelessNumericUpDownSequenceSlot7.Name = "SpinelessNumericUpDownSequenceSlot7";
            this.SpinelessNumericUpDownSequenceSlot7.Size = new System.Drawing.Size(110, 20);
            this.SpinelessNumericUpDownSequenceSlot7.Maximum = 4294967295M;
            this.SpinelessNumericUpDownSequenceSlot7.Minimum = -2147483648M;
            //
            // SpinelessNumericUpDownSequenceSlot8
            //
            this.SpinelessNumericUpDownSequenceSlot8.Location = new System.Drawing.Point(212, 66);
            this.SpinelessNumericUpDownSequenceSlot8.Name = "SpinelessNumericUpDownSequenceSlot8";
            this.SpinelessNumericUpDownSequenceSlot8.Size = new System.Drawing.Size(110, 20);
            this.SpinelessNumericUpDownSequenceSlot8.Maximum = 4294967295M;
            this.SpinelessNumericUpDownSequenceSlot8.Minimum = -2147483648M;
            //
            // SpinelessNumericUpDownSequenceSlot9
            //
            this.SpinelessNumericUpDownSequenceSlot9.Location = new System.Drawing.Point(327, 66);
            this.SpinelessNumericUpDownSequenceSlot9.Name = "SpinelessNumericUpDownSequenceSlot9";
            this.SpinelessNumericUpDownSequenceSlot9.Size = new System.Drawing.Size(110, 20);
            this.SpinelessNumericUpDownSequenceSlot9.Maximum = 4294967295M;
            this.SpinelessNumericUpDownSequenceSlot9.Minimum = -2147483648M;
            //
            // SpinelessNumericUpDownSequenceSlot10
            //
            this.SpinelessNumericUpDownSequenceSlot10.Location = new System.Drawing.Point(442, 66);
            this.SpinelessNumericUpDownSequenceSlot10.Name = "SpinelessNumericUpDownSequenceSlot10";
            this.SpinelessNumericUpDownSequenceSlot10.Size = new System.Drawing.Size(110, 20);
            this.SpinelessNumericUpDownSequenceSlot10.Maximum = 4294967295M;
            this.SpinelessNumericUpDownSequenceSlot10.Minimum = -2147483648M;
            //
            // SpinelessNumericUpDownSequenceSlot11
            //
            this.SpinelessNumericUpDownSequenceSlot11.Location = new System.Drawing.Point(557, 66);
            this.SpinelessNumericUpDownSequenceSlot11.Name = "SpinelessNumericUpDownSequenceSlot11";
            this.SpinelessNumericUpDownSequenceSlot11.Size = new System.Drawing.Size(110, 20);
            this.SpinelessNumericUpDownSequenceSlot11.Maximum = 4294967295M;
            this.SpinelessNumericUpDownSequenceSlot11.Minimum = -2147483648M;
            //
            // SpinelessNumericUpDownSequenceSlot12
            //
            this.SpinelessNumericUpDownSequenceSlot12.Location = new System.Drawing.Point(672, 66);
            this.SpinelessNumericUpDownSequenceSlot12.Name = "SpinelessNumericUpDownSequenceSlot12";
            this.SpinelessNumericUpDownSequenceSlot12.Size = new System.Drawing.Size(110, 20);
            this.SpinelessNumericUpDownSequenceSlot12.Maximum = 4294967295M;
            this.SpinelessNumericUpDownSequenceSlot12.Minimum = -2147483648M;
            //
            // SpinelessNumericUpDownSequenceSlot13
            //
            this.SpinelessNumericUpDownSequenceSlot13.Location = new System.Drawing.Point(787, 66);
            this.SpinelessNumericUpDownSequenceSlot13.Name = "SpinelessNumericUpDownSequenceSlot13";
            this.SpinelessNumericUpDownSequenceSlot13.Size = new System.Drawing.Size(110, 20);
            this.SpinelessNumericUpDownSequenceSlot13.Maximum = 4294967295M;
            this.SpinelessNumericUpDownSequenceSlot13.Minimum = -2147483648M;
            //
            // SpinelessNumericUpDownSequenceSlot14
            //
            this.SpinelessNumericUpDownSequenceSlot14.Location = new System.Drawing.Point(902, 66);
            this.SpinelessNumericUpDownSequenceSlot14.Name = "SpinelessNumericUpDownSequenceSlot14";
            this.SpinelessNumericUpDownSequenceSlot14.Size = new System.Drawing.Size(110, 20);
            this.SpinelessNumericUpDownSequenceSlot14.Maximum = 4294967295M;
            this.SpinelessNumericUpDownSequenceSlot14.Minimum = -2147483648M;
            //
            // SpinelessNumericUpDownSequenceSlot15
            //
            this.SpinelessNumericUpDownSequenceSlot15.Location = new System.Drawing.Point(1017, 66);
            this.SpinelessNumericUpDownSequenceSlot15.Name = "SpinelessNumericUpDownSequenceSlot15";
            this.SpinelessNumericUpDownSequenceSlot15.Size = new System.Drawing.Size(110, 20);
            this.SpinelessNumericUpDownSequenceSlot15.Maximum = 4294967295M;
            this.SpinelessNumericUpDownSequenceSlot15.Minimum = -2147483648M;
            //
            // SpinelessNumericUpDownSequenceSlot16
            //
            this.SpinelessNumericUpDownSequenceSlot16.Location = new System.Drawing.Point(212, 92);
            this.SpinelessNumericUpDownSequenceSlot16.Name = "SpinelessNumericUpDownSequenceSlot16";
            this.SpinelessNumericUpDownSequenceSlot16.Size = new System.Drawing.Size(110, 20);
            this.SpinelessNumericUpDownSequenceSlot16.Maximum = 4294967295M;
            this.SpinelessNumericUpDownSequenceSlot16.Minimum = -2147483648M;
            //
            // SpinelessNumericUpDownSequenceSlot17
            //
            this.SpinelessNumericUpDownSequenceSlot17.Location = new System.Drawing.Point(327, 92);
            this.SpinelessNumericUpDownSequenceSlot17.Name = "SpinelessNumericUpDownSequenceSlot17";
            this.SpinelessNumericUpDownSequenceSlot17.Size = new System.Drawing.Size(110, 20);
            this.SpinelessNumericUpDownSequenceSlot17.Maximum = 4294967295M;
            this.SpinelessNumericUpDownSequenceSlot17.Minimum = -2147483648M;
            //
            // SpinelessNumericUpDownSequenceSlot18
            //
            this.SpinelessNumericUpDownSequenceSlot18.Location = new System.Drawing.Point(442, 92);
            this.SpinelessNumericUpDownSequenceSlot18.Name = "SpinelessNumericUpDownSequenceSlot18";
            this.SpinelessNumericUpDownSequenceSlot18.Size = new System.Drawing.Size(110, 20);
            this.SpinelessNumericUpDownSequenceSlot18.Maximum = 4294967295M;
            this.SpinelessNumericUpDownSequenceSlot18.Minimum = -2147483648M;
            //
            // SpinelessNumericUpDownSequenceSlot19
            //
            this.SpinelessNumericUpDownSequenceSlot19.Location = new System.Drawing.Point(557, 92);
            this.SpinelessNumericUpDownSequenceSlot19.Name = "SpinelessNumericUpDownSequenceSlot19";
            this.SpinelessNumericUpDownSequenceSlot19.Size = new System.Drawing.Size(110, 20);
            this.SpinelessNumericUpDownSequenceSlot19.Maximum = 4294967295M;
            this.SpinelessNumericUpDownSequenceSlot19.Minimum = -2147483648M;
            //
            // SpinelessNumericUpDownSequenceSlot20
            //
            this.SpinelessNumericUpDownSequenceSlot20.Location = new System.Drawing.Point(672, 92);
            this.SpinelessNumericUpDownSequenceSlot20.Name = "SpinelessNumericUpDownSequenceSlot20";
            this.SpinelessNumericUpDownSequenceSlot20.Size = new System.Drawing.Size(110, 20);
            this.SpinelessNumericUpDownSequenceSlot20.Maximum = 4294967295M;
            this.SpinelessNumericUpDownSequenceSlot20.Minimum = -2147483648M;
            //
            // SpinelessNumericUpDownSequenceSlot21
            //
            this.SpinelessNumericUpDownSequenceSlot21.Location = new System.Drawing.Point(787, 92);
            this.SpinelessNumericUpDownSequenceSlot21.Name = "SpinelessNumericUpDownSequenceSlot21";
            this.SpinelessNumericUpDownSequenceSlot21.Size = new System.Drawing.Size(110, 20);
            this.SpinelessNumericUpDownSequenceSlot21.Maximum = 4294967295M;
            this.SpinelessNumericUpDownSequenceSlot21.Minimum = -2147483648M;
            //
            // SpinelessNumericUpDownSequenceSlot22
            //
            this.SpinelessNumericUpDownSequenceSlot22.Location = new System.Drawing.Point(902, 92);
            this.SpinelessNumericUpDownSequenceSlot22.Name = "SpinelessNumericUpDownSequenceSlot22";
            this.SpinelessNumericUpDownSequenceSlot22.Size = new System.Drawing.Size(110, 20);
            this.SpinelessNumericUpDownSequenceSlot22.Maximum = 4294967295M;
            this.SpinelessNumericUpDownSequenceSlot22.Minimum = -2147483648M;
            //
            // SpinelessNumericUpDownSequenceSlot23
            //
            this.SpinelessNumericUpDownSequenceSlot23.Location = new System.Drawing.Point(1017, 92);
            this.SpinelessNumericUpDownSequenceSlot23.Name = "SpinelessNumericUpDownSequenceSlot23";
            this.SpinelessNumericUpDownSequenceSlot23.Size = new System.Drawing.Size(110, 20);
            this.SpinelessNumericUpDownSequenceSlot23.Maximum = 4294967295M;
            this.SpinelessNumericUpDownSequenceSlot23.Minimum = -2147483648M;
            //
            // SpinelessNumericUpDownSequenceSlot24
            //
            this.SpinelessNumericUpDownSequenceSlot24.Location = new System.Drawing.Point(212, 118);
            this.SpinelessNumericUpDownSequenceSlot24.Name = "SpinelessNumericUpDownSequenceSlot24";
            this.SpinelessNumericUpDownSequenceSlot24.Size = new System.Drawing.Size(110, 20);
            this.SpinelessNumericUpDownSequenceSlot24.Maximum = 4294967295M;
            this.SpinelessNumericUpDownSequenceSlot24.Minimum = -2147483648M;
            //
            // SpinelessNumericUpDownSequenceSlot25
            //
            this.SpinelessNumericUpDownSequenceSlot25.Location = new System.Drawing.Point(327, 118);
            this.SpinelessNumericUpDownSequenceSlot25.Name = "SpinelessNumericUpDownSequenceSlot25";
            this.SpinelessNumericUpDownSequenceSlot25.Size = new System.Drawing.Size(110, 20);
            this.SpinelessNumericUpDownSequenceSlot25.Maximum = 4294967295M;
            this.SpinelessNumericUpDownSequenceSlot25.Minimum = -2147483648M;
            //
            // SpinelessNumericUpDownSequenceSlot26
            //
            this.SpinelessNumericUpDownSequenceSlot26.Location = new System.Drawing.Point(442, 118);
            this.SpinelessNumericUpDownSequenceSlot26.Name = "SpinelessNumericUpDownSequenceSlot26";
            this.SpinelessNumericUpDownSequenceSlot26.Size = new System.Drawing.Size(110, 20);
            this.SpinelessNumericUpDownSequenceSlot26.Maximum = 4294967295M;
            this.SpinelessNumericUpDownSequenceSlot26.Minimum = -2147483648M;
            //
            // SpinelessNumericUpDownSequenceSlot27
            //
            this.SpinelessNumericUpDownSequenceSlot27.Location = new System.Drawing.Point(557, 118);
            this.SpinelessNumericUpDownSequenceSlot27.Name = "SpinelessNumericUpDownSequenceSlot27";
            this.SpinelessNumericUpDownSequenceSlot27.Size = new System.Drawing.Size(110, 20);
            this.SpinelessNumericUpDownSequenceSlot27.Maximum = 4294967295M;
            this.SpinelessNumericUpDownSequenceSlot27.Minimum = -2147483648M;
            //
            // SpinelessNumericUpDownSequenceSlot28
            //
            this.SpinelessNumericUpDownSequenceSlot28.Location = new System.Drawing.Point(672, 118);
            this.SpinelessNumericUpDownSequenceSlot28.Name = "SpinelessNumericUpDownSequenceSlot28";
            this.SpinelessNumericUpDownSequenceSlot28.Size = new System.Drawing.Size(110, 20);
            this.SpinelessNumericUpDownSequenceSlot28.Maximum = 4294967295M;
            this.SpinelessNumericUpDownSequenceSlot28.Minimum = -2147483648M;
            //
            // SpinelessNumericUpDownSequenceSlot29
            //
            this.SpinelessNumericUpDownSequenceSlot29.Location = new System.Drawing.Point(787, 118);
            this.SpinelessNumericUpDownSequenceSlot29.Name = "SpinelessNumericUpDownSequenceSlot29";
            this.SpinelessNumericUpDownSequenceSlot29.Size = new System.Drawing.Size(110, 20);
            this.SpinelessNumericUpDownSequenceSlot29.Maximum = 4294967295M;
            this.SpinelessNumericUpDownSequenceSlot29.Minimum = -2147483648M;
            //
            // SpinelessNumericUpDownSequenceSlot30
            //
            this.SpinelessNumericUpDownSequenceSlot30.Location = new System.Drawing.Point(902, 118);
            this.SpinelessNumericUpDownSequenceSlot30.Name = "SpinelessNumericUpDownSequenceSlot30";
            this.SpinelessNumericUpDownSequenceSlot30.Size = new System.Drawing.Size(110, 20);
            this.SpinelessNumericUpDownSequenceSlot30.Maximum = 4294967295M;
            this.SpinelessNumericUpDownSequenceSlot30.Minimum = -2147483648M;
            //
            // SpinelessNumericUpDownSequenceSlot31
            //
            this.SpinelessNumericUpDownSequenceSlot31.Location = new System.Drawing.Point(1017, 118);
            this.SpinelessNumericUpDownSequenceSlot31.Name = "SpinelessNumericUpDownSequenceSlot31";
            this.SpinelessNumericUpDownSequenceSlot31.Size = new System.Drawing.Size(110, 20);
            this.SpinelessNumericUpDownSequenceSlot31.Maximum = 4294967295M;
            this.SpinelessNumericUpDownSequenceSlot31.Minimum = -2147483648M;
            //
            // labelSequenceAccuracyFactory
            //
            this.labelSequenceAccuracyFactory.Location = new System.Drawing.Point(8, 144);
            this.labelSequenceAccuracyFactory.Name = "labelSequenceAccuracyFactory";
            this.labelSequenceAccuracyFactory.Size = new System.Drawing.Size(200, 20);
            this.labelSequenceAccuracyFactory.Text = "Accuracy Factory";
            this.labelSequenceAccuracyFactory.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textboxSequenceAccuracyFactory
            //
            this.textboxSequenceAccuracyFactory.Location = new System.Drawing.Point(212, 144);
            this.textboxSequenceAccuracyFactory.Name = "textboxSequenceAccuracyFactory";
            this.textboxSequenceAccuracyFactory.Size = new System.Drawing.Size(110, 20);
            //
            // textboxSequenceAccuracyUser
            //
            this.textboxSequenceAccuracyUser.Location = new System.Drawing.Point(327, 144);
            this.textboxSequenceAccuracyUser.Name = "textboxSequenceAccuracyUser";
            this.textboxSequenceAccuracyUser.Size = new System.Drawing.Size(110, 20);
            //
            // labelSequenceToff
            //
            this.labelSequenceToff.Location = new System.Drawing.Point(8, 170);
            this.labelSequenceToff.Name = "labelSequenceToff";
            this.labelSequenceToff.Size = new System.Drawing.Size(200, 20);
            this.labelSequenceToff.Text = "Toff";
            this.labelSequenceToff.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textboxSequenceToff0
            //
            this.textboxSequenceToff0.Location = new System.Drawing.Point(212, 170);
            this.textboxSequenceToff0.Name = "textboxSequenceToff0";
            this.textboxSequenceToff0.Size = new System.Drawing.Size(110, 20);
            //
            // textboxSequenceToff1
            //
            this.textboxSequenceToff1.Location = new System.Drawing.Point(327, 170);
            this.textboxSequenceToff1.Name = "textboxSequenceToff1";
            this.textboxSequenceToff1.Size = new System.Drawing.Size(110, 20);
            //
            // textboxSequenceToff2
            //
            this.textboxSequenceToff2.Location = new System.Drawing.Point(442, 170);
            this.textboxSequenceToff2.Name = "textboxSequenceToff2";
            this.textboxSequenceToff2.Size = new System.Drawing.Size(110, 20);
            //
            // textboxSequenceToff3
            //
            this.textboxSequenceToff3.Location = new System.Drawing.Point(557, 170);
            this.textboxSequenceToff3.Name = "textboxSequenceToff3";
            this.textboxSequenceToff3.Size = new System.Drawing.Size(110, 20);
            //
            // labelSequenceTint
            //
            this.labelSequenceTint.Location = new System.Drawing.Point(8, 196);
            this.labelSequenceTint.Name = "labelSequenceTint";
            this.labelSequenceTint.Size = new System.Drawing.Size(200, 20);
            this.labelSequenceTint.Text = "Tint";
            this.labelSequenceTint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textboxSequenceTint0
            //
            this.textboxSequenceTint0.Location = new System.Drawing.Point(212, 196);
            this.textboxSequenceTint0.Name = "textboxSequenceTint0";
            this.textboxSequenceTint0.Size = new System.Drawing.Size(110, 20);
            //
            // textboxSequenceTint1
            //
            this.textboxSequenceTint1.Location = new System.Drawing.Point(327, 196);
            this.textboxSequenceTint1.Name = "textboxSequenceTint1";
            this.textboxSequenceTint1.Size = new System.Drawing.Size(110, 20);
            //
            // textboxSequenceTint2
            //
            this.textboxSequenceTint2.Location = new System.Drawing.Point(442, 196);
            this.textboxSequenceTint2.Name = "textboxSequenceTint2";
            this.textboxSequenceTint2.Size = new System.Drawing.Size(110, 20);
            //
            // textboxSequenceTint3
            //
            this.textboxSequenceTint3.Location = new System.Drawing.Point(557, 196);
            this.textboxSequenceTint3.Name = "textboxSequenceTint3";
            this.textboxSequenceTint3.Size = new System.Drawing.Size(110, 20);
            //
            // labelSequenceRFProfile0
            //
            this.labelSequenceRFProfile0.Location = new System.Drawing.Point(8, 222);
            this.labelSequenceRFProfile0.Name = "labelSequenceRFProfile0";
            this.labelSequenceRFProfile0.Size = new System.Drawing.Size(200, 20);
            this.labelSequenceRFProfile0.Text = "RF Profile0";
            this.labelSequenceRFProfile0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textboxSequenceRFProfile0
            //
            this.textboxSequenceRFProfile0.Location = new System.Drawing.Point(212, 222);
            this.textboxSequenceRFProfile0.Name = "textboxSequenceRFProfile0";
            this.textboxSequenceRFProfile0.Size = new System.Drawing.Size(110, 20);
            //
            // labelSequenceRFProfile1
            //
            this.labelSequenceRFProfile1.Location = new System.Drawing.Point(8, 248);
            this.labelSequenceRFProfile1.Name = "labelSequenceRFProfile1";
            this.labelSequenceRFProfile1.Size = new System.Drawing.Size(200, 20);
            this.labelSequenceRFProfile1.Text = "RF Profile1";
            this.labelSequenceRFProfile1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textboxSequenceRFProfile1
            //
            this.textboxSequenceRFProfile1.Location = new System.Drawing.Point(212, 248);
            this.textboxSequenceRFProfile1.Name = "textboxSequenceRFProfile1";
            this.textboxSequenceRFProfile1.Size = new System.Drawing.Size(110, 20);
            //
            // labelSequenceRFProfile2
            //
            this.labelSequenceRFProfile2.Location = new System.Drawing.Point(8, 274);
            this.labelSequenceRFProfile2.Name = "labelSequenceRFProfile2";
            this.labelSequenceRFProfile2.Size = new System.Drawing.Size(200, 20);
            this.labelSequenceRFProfile2.Text = "RF Profile2";
            this.labelSequenceRFProfile2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textboxSequenceRFProfile2
            //
            this.textboxSequenceRFProfile2.Location = new System.Drawing.Point(212, 274);
            this.textboxSequenceRFProfile2.Name = "textboxSequenceRFProfile2";
            this.textboxSequenceRFProfile2.Size = new System.Drawing.Size(110, 20);
            //
            // labelSequenceRFProfile3
            //
            this.labelSequenceRFProfile3.Location = new System.Drawing.Point(8, 300);
            this.labelSequenceRFProfile3.Name = "labelSequenceRFProfile3";
            this.labelSequenceRFProfile3.Size = new System.Drawing.Size(200, 20);
            this.labelSequenceRFProfile3.Text = "RF Profile3";
            this.labelSequenceRFProfile3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textboxSequenceRFProfile3
            //
            this.textboxSequenceRFProfile3.Location = new System.Drawing.Point(212, 300);
            this.textboxSequenceRFProfile3.Name = "textboxSequenceRFProfile3";
            this.textboxSequenceRFProfile3.Size = new System.Drawing.Size(110, 20);
            //
            // labelSequenceRFProfile4
            //
            this.labelSequenceRFProfile4.Location = new System.Drawing.Point(8, 326);
            this.labelSequenceRFProfile4.Name = "labelSequenceRFProfile4";
            this.labelSequenceRFProfile4.Size = new System.Drawing.Size(200, 20);
            this.labelSequenceRFProfile4.Text = "RF Profile4";
            this.labelSequenceRFProfile4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textboxSequenceRFProfile4
            //
            this.textboxSequenceRFProfile4.Location = new System.Drawing.Point(212, 326);
            this.textboxSequenceRFProfile4.Name = "textboxSequenceRFProfile4";
            this.textboxSequenceRFProfile4.Size = new System.Drawing.Size(110, 20);
            //
            // labelSequenceRFProfile5
            //
            this.labelSequenceRFProfile5.Location = new System.Drawing.Point(8, 352);
            this.labelSequenceRFProfile5.Name = "labelSequenceRFProfile5";
            this.labelSequenceRFProfile5.Size = new System.Drawing.Size(200, 20);
            this.labelSequenceRFProfile5.Text = "RF Profile5";
            this.labelSequenceRFProfile5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textboxSequenceRFProfile5
            //
            this.textboxSequenceRFProfile5.Location = new System.Drawing.Point(212, 352);
            this.textboxSequenceRFProfile5.Name = "textboxSequenceRFProfile5";
            this.textboxSequenceRFProfile5.Size = new System.Drawing.Size(110, 20);
            //
            // labelSequenceRFProfile6
            //
            this.labelSequenceRFProfile6.Location = new System.Drawing.Point(8, 378);
            this.labelSequenceRFProfile6.Name = "labelSequenceRFProfile6";
            this.labelSequenceRFProfile6.Size = new System.Drawing.Size(200, 20);
            this.labelSequenceRFProfile6.Text = "RF Profile6";
            this.labelSequenceRFProfile6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textboxSequenceRFProfile6
            //
            this.textboxSequenceRFProfile6.Location = new System.Drawing.Point(212, 378);
            this.textboxSequenceRFProfile6.Name = "textboxSequenceRFProfile6";
            this.textboxSequenceRFProfile6.Size = new System.Drawing.Size(110, 20);
            //
            // labelSequenceRFProfile7
            //
            this.labelSequenceRFProfile7.Location = new System.Drawing.Point(8, 404);
            this.labelSequenceRFProfile7.Name = "labelSequenceRFProfile7";
            this.labelSequenceRFProfile7.Size = new System.Drawing.Size(200, 20);
            this.labelSequenceRFProfile7.Text = "RF Profile7";
            this.labelSequenceRFProfile7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textboxSequenceRFProfile7
            //
            this.textboxSequenceRFProfile7.Location = new System.Drawing.Point(212, 404);
            this.textboxSequenceRFProfile7.Name = "textboxSequenceRFProfile7";
            this.textboxSequenceRFProfile7.Size = new System.Drawing.Size(110, 20);
            //
            // labelSequenceRFProfile8
            //
            this.labelSequenceRFProfile8.Location = new System.Drawing.Point(8, 430);
            this.labelSequenceRFProfile8.Name = "labelSequenceRFProfile8";
            this.labelSequenceRFProfile8.Size = new System.Drawing.Size(200, 20);
            this.labelSequenceRFProfile8.Text = "RF Profile8";
            this.labelSequenceRFProfile8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textboxSequenceRFProfile8
            //
            this.textboxSequenceRFProfile8.Location = new System.Drawing.Point(212, 430);
            this.textboxSequenceRFProfile8.Name = "textboxSequenceRFProfile8";
            this.textboxSequenceRFProfile8.Size = new System.Drawing.Size(110, 20);
            //
            // labelSequenceRFProfile9
            //
            this.labelSequenceRFProfile9.Location = new System.Drawing.Point(8, 456);
            this.labelSequenceRFProfile9.Name = "labelSequenceRFProfile9";
            this.labelSequenceRFProfile9.Size = new System.Drawing.Size(200, 20);
            this.labelSequenceRFProfile9.Text = "RF Profile9";
            this.labelSequenceRFProfile9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textboxSequenceRFProfile9
            //
            this.textboxSequenceRFProfile9.Location = new System.Drawing.Point(212, 456);
            this.textboxSequenceRFProfile9.Name = "textboxSequenceRFProfile9";
            this.textboxSequenceRFProfile9.Size = new System.Drawing.Size(110, 20);
            //
            // labelSequenceRFProfile10
            //
            this.labelSequenceRFProfile10.Location = new System.Drawing.Point(8, 482);
            this.labelSequenceRFProfile10.Name = "labelSequenceRFProfile10";
            this.labelSequenceRFProfile10.Size = new System.Drawing.Size(200, 20);
            this.labelSequenceRFProfile10.Text = "RF Profile10";
            this.labelSequenceRFProfile10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textboxSequenceRFProfile10
            //
            this.textboxSequenceRFProfile10.Location = new System.Drawing.Point(212, 482);
            this.textboxSequenceRFProfile10.Name = "textboxSequenceRFProfile10";
            this.textboxSequenceRFProfile10.Size = new System.Drawing.Size(110, 20);
            //
            // labelSequenceRFProfile11
            //
            this.labelSequenceRFProfile11.Location = new System.Drawing.Point(8, 508);
            this.labelSequenceRFProfile11.Name = "labelSequenceRFProfile11";
            this.labelSequenceRFProfile11.Size = new System.Drawing.Size(200, 20);
            this.labelSequenceRFProfile11.Text = "RF Profile11";
            this.labelSequenceRFProfile11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textboxSequenceRFProfile11
            //
            this.textboxSequenceRFProfile11.Location = new System.Drawing.Point(212, 508);
            this.textboxSequenceRFProfile11.Name = "textboxSequenceRFProfile11";
            this.textboxSequenceRFProfile11.Size = new System.Drawing.Size(110, 20);
            //
            // labelSequenceRFProfile12
            //
            this.labelSequenceRFProfile12.Location = new System.Drawing.Point(8, 534);
            this.labelSequenceRFProfile12.Name = "labelSequenceRFProfile12";
            this.labelSequenceRFProfile12.Size = new System.Drawing.Size(200, 20);
            this.labelSequenceRFProfile12.Text = "RF Profile12";
            this.labelSequenceRFProfile12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textboxSequenceRFProfile12
            //
            this.textboxSequenceRFProfile12.Location = new System.Drawing.Point(212, 534);
            this.textboxSequenceRFProfile12.Name = "textboxSequenceRFProfile12";
            this.textboxSequenceRFProfile12.Size = new System.Drawing.Size(110, 20);
            //
            // labelSequenceRFProfile13
            //
            this.labelSequenceRFProfile13.Location = new System.Drawing.Point(8, 560);
            this.labelSequenceRFProfile13.Name = "labelSequenceRFProfile13";
            this.labelSequenceRFProfile13.Size = new System.Drawing.Size(200, 20);
            this.labelSequenceRFProfile13.Text = "RF Profile13";
            this.labelSequenceRFProfile13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textboxSequenceRFProfile13
            //
            this.textboxSequenceRFProfile13.Location = new System.Drawing.Point(212, 560);
            this.textboxSequenceRFProfile13.Name = "textboxSequenceRFProfile13";
            this.textboxSequenceRFProfile13.Size = new System.Drawing.Size(110, 20);
            //
            // labelSequenceRFProfile14
            //
            this.labelSequenceRFProfile14.Location = new System.Drawing.Point(8, 586);
            this.labelSequenceRFProfile14.Name = "labelSequenceRFProfile14";
            this.labelSequenceRFProfile14.Size = new System.Drawing.Size(200, 20);
            this.labelSequenceRFProfile14.Text = "RF Profile14";
            this.labelSequenceRFProfile14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textboxSequenceRFProfile14
            //
            this.textboxSequenceRFProfile14.Location = new System.Drawing.Point(212, 586);
            this.textboxSequenceRFProfile14.Name = "textboxSequenceRFProfile14";
            this.textboxSequenceRFProfile14.Size = new System.Drawing.Size(110, 20);
            //
            // labelSequenceRFProfile15
            //
            this.labelSequenceRFProfile15.Location = new System.Drawing.Point(8, 612);
            this.labelSequenceRFProfile15.Name = "labelSequenceRFProfile15";
            this.labelSequenceRFProfile15.Size = new System.Drawing.Size(200, 20);
            this.labelSequenceRFProfile15.Text = "RF Profile15";
            this.labelSequenceRFProfile15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textboxSequenceRFProfile15
            //
            this.textboxSequenceRFProfile15.Location = new System.Drawing.Point(212, 612);
            this.textboxSequenceRFProfile15.Name = "textboxSequenceRFProfile15";
            this.textboxSequenceRFProfile15.Size = new System.Drawing.Size(110, 20);
            //
            // labelSequenceSequence
            //
            this.labelSequenceSequence.Location = new System.Drawing.Point(8, 638);
            this.labelSequenceSequence.Name = "labelSequenceSequence";
            this.labelSequenceSequence.Size = new System.Drawing.Size(200, 20);
            this.labelSequenceSequence.Text = "Sequence";
            this.labelSequenceSequence.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textboxSequenceSequence
            //
            this.textboxSequenceSequence.Location = new System.Drawing.Point(212, 638);
            this.textboxSequenceSequence.Name = "textboxSequenceSequence";
            this.textboxSequenceSequence.Size = new System.Drawing.Size(110, 20);
            //
            // labelSequenceNbSlotInSequence
            //
            this.labelSequenceNbSlotInSequence.Location = new System.Drawing.Point(8, 664);
            this.labelSequenceNbSlotInSequence.Name = "labelSequenceNbSlotInSequence";
            this.labelSequenceNbSlotInSequence.Size = new System.Drawing.Size(200, 20);
            this.labelSequenceNbSlotInSequence.Text = "Nb Slot In Sequence";
            this.labelSequenceNbSlotInSequence.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textboxSequenceNbSlotInSequence
            //
            this.textboxSequenceNbSlotInSequence.Location = new System.Drawing.Point(212, 664);
            this.textboxSequenceNbSlotInSequence.Name = "textboxSequenceNbSlotInSequence";
            this.textboxSequenceNbSlotInSequence.Size = new System.Drawing.Size(110, 20);
            //
            // labelSequenceKDDS
            //
            this.labelSequenceKDDS.Location = new System.Drawing.Point(8, 690);
            this.labelSequenceKDDS.Name = "labelSequenceKDDS";
            this.labelSequenceKDDS.Size = new System.Drawing.Size(200, 20);
            this.labelSequenceKDDS.Text = "KDDS";
            this.labelSequenceKDDS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textboxSequenceKDDS
            //
            this.textboxSequenceKDDS.Location = new System.Drawing.Point(212, 690);
            this.textboxSequenceKDDS.Name = "textboxSequenceKDDS";
            this.textboxSequenceKDDS.Size = new System.Drawing.Size(110, 20);
            //
            // labelSequenceKDDSAccuracy
            //
            this.labelSequenceKDDSAccuracy.Location = new System.Drawing.Point(8, 716);
            this.labelSequenceKDDSAccuracy.Name = "labelSequenceKDDSAccuracy";
            this.labelSequenceKDDSAccuracy.Size = new System.Drawing.Size(200, 20);
            this.labelSequenceKDDSAccuracy.Text = "KDDS Accuracy";
            this.labelSequenceKDDSAccuracy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textboxSequenceKDDSAccuracy
            //
            this.textboxSequenceKDDSAccuracy.Location = new System.Drawing.Point(212, 716);
            this.textboxSequenceKDDSAccuracy.Name = "textboxSequenceKDDSAccuracy";
            this.textboxSequenceKDDSAccuracy.Size = new System.Drawing.Size(110, 20);
            //
            // labelSequenceCFieldFreq
            //
            this.labelSequenceCFieldFreq.Location = new System.Drawing.Point(8, 742);
            this.labelSequenceCFieldFreq.Name = "labelSequenceCFieldFreq";
            this.labelSequenceCFieldFreq.Size = new System.Drawing.Size(200, 20);
            this.labelSequenceCFieldFreq.Text = "C Field Freq";
            this.labelSequenceCFieldFreq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textboxSequenceCFieldFreq
            //
            this.textboxSequenceCFieldFreq.Location = new System.Drawing.Point(212, 742);
            this.textboxSequenceCFieldFreq.Name = "textboxSequenceCFieldFreq";
            this.textboxSequenceCFieldFreq.Size = new System.Drawing.Size(110, 20);
            //
            // numericSequenceAltitude1
            //
            this.numericSequenceAltitude1.Location = new System.Drawing.Point(212, 768);
            this.numericSequenceAltitude1.Name = "numericSequenceAltitude1";
            this.numericSequenceAltitude1.Size = new System.Drawing.Size(110, 20);
            this.numericSequenceAltitude1.Maximum = 4294967295M;
            this.numericSequenceAltitude1.Minimum = -2147483648M;
            this.numericSequenceAltitude1.DecimalPlaces = 1;
            //
            // labelSequenceReserved
            //
            this.labelSequenceReserved.Location = new System.Drawing.Point(8, 794);
            this.labelSequenceReserved.Name = "labelSequenceReserved";
            this.labelSequenceReserved.Size = new System.Drawing.Size(200, 20);
            this.labelSequenceReserved.Text = "Reserved";
            this.labelSequenceReserved.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textboxSequenceReserved
            //
            this.textboxSequenceReserved.Location = new System.Drawing.Point(212, 794);
            this.textboxSequenceReserved.Name = "textboxSequenceReserved";
            this.textboxSequenceReserved.Size = new System.Drawing.Size(110, 20);
            //
            // tabPageZoneB
            //
            this.tabPageZoneB.AutoScroll = true;
            this.tabPageZoneB.Controls.Add(this.buttonReadZoneB);
            this.tabPageZoneB.Controls.Add(this.buttonWriteZoneB);
            this.tabPageZoneB.Controls.Add(this.buttonDefaultZoneB);
            this.tabPageZoneB.Controls.Add(this.labelZoneBRf);
            this.tabPageZoneB.Controls.Add(this.textBoxZoneBRf);
            this.tabPageZoneB.Controls.Add(this.labelZoneBG);
            this.tabPageZoneB.Controls.Add(this.textBoxZoneBG);
            this.tabPageZoneB.Name = "tabPageZoneB";
            this.tabPageZoneB.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageZoneB.Text = "Zone B";
            this.tabPageZoneB.UseVisualStyleBackColor = true;
            //
            // buttonReadZoneB
            //
            this.buttonReadZoneB.Location = new System.Drawing.Point(8, 8);
            this.buttonReadZoneB.Name = "buttonReadZoneB";
            this.buttonReadZoneB.Size = new System.Drawing.Size(90, 25);
            this.buttonReadZoneB.Text = "Read";
            this.buttonReadZoneB.UseVisualStyleBackColor = true;
            this.buttonReadZoneB.Click += new System.EventHandler(this.OnReadZoneB);
            //
            // buttonWriteZoneB
            //
            this.buttonWriteZoneB.Location = new System.Drawing.Point(104, 8);
            this.buttonWriteZoneB.Name = "buttonWriteZoneB";
            this.buttonWriteZoneB.Size = new System.Drawing.Size(90, 25);
            this.buttonWriteZoneB.Text = "Write";
            this.buttonWriteZoneB.UseVisualStyleBackColor = true;
            this.buttonWriteZoneB.Click += new System.EventHandler(this.OnWriteZoneB);
            //
            // buttonDefaultZoneB
            //
            this.buttonDefaultZoneB.Location = new System.Drawing.Point(200, 8);
            this.buttonDefaultZoneB.Name = "buttonDefaultZoneB";
            this.buttonDefaultZoneB.Size = new System.Drawing.Size(90, 25);
            this.buttonDefaultZoneB.Text = "Default";
            this.buttonDefaultZoneB.UseVisualStyleBackColor = true;
            this.buttonDefaultZoneB.Click += new System.EventHandler(this.OnDefaultZoneB);
            //
            // labelZoneBRf
            //
            this.labelZoneBRf.Location = new System.Drawing.Point(8, 40);
            this.labelZoneBRf.Name = "labelZoneBRf";
            this.labelZoneBRf.Size = new System.Drawing.Size(200, 20);
            this.labelZoneBRf.Text = "Rf";
            this.labelZoneBRf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxZoneBRf
            //
            this.textBoxZoneBRf.Location = new System.Drawing.Point(212, 40);
            this.textBoxZoneBRf.Name = "textBoxZoneBRf";
            this.textBoxZoneBRf.Size = new System.Drawing.Size(110, 20);
            //
            // labelZoneBG
            //
            this.labelZoneBG.Location = new System.Drawing.Point(8, 66);
            this.labelZoneBG.Name = "labelZoneBG";
            this.labelZoneBG.Size = new System.Drawing.Size(200, 20);
            this.labelZoneBG.Text = "Zone BG";
            this.labelZoneBG.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxZoneBG
            //
            this.textBoxZoneBG.Location = new System.Drawing.Point(212, 66);
            this.textBoxZoneBG.Name = "textBoxZoneBG";
            this.textBoxZoneBG.Size = new System.Drawing.Size(110, 20);
            //
            // tabPageOpticalPower
            //
            this.tabPageOpticalPower.AutoScroll = true;
            this.tabPageOpticalPower.Controls.Add(this.buttonReadOptPwr);
            this.tabPageOpticalPower.Controls.Add(this.buttonWriteOptPwr);
            this.tabPageOpticalPower.Controls.Add(this.buttonDefaultOptPwr);
            this.tabPageOpticalPower.Controls.Add(this.labelOpticalPowerDelay);
            this.tabPageOpticalPower.Controls.Add(this.textBoxOpticalPowerDelay);
            this.tabPageOpticalPower.Controls.Add(this.labelOpticalPowerZkToggleId);
            this.tabPageOpticalPower.Controls.Add(this.textBoxOpticalPowerZkToggleId);
            this.tabPageOpticalPower.Controls.Add(this.numericUpDownOpticalPowerDecimation);
            this.tabPageOpticalPower.Controls.Add(this.numericUpDownOpticalPowerPowerSource);
            this.tabPageOpticalPower.Controls.Add(this.numericUpDownOpticalZkPowerSel);
            this.tabPageOpticalPower.Controls.Add(this.numericUpDownOpticalPowerSigmaFilterThreshold);
            this.tabPageOpticalPower.Controls.Add(this.labelOpticalPowerKp);
            this.tabPageOpticalPower.Controls.Add(this.textBoxOpticalPowerKpDfbTemp);
            this.tabPageOpticalPower.Controls.Add(this.textBoxOpticalPowerKpDfbToggle);
            this.tabPageOpticalPower.Controls.Add(this.labelOpticalPowerKi);
            this.tabPageOpticalPower.Controls.Add(this.textBoxOpticalPowerKiDfbTemp);
            this.tabPageOpticalPower.Controls.Add(this.textBoxOpticalPowerKiDfbToggle);
            this.tabPageOpticalPower.Controls.Add(this.textBoxOpticalPowerYLimHiDfbTemp);
            this.tabPageOpticalPower.Controls.Add(this.textBoxOpticalPowerYLimLoDfbTemp);
            this.tabPageOpticalPower.Controls.Add(this.textBoxOpticalPowerErrLimHiDfbTemp);
            this.tabPageOpticalPower.Controls.Add(this.textBoxOpticalPowerErrLimLoDfbTemp);
            this.tabPageOpticalPower.Controls.Add(this.labelOpticalPowerSign);
            this.tabPageOpticalPower.Controls.Add(this.textBoxOpticalPowerSignDfbTemp);
            this.tabPageOpticalPower.Controls.Add(this.textBoxOpticalPowerSignDfbToggle);
            this.tabPageOpticalPower.Controls.Add(this.labelOpticalPowerFPoint);
            this.tabPageOpticalPower.Controls.Add(this.textBoxOpticalPowerFPointDfbTemp);
            this.tabPageOpticalPower.Controls.Add(this.textBoxOpticalPowerFPointDfbToggle);
            this.tabPageOpticalPower.Controls.Add(this.labelOpticalPowerSkip);
            this.tabPageOpticalPower.Controls.Add(this.textBoxOpticalPowerSkipDfbTemp);
            this.tabPageOpticalPower.Controls.Add(this.textBoxOpticalPowerSkipDfbToggle);
            this.tabPageOpticalPower.Controls.Add(this.labelOpticalPowerPiStart);
            this.tabPageOpticalPower.Controls.Add(this.textBoxOpticalPowerPiStartDfbTemp);
            this.tabPageOpticalPower.Controls.Add(this.textBoxOpticalPowerPiStartDfbToggle);
            this.tabPageOpticalPower.Controls.Add(this.labelOpticalPowerSetPoint);
            this.tabPageOpticalPower.Controls.Add(this.textBoxOpticalPowerSetPointDfbTemp);
            this.tabPageOpticalPower.Controls.Add(this.textBoxOpticalPowerSetPointDfbToggle);
            this.tabPageOpticalPower.Controls.Add(this.textBoxOpticalPowerYLimHiDfbToggle);
            this.tabPageOpticalPower.Controls.Add(this.textBoxOpticalPowerYLimLoDfbToggle);
            this.tabPageOpticalPower.Controls.Add(this.textBoxOpticalPowerErrLimHiDfbToggle);
            this.tabPageOpticalPower.Controls.Add(this.textBoxOpticalPowerErrLimLoDfbToggle);
            this.tabPageOpticalPower.Controls.Add(this.checkBoxOpticalPowerEnable);
            this.tabPageOpticalPower.Controls.Add(this.labelOpticalPowerDacToggle);
            this.tabPageOpticalPower.Controls.Add(this.textBoxOpticalPowerDacToggle1);
            this.tabPageOpticalPower.Controls.Add(this.textBoxOpticalPowerDacToggle2);
            this.tabPageOpticalPower.Controls.Add(this.textBoxOpticalPowerDacToggle3);
            this.tabPageOpticalPower.Controls.Add(this.labelOpticalPowerDacHold);
            this.tabPageOpticalPower.Controls.Add(this.textBoxOpticalPowerDacHold);
            this.tabPageOpticalPower.Controls.Add(this.labelOpticalPowerToggleRes);
            this.tabPageOpticalPower.Controls.Add(this.textBoxOpticalPowerToggleRes1);
            this.tabPageOpticalPower.Controls.Add(this.textBoxOpticalPowerToggleRes2);
            this.tabPageOpticalPower.Controls.Add(this.textBoxOpticalPowerToggleRes3);
            this.tabPageOpticalPower.Controls.Add(this.labelOpticalPowerDfbTemp);
            this.tabPageOpticalPower.Controls.Add(this.labelOpticalPowerYLimHi);
            this.tabPageOpticalPower.Controls.Add(this.labelOpticalPowerYLimLo);
            this.tabPageOpticalPower.Controls.Add(this.labelOpticalPowerErrLimHi);
            this.tabPageOpticalPower.Controls.Add(this.labelOpticalPowerErrLimLo);
            this.tabPageOpticalPower.Controls.Add(this.labelOpticalPowerDfbToggle);
            this.tabPageOpticalPower.Name = "tabPageOpticalPower";
            this.tabPageOpticalPower.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageOpticalPower.Text = "Optical Power";
            this.tabPageOpticalPower.UseVisualStyleBackColor = true;
            //
            // buttonReadOptPwr
            //
            this.buttonReadOptPwr.Location = new System.Drawing.Point(8, 8);
            this.buttonReadOptPwr.Name = "buttonReadOptPwr";
            this.buttonReadOptPwr.Size = new System.Drawing.Size(90, 25);
            this.buttonReadOptPwr.Text = "Read";
            this.buttonReadOptPwr.UseVisualStyleBackColor = true;
            this.buttonReadOptPwr.Click += new System.EventHandler(this.OnReadOpticalPower);
            //
            // buttonWriteOptPwr
            //
            this.buttonWriteOptPwr.Location = new System.Drawing.Point(104, 8);
            this.buttonWriteOptPwr.Name = "buttonWriteOptPwr";
            this.buttonWriteOptPwr.Size = new System.Drawing.Size(90, 25);
            this.buttonWriteOptPwr.Text = "Write";
            this.buttonWriteOptPwr.UseVisualStyleBackColor = true;
            this.buttonWriteOptPwr.Click += new System.EventHandler(this.OnWriteOpticalPower);
            //
            // buttonDefaultOptPwr
            //
            this.buttonDefaultOptPwr.Location = new System.Drawing.Point(200, 8);
            this.buttonDefaultOptPwr.Name = "buttonDefaultOptPwr";
            this.buttonDefaultOptPwr.Size = new System.Drawing.Size(90, 25);
            this.buttonDefaultOptPwr.Text = "Default";
            this.buttonDefaultOptPwr.UseVisualStyleBackColor = true;
            this.buttonDefaultOptPwr.Click += new System.EventHandler(this.OnDefaultOpticalPower);
            //
            // labelOpticalPowerDelay
            //
            this.labelOpticalPowerDelay.Location = new System.Drawing.Point(8, 40);
            this.labelOpticalPowerDelay.Name = "labelOpticalPowerDelay";
            this.labelOpticalPowerDelay.Size = new System.Drawing.Size(200, 20);
            this.labelOpticalPowerDelay.Text = "Delay";
            this.labelOpticalPowerDelay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxOpticalPowerDelay
            //
            this.textBoxOpticalPowerDelay.Location = new System.Drawing.Point(212, 40);
            this.textBoxOpticalPowerDelay.Name = "textBoxOpticalPowerDelay";
            this.textBoxOpticalPowerDelay.Size = new System.Drawing.Size(110, 20);
            //
            // labelOpticalPowerZkToggleId
            //
            this.labelOpticalPowerZkToggleId.Location = new System.Drawing.Point(8, 66);
            this.labelOpticalPowerZkToggleId.Name = "labelOpticalPowerZkToggleId";
            this.labelOpticalPowerZkToggleId.Size = new System.Drawing.Size(200, 20);
            this.labelOpticalPowerZkToggleId.Text = "Zk Toggle Id";
            this.labelOpticalPowerZkToggleId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxOpticalPowerZkToggleId
            //
            this.textBoxOpticalPowerZkToggleId.Location = new System.Drawing.Point(212, 66);
            this.textBoxOpticalPowerZkToggleId.Name = "textBoxOpticalPowerZkToggleId";
            this.textBoxOpticalPowerZkToggleId.Size = new System.Drawing.Size(110, 20);
            //
            // numericUpDownOpticalPowerDecimation
            //
            this.numericUpDownOpticalPowerDecimation.Location = new System.Drawing.Point(212, 92);
            this.numericUpDownOpticalPowerDecimation.Name = "numericUpDownOpticalPowerDecimation";
            this.numericUpDownOpticalPowerDecimation.Size = new System.Drawing.Size(110, 20);
            this.numericUpDownOpticalPowerDecimation.Maximum = 4294967295M;
            this.numericUpDownOpticalPowerDecimation.Minimum = -2147483648M;
            //
            // numericUpDownOpticalPowerPowerSource
            //
            this.numericUpDownOpticalPowerPowerSource.Location = new System.Drawing.Point(212, 118);
            this.numericUpDownOpticalPowerPowerSource.Name = "numericUpDownOpticalPowerPowerSource";
            this.numericUpDownOpticalPowerPowerSource.Size = new System.Drawing.Size(110, 20);
            this.numericUpDownOpticalPowerPowerSource.Maximum = 4294967295M;
            this.numericUpDownOpticalPowerPowerSource.Minimum = -2147483648M;
            //
            // numericUpDownOpticalZkPowerSel
            //
            this.numericUpDownOpticalZkPowerSel.Location = new System.Drawing.Point(212, 144);
            this.numericUpDownOpticalZkPowerSel.Name = "numericUpDownOpticalZkPowerSel";
            this.numericUpDownOpticalZkPowerSel.Size = new System.Drawing.Size(110, 20);
            this.numericUpDownOpticalZkPowerSel.Maximum = 4294967295M;
            this.numericUpDownOpticalZkPowerSel.Minimum = -2147483648M;
            //
            // numericUpDownOpticalPowerSigmaFilterThreshold
            //
            this.numericUpDownOpticalPowerSigmaFilterThreshold.Location = new System.Drawing.Point(212, 170);
            this.numericUpDownOpticalPowerSigmaFilterThreshold.Name = "numericUpDownOpticalPowerSigmaFilterThreshold";
            this.numericUpDownOpticalPowerSigmaFilterThreshold.Size = new System.Drawing.Size(110, 20);
            this.numericUpDownOpticalPowerSigmaFilterThreshold.Maximum = 4294967295M;
            this.numericUpDownOpticalPowerSigmaFilterThreshold.Minimum = -2147483648M;
            //
            // labelOpticalPowerKp
            //
            this.labelOpticalPowerKp.Location = new System.Drawing.Point(8, 196);
            this.labelOpticalPowerKp.Name = "labelOpticalPowerKp";
            this.labelOpticalPowerKp.Size = new System.Drawing.Size(200, 20);
            this.labelOpticalPowerKp.Text = "Kp";
            this.labelOpticalPowerKp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxOpticalPowerKpDfbTemp
            //
            this.textBoxOpticalPowerKpDfbTemp.Location = new System.Drawing.Point(212, 196);
            this.textBoxOpticalPowerKpDfbTemp.Name = "textBoxOpticalPowerKpDfbTemp";
            this.textBoxOpticalPowerKpDfbTemp.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxOpticalPowerKpDfbToggle
            //
            this.textBoxOpticalPowerKpDfbToggle.Location = new System.Drawing.Point(327, 196);
            this.textBoxOpticalPowerKpDfbToggle.Name = "textBoxOpticalPowerKpDfbToggle";
            this.textBoxOpticalPowerKpDfbToggle.Size = new System.Drawing.Size(110, 20);
            //
            // labelOpticalPowerKi
            //
            this.labelOpticalPowerKi.Location = new System.Drawing.Point(8, 222);
            this.labelOpticalPowerKi.Name = "labelOpticalPowerKi";
            this.labelOpticalPowerKi.Size = new System.Drawing.Size(200, 20);
            this.labelOpticalPowerKi.Text = "Ki";
            this.labelOpticalPowerKi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxOpticalPowerKiDfbTemp
            //
            this.textBoxOpticalPowerKiDfbTemp.Location = new System.Drawing.Point(212, 222);
            this.textBoxOpticalPowerKiDfbTemp.Name = "textBoxOpticalPowerKiDfbTemp";
            this.textBoxOpticalPowerKiDfbTemp.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxOpticalPowerKiDfbToggle
            //
            this.textBoxOpticalPowerKiDfbToggle.Location = new System.Drawing.Point(327, 222);
            this.textBoxOpticalPowerKiDfbToggle.Name = "textBoxOpticalPowerKiDfbToggle";
            this.textBoxOpticalPowerKiDfbToggle.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxOpticalPowerYLimHiDfbTemp
            //
            this.textBoxOpticalPowerYLimHiDfbTemp.Location = new System.Drawing.Point(212, 248);
            this.textBoxOpticalPowerYLimHiDfbTemp.Name = "textBoxOpticalPowerYLimHiDfbTemp";
            this.textBoxOpticalPowerYLimHiDfbTemp.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxOpticalPowerYLimLoDfbTemp
            //
            this.textBoxOpticalPowerYLimLoDfbTemp.Location = new System.Drawing.Point(212, 274);
            this.textBoxOpticalPowerYLimLoDfbTemp.Name = "textBoxOpticalPowerYLimLoDfbTemp";
            this.textBoxOpticalPowerYLimLoDfbTemp.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxOpticalPowerErrLimHiDfbTemp
            //
            this.textBoxOpticalPowerErrLimHiDfbTemp.Location = new System.Drawing.Point(212, 300);
            this.textBoxOpticalPowerErrLimHiDfbTemp.Name = "textBoxOpticalPowerErrLimHiDfbTemp";
            this.textBoxOpticalPowerErrLimHiDfbTemp.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxOpticalPowerErrLimLoDfbTemp
            //
            this.textBoxOpticalPowerErrLimLoDfbTemp.Location = new System.Drawing.Point(212, 326);
            this.textBoxOpticalPowerErrLimLoDfbTemp.Name = "textBoxOpticalPowerErrLimLoDfbTemp";
            this.textBoxOpticalPowerErrLimLoDfbTemp.Size = new System.Drawing.Size(110, 20);
            //
            // labelOpticalPowerSign
            //
            this.labelOpticalPowerSign.Location = new System.Drawing.Point(8, 352);
            this.labelOpticalPowerSign.Name = "labelOpticalPowerSign";
            this.labelOpticalPowerSign.Size = new System.Drawing.Size(200, 20);
            this.labelOpticalPowerSign.Text = "Sign";
            this.labelOpticalPowerSign.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxOpticalPowerSignDfbTemp
            //
            this.textBoxOpticalPowerSignDfbTemp.Location = new System.Drawing.Point(212, 352);
            this.textBoxOpticalPowerSignDfbTemp.Name = "textBoxOpticalPowerSignDfbTemp";
            this.textBoxOpticalPowerSignDfbTemp.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxOpticalPowerSignDfbToggle
            //
            this.textBoxOpticalPowerSignDfbToggle.Location = new System.Drawing.Point(327, 352);
            this.textBoxOpticalPowerSignDfbToggle.Name = "textBoxOpticalPowerSignDfbToggle";
            this.textBoxOpticalPowerSignDfbToggle.Size = new System.Drawing.Size(110, 20);
            //
            // labelOpticalPowerFPoint
            //
            this.labelOpticalPowerFPoint.Location = new System.Drawing.Point(8, 378);
            this.labelOpticalPowerFPoint.Name = "labelOpticalPowerFPoint";
            this.labelOpticalPowerFPoint.Size = new System.Drawing.Size(200, 20);
            this.labelOpticalPowerFPoint.Text = "F Point";
            this.labelOpticalPowerFPoint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxOpticalPowerFPointDfbTemp
            //
            this.textBoxOpticalPowerFPointDfbTemp.Location = new System.Drawing.Point(212, 378);
            this.textBoxOpticalPowerFPointDfbTemp.Name = "textBoxOpticalPowerFPointDfbTemp";
            this.textBoxOpticalPowerFPointDfbTemp.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxOpticalPowerFPointDfbToggle
            //
            this.textBoxOpticalPowerFPointDfbToggle.Location = new System.Drawing.Point(327, 378);
            this.textBoxOpticalPowerFPointDfbToggle.Name = "textBoxOpticalPowerFPointDfbToggle";
            this.textBoxOpticalPowerFPointDfbToggle.Size = new System.Drawing.Size(110, 20);
            //
            // labelOpticalPowerSkip
            //
            this.labelOpticalPowerSkip.Location = new System.Drawing.Point(8, 404);
            this.labelOpticalPowerSkip.Name = "labelOpticalPowerSkip";
            this.labelOpticalPowerSkip.Size = new System.Drawing.Size(200, 20);
            this.labelOpticalPowerSkip.Text = "Skip";
            this.labelOpticalPowerSkip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxOpticalPowerSkipDfbTemp
            //
            this.textBoxOpticalPowerSkipDfbTemp.Location = new System.Drawing.Point(212, 404);
            this.textBoxOpticalPowerSkipDfbTemp.Name = "textBoxOpticalPowerSkipDfbTemp";
            this.textBoxOpticalPowerSkipDfbTemp.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxOpticalPowerSkipDfbToggle
            //
            this.textBoxOpticalPowerSkipDfbToggle.Location = new System.Drawing.Point(327, 404);
            this.textBoxOpticalPowerSkipDfbToggle.Name = "textBoxOpticalPowerSkipDfbToggle";
            this.textBoxOpticalPowerSkipDfbToggle.Size = new System.Drawing.Size(110, 20);
            //
            // labelOpticalPowerPiStart
            //
            this.labelOpticalPowerPiStart.Location = new System.Drawing.Point(8, 430);
            this.labelOpticalPowerPiStart.Name = "labelOpticalPowerPiStart";
            this.labelOpticalPowerPiStart.Size = new System.Drawing.Size(200, 20);
            this.labelOpticalPowerPiStart.Text = "Pi Start";
            this.labelOpticalPowerPiStart.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxOpticalPowerPiStartDfbTemp
            //
            this.textBoxOpticalPowerPiStartDfbTemp.Location = new System.Drawing.Point(212, 430);
            this.textBoxOpticalPowerPiStartDfbTemp.Name = "textBoxOpticalPowerPiStartDfbTemp";
            this.textBoxOpticalPowerPiStartDfbTemp.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxOpticalPowerPiStartDfbToggle
            //
            this.textBoxOpticalPowerPiStartDfbToggle.Location = new System.Drawing.Point(327, 430);
            this.textBoxOpticalPowerPiStartDfbToggle.Name = "textBoxOpticalPowerPiStartDfbToggle";
            this.textBoxOpticalPowerPiStartDfbToggle.Size = new System.Drawing.Size(110, 20);
            //
            // labelOpticalPowerSetPoint
            //
            this.labelOpticalPowerSetPoint.Location = new System.Drawing.Point(8, 456);
            this.labelOpticalPowerSetPoint.Name = "labelOpticalPowerSetPoint";
            this.labelOpticalPowerSetPoint.Size = new System.Drawing.Size(200, 20);
            this.labelOpticalPowerSetPoint.Text = "Set Point";
            this.labelOpticalPowerSetPoint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxOpticalPowerSetPointDfbTemp
            //
            this.textBoxOpticalPowerSetPointDfbTemp.Location = new System.Drawing.Point(212, 456);
            this.textBoxOpticalPowerSetPointDfbTemp.Name = "textBoxOpticalPowerSetPointDfbTemp";
            this.textBoxOpticalPowerSetPointDfbTemp.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxOpticalPowerSetPointDfbToggle
            //
            this.textBoxOpticalPowerSetPointDfbToggle.Location = new System.Drawing.Point(327, 456);
            this.textBoxOpticalPowerSetPointDfbToggle.Name = "textBoxOpticalPowerSetPointDfbToggle";
            this.textBoxOpticalPowerSetPointDfbToggle.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxOpticalPowerYLimHiDfbToggle
            //
            this.textBoxOpticalPowerYLimHiDfbToggle.Location = new System.Drawing.Point(212, 482);
            this.textBoxOpticalPowerYLimHiDfbToggle.Name = "textBoxOpticalPowerYLimHiDfbToggle";
            this.textBoxOpticalPowerYLimHiDfbToggle.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxOpticalPowerYLimLoDfbToggle
            //
            this.textBoxOpticalPowerYLimLoDfbToggle.Location = new System.Drawing.Point(212, 508);
            this.textBoxOpticalPowerYLimLoDfbToggle.Name = "textBoxOpticalPowerYLimLoDfbToggle";
            this.textBoxOpticalPowerYLimLoDfbToggle.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxOpticalPowerErrLimHiDfbToggle
            //
            this.textBoxOpticalPowerErrLimHiDfbToggle.Location = new System.Drawing.Point(212, 534);
            this.textBoxOpticalPowerErrLimHiDfbToggle.Name = "textBoxOpticalPowerErrLimHiDfbToggle";
            this.textBoxOpticalPowerErrLimHiDfbToggle.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxOpticalPowerErrLimLoDfbToggle
            //
            this.textBoxOpticalPowerErrLimLoDfbToggle.Location = new System.Drawing.Point(212, 560);
            this.textBoxOpticalPowerErrLimLoDfbToggle.Name = "textBoxOpticalPowerErrLimLoDfbToggle";
            this.textBoxOpticalPowerErrLimLoDfbToggle.Size = new System.Drawing.Size(110, 20);
            //
            // checkBoxOpticalPowerEnable
            //
            this.checkBoxOpticalPowerEnable.Location = new System.Drawing.Point(212, 586);
            this.checkBoxOpticalPowerEnable.Name = "checkBoxOpticalPowerEnable";
            this.checkBoxOpticalPowerEnable.Size = new System.Drawing.Size(110, 20);
            this.checkBoxOpticalPowerEnable.AutoSize = true;
            this.checkBoxOpticalPowerEnable.Text = "Enable";
            this.checkBoxOpticalPowerEnable.UseVisualStyleBackColor = true;
            //
            // labelOpticalPowerDacToggle
            //
            this.labelOpticalPowerDacToggle.Location = new System.Drawing.Point(8, 612);
            this.labelOpticalPowerDacToggle.Name = "labelOpticalPowerDacToggle";
            this.labelOpticalPowerDacToggle.Size = new System.Drawing.Size(200, 20);
            this.labelOpticalPowerDacToggle.Text = "Dac Toggle";
            this.labelOpticalPowerDacToggle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxOpticalPowerDacToggle1
            //
            this.textBoxOpticalPowerDacToggle1.Location = new System.Drawing.Point(212, 612);
            this.textBoxOpticalPowerDacToggle1.Name = "textBoxOpticalPowerDacToggle1";
            this.textBoxOpticalPowerDacToggle1.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxOpticalPowerDacToggle2
            //
            this.textBoxOpticalPowerDacToggle2.Location = new System.Drawing.Point(327, 612);
            this.textBoxOpticalPowerDacToggle2.Name = "textBoxOpticalPowerDacToggle2";
            this.textBoxOpticalPowerDacToggle2.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxOpticalPowerDacToggle3
            //
            this.textBoxOpticalPowerDacToggle3.Location = new System.Drawing.Point(442, 612);
            this.textBoxOpticalPowerDacToggle3.Name = "textBoxOpticalPowerDacToggle3";
            this.textBoxOpticalPowerDacToggle3.Size = new System.Drawing.Size(110, 20);
            //
            // labelOpticalPowerDacHold
            //
            this.labelOpticalPowerDacHold.Location = new System.Drawing.Point(8, 638);
            this.labelOpticalPowerDacHold.Name = "labelOpticalPowerDacHold";
            this.labelOpticalPowerDacHold.Size = new System.Drawing.Size(200, 20);
            this.labelOpticalPowerDacHold.Text = "Dac Hold";
            this.labelOpticalPowerDacHold.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxOpticalPowerDacHold
            //
            this.textBoxOpticalPowerDacHold.Location = new System.Drawing.Point(212, 638);
            this.textBoxOpticalPowerDacHold.Name = "textBoxOpticalPowerDacHold";
            this.textBoxOpticalPowerDacHold.Size = new System.Drawing.Size(110, 20);
            //
            // labelOpticalPowerToggleRes
            //
            this.labelOpticalPowerToggleRes.Location = new System.Drawing.Point(8, 664);
            this.labelOpticalPowerToggleRes.Name = "labelOpticalPowerToggleRes";
            this.labelOpticalPowerToggleRes.Size = new System.Drawing.Size(200, 20);
            this.labelOpticalPowerToggleRes.Text = "Toggle Res";
            this.labelOpticalPowerToggleRes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxOpticalPowerToggleRes1
            //
            this.textBoxOpticalPowerToggleRes1.Location = new System.Drawing.Point(212, 664);
            this.textBoxOpticalPowerToggleRes1.Name = "textBoxOpticalPowerToggleRes1";
            this.textBoxOpticalPowerToggleRes1.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxOpticalPowerToggleRes2
            //
            this.textBoxOpticalPowerToggleRes2.Location = new System.Drawing.Point(327, 664);
            this.textBoxOpticalPowerToggleRes2.Name = "textBoxOpticalPowerToggleRes2";
            this.textBoxOpticalPowerToggleRes2.Size = new System.Drawing.Size(110, 20);
            //
            // textBoxOpticalPowerToggleRes3
            //
            this.textBoxOpticalPowerToggleRes3.Location = new System.Drawing.Point(442, 664);
            this.textBoxOpticalPowerToggleRes3.Name = "textBoxOpticalPowerToggleRes3";
            this.textBoxOpticalPowerToggleRes3.Size = new System.Drawing.Size(110, 20);
            //
            // labelOpticalPowerDfbTemp
            //
            this.labelOpticalPowerDfbTemp.Location = new System.Drawing.Point(8, 690);
            this.labelOpticalPowerDfbTemp.Name = "labelOpticalPowerDfbTemp";
            this.labelOpticalPowerDfbTemp.Size = new System.Drawing.Size(200, 20);
            this.labelOpticalPowerDfbTemp.Text = "Dfb Temp";
            this.labelOpticalPowerDfbTemp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // labelOpticalPowerYLimHi
            //
            this.labelOpticalPowerYLimHi.Location = new System.Drawing.Point(8, 716);
            this.labelOpticalPowerYLimHi.Name = "labelOpticalPowerYLimHi";
            this.labelOpticalPowerYLimHi.Size = new System.Drawing.Size(200, 20);
            this.labelOpticalPowerYLimHi.Text = "Y Lim Hi";
            this.labelOpticalPowerYLimHi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // labelOpticalPowerYLimLo
            //
            this.labelOpticalPowerYLimLo.Location = new System.Drawing.Point(8, 742);
            this.labelOpticalPowerYLimLo.Name = "labelOpticalPowerYLimLo";
            this.labelOpticalPowerYLimLo.Size = new System.Drawing.Size(200, 20);
            this.labelOpticalPowerYLimLo.Text = "Y Lim Lo";
            this.labelOpticalPowerYLimLo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // labelOpticalPowerErrLimHi
            //
            this.labelOpticalPowerErrLimHi.Location = new System.Drawing.Point(8, 768);
            this.labelOpticalPowerErrLimHi.Name = "labelOpticalPowerErrLimHi";
            this.labelOpticalPowerErrLimHi.Size = new System.Drawing.Size(200, 20);
            this.labelOpticalPowerErrLimHi.Text = "Err Lim Hi";
            this.labelOpticalPowerErrLimHi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // labelOpticalPowerErrLimLo
            //
            this.labelOpticalPowerErrLimLo.Location = new System.Drawing.Point(8, 794);
            this.labelOpticalPowerErrLimLo.Name = "labelOpticalPowerErrLimLo";
            this.labelOpticalPowerErrLimLo.Size = new System.Drawing.Size(200, 20);
            this.labelOpticalPowerErrLimLo.Text = "Err Lim Lo";
            this.labelOpticalPowerErrLimLo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // labelOpticalPowerDfbToggle
            //
            this.labelOpticalPowerDfbToggle.Location = new System.Drawing.Point(8, 820);
            this.labelOpticalPowerDfbToggle.Name = "labelOpticalPowerDfbToggle";
            this.labelOpticalPowerDfbToggle.Size = new System.Drawing.Size(200, 20);
            this.labelOpticalPowerDfbToggle.Text = "Dfb Toggle";
            this.labelOpticalPowerDfbToggle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // tabPageScanRFPower
            //
            this.tabPageScanRFPower.AutoScroll = true;
            this.tabPageScanRFPower.Controls.Add(this.buttonReadScanRFPower);
            this.tabPageScanRFPower.Controls.Add(this.buttonWriteScanRFPower);
            this.tabPageScanRFPower.Controls.Add(this.buttonDefaultScanRFPower);
            this.tabPageScanRFPower.Controls.Add(this.numericScanRFPowerThreshold);
            this.tabPageScanRFPower.Controls.Add(this.textBoxScanRFPowerOffsetFreq);
            this.tabPageScanRFPower.Name = "tabPageScanRFPower";
            this.tabPageScanRFPower.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageScanRFPower.Text = "Scan RF Power";
            this.tabPageScanRFPower.UseVisualStyleBackColor = true;
            //
            // buttonReadScanRFPower
            //
            this.buttonReadScanRFPower.Location = new System.Drawing.Point(8, 8);
            this.buttonReadScanRFPower.Name = "buttonReadScanRFPower";
            this.buttonReadScanRFPower.Size = new System.Drawing.Size(90, 25);
            this.buttonReadScanRFPower.Text = "Read";
            this.buttonReadScanRFPower.UseVisualStyleBackColor = true;
            this.buttonReadScanRFPower.Click += new System.EventHandler(this.OnReadScanRFPower);
            //
            // buttonWriteScanRFPower
            //
            this.buttonWriteScanRFPower.Location = new System.Drawing.Point(104, 8);
            this.buttonWriteScanRFPower.Name = "buttonWriteScanRFPower";
            this.buttonWriteScanRFPower.Size = new System.Drawing.Size(90, 25);
            this.buttonWriteScanRFPower.Text = "Write";
            this.buttonWriteScanRFPower.UseVisualStyleBackColor = true;
            this.buttonWriteScanRFPower.Click += new System.EventHandler(this.OnWriteScanRFPower);
            //
            // buttonDefaultScanRFPower
            //
            this.buttonDefaultScanRFPower.Location = new System.Drawing.Point(200, 8);
            this.buttonDefaultScanRFPower.Name = "buttonDefaultScanRFPower";
            this.buttonDefaultScanRFPower.Size = new System.Drawing.Size(90, 25);
            this.buttonDefaultScanRFPower.Text = "Default";
            this.buttonDefaultScanRFPower.UseVisualStyleBackColor = true;
            this.buttonDefaultScanRFPower.Click += new System.EventHandler(this.OnDefaultScanRFPower);
            //
            // numericScanRFPowerThreshold
            //
            this.numericScanRFPowerThreshold.Location = new System.Drawing.Point(212, 40);
            this.numericScanRFPowerThreshold.Name = "numericScanRFPowerThreshold";
            this.numericScanRFPowerThreshold.Size = new System.Drawing.Size(110, 20);
            this.numericScanRFPowerThreshold.Maximum = 4294967295M;
            this.numericScanRFPowerThreshold.Minimum = -2147483648M;
            //
            // textBoxScanRFPowerOffsetFreq
            //
            this.textBoxScanRFPowerOffsetFreq.Location = new System.Drawing.Point(212, 66);
            this.textBoxScanRFPowerOffsetFreq.Name = "textBoxScanRFPowerOffsetFreq";
            this.textBoxScanRFPowerOffsetFreq.Size = new System.Drawing.Size(110, 20);
            //
            // tabPageBattery
            //
            this.tabPageBattery.AutoScroll = true;
            this.tabPageBattery.Controls.Add(this.buttonReadBattery);
            this.tabPageBattery.Controls.Add(this.buttonWriteBattery);
            this.tabPageBattery.Controls.Add(this.buttonDefaultBattery);
            this.tabPageBattery.Controls.Add(this.labelBatteryLowVoltageThreshold);
            this.tabPageBattery.Controls.Add(this.textBoxBatteryLowVoltageThreshold);
            this.tabPageBattery.Controls.Add(this.checkBoxBatteryAvailable);
            this.tabPageBattery.Name = "tabPageBattery";
            this.tabPageBattery.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageBattery.Text = "Battery";
            this.tabPageBattery.UseVisualStyleBackColor = true;
            //
            // buttonReadBattery
            //
            this.buttonReadBattery.Location = new System.Drawing.Point(8, 8);
            this.buttonReadBattery.Name = "buttonReadBattery";
            this.buttonReadBattery.Size = new System.Drawing.Size(90, 25);
            this.buttonReadBattery.Text = "Read";
            this.buttonReadBattery.UseVisualStyleBackColor = true;
            this.buttonReadBattery.Click += new System.EventHandler(this.OnReadBattery);
            //
            // buttonWriteBattery
            //
            this.buttonWriteBattery.Location = new System.Drawing.Point(104, 8);
            this.buttonWriteBattery.Name = "buttonWriteBattery";
            this.buttonWriteBattery.Size = new System.Drawing.Size(90, 25);
            this.buttonWriteBattery.Text = "Write";
            this.buttonWriteBattery.UseVisualStyleBackColor = true;
            this.buttonWriteBattery.Click += new System.EventHandler(this.OnWriteBattery);
            //
            // buttonDefaultBattery
            //
            this.buttonDefaultBattery.Location = new System.Drawing.Point(200, 8);
            this.buttonDefaultBattery.Name = "buttonDefaultBattery";
            this.buttonDefaultBattery.Size = new System.Drawing.Size(90, 25);
            this.buttonDefaultBattery.Text = "Default";
            this.buttonDefaultBattery.UseVisualStyleBackColor = true;
            this.buttonDefaultBattery.Click += new System.EventHandler(this.OnDefaultBattery);
            //
            // labelBatteryLowVoltageThreshold
            //
            this.labelBatteryLowVoltageThreshold.Location = new System.Drawing.Point(8, 40);
            this.labelBatteryLowVoltageThreshold.Name = "labelBatteryLowVoltageThreshold";
            this.labelBatteryLowVoltageThreshold.Size = new System.Drawing.Size(200, 20);
            this.labelBatteryLowVoltageThreshold.Text = "Low Voltage Threshold";
            this.labelBatteryLowVoltageThreshold.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxBatteryLowVoltageThreshold
            //
            this.textBoxBatteryLowVoltageThreshold.Location = new System.Drawing.Point(212, 40);
            this.textBoxBatteryLowVoltageThreshold.Name = "textBoxBatteryLowVoltageThreshold";
            this.textBoxBatteryLowVoltageThreshold.Size = new System.Drawing.Size(110, 20);
            //
            // checkBoxBatteryAvailable
            //
            this.checkBoxBatteryAvailable.Location = new System.Drawing.Point(212, 66);
            this.checkBoxBatteryAvailable.Name = "checkBoxBatteryAvailable";
            this.checkBoxBatteryAvailable.Size = new System.Drawing.Size(110, 20);
            this.checkBoxBatteryAvailable.AutoSize = true;
            this.checkBoxBatteryAvailable.Text = "Available";
            this.checkBoxBatteryAvailable.UseVisualStyleBackColor = true;
            //
            // tabPageLaserLockMeas
            //
            this.tabPageLaserLockMeas.AutoScroll = true;
            this.tabPageLaserLockMeas.Controls.Add(this.buttonReadLaserLockMeas);
            this.tabPageLaserLockMeas.Controls.Add(this.buttonWriteLaserLockMeas);
            this.tabPageLaserLockMeas.Controls.Add(this.buttonDefaultLaserLockMeas);
            this.tabPageLaserLockMeas.Controls.Add(this.labelLaserLockMeasAmplitude);
            this.tabPageLaserLockMeas.Controls.Add(this.textBoxLaserLockMeasAmplitude);
            this.tabPageLaserLockMeas.Controls.Add(this.labelLaserLockMeasFrequency);
            this.tabPageLaserLockMeas.Controls.Add(this.textBoxLaserLockMeasFrequency);
            this.tabPageLaserLockMeas.Name = "tabPageLaserLockMeas";
            this.tabPageLaserLockMeas.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLaserLockMeas.Text = "Laser Lock Meas.";
            this.tabPageLaserLockMeas.UseVisualStyleBackColor = true;
            //
            // buttonReadLaserLockMeas
            //
            this.buttonReadLaserLockMeas.Location = new System.Drawing.Point(8, 8);
            this.buttonReadLaserLockMeas.Name = "buttonReadLaserLockMeas";
            this.buttonReadLaserLockMeas.Size = new System.Drawing.Size(90, 25);
            this.buttonReadLaserLockMeas.Text = "Read";
            this.buttonReadLaserLockMeas.UseVisualStyleBackColor = true;
            this.buttonReadLaserLockMeas.Click += new System.EventHandler(this.OnReadLaserLockMeasurement);
            //
            // buttonWriteLaserLockMeas
            //
            this.buttonWriteLaserLockMeas.Location = new System.Drawing.Point(104, 8);
            this.buttonWriteLaserLockMeas.Name = "buttonWriteLaserLockMeas";
            this.buttonWriteLaserLockMeas.Size = new System.Drawing.Size(90, 25);
            this.buttonWriteLaserLockMeas.Text = "Write";
            this.buttonWriteLaserLockMeas.UseVisualStyleBackColor = true;
            this.buttonWriteLaserLockMeas.Click += new System.EventHandler(this.OnWriteLaserLockMeasurement);
            //
            // buttonDefaultLaserLockMeas
            //
            this.buttonDefaultLaserLockMeas.Location = new System.Drawing.Point(200, 8);
            this.buttonDefaultLaserLockMeas.Name = "buttonDefaultLaserLockMeas";
            this.buttonDefaultLaserLockMeas.Size = new System.Drawing.Size(90, 25);
            this.buttonDefaultLaserLockMeas.Text = "Default";
            this.buttonDefaultLaserLockMeas.UseVisualStyleBackColor = true;
            this.buttonDefaultLaserLockMeas.Click += new System.EventHandler(this.OnDefaultLaserLockMeasurement);
            //
            // labelLaserLockMeasAmplitude
            //
            this.labelLaserLockMeasAmplitude.Location = new System.Drawing.Point(8, 40);
            this.labelLaserLockMeasAmplitude.Name = "labelLaserLockMeasAmplitude";
            this.labelLaserLockMeasAmplitude.Size = new System.Drawing.Size(200, 20);
            this.labelLaserLockMeasAmplitude.Text = "Amplitude";
            this.labelLaserLockMeasAmplitude.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxLaserLockMeasAmplitude
            //
            this.textBoxLaserLockMeasAmplitude.Location = new System.Drawing.Point(212, 40);
            this.textBoxLaserLockMeasAmplitude.Name = "textBoxLaserLockMeasAmplitude";
            this.textBoxLaserLockMeasAmplitude.Size = new System.Drawing.Size(110, 20);
            //
            // labelLaserLockMeasFrequency
            //
            this.labelLaserLockMeasFrequency.Location = new System.Drawing.Point(8, 66);
            this.labelLaserLockMeasFrequency.Name = "labelLaserLockMeasFrequency";
            this.labelLaserLockMeasFrequency.Size = new System.Drawing.Size(200, 20);
            this.labelLaserLockMeasFrequency.Text = "Frequency";
            this.labelLaserLockMeasFrequency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBoxLaserLockMeasFrequency
            //
            this.textBoxLaserLockMeasFrequency.Location = new System.Drawing.Point(212, 66);
            this.textBoxLaserLockMeasFrequency.Name = "textBoxLaserLockMeasFrequency";
            this.textBoxLaserLockMeasFrequency.Size = new System.Drawing.Size(110, 20);
            //
            // tabPageFilters
            //
            this.tabPageFilters.AutoScroll = true;
            this.tabPageFilters.Controls.Add(this.buttonReadFilters);
            this.tabPageFilters.Controls.Add(this.buttonWriteFilters);
            this.tabPageFilters.Controls.Add(this.buttonDefaultFilters);
            this.tabPageFilters.Controls.Add(this.dataGridFilter);
            this.tabPageFilters.Controls.Add(this.dataGridFilterCoeff);
            this.tabPageFilters.Controls.Add(this.labelFilterName);
            this.tabPageFilters.Name = "tabPageFilters";
            this.tabPageFilters.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFilters.Text = "Filters";
            this.tabPageFilters.UseVisualStyleBackColor = true;
            //
            // buttonReadFilters
            //
            this.buttonReadFilters.Location = new System.Drawing.Point(8, 8);
            this.buttonReadFilters.Name = "buttonReadFilters";
            this.buttonReadFilters.Size = new System.Drawing.Size(90, 25);
            this.buttonReadFilters.Text = "Read";
            this.buttonReadFilters.UseVisualStyleBackColor = true;
            this.buttonReadFilters.Click += new System.EventHandler(this.OnReadFilters);
            //
            // buttonWriteFilters
            //
            this.buttonWriteFilters.Location = new System.Drawing.Point(104, 8);
            this.buttonWriteFilters.Name = "buttonWriteFilters";
            this.buttonWriteFilters.Size = new System.Drawing.Size(90, 25);
            this.buttonWriteFilters.Text = "Write";
            this.buttonWriteFilters.UseVisualStyleBackColor = true;
            this.buttonWriteFilters.Click += new System.EventHandler(this.OnWriteFilters);
            //
            // buttonDefaultFilters
            //
            this.buttonDefaultFilters.Location = new System.Drawing.Point(200, 8);
            this.buttonDefaultFilters.Name = "buttonDefaultFilters";
            this.buttonDefaultFilters.Size = new System.Drawing.Size(90, 25);
            this.buttonDefaultFilters.Text = "Default";
            this.buttonDefaultFilters.UseVisualStyleBackColor = true;
            this.buttonDefaultFilters.Click += new System.EventHandler(this.OnDefaultFilters);
            //
            // dataGridFilter
            //
            this.dataGridFilter.AllowUserToAddRows = false;
            this.dataGridFilter.AllowUserToDeleteRows = false;
            this.dataGridFilter.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridFilter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridFilter.Location = new System.Drawing.Point(8, 40);
            this.dataGridFilter.Name = "dataGridFilter";
            this.dataGridFilter.Size = new System.Drawing.Size(500, 400);
            this.dataGridFilter.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridFilter.MultiSelect = false;
            this.dataGridFilter.SelectionChanged += new System.EventHandler(this.dataGridFilter_SelectionChanged);
            //
            // dataGridFilterCoeff
            //
            this.dataGridFilterCoeff.AllowUserToAddRows = false;
            this.dataGridFilterCoeff.AllowUserToDeleteRows = false;
            this.dataGridFilterCoeff.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridFilterCoeff.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridFilterCoeff.Location = new System.Drawing.Point(520, 70);
            this.dataGridFilterCoeff.Name = "dataGridFilterCoeff";
            this.dataGridFilterCoeff.Size = new System.Drawing.Size(420, 400);
            this.dataGridFilterCoeff.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridFilterCoeff_CellValueChanged);
            //
            // labelFilterName
            //
            this.labelFilterName.AutoSize = true;
            this.labelFilterName.Location = new System.Drawing.Point(520, 44);
            this.labelFilterName.Name = "labelFilterName";
            this.labelFilterName.Text = "Filter coefficients:";
            //
            // ClockParametersForm
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 760);
            this.Controls.Add(this.customTabControlSettings);
            this.Controls.Add(this.statusStripMain);
            this.Controls.Add(this.menuStripMain);
            this.MainMenuStrip = this.menuStripMain;
            this.Name = "ClockParametersForm";
            this.Text = "Clock Config Settings";
            this.Load += new System.EventHandler(this.ClockParametersForm_Load);
            this.tabPageInventory.ResumeLayout(false);
            this.tabPageInventory.PerformLayout();
            this.tabPageTorvalix.ResumeLayout(false);
            this.tabPageTorvalix.PerformLayout();
            this.tabPageRs.ResumeLayout(false);
            this.tabPageRs.PerformLayout();
            this.tabPageClock.ResumeLayout(false);
            this.tabPageClock.PerformLayout();
            this.tabPageIonPump.ResumeLayout(false);
            this.tabPageIonPump.PerformLayout();
            this.tabPageOven.ResumeLayout(false);
            this.tabPageOven.PerformLayout();
            this.tabPageOcxo.ResumeLayout(false);
            this.tabPageOcxo.PerformLayout();
            this.tabPageDfbCommon.ResumeLayout(false);
            this.tabPageDfbCommon.PerformLayout();
            this.tabPagePdu.ResumeLayout(false);
            this.tabPagePdu.PerformLayout();
            this.tabPageDfbSpecifics.ResumeLayout(false);
            this.tabPageDfbSpecifics.PerformLayout();
            this.tabPageLockAlgorithm.ResumeLayout(false);
            this.tabPageLockAlgorithm.PerformLayout();
            this.tabPagePps.ResumeLayout(false);
            this.tabPagePps.PerformLayout();
            this.tabPageMetu.ResumeLayout(false);
            this.tabPageMetu.PerformLayout();
            this.tabPageRfu.ResumeLayout(false);
            this.tabPageRfu.PerformLayout();
            this.tabPageSequences.ResumeLayout(false);
            this.tabPageSequences.PerformLayout();
            this.tabPageZoneB.ResumeLayout(false);
            this.tabPageZoneB.PerformLayout();
            this.tabPageOpticalPower.ResumeLayout(false);
            this.tabPageOpticalPower.PerformLayout();
            this.tabPageScanRFPower.ResumeLayout(false);
            this.tabPageScanRFPower.PerformLayout();
            this.tabPageBattery.ResumeLayout(false);
            this.tabPageBattery.PerformLayout();
            this.tabPageLaserLockMeas.ResumeLayout(false);
            this.tabPageLaserLockMeas.PerformLayout();
            this.tabPageFilters.ResumeLayout(false);
            this.tabPageFilters.PerformLayout();
            this.customTabControlSettings.ResumeLayout(false);
            this.statusStripMain.ResumeLayout(false);
            this.statusStripMain.PerformLayout();
            this.menuStripMain.ResumeLayout(false);
            this.menuStripMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStripMain;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem defaultFromFlashToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem StagingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showLogToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStripMain;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        private System.Windows.Forms.TabControl customTabControlSettings;
        private System.Windows.Forms.TabPage tabPageInventory;
        private System.Windows.Forms.TabPage tabPageTorvalix;
        private System.Windows.Forms.TabPage tabPageRs;
        private System.Windows.Forms.TabPage tabPageClock;
        private System.Windows.Forms.TabPage tabPageIonPump;
        private System.Windows.Forms.TabPage tabPageOven;
        private System.Windows.Forms.TabPage tabPageOcxo;
        private System.Windows.Forms.TabPage tabPageDfbCommon;
        private System.Windows.Forms.TabPage tabPagePdu;
        private System.Windows.Forms.TabPage tabPageDfbSpecifics;
        private System.Windows.Forms.TabPage tabPageLockAlgorithm;
        private System.Windows.Forms.TabPage tabPagePps;
        private System.Windows.Forms.TabPage tabPageMetu;
        private System.Windows.Forms.TabPage tabPageRfu;
        private System.Windows.Forms.TabPage tabPageSequences;
        private System.Windows.Forms.TabPage tabPageZoneB;
        private System.Windows.Forms.TabPage tabPageOpticalPower;
        private System.Windows.Forms.TabPage tabPageScanRFPower;
        private System.Windows.Forms.TabPage tabPageBattery;
        private System.Windows.Forms.TabPage tabPageLaserLockMeas;
        private System.Windows.Forms.TabPage tabPageFilters;
        private System.Windows.Forms.Button buttonReadInventory;
        private System.Windows.Forms.Button buttonWriteInventory;
        private System.Windows.Forms.DataGridView dataGridSysInventory;
        private System.Windows.Forms.Button buttonReadTORVALIX;
        private System.Windows.Forms.Button buttonWriteTORVALIX;
        private System.Windows.Forms.Button buttonDefaultTORVALIX;
        private System.Windows.Forms.CheckBox checkTORVALIXWarmupWait;
        private System.Windows.Forms.Label labelEquipmentType;
        private System.Windows.Forms.ComboBox comboBoxEquipmentType;
        private System.Windows.Forms.TextBox textBoxTorvalixPerformanceFactor1;
        private System.Windows.Forms.TextBox textBoxTorvalixPerformanceFactor2;
        private System.Windows.Forms.TextBox textBoxTorvalixFirmwareOption;
        private System.Windows.Forms.TextBox textBoxTorvalixEprtcWfm;
        private System.Windows.Forms.TextBox textBoxTorvalixEprtcFreqDrift;
        private System.Windows.Forms.TextBox textBoxTorvalixEprtcF0;
        private System.Windows.Forms.TextBox textBoxTorvalixXmlFileVersion;
        private System.Windows.Forms.TextBox textBoxTorvalixClkFileVersion;
        private System.Windows.Forms.Button buttonReadRS;
        private System.Windows.Forms.Button buttonWriteRS;
        private System.Windows.Forms.Button buttonDefaultRS;
        private System.Windows.Forms.TextBox textBoxRSLocalBaudRate;
        private System.Windows.Forms.TextBox textBoxRSLocalStopBits;
        private System.Windows.Forms.TextBox textBoxRSLocalWordLength;
        private System.Windows.Forms.ComboBox comboBoxRSLocalParity;
        private System.Windows.Forms.TextBox textBoxRSMnguBaudRate;
        private System.Windows.Forms.TextBox textBoxRSMnguStopBits;
        private System.Windows.Forms.TextBox textBoxRSMnguWordLength;
        private System.Windows.Forms.ComboBox comboBoxRSMnguParity;
        private System.Windows.Forms.Button buttonReadClock;
        private System.Windows.Forms.Button buttonWriteClock;
        private System.Windows.Forms.Button buttonDefaultClock;
        private System.Windows.Forms.Label labelClockPiChannel0;
        private System.Windows.Forms.Label labelClockPiChannel1;
        private System.Windows.Forms.Label labelClockPiChannel2;
        private System.Windows.Forms.Label labelClockPiChannel3;
        private System.Windows.Forms.TextBox textBoxClockNameChan0;
        private System.Windows.Forms.TextBox textBoxClockNameChan1;
        private System.Windows.Forms.TextBox textBoxClockNameChan2;
        private System.Windows.Forms.TextBox textBoxClockNameChan3;
        private System.Windows.Forms.CheckBox checkBoxClockStandby;
        private System.Windows.Forms.Label labelClockKp;
        private System.Windows.Forms.TextBox textBoxClockKpChan0;
        private System.Windows.Forms.TextBox textBoxClockKpChan1;
        private System.Windows.Forms.TextBox textBoxClockKpChan2;
        private System.Windows.Forms.TextBox textBoxClockKpChan3;
        private System.Windows.Forms.Label labelClockKi;
        private System.Windows.Forms.TextBox textBoxClockKiChan0;
        private System.Windows.Forms.TextBox textBoxClockKiChan1;
        private System.Windows.Forms.TextBox textBoxClockKiChan2;
        private System.Windows.Forms.TextBox textBoxClockKiChan3;
        private System.Windows.Forms.Label labelClockSign;
        private System.Windows.Forms.TextBox textBoxClockSignChan0;
        private System.Windows.Forms.TextBox textBoxClockSignChan1;
        private System.Windows.Forms.TextBox textBoxClockSignChan2;
        private System.Windows.Forms.TextBox textBoxClockSignChan3;
        private System.Windows.Forms.Label labelClockFPoint;
        private System.Windows.Forms.TextBox textBoxClockFPointChan0;
        private System.Windows.Forms.TextBox textBoxClockFPointChan1;
        private System.Windows.Forms.TextBox textBoxClockFPointChan2;
        private System.Windows.Forms.TextBox textBoxClockFPointChan3;
        private System.Windows.Forms.Label labelClockStart;
        private System.Windows.Forms.TextBox textBoxClockPIStartChan0;
        private System.Windows.Forms.TextBox textBoxClockPIStartChan1;
        private System.Windows.Forms.TextBox textBoxClockPIStartChan2;
        private System.Windows.Forms.TextBox textBoxClockPIStartChan3;
        private System.Windows.Forms.Label labelClockSkip;
        private System.Windows.Forms.TextBox textBoxClockSkipChan0;
        private System.Windows.Forms.TextBox textBoxClockSkipChan1;
        private System.Windows.Forms.TextBox textBoxClockSkipChan2;
        private System.Windows.Forms.TextBox textBoxClockSkipChan3;
        private System.Windows.Forms.Label labelClockWorkingDays;
        private System.Windows.Forms.TextBox textBoxClockWorkingDays;
        private System.Windows.Forms.Label labelClockZkLossAtomicThreshold;
        private System.Windows.Forms.TextBox textBoxClockZkLossAtomicThreshold;
        private System.Windows.Forms.Label labelClockZkSaturationThreshold;
        private System.Windows.Forms.TextBox textBoxClockZkSaturationThreshold;
        private System.Windows.Forms.Label labelClockZkErrThreshold;
        private System.Windows.Forms.TextBox textBoxClockZkErrThreshold;
        private System.Windows.Forms.Label labelClockReserved1;
        private System.Windows.Forms.TextBox textBoxClockReserved1;
        private System.Windows.Forms.Label labelClockReserved2;
        private System.Windows.Forms.TextBox textBoxClockReserved2;
        private System.Windows.Forms.Label labelClockReserved3;
        private System.Windows.Forms.TextBox textBoxClockReserved3;
        private System.Windows.Forms.TextBox textBoxClockBetaCES;
        private System.Windows.Forms.TextBox textBoxClockOffsetCES;
        private System.Windows.Forms.Label labelWFMControl;
        private System.Windows.Forms.TextBox textBoxClockXFMControl1;
        private System.Windows.Forms.Label labelFFMControl;
        private System.Windows.Forms.TextBox textBoxClockXFMControl2;
        private System.Windows.Forms.Label labelClockYLimHi;
        private System.Windows.Forms.TextBox textBoxClockYLimHiChan0;
        private System.Windows.Forms.TextBox textBoxClockYLimHiChan1;
        private System.Windows.Forms.TextBox textBoxClockYLimHiChan2;
        private System.Windows.Forms.TextBox textBoxClockYLimHiChan3;
        private System.Windows.Forms.Label labelClockYLimLo;
        private System.Windows.Forms.TextBox textBoxClockYLimLoChan0;
        private System.Windows.Forms.TextBox textBoxClockYLimLoChan1;
        private System.Windows.Forms.TextBox textBoxClockYLimLoChan2;
        private System.Windows.Forms.TextBox textBoxClockYLimLoChan3;
        private System.Windows.Forms.Label labelClockErrLimHi;
        private System.Windows.Forms.TextBox textBoxClockErrLimHiChan0;
        private System.Windows.Forms.TextBox textBoxClockErrLimHiChan1;
        private System.Windows.Forms.TextBox textBoxClockErrLimHiChan2;
        private System.Windows.Forms.TextBox textBoxClockErrLimHiChan3;
        private System.Windows.Forms.Label labelClockErrLimLo;
        private System.Windows.Forms.TextBox textBoxClockErrLimLoChan0;
        private System.Windows.Forms.TextBox textBoxClockErrLimLoChan1;
        private System.Windows.Forms.TextBox textBoxClockErrLimLoChan2;
        private System.Windows.Forms.TextBox textBoxClockErrLimLoChan3;
        private System.Windows.Forms.Button buttonReadIonPump;
        private System.Windows.Forms.Button buttonWriteIonPump;
        private System.Windows.Forms.Button buttonDefaultIonPump;
        private System.Windows.Forms.Label labelIonPumpRampDelay;
        private System.Windows.Forms.TextBox textBoxIonPumpRampDelay;
        private System.Windows.Forms.Label labelIonPumpRampVoltageStep;
        private System.Windows.Forms.TextBox textBoxIonPumpRampVoltageStep;
        private System.Windows.Forms.Label labelIonPumpMaxCurrentLimit;
        private System.Windows.Forms.TextBox textBoxIonPumpMaxCurrentLimit;
        private System.Windows.Forms.Label labelIonPumpStartVoltage;
        private System.Windows.Forms.TextBox textBoxIonPumpStartVoltage;
        private System.Windows.Forms.Label labelIonPumpStartVoltageTime;
        private System.Windows.Forms.TextBox textBoxIonPumpStartVoltageTime;
        private System.Windows.Forms.Label labelIonPumpFinalVoltage;
        private System.Windows.Forms.TextBox textBoxIonPumpFinalVoltage;
        private System.Windows.Forms.Label labelIonPumpLowCurrentThreshold;
        private System.Windows.Forms.TextBox textBoxIonPumpLowCurrentThreshold;
        private System.Windows.Forms.Label labelIonPumpRatioZkBackground;
        private System.Windows.Forms.TextBox textBoxIonPumpRatioZkBackground;
        private System.Windows.Forms.CheckBox checkBoxIonPumpDcDcResetOnPositivePolarity;
        private System.Windows.Forms.Label labelIonPumpCoeffA;
        private System.Windows.Forms.TextBox textBoxIonPumpCoeffA;
        private System.Windows.Forms.Label labelIonPumpCoeffB;
        private System.Windows.Forms.TextBox textBoxIonPumpCoeffB;
        private System.Windows.Forms.CheckBox checkBoxIonPumpHwLimEnabled;
        private System.Windows.Forms.NumericUpDown numericIonPumpMaxOverCurrentOccurrence;
        private System.Windows.Forms.Label labelIonPumpMaxOverCurrent;
        private System.Windows.Forms.TextBox textBoxIonPumpMaxOverCurrent;
        private System.Windows.Forms.NumericUpDown numericIonPumpMaxIPFailure;
        private System.Windows.Forms.NumericUpDown numericIonPumpDelayRestartIP;
        private System.Windows.Forms.Button buttonReadOven;
        private System.Windows.Forms.Button buttonWriteOven;
        private System.Windows.Forms.Button buttonDefaultOven;
        private System.Windows.Forms.Label labelOvenBeta;
        private System.Windows.Forms.TextBox textBoxOvenBeta;
        private System.Windows.Forms.Label labelPiOven;
        private System.Windows.Forms.TextBox textBoxPiOvenErrLimHi;
        private System.Windows.Forms.TextBox textBoxPiOvenErrLimLo;
        private System.Windows.Forms.TextBox textBoxPiOvenYLimHi;
        private System.Windows.Forms.TextBox textBoxPiOvenYLimLo;
        private System.Windows.Forms.Label labelOvenKi;
        private System.Windows.Forms.TextBox textBoxPiFluxKi;
        private System.Windows.Forms.TextBox textBoxPiOvenKi;
        private System.Windows.Forms.Label labelOvenKp;
        private System.Windows.Forms.TextBox textBoxPiFluxKp;
        private System.Windows.Forms.TextBox textBoxPiOvenKp;
        private System.Windows.Forms.Label labelOvenFPoint;
        private System.Windows.Forms.TextBox textBoxPiFluxFPoint;
        private System.Windows.Forms.TextBox textBoxPiOvenFPoint;
        private System.Windows.Forms.Label labelOvenSign;
        private System.Windows.Forms.TextBox textBoxPiFluxSign;
        private System.Windows.Forms.TextBox textBoxPiOvenSign;
        private System.Windows.Forms.Label labelOvenSkip;
        private System.Windows.Forms.TextBox textBoxPiFluxSkip;
        private System.Windows.Forms.TextBox textBoxPiOvenSkip;
        private System.Windows.Forms.Label labelPiFlux;
        private System.Windows.Forms.TextBox textBoxPiFluxErrLimHi;
        private System.Windows.Forms.TextBox textBoxPiFluxErrLimLo;
        private System.Windows.Forms.TextBox textBoxPiFluxYLimHi;
        private System.Windows.Forms.TextBox textBoxPiFluxYLimLo;
        private System.Windows.Forms.Label labelOvenSetFlux;
        private System.Windows.Forms.TextBox textBoxOvenSetFlux;
        private System.Windows.Forms.Label labelOvenIrg;
        private System.Windows.Forms.TextBox textBoxOvenIrg;
        private System.Windows.Forms.Label labelOvenR0;
        private System.Windows.Forms.TextBox textBoxOvenR0;
        private System.Windows.Forms.Label labelOvenRf;
        private System.Windows.Forms.TextBox textBoxOvenRf;
        private System.Windows.Forms.Label labelOvenSetT;
        private System.Windows.Forms.TextBox textBoxOvenSetT;
        private System.Windows.Forms.Label labelOvenT0;
        private System.Windows.Forms.TextBox textBoxOvenT0;
        private System.Windows.Forms.Label labelOvenVx;
        private System.Windows.Forms.TextBox textBoxOvenVx;
        private System.Windows.Forms.Label labelOvenIThreshold;
        private System.Windows.Forms.TextBox textBoxOvenIThreshold;
        private System.Windows.Forms.Label labelOvenAdevTempThreshold;
        private System.Windows.Forms.TextBox textBoxOvenAdevTempThreshold;
        private System.Windows.Forms.Label labelOvenIsWarmThresholdOffset;
        private System.Windows.Forms.TextBox textBoxOvenIsWarmThresholdOffset;
        private System.Windows.Forms.Label labelOvenCurrentStartTime;
        private System.Windows.Forms.TextBox textBoxOvenCurrentStartTime;
        private System.Windows.Forms.Label labelOvenMaxCurrentHeatingTime;
        private System.Windows.Forms.TextBox textBoxOvenMaxCurrentHeatingTime;
        private System.Windows.Forms.Label labelOvenTFailureThreshold;
        private System.Windows.Forms.TextBox textBoxOvenTFailureThreshold;
        private System.Windows.Forms.Label labelOvenYLimHi;
        private System.Windows.Forms.Label labelOvenYLimLo;
        private System.Windows.Forms.Label labelOvenErrLimHi;
        private System.Windows.Forms.Label labelOvenErrLimLo;
        private System.Windows.Forms.Button buttonReadOCXO;
        private System.Windows.Forms.Button buttonWriteOCXO;
        private System.Windows.Forms.Button buttonDefaultOCXO;
        private System.Windows.Forms.TextBox textBoxOcxoAdevCurrent;
        private System.Windows.Forms.TextBox textBoxOcxoStartupCurrent;
        private System.Windows.Forms.TextBox textBoxOcxoHeatingTimeout;
        private System.Windows.Forms.TextBox textBoxOcxoMinCurrentThreshold;
        private System.Windows.Forms.TextBox textBoxOcxoPowerOnTimeout;
        private System.Windows.Forms.Button buttonDfbCommonRead;
        private System.Windows.Forms.Button buttonDfbCommonWrite;
        private System.Windows.Forms.Button buttonDfbCommonDefault;
        private System.Windows.Forms.Label labelDfbCommonPidRamp;
        private System.Windows.Forms.Label labelDfbCommonPidFreq;
        private System.Windows.Forms.Label labelDfbCommonPidFreqAltn;
        private System.Windows.Forms.Label labelDfbCommonKp;
        private System.Windows.Forms.TextBox textBoxDfbCommonKpFreq;
        private System.Windows.Forms.TextBox textBoxDfbCommonKpFreqAltn;
        private System.Windows.Forms.TextBox textBoxDfbCommonKpRamp;
        private System.Windows.Forms.Label labelDfbCommonKi;
        private System.Windows.Forms.TextBox textBoxDfbCommonKiFreq;
        private System.Windows.Forms.TextBox textBoxDfbCommonKiFreqAltn;
        private System.Windows.Forms.TextBox textBoxDfbCommonKiRamp;
        private System.Windows.Forms.Label labelDfbCommonKd;
        private System.Windows.Forms.TextBox textBoxDfbCommonKdFreq;
        private System.Windows.Forms.TextBox textBoxDfbCommonKdFreqAltn;
        private System.Windows.Forms.TextBox textBoxDfbCommonKdRamp;
        private System.Windows.Forms.Label labelDfbCommonSign;
        private System.Windows.Forms.TextBox textBoxDfbCommonSignFreq;
        private System.Windows.Forms.TextBox textBoxDfbCommonSignFreqAltn;
        private System.Windows.Forms.TextBox textBoxDfbCommonSignRamp;
        private System.Windows.Forms.Label labelDfbCommonFPoint;
        private System.Windows.Forms.TextBox textBoxDfbCommonFPointFreq;
        private System.Windows.Forms.TextBox textBoxDfbCommonFPointFreqAltn;
        private System.Windows.Forms.TextBox textBoxDfbCommonFPointRamp;
        private System.Windows.Forms.Label labelDfbCommonMinT;
        private System.Windows.Forms.TextBox textBoxDfbCommonMinT;
        private System.Windows.Forms.Label labelDfbCommonMaxT;
        private System.Windows.Forms.TextBox textBoxDfbCommonMaxT;
        private System.Windows.Forms.Label labelDfbCommonErrTThreshold;
        private System.Windows.Forms.TextBox textBoxDfbCommonErrTThreshold;
        private System.Windows.Forms.Label labelDfbCommonDdsFreq;
        private System.Windows.Forms.TextBox textBoxDfbCommonDdsFreq;
        private System.Windows.Forms.Label labelDfbCommonDdsPhase;
        private System.Windows.Forms.TextBox textBoxDfbCommonDdsPhase;
        private System.Windows.Forms.Label labelDfbCommonModulationAmplitude;
        private System.Windows.Forms.TextBox textBoxDfbCommonModulationAmplitude;
        private System.Windows.Forms.Label labelDfbCommonWarmUpTempo;
        private System.Windows.Forms.TextBox textBoxDfbCommonWarmUpTempo;
        private System.Windows.Forms.Label labelDfbCommonDfbAdjustThreshold;
        private System.Windows.Forms.TextBox textBoxDfbCommonDfbAdjustThreshold;
        private System.Windows.Forms.Label labelDfbCommonR0Tec;
        private System.Windows.Forms.TextBox textBoxDfbCommonR0Tec1;
        private System.Windows.Forms.TextBox textBoxDfbCommonR0Tec2;
        private System.Windows.Forms.Label labelDfbCommonBetaTec;
        private System.Windows.Forms.TextBox textBoxDfbCommonBetaTec1;
        private System.Windows.Forms.TextBox textBoxDfbCommonBetaTec2;
        private System.Windows.Forms.Label labelDfbCommonT0Tec;
        private System.Windows.Forms.TextBox textBoxDfbCommonT0Tec1;
        private System.Windows.Forms.TextBox textBoxDfbCommonT0Tec2;
        private System.Windows.Forms.Label labelDfbCommonPeakToPeak;
        private System.Windows.Forms.TextBox textBoxDfbCommonPeakToPeak1;
        private System.Windows.Forms.TextBox textBoxDfbCommonPeakToPeak2;
        private System.Windows.Forms.Label labelDfbCommonTECILimCool;
        private System.Windows.Forms.TextBox textBoxDfbCommonTECILimCool1;
        private System.Windows.Forms.TextBox textBoxDfbCommonTECILimCool2;
        private System.Windows.Forms.Label labelDfbCommonTECILimHeat;
        private System.Windows.Forms.TextBox textBoxDfbCommonTECILimHeat1;
        private System.Windows.Forms.TextBox textBoxDfbCommonTECILimHeat2;
        private System.Windows.Forms.TextBox textBoxDfbCommonYLimHiRamp;
        private System.Windows.Forms.TextBox textBoxDfbCommonYLimHiFreq;
        private System.Windows.Forms.TextBox textBoxDfbCommonYLimHiFreqAltn;
        private System.Windows.Forms.Label labelDfbCommonYLimHi;
        private System.Windows.Forms.TextBox textBoxDfbCommonYLimLoRamp;
        private System.Windows.Forms.TextBox textBoxDfbCommonYLimLoFreq;
        private System.Windows.Forms.TextBox textBoxDfbCommonYLimLoFreqAltn;
        private System.Windows.Forms.Label labelDfbCommonYLimLo;
        private System.Windows.Forms.TextBox textBoxDfbCommonErrLimHiRamp;
        private System.Windows.Forms.TextBox textBoxDfbCommonErrLimHiFreq;
        private System.Windows.Forms.TextBox textBoxDfbCommonErrLimHiFreqAltn;
        private System.Windows.Forms.Label labelDfbCommonErrLimHi;
        private System.Windows.Forms.TextBox textBoxDfbCommonErrLimLoRamp;
        private System.Windows.Forms.TextBox textBoxDfbCommonErrLimLoFreq;
        private System.Windows.Forms.TextBox textBoxDfbCommonErrLimLoFreqAltn;
        private System.Windows.Forms.Label labelDfbCommonErrLimLo;
        private System.Windows.Forms.Button buttonReadPDU;
        private System.Windows.Forms.Button buttonWritePDU;
        private System.Windows.Forms.Button buttonDefaultPDU;
        private System.Windows.Forms.Label labelPduZoneAGain;
        private System.Windows.Forms.TextBox textBoxPduZoneAGain;
        private System.Windows.Forms.Button buttonDfbSpecificsRead;
        private System.Windows.Forms.Button buttonDfbSpecificsWrite;
        private System.Windows.Forms.Button buttonDfbSpecificsDefault;
        private System.Windows.Forms.Label labelDfbSpecificsDfbNumberWarmUp;
        private System.Windows.Forms.TextBox textBoxDfbSpecificsDfbNumberWarmUp;
        private System.Windows.Forms.Label labelDfbSpecificsDfb1TecGain;
        private System.Windows.Forms.TextBox textBoxDfbSpecificsDfb1TecGain;
        private System.Windows.Forms.Label labelDfbSpecificsDfb1Current;
        private System.Windows.Forms.TextBox textBoxDfbSpecificsDfb1CurrentFinal;
        private System.Windows.Forms.TextBox textBoxDfbSpecificsDfb1CurrentIntermediate;
        private System.Windows.Forms.Label labelDfbSpecificsDfb1Intermediate;
        private System.Windows.Forms.Label labelDfbSpecificsDfb1Final;
        private System.Windows.Forms.Label labelDfbSpecificsDfb1Temp;
        private System.Windows.Forms.TextBox textBoxDfbSpecificsDfb1TempFinal;
        private System.Windows.Forms.TextBox textBoxDfbSpecificsDfb1TempIntermediate;
        private System.Windows.Forms.Label labelDfbSpecificsDfb1CurrentSteering;
        private System.Windows.Forms.TextBox textBoxDfbSpecificsDfb1CurrentSteering;
        private System.Windows.Forms.Label labelDfbSpecificsDfb1TempSteering;
        private System.Windows.Forms.TextBox textBoxDfbSpecificsDfb1TempSteering;
        private System.Windows.Forms.Label labelDfbSpecificsDfb1SerialResistance;
        private System.Windows.Forms.TextBox textBoxDfbSpecificsDfb1SerialResistance;
        private System.Windows.Forms.Label labelDfbSpecificsDfb1ParallelResistance;
        private System.Windows.Forms.TextBox textBoxDfbSpecificsDfb1ParallelResistance;
        private System.Windows.Forms.Label labelDfbSpecificsDfb2TecGain;
        private System.Windows.Forms.TextBox textBoxDfbSpecificsDfb2TecGain;
        private System.Windows.Forms.Label labelDfbSpecificsDfb2Current;
        private System.Windows.Forms.TextBox textBoxDfbSpecificsDfb2CurrentFinal;
        private System.Windows.Forms.TextBox textBoxDfbSpecificsDfb2CurrentIntermediate;
        private System.Windows.Forms.Label labelDfbSpecificsDfb2Intermediate;
        private System.Windows.Forms.Label labelDfbSpecificsDfb2Final;
        private System.Windows.Forms.Label labelDfbSpecificsDfb2Temp;
        private System.Windows.Forms.TextBox textBoxDfbSpecificsDfb2TempFinal;
        private System.Windows.Forms.TextBox textBoxDfbSpecificsDfb2TempIntermediate;
        private System.Windows.Forms.Label labelDfbSpecificsDfb2CurrentSteering;
        private System.Windows.Forms.TextBox textBoxDfbSpecificsDfb2CurrentSteering;
        private System.Windows.Forms.Label labelDfbSpecificsDfb2TempSteering;
        private System.Windows.Forms.TextBox textBoxDfbSpecificsDfb2TempSteering;
        private System.Windows.Forms.Label labelDfbSpecificsDfb2SerialResistance;
        private System.Windows.Forms.TextBox textBoxDfbSpecificsDfb2SerialResistance;
        private System.Windows.Forms.Label labelDfbSpecificsDfb2ParallelResistance;
        private System.Windows.Forms.TextBox textBoxDfbSpecificsDfb2ParallelResistance;
        private System.Windows.Forms.Button buttonLockAlgorithmRead;
        private System.Windows.Forms.Button buttonLockAlgorithmWrite;
        private System.Windows.Forms.Button buttonLockAlgorithmDefault;
        private System.Windows.Forms.TextBox textBoxLockAlgorithmScanWindow;
        private System.Windows.Forms.TextBox textBoxLockAlgorithmDfStep;
        private System.Windows.Forms.TextBox textBoxLockAlgorithmDISearchMax;
        private System.Windows.Forms.TextBox textBoxLockAlgorithmDTSearchMax;
        private System.Windows.Forms.TextBox textBoxLockAlgorithmMaxLockError;
        private System.Windows.Forms.TextBox textBoxLockAlgorithmDIStepWait;
        private System.Windows.Forms.TextBox textBoxLockAlgorithmDTStepWait;
        private System.Windows.Forms.TextBox textBoxLockAlgorithmRampeRate;
        private System.Windows.Forms.TextBox textBoxLockAlgorithmMaxScanNb;
        private System.Windows.Forms.TextBox textBoxLockAlgorithmLockTransition;
        private System.Windows.Forms.Button buttonReadPPS;
        private System.Windows.Forms.Button buttonWritePPS;
        private System.Windows.Forms.Button buttonDefaultPPS;
        private System.Windows.Forms.Label labelPpsOutput1;
        private System.Windows.Forms.Label labelPpsOutput2;
        private System.Windows.Forms.Label labelPpsOutput3;
        private System.Windows.Forms.Label labelPpsOutput4;
        private System.Windows.Forms.Label labelPpsOutputDelay;
        private System.Windows.Forms.TextBox textBoxPpsOutput1Delay;
        private System.Windows.Forms.TextBox textBoxPpsOutput2Delay;
        private System.Windows.Forms.TextBox textBoxPpsOutput3Delay;
        private System.Windows.Forms.TextBox textBoxPpsOutput4Delay;
        private System.Windows.Forms.Label labelPpsOutputWidth;
        private System.Windows.Forms.TextBox textBoxPpsOutput1Width;
        private System.Windows.Forms.TextBox textBoxPpsOutput2Width;
        private System.Windows.Forms.TextBox textBoxPpsOutput3Width;
        private System.Windows.Forms.TextBox textBoxPpsOutput4Width;
        private System.Windows.Forms.Label labelPpsHwDelay;
        private System.Windows.Forms.TextBox textBoxPpsHwDelay;
        private System.Windows.Forms.ComboBox comboBoxPpsOutput1Polarity;
        private System.Windows.Forms.ComboBox comboBoxPpsOutput2Polarity;
        private System.Windows.Forms.ComboBox comboBoxPpsOutput3Polarity;
        private System.Windows.Forms.ComboBox comboBoxPpsOutput4Polarity;
        private System.Windows.Forms.CheckBox checkBoxPpsOutput1Squelch;
        private System.Windows.Forms.CheckBox checkBoxPpsOutput2Squelch;
        private System.Windows.Forms.CheckBox checkBoxPpsOutput3Squelch;
        private System.Windows.Forms.CheckBox checkBoxPpsOutput4Squelch;
        private System.Windows.Forms.ComboBox comboBoxPpsInputPolarity;
        private System.Windows.Forms.ComboBox comboBoxPpsInputImpedance;
        private System.Windows.Forms.CheckBox checkBoxPpsInputAdmState;
        private System.Windows.Forms.Button buttonReadMETU;
        private System.Windows.Forms.Button buttonWriteMETU;
        private System.Windows.Forms.Button buttonDefaultMETU;
        private System.Windows.Forms.CheckBox checkMETUSq1;
        private System.Windows.Forms.CheckBox checkMETUSq2;
        private System.Windows.Forms.CheckBox checkMETUSq3;
        private System.Windows.Forms.CheckBox checkMETUSq4;
        private System.Windows.Forms.Button buttonReadRFU;
        private System.Windows.Forms.Button buttonWriteRFU;
        private System.Windows.Forms.Button buttonDefaultRFU;
        private System.Windows.Forms.Label labelDds;
        private System.Windows.Forms.TextBox textInitDDS;
        private System.Windows.Forms.Label labelFtwCs;
        private System.Windows.Forms.TextBox textRFUFTWCs;
        private System.Windows.Forms.Label labelRFUDacAPower;
        private System.Windows.Forms.TextBox textBoxRFUDacAPower;
        private System.Windows.Forms.Label labelRFUDacBPower;
        private System.Windows.Forms.TextBox textBoxRFUDacBPower;
        private System.Windows.Forms.Label labelModPower;
        private System.Windows.Forms.TextBox textBoxModPower1;
        private System.Windows.Forms.TextBox textBoxModPower2;
        private System.Windows.Forms.Label labelOffsetPowerAlt;
        private System.Windows.Forms.TextBox textBoxOffsetPowerAlt1;
        private System.Windows.Forms.TextBox textBoxOffsetPowerAlt2;
        private System.Windows.Forms.Button buttonReadSequence;
        private System.Windows.Forms.Button buttonWriteSequence;
        private System.Windows.Forms.Button buttonDefaultSequence;
        private System.Windows.Forms.NumericUpDown SpinelessNumericUpDownSequenceSlot0;
        private System.Windows.Forms.NumericUpDown SpinelessNumericUpDownSequenceSlot1;
        private System.Windows.Forms.NumericUpDown SpinelessNumericUpDownSequenceSlot2;
        private System.Windows.Forms.NumericUpDown SpinelessNumericUpDownSequenceSlot3;
        private System.Windows.Forms.NumericUpDown SpinelessNumericUpDownSequenceSlot4;
        private System.Windows.Forms.NumericUpDown SpinelessNumericUpDownSequenceSlot5;
        private System.Windows.Forms.NumericUpDown SpinelessNumericUpDownSequenceSlot6;
        private System.Windows.Forms.NumericUpDown SpinelessNumericUpDownSequenceSlot7;
        private System.Windows.Forms.NumericUpDown SpinelessNumericUpDownSequenceSlot8;
        private System.Windows.Forms.NumericUpDown SpinelessNumericUpDownSequenceSlot9;
        private System.Windows.Forms.NumericUpDown SpinelessNumericUpDownSequenceSlot10;
        private System.Windows.Forms.NumericUpDown SpinelessNumericUpDownSequenceSlot11;
        private System.Windows.Forms.NumericUpDown SpinelessNumericUpDownSequenceSlot12;
        private System.Windows.Forms.NumericUpDown SpinelessNumericUpDownSequenceSlot13;
        private System.Windows.Forms.NumericUpDown SpinelessNumericUpDownSequenceSlot14;
        private System.Windows.Forms.NumericUpDown SpinelessNumericUpDownSequenceSlot15;
        private System.Windows.Forms.NumericUpDown SpinelessNumericUpDownSequenceSlot16;
        private System.Windows.Forms.NumericUpDown SpinelessNumericUpDownSequenceSlot17;
        private System.Windows.Forms.NumericUpDown SpinelessNumericUpDownSequenceSlot18;
        private System.Windows.Forms.NumericUpDown SpinelessNumericUpDownSequenceSlot19;
        private System.Windows.Forms.NumericUpDown SpinelessNumericUpDownSequenceSlot20;
        private System.Windows.Forms.NumericUpDown SpinelessNumericUpDownSequenceSlot21;
        private System.Windows.Forms.NumericUpDown SpinelessNumericUpDownSequenceSlot22;
        private System.Windows.Forms.NumericUpDown SpinelessNumericUpDownSequenceSlot23;
        private System.Windows.Forms.NumericUpDown SpinelessNumericUpDownSequenceSlot24;
        private System.Windows.Forms.NumericUpDown SpinelessNumericUpDownSequenceSlot25;
        private System.Windows.Forms.NumericUpDown SpinelessNumericUpDownSequenceSlot26;
        private System.Windows.Forms.NumericUpDown SpinelessNumericUpDownSequenceSlot27;
        private System.Windows.Forms.NumericUpDown SpinelessNumericUpDownSequenceSlot28;
        private System.Windows.Forms.NumericUpDown SpinelessNumericUpDownSequenceSlot29;
        private System.Windows.Forms.NumericUpDown SpinelessNumericUpDownSequenceSlot30;
        private System.Windows.Forms.NumericUpDown SpinelessNumericUpDownSequenceSlot31;
        private System.Windows.Forms.Label labelSequenceAccuracyFactory;
        private System.Windows.Forms.TextBox textboxSequenceAccuracyFactory;
        private System.Windows.Forms.TextBox textboxSequenceAccuracyUser;
        private System.Windows.Forms.Label labelSequenceToff;
        private System.Windows.Forms.TextBox textboxSequenceToff0;
        private System.Windows.Forms.TextBox textboxSequenceToff1;
        private System.Windows.Forms.TextBox textboxSequenceToff2;
        private System.Windows.Forms.TextBox textboxSequenceToff3;
        private System.Windows.Forms.Label labelSequenceTint;
        private System.Windows.Forms.TextBox textboxSequenceTint0;
        private System.Windows.Forms.TextBox textboxSequenceTint1;
        private System.Windows.Forms.TextBox textboxSequenceTint2;
        private System.Windows.Forms.TextBox textboxSequenceTint3;
        private System.Windows.Forms.Label labelSequenceRFProfile0;
        private System.Windows.Forms.TextBox textboxSequenceRFProfile0;
        private System.Windows.Forms.Label labelSequenceRFProfile1;
        private System.Windows.Forms.TextBox textboxSequenceRFProfile1;
        private System.Windows.Forms.Label labelSequenceRFProfile2;
        private System.Windows.Forms.TextBox textboxSequenceRFProfile2;
        private System.Windows.Forms.Label labelSequenceRFProfile3;
        private System.Windows.Forms.TextBox textboxSequenceRFProfile3;
        private System.Windows.Forms.Label labelSequenceRFProfile4;
        private System.Windows.Forms.TextBox textboxSequenceRFProfile4;
        private System.Windows.Forms.Label labelSequenceRFProfile5;
        private System.Windows.Forms.TextBox textboxSequenceRFProfile5;
        private System.Windows.Forms.Label labelSequenceRFProfile6;
        private System.Windows.Forms.TextBox textboxSequenceRFProfile6;
        private System.Windows.Forms.Label labelSequenceRFProfile7;
        private System.Windows.Forms.TextBox textboxSequenceRFProfile7;
        private System.Windows.Forms.Label labelSequenceRFProfile8;
        private System.Windows.Forms.TextBox textboxSequenceRFProfile8;
        private System.Windows.Forms.Label labelSequenceRFProfile9;
        private System.Windows.Forms.TextBox textboxSequenceRFProfile9;
        private System.Windows.Forms.Label labelSequenceRFProfile10;
        private System.Windows.Forms.TextBox textboxSequenceRFProfile10;
        private System.Windows.Forms.Label labelSequenceRFProfile11;
        private System.Windows.Forms.TextBox textboxSequenceRFProfile11;
        private System.Windows.Forms.Label labelSequenceRFProfile12;
        private System.Windows.Forms.TextBox textboxSequenceRFProfile12;
        private System.Windows.Forms.Label labelSequenceRFProfile13;
        private System.Windows.Forms.TextBox textboxSequenceRFProfile13;
        private System.Windows.Forms.Label labelSequenceRFProfile14;
        private System.Windows.Forms.TextBox textboxSequenceRFProfile14;
        private System.Windows.Forms.Label labelSequenceRFProfile15;
        private System.Windows.Forms.TextBox textboxSequenceRFProfile15;
        private System.Windows.Forms.Label labelSequenceSequence;
        private System.Windows.Forms.TextBox textboxSequenceSequence;
        private System.Windows.Forms.Label labelSequenceNbSlotInSequence;
        private System.Windows.Forms.TextBox textboxSequenceNbSlotInSequence;
        private System.Windows.Forms.Label labelSequenceKDDS;
        private System.Windows.Forms.TextBox textboxSequenceKDDS;
        private System.Windows.Forms.Label labelSequenceKDDSAccuracy;
        private System.Windows.Forms.TextBox textboxSequenceKDDSAccuracy;
        private System.Windows.Forms.Label labelSequenceCFieldFreq;
        private System.Windows.Forms.TextBox textboxSequenceCFieldFreq;
        private System.Windows.Forms.NumericUpDown numericSequenceAltitude1;
        private System.Windows.Forms.Label labelSequenceReserved;
        private System.Windows.Forms.TextBox textboxSequenceReserved;
        private System.Windows.Forms.Button buttonReadZoneB;
        private System.Windows.Forms.Button buttonWriteZoneB;
        private System.Windows.Forms.Button buttonDefaultZoneB;
        private System.Windows.Forms.Label labelZoneBRf;
        private System.Windows.Forms.TextBox textBoxZoneBRf;
        private System.Windows.Forms.Label labelZoneBG;
        private System.Windows.Forms.TextBox textBoxZoneBG;
        private System.Windows.Forms.Button buttonReadOptPwr;
        private System.Windows.Forms.Button buttonWriteOptPwr;
        private System.Windows.Forms.Button buttonDefaultOptPwr;
        private System.Windows.Forms.Label labelOpticalPowerDelay;
        private System.Windows.Forms.TextBox textBoxOpticalPowerDelay;
        private System.Windows.Forms.Label labelOpticalPowerZkToggleId;
        private System.Windows.Forms.TextBox textBoxOpticalPowerZkToggleId;
        private System.Windows.Forms.NumericUpDown numericUpDownOpticalPowerDecimation;
        private System.Windows.Forms.NumericUpDown numericUpDownOpticalPowerPowerSource;
        private System.Windows.Forms.NumericUpDown numericUpDownOpticalZkPowerSel;
        private System.Windows.Forms.NumericUpDown numericUpDownOpticalPowerSigmaFilterThreshold;
        private System.Windows.Forms.Label labelOpticalPowerKp;
        private System.Windows.Forms.TextBox textBoxOpticalPowerKpDfbTemp;
        private System.Windows.Forms.TextBox textBoxOpticalPowerKpDfbToggle;
        private System.Windows.Forms.Label labelOpticalPowerKi;
        private System.Windows.Forms.TextBox textBoxOpticalPowerKiDfbTemp;
        private System.Windows.Forms.TextBox textBoxOpticalPowerKiDfbToggle;
        private System.Windows.Forms.TextBox textBoxOpticalPowerYLimHiDfbTemp;
        private System.Windows.Forms.TextBox textBoxOpticalPowerYLimLoDfbTemp;
        private System.Windows.Forms.TextBox textBoxOpticalPowerErrLimHiDfbTemp;
        private System.Windows.Forms.TextBox textBoxOpticalPowerErrLimLoDfbTemp;
        private System.Windows.Forms.Label labelOpticalPowerSign;
        private System.Windows.Forms.TextBox textBoxOpticalPowerSignDfbTemp;
        private System.Windows.Forms.TextBox textBoxOpticalPowerSignDfbToggle;
        private System.Windows.Forms.Label labelOpticalPowerFPoint;
        private System.Windows.Forms.TextBox textBoxOpticalPowerFPointDfbTemp;
        private System.Windows.Forms.TextBox textBoxOpticalPowerFPointDfbToggle;
        private System.Windows.Forms.Label labelOpticalPowerSkip;
        private System.Windows.Forms.TextBox textBoxOpticalPowerSkipDfbTemp;
        private System.Windows.Forms.TextBox textBoxOpticalPowerSkipDfbToggle;
        private System.Windows.Forms.Label labelOpticalPowerPiStart;
        private System.Windows.Forms.TextBox textBoxOpticalPowerPiStartDfbTemp;
        private System.Windows.Forms.TextBox textBoxOpticalPowerPiStartDfbToggle;
        private System.Windows.Forms.Label labelOpticalPowerSetPoint;
        private System.Windows.Forms.TextBox textBoxOpticalPowerSetPointDfbTemp;
        private System.Windows.Forms.TextBox textBoxOpticalPowerSetPointDfbToggle;
        private System.Windows.Forms.TextBox textBoxOpticalPowerYLimHiDfbToggle;
        private System.Windows.Forms.TextBox textBoxOpticalPowerYLimLoDfbToggle;
        private System.Windows.Forms.TextBox textBoxOpticalPowerErrLimHiDfbToggle;
        private System.Windows.Forms.TextBox textBoxOpticalPowerErrLimLoDfbToggle;
        private System.Windows.Forms.CheckBox checkBoxOpticalPowerEnable;
        private System.Windows.Forms.Label labelOpticalPowerDacToggle;
        private System.Windows.Forms.TextBox textBoxOpticalPowerDacToggle1;
        private System.Windows.Forms.TextBox textBoxOpticalPowerDacToggle2;
        private System.Windows.Forms.TextBox textBoxOpticalPowerDacToggle3;
        private System.Windows.Forms.Label labelOpticalPowerDacHold;
        private System.Windows.Forms.TextBox textBoxOpticalPowerDacHold;
        private System.Windows.Forms.Label labelOpticalPowerToggleRes;
        private System.Windows.Forms.TextBox textBoxOpticalPowerToggleRes1;
        private System.Windows.Forms.TextBox textBoxOpticalPowerToggleRes2;
        private System.Windows.Forms.TextBox textBoxOpticalPowerToggleRes3;
        private System.Windows.Forms.Label labelOpticalPowerDfbTemp;
        private System.Windows.Forms.Label labelOpticalPowerYLimHi;
        private System.Windows.Forms.Label labelOpticalPowerYLimLo;
        private System.Windows.Forms.Label labelOpticalPowerErrLimHi;
        private System.Windows.Forms.Label labelOpticalPowerErrLimLo;
        private System.Windows.Forms.Label labelOpticalPowerDfbToggle;
        private System.Windows.Forms.Button buttonReadScanRFPower;
        private System.Windows.Forms.Button buttonWriteScanRFPower;
        private System.Windows.Forms.Button buttonDefaultScanRFPower;
        private System.Windows.Forms.NumericUpDown numericScanRFPowerThreshold;
        private System.Windows.Forms.TextBox textBoxScanRFPowerOffsetFreq;
        private System.Windows.Forms.Button buttonReadBattery;
        private System.Windows.Forms.Button buttonWriteBattery;
        private System.Windows.Forms.Button buttonDefaultBattery;
        private System.Windows.Forms.Label labelBatteryLowVoltageThreshold;
        private System.Windows.Forms.TextBox textBoxBatteryLowVoltageThreshold;
        private System.Windows.Forms.CheckBox checkBoxBatteryAvailable;
        private System.Windows.Forms.Button buttonReadLaserLockMeas;
        private System.Windows.Forms.Button buttonWriteLaserLockMeas;
        private System.Windows.Forms.Button buttonDefaultLaserLockMeas;
        private System.Windows.Forms.Label labelLaserLockMeasAmplitude;
        private System.Windows.Forms.TextBox textBoxLaserLockMeasAmplitude;
        private System.Windows.Forms.Label labelLaserLockMeasFrequency;
        private System.Windows.Forms.TextBox textBoxLaserLockMeasFrequency;
        private System.Windows.Forms.Button buttonReadFilters;
        private System.Windows.Forms.Button buttonWriteFilters;
        private System.Windows.Forms.Button buttonDefaultFilters;
        private System.Windows.Forms.DataGridView dataGridFilter;
        private System.Windows.Forms.DataGridView dataGridFilterCoeff;
        private System.Windows.Forms.Label labelFilterName;
    }
}
