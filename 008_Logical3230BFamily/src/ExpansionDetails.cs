/*
 * Shows and edits the settings of one expansion output, chosen by card and output index, through
 * an ICesium3230BMib. On load and on Refresh it calls the four Retrieve methods and fills the
 * controls from mib.Model.Expansion. Edits set four change flags. Apply and OK send only the
 * groups whose flag is set, and each flag is cleared when its send succeeds. Changing the output
 * type rebuilds and enables or disables the E1 & T1 controls and the E1-only controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYMETRA;

namespace Logical3230BFamily {
	public class ExpansionDetails:AdvForm {
		
		/// <summary>
		/// Set by OnOutputType and cleared by a successful type send or by OnRefresh. ApplyChange
		/// sends nothing while all four flags are false.
		/// </summary>
		private bool IsTypeChanged;
		private bool IsSquelchChanged;
		/// <summary>
		/// Code, frame, AIS and idle code go through OnChangeE1T1 and set both E1 and T1 flags. The
		/// Sa combos and CRC 4 set only this flag.
		/// </summary>
		private bool IsE1Changed;
		private bool IsT1Changed;
		private ICesium3230BMib mib;
		/// <summary>
		/// card and output are passed unchanged to every mib call and every Model getter.
		/// </summary>
		private int card;
		private int output;
		
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ComboBox comboType;
		private System.Windows.Forms.Label labelOutputType;
		private System.Windows.Forms.CheckBox checkSquelch;
		private System.Windows.Forms.ComboBox comboCode;
		private System.Windows.Forms.Label labelCode;
		private System.Windows.Forms.CheckBox checkCrc4;
		private System.Windows.Forms.ComboBox comboFrame;
		private System.Windows.Forms.Label labelFrame;
		private System.Windows.Forms.CheckBox checkAis;
		private System.Windows.Forms.ComboBox comboSa4;
		private System.Windows.Forms.Label labelSa4;
		private System.Windows.Forms.Label labelSa5;
		private System.Windows.Forms.ComboBox comboSa5;
		private System.Windows.Forms.Label labelSa6;
		private System.Windows.Forms.ComboBox comboSa6;
		private System.Windows.Forms.Label labelSa7;
		private System.Windows.Forms.ComboBox comboSa7;
		private System.Windows.Forms.Label labelSa8;
		private System.Windows.Forms.ComboBox comboSa8;
		private System.Windows.Forms.NumericUpDown numericIdleCode;
		private System.Windows.Forms.Label labelIdleCode;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonApply;
		private System.Windows.Forms.Button buttonRefresh;
		private CYMETRA.NGGroup ngGroup2;
		private CYMETRA.NGGroup ngGroup1;
		private CYMETRA.NGGroup ngGroup3;
		
		/// <summary>
		/// All four flags start false; the values are read later by OnLoad.
		/// </summary>
		public ExpansionDetails(string windowText, int card, int output, ICesium3230BMib mib) {
			InitializeComponent();
			Text = windowText;
			this.mib = mib;
			this.card = card;
			this.output = output;
			ApplySelmevoControlFormat(this);
			IsTypeChanged = false;
			IsSquelchChanged = false;
			IsE1Changed = false;
			IsT1Changed = false;
		}
		
		/// <summary>
		/// Fills the controls with current values before the user sees the form.
		/// </summary>
		private void OnLoad(object sender, EventArgs e) {
			OnRefresh(sender, e);
		}
		
		/// <summary>
		/// Stays open only when ApplyChange returns false, which happens when no output type is
		/// selected. A failed send still returns true, so the dialog closes after its message box.
		/// </summary>
		private void OnOK(object sender, EventArgs e) {
			if(ApplyChange()) {
				Close();
			}
		}
		
		private void OnCancel(object sender, EventArgs e) {
			Close();
		}
		
		private void OnApply(object sender, EventArgs e) {
			ApplyChange();
		}
		
		/// <summary>
		/// Sends in the order type, squelch, E1, T1. A failing send shows its message and keeps its
		/// flag set, so a later Apply sends that group again.
		/// </summary>
		private bool ApplyChange() {
			
			if(!IsTypeChanged && !IsSquelchChanged && !IsT1Changed && !IsE1Changed) {
				return true;
			}
			
			eOutputType type;
			// Indexes follow the item order of comboType. Index -1 returns false before the wait
			// cursor is set.
			switch(comboType.SelectedIndex) {
				case 0: {
					type = eOutputType.PPS;
					break;
				}
				case 1: {
					type = eOutputType.Out_10Mhz;
					break;
				}
				case 2: {
					type = eOutputType.E1;
					break;
				}
				case 3: {
					type = eOutputType.T1;
					break;
				}
				case 4: {
					type = eOutputType.Out_2048Khz;
					break;
				}
				default: {
					return false;
				}
			}
			
			Cursor.Current = Cursors.WaitCursor;
			
			CmdResult result;
			
			if(IsTypeChanged) {
				result = mib.SendExpansionOutputType(card, output, type);
				if(result.HasError()) {
					ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				} else {
					IsTypeChanged = false;
				}
			}
			
			if(IsSquelchChanged) {
				// The checkbox is inverted: checked sends Off and unchecked sends On. OnRefresh
				// maps the same way back.
				eOnOff squelch = eOnOff.On;
				if(checkSquelch.Checked) {
					squelch = eOnOff.Off;
				}
				result = mib.SendOutputSquelch(card, output, squelch);
				if(result.HasError()) {
					ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				} else {
					IsSquelchChanged = false;
				}
			}
			
			// Sent only while E1 is the selected type. For example, editing the code under T1 sets
			// both flags, only T1 is sent, and IsE1Changed stays true.
			if(type == eOutputType.E1 && IsE1Changed) {
				eCode code;
				// Index 0 is AMI and index 1 is HDB3, matching the list built for E1 by
				// RefreshE1AndT1Group.
				if(comboCode.SelectedIndex == 0) {
					code = eCode.AMI;
				} else {
					code = eCode.HDB3;
				}
				eOnOff crc;
				// Inverted like squelch: checked sends Off.
				if(checkCrc4.Checked) {
					crc = eOnOff.Off;
				} else {
					crc = eOnOff.On;
				}
				eFrame frame;
				// Index 0 maps to FAS, which RefreshE1AndT1Group maps back to index 0.
				if(comboFrame.SelectedIndex == 0) {
					frame = eFrame.FAS;
				} else {
					frame = eFrame.CCS;
				}
				eOnOff ais;
				if(checkAis.Checked) {
					ais = eOnOff.Off;
				} else {
					ais = eOnOff.On;
				}
				eSaBit sa4;
				// Index 0 is hex and 1 is one; any other index, including 2, is zero. This follows
				// the SSM, ON, OFF item order.
				if(comboSa4.SelectedIndex == 0) {
					sa4 = eSaBit.hex;
				} else if(comboSa4.SelectedIndex == 1) {
					sa4 = eSaBit.one;
				} else {
					sa4 = eSaBit.zero;
				}
				eSaBit sa5;
				if(comboSa5.SelectedIndex == 0) {
					sa5 = eSaBit.hex;
				} else if(comboSa5.SelectedIndex == 1) {
					sa5 = eSaBit.one;
				} else {
					sa5 = eSaBit.zero;
				}
				eSaBit sa6;
				if(comboSa6.SelectedIndex == 0) {
					sa6 = eSaBit.hex;
				} else if(comboSa6.SelectedIndex == 1) {
					sa6 = eSaBit.one;
				} else {
					sa6 = eSaBit.zero;
				}
				eSaBit sa7;
				if(comboSa7.SelectedIndex == 0) {
					sa7 = eSaBit.hex;
				} else if(comboSa7.SelectedIndex == 1) {
					sa7 = eSaBit.one;
				} else {
					sa7 = eSaBit.zero;
				}
				eSaBit sa8;
				if(comboSa8.SelectedIndex == 0) {
					sa8 = eSaBit.hex;
				} else if(comboSa8.SelectedIndex == 1) {
					sa8 = eSaBit.one;
				} else {
					sa8 = eSaBit.zero;
				}
				// The control's range is 0 to 255, so the cast cannot overflow.
				int idleCode = (int)numericIdleCode.Value;
				result = mib.SendOutputE1(card, output, code, crc, frame, ais, sa4, sa5, sa6, sa7, sa8, idleCode);
				if(result.HasError()) {
					ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				} else {
					IsE1Changed = false;
				}
			}
			
			if(type == eOutputType.T1 && IsT1Changed) {
				eCode code;
				if(comboCode.SelectedIndex == 0) {
					code = eCode.AMI;
				} else {
					// The T1 list built by RefreshE1AndT1Group is AMI then B8ZS.
					code = eCode.B8Zs;
				}
				eFrame frame;
				if(comboFrame.SelectedIndex == 0) {
					// The T1 frame list is ESF then D4.
					frame = eFrame.ESF;
				} else {
					frame = eFrame.D4;
				}
				eOnOff ais;
				if(checkAis.Checked) {
					ais = eOnOff.Off;
				} else {
					ais = eOnOff.On;
				}
				int idleCode = (int)numericIdleCode.Value;
				result = mib.SendOutputT1(card, output, code, frame, ais, idleCode);
				if(result.HasError()) {
					ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				} else {
					IsT1Changed = false;
				}
			}
			
			Cursor.Current = Cursors.Default;
			return true;
		}
		
		/// <summary>
		/// All four retrieves run first. Controls are filled only when the type retrieve succeeds;
		/// otherwise its message is shown and the controls are left unchanged.
		/// </summary>
		private void OnRefresh(object sender, EventArgs e) {
			
			Cursor.Current = Cursors.WaitCursor;
			
			CmdResult typeResult = mib.RetrieveExpansionOutputType(card, output);
			CmdResult squelchResult = mib.RetrieveOutputSquelch(card, output);
			CmdResult e1Result = mib.RetrieveOutputE1(card, output);
			CmdResult t1Result = mib.RetrieveOutputT1(card, output);
			
			if(!typeResult.HasError()) {
				
				IsTypeChanged = false;
				// When this changes comboType's index, OnOutputType runs and sets IsTypeChanged
				// and the E1/T1 flags. That is why the flags are cleared again below.
				eOutputType type = mib.Model.Expansion.GetOutputType(card, output);
				switch(type) {
					case eOutputType.PPS: {
						comboType.SelectedIndex = 0;
						break;
					}
					case eOutputType.Out_10Mhz: {
						comboType.SelectedIndex = 1;
						break;
					}
					case eOutputType.E1: {
						comboType.SelectedIndex = 2;
						break;
					}
					case eOutputType.T1: {
						comboType.SelectedIndex = 3;
						break;
					}
					case eOutputType.Out_2048Khz: {
						comboType.SelectedIndex = 4;
						break;
					}
				}
				
				if(!squelchResult.HasError()) {
					IsSquelchChanged = false;
					eOnOff on = mib.Model.Expansion.GetOutputSquelch(card, output);
					// Inverted like in ApplyChange: Off shows as checked. Setting Checked raises
					// no Click, so IsSquelchChanged stays clear.
					if(on == eOnOff.Off) {
						checkSquelch.Checked = true;
					} else {
						checkSquelch.Checked = false;
					}
				} else {
					ShowMessageBox(squelchResult.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				
				// E1 and T1 retrieve errors are reported only for the matching type; the others
				// are not shown.
				if(type == eOutputType.E1) {
					if(!e1Result.HasError()) {
						IsE1Changed = false;
					} else {
						ShowMessageBox(e1Result.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
				}
				
				if(type == eOutputType.T1) {
					if(!t1Result.HasError()) {
						IsT1Changed = false;
					} else {
						ShowMessageBox(t1Result.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
				}
				
				// Called explicitly because assigning the same SelectedIndex raises no event, so
				// the groups would otherwise keep stale values.
				RefreshE1AndT1Group();
				RefreshE1Group();
				
				// Filling the controls raises their change handlers, so the flags are cleared again
				// once the controls show the values just read.
				IsTypeChanged = false;
				// A flag whose retrieve failed stays set, so a later Apply resends what the
				// controls show.
				if(type == eOutputType.E1 && !e1Result.HasError()) {
					IsE1Changed = false;
				}
				if(type == eOutputType.T1 && !t1Result.HasError()) {
					IsT1Changed = false;
				}
				
				Cursor.Current = Cursors.Default;
			} else {
				Cursor.Current = Cursors.Default;
				ShowMessageBox(typeResult.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
		
		/// <summary>
		/// Refilling the groups changes combo indexes and the idle value, which also raises
		/// OnChangeE1 and OnChangeE1T1 and sets those flags.
		/// </summary>
		private void OnOutputType(object sender, EventArgs e) {
			RefreshE1AndT1Group();
			RefreshE1Group();
			IsTypeChanged = true;
		}
		
		private void OnChangeSquelch(object sender, EventArgs e) {
			IsSquelchChanged = true;
		}
		
		private void OnChangeE1(object sender, EventArgs e) {
			IsE1Changed = true;
		}
		
		private void OnChangeE1T1(object sender, EventArgs e) {
			IsE1Changed = true;
			IsT1Changed = true;
		}
		
		/// <summary>
		/// Indexes 2 and 3 are E1 and T1. Values come from the Model, not from pending edits, so
		/// switching type discards unapplied edits in these controls.
		/// </summary>
		private void RefreshE1AndT1Group() {
			if(comboType.SelectedIndex == 2 || comboType.SelectedIndex == 3) {
				labelCode.Enabled = true;
				comboCode.Enabled = true;
				labelFrame.Enabled = true;
				comboFrame.Enabled = true;
				
				// The lists are rebuilt on every call because E1 and T1 show different names.
				// Clearing also drops the current selection.
				if(comboType.SelectedIndex == 2) { // E1
					comboCode.Items.Clear();
					comboCode.Items.Add("AMI");
					comboCode.Items.Add("HDB3");
					
					comboFrame.Items.Clear();
					comboFrame.Items.Add("CAS");
					comboFrame.Items.Add("CCS");
				} else { // T1
					comboCode.Items.Clear();
					comboCode.Items.Add("AMI");
					comboCode.Items.Add("B8ZS");
					
					comboFrame.Items.Clear();
					comboFrame.Items.Add("ESF");
					comboFrame.Items.Add("D4");
				}
				
				eCode code = mib.Model.Expansion.GetCode(card, output);
				if(code == eCode.AMI) {
					comboCode.SelectedIndex = 0;
				} else {
					comboCode.SelectedIndex = 1;
				}
				
				eFrame frame = mib.Model.Expansion.GetFrame(card, output);
				// FAS and ESF both map to index 0; every other frame maps to index 1.
				if(frame == eFrame.FAS || frame == eFrame.ESF) {
					comboFrame.SelectedIndex = 0;
				} else {
					comboFrame.SelectedIndex = 1;
				}
				
				labelIdleCode.Enabled = true;
				numericIdleCode.Enabled = true;
				int idleCode = mib.Model.Expansion.GetIdleCode(card, output);
				// NumericUpDown throws ArgumentOutOfRangeException if the Model value is outside 0
				// to 255.
				numericIdleCode.Value = idleCode;
				
				checkAis.Enabled = true;
				eOnOff ais = mib.Model.Expansion.GetAis(card, output);
				// Inverted: Off shows as checked.
				if(ais == eOnOff.Off) {
					checkAis.Checked = true;
				} else {
					checkAis.Checked = false;
				}
			} else {
				// Clearing the selections and zeroing the idle code raise change events that set
				// the E1 and T1 flags. ApplyChange ignores them unless the type is E1 or T1.
				labelCode.Enabled = false;
				comboCode.Enabled = false;
				comboCode.SelectedIndex = -1;
				labelFrame.Enabled = false;
				comboFrame.Enabled = false;
				comboFrame.SelectedIndex = -1;
				labelIdleCode.Enabled = false;
				numericIdleCode.Enabled = false;
				numericIdleCode.Value = 0;
				checkAis.Enabled = false;
				checkAis.Checked = false;
			}
		}
		
		/// <summary>
		/// Only index 2, E1, enables the Sa and CRC 4 controls.
		/// </summary>
		private void RefreshE1Group() {
			if(comboType.SelectedIndex == 2) { // E1
				labelSa4.Enabled = true;
				comboSa4.Enabled = true;
				eSaBit sa4 = mib.Model.Expansion.GetSa4(card, output);
				// An Sa value other than hex, one or zero leaves the previous selection in place.
				switch(sa4) {
					case eSaBit.hex: {
						comboSa4.SelectedIndex = 0;
						break;
					}
					case eSaBit.one: {
						comboSa4.SelectedIndex = 1;
						break;
					}
					case eSaBit.zero: {
						comboSa4.SelectedIndex = 2;
						break;
					}
				}
				
				labelSa5.Enabled = true;
				comboSa5.Enabled = true;
				eSaBit sa5 = mib.Model.Expansion.GetSa5(card, output);
				switch(sa5) {
					case eSaBit.hex: {
						comboSa5.SelectedIndex = 0;
						break;
					}
					case eSaBit.one: {
						comboSa5.SelectedIndex = 1;
						break;
					}
					case eSaBit.zero: {
						comboSa5.SelectedIndex = 2;
						break;
					}
				}
				
				labelSa6.Enabled = true;
				comboSa6.Enabled = true;
				eSaBit sa6 = mib.Model.Expansion.GetSa6(card, output);
				switch(sa6) {
					case eSaBit.hex: {
						comboSa6.SelectedIndex = 0;
						break;
					}
					case eSaBit.one: {
						comboSa6.SelectedIndex = 1;
						break;
					}
					case eSaBit.zero: {
						comboSa6.SelectedIndex = 2;
						break;
					}
				}
				
				labelSa7.Enabled = true;
				comboSa7.Enabled = true;
				eSaBit sa7 = mib.Model.Expansion.GetSa7(card, output);
				switch(sa7) {
					case eSaBit.hex: {
						comboSa7.SelectedIndex = 0;
						break;
					}
					case eSaBit.one: {
						comboSa7.SelectedIndex = 1;
						break;
					}
					case eSaBit.zero: {
						comboSa7.SelectedIndex = 2;
						break;
					}
				}
				
				labelSa8.Enabled = true;
				comboSa8.Enabled = true;
				eSaBit sa8 = mib.Model.Expansion.GetSa8(card, output);
				switch(sa8) {
					case eSaBit.hex: {
						comboSa8.SelectedIndex = 0;
						break;
					}
					case eSaBit.one: {
						comboSa8.SelectedIndex = 1;
						break;
					}
					case eSaBit.zero: {
						comboSa8.SelectedIndex = 2;
						break;
					}
				}
				
				checkCrc4.Enabled = true;
				eOnOff crc = mib.Model.Expansion.GetCrc(card, output);
				// Inverted like the other checkboxes.
				if(crc == eOnOff.Off) {
					checkCrc4.Checked = true;
				} else {
					checkCrc4.Checked = false;
				}
			} else {
				labelSa4.Enabled = false;
				comboSa4.Enabled = false;
				comboSa4.SelectedIndex = -1;
				labelSa5.Enabled = false;
				comboSa5.Enabled = false;
				comboSa5.SelectedIndex = -1;
				labelSa6.Enabled = false;
				comboSa6.Enabled = false;
				comboSa6.SelectedIndex = -1;
				labelSa7.Enabled = false;
				comboSa7.Enabled = false;
				comboSa7.SelectedIndex = -1;
				labelSa8.Enabled = false;
				comboSa8.Enabled = false;
				comboSa8.SelectedIndex = -1;
				checkCrc4.Enabled = false;
				checkCrc4.Checked = false;
			}
		}
		
		/// <summary>
		/// components is disposed only when disposing is true and it is not null. The base class is
		/// then always called.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// The checkboxes use Click, which programmatic Checked changes do not raise. The combos
		/// and numericIdleCode use SelectedIndexChanged and ValueChanged, which do fire from code.
		/// The order of comboType items must match the index switches in ApplyChange and OnRefresh.
		/// </summary>
		private void InitializeComponent() {
			this.comboType = new System.Windows.Forms.ComboBox();
			this.labelOutputType = new System.Windows.Forms.Label();
			this.checkSquelch = new System.Windows.Forms.CheckBox();
			this.comboCode = new System.Windows.Forms.ComboBox();
			this.labelCode = new System.Windows.Forms.Label();
			this.checkCrc4 = new System.Windows.Forms.CheckBox();
			this.comboFrame = new System.Windows.Forms.ComboBox();
			this.labelFrame = new System.Windows.Forms.Label();
			this.checkAis = new System.Windows.Forms.CheckBox();
			this.comboSa4 = new System.Windows.Forms.ComboBox();
			this.labelSa4 = new System.Windows.Forms.Label();
			this.labelSa5 = new System.Windows.Forms.Label();
			this.comboSa5 = new System.Windows.Forms.ComboBox();
			this.labelSa6 = new System.Windows.Forms.Label();
			this.comboSa6 = new System.Windows.Forms.ComboBox();
			this.labelSa7 = new System.Windows.Forms.Label();
			this.comboSa7 = new System.Windows.Forms.ComboBox();
			this.labelSa8 = new System.Windows.Forms.Label();
			this.comboSa8 = new System.Windows.Forms.ComboBox();
			this.numericIdleCode = new System.Windows.Forms.NumericUpDown();
			this.labelIdleCode = new System.Windows.Forms.Label();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonApply = new System.Windows.Forms.Button();
			this.buttonRefresh = new System.Windows.Forms.Button();
			this.ngGroup2 = new CYMETRA.NGGroup();
			this.ngGroup1 = new CYMETRA.NGGroup();
			this.ngGroup3 = new CYMETRA.NGGroup();
			((System.ComponentModel.ISupportInitialize)(this.numericIdleCode)).BeginInit();
			this.SuspendLayout();
			// 
			// comboType
			// 
			this.comboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboType.FormattingEnabled = true;
			this.comboType.Items.AddRange(new object[] {
									"PPS",
									"10 MHz",
									"E1",
									"T1",
									"2048 kHz"});
			this.comboType.Location = new System.Drawing.Point(90, 42);
			this.comboType.Name = "comboType";
			this.comboType.Size = new System.Drawing.Size(121, 21);
			this.comboType.TabIndex = 0;
			this.comboType.SelectedIndexChanged += new System.EventHandler(this.OnOutputType);
			// 
			// labelOutputType
			// 
			this.labelOutputType.AutoSize = true;
			this.labelOutputType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
			this.labelOutputType.Location = new System.Drawing.Point(21, 45);
			this.labelOutputType.Name = "labelOutputType";
			this.labelOutputType.Size = new System.Drawing.Size(66, 13);
			this.labelOutputType.TabIndex = 1;
			this.labelOutputType.Text = "Output Type";
			// 
			// checkSquelch
			// 
			this.checkSquelch.AutoSize = true;
			this.checkSquelch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
			this.checkSquelch.Location = new System.Drawing.Point(246, 44);
			this.checkSquelch.Name = "checkSquelch";
			this.checkSquelch.Size = new System.Drawing.Size(65, 17);
			this.checkSquelch.TabIndex = 2;
			this.checkSquelch.Text = "Squelch";
			this.checkSquelch.UseVisualStyleBackColor = false;
			this.checkSquelch.Click += new System.EventHandler(this.OnChangeSquelch);
			// 
			// comboCode
			// 
			this.comboCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboCode.FormattingEnabled = true;
			this.comboCode.Location = new System.Drawing.Point(90, 116);
			this.comboCode.Name = "comboCode";
			this.comboCode.Size = new System.Drawing.Size(92, 21);
			this.comboCode.TabIndex = 3;
			this.comboCode.SelectedIndexChanged += new System.EventHandler(this.OnChangeE1T1);
			// 
			// labelCode
			// 
			this.labelCode.AutoSize = true;
			this.labelCode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
			this.labelCode.Location = new System.Drawing.Point(21, 119);
			this.labelCode.Name = "labelCode";
			this.labelCode.Size = new System.Drawing.Size(32, 13);
			this.labelCode.TabIndex = 4;
			this.labelCode.Text = "Code";
			// 
			// checkCrc4
			// 
			this.checkCrc4.AutoSize = true;
			this.checkCrc4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
			this.checkCrc4.Location = new System.Drawing.Point(248, 251);
			this.checkCrc4.Name = "checkCrc4";
			this.checkCrc4.Size = new System.Drawing.Size(57, 17);
			this.checkCrc4.TabIndex = 5;
			this.checkCrc4.Text = "CRC 4";
			this.checkCrc4.UseVisualStyleBackColor = false;
			this.checkCrc4.Click += new System.EventHandler(this.OnChangeE1);
			// 
			// comboFrame
			// 
			this.comboFrame.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboFrame.FormattingEnabled = true;
			this.comboFrame.Location = new System.Drawing.Point(90, 143);
			this.comboFrame.Name = "comboFrame";
			this.comboFrame.Size = new System.Drawing.Size(92, 21);
			this.comboFrame.TabIndex = 6;
			this.comboFrame.SelectedIndexChanged += new System.EventHandler(this.OnChangeE1T1);
			// 
			// labelFrame
			// 
			this.labelFrame.AutoSize = true;
			this.labelFrame.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
			this.labelFrame.Location = new System.Drawing.Point(21, 146);
			this.labelFrame.Name = "labelFrame";
			this.labelFrame.Size = new System.Drawing.Size(36, 13);
			this.labelFrame.TabIndex = 7;
			this.labelFrame.Text = "Frame";
			// 
			// checkAis
			// 
			this.checkAis.AutoSize = true;
			this.checkAis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
			this.checkAis.Location = new System.Drawing.Point(90, 251);
			this.checkAis.Name = "checkAis";
			this.checkAis.Size = new System.Drawing.Size(43, 17);
			this.checkAis.TabIndex = 8;
			this.checkAis.Text = "AIS";
			this.checkAis.UseVisualStyleBackColor = false;
			this.checkAis.Click += new System.EventHandler(this.OnChangeE1T1);
			// 
			// comboSa4
			// 
			this.comboSa4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboSa4.FormattingEnabled = true;
			this.comboSa4.Items.AddRange(new object[] {
									"SSM",
									"ON",
									"OFF"});
			this.comboSa4.Location = new System.Drawing.Point(248, 116);
			this.comboSa4.Name = "comboSa4";
			this.comboSa4.Size = new System.Drawing.Size(84, 21);
			this.comboSa4.TabIndex = 9;
			this.comboSa4.SelectedIndexChanged += new System.EventHandler(this.OnChangeE1);
			// 
			// labelSa4
			// 
			this.labelSa4.AutoSize = true;
			this.labelSa4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
			this.labelSa4.Location = new System.Drawing.Point(213, 119);
			this.labelSa4.Name = "labelSa4";
			this.labelSa4.Size = new System.Drawing.Size(29, 13);
			this.labelSa4.TabIndex = 10;
			this.labelSa4.Text = "Sa 4";
			// 
			// labelSa5
			// 
			this.labelSa5.AutoSize = true;
			this.labelSa5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
			this.labelSa5.Location = new System.Drawing.Point(213, 146);
			this.labelSa5.Name = "labelSa5";
			this.labelSa5.Size = new System.Drawing.Size(29, 13);
			this.labelSa5.TabIndex = 12;
			this.labelSa5.Text = "Sa 5";
			// 
			// comboSa5
			// 
			this.comboSa5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboSa5.FormattingEnabled = true;
			this.comboSa5.Items.AddRange(new object[] {
									"SSM",
									"ON",
									"OFF"});
			this.comboSa5.Location = new System.Drawing.Point(248, 143);
			this.comboSa5.Name = "comboSa5";
			this.comboSa5.Size = new System.Drawing.Size(84, 21);
			this.comboSa5.TabIndex = 11;
			this.comboSa5.SelectedIndexChanged += new System.EventHandler(this.OnChangeE1);
			// 
			// labelSa6
			// 
			this.labelSa6.AutoSize = true;
			this.labelSa6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
			this.labelSa6.Location = new System.Drawing.Point(213, 173);
			this.labelSa6.Name = "labelSa6";
			this.labelSa6.Size = new System.Drawing.Size(29, 13);
			this.labelSa6.TabIndex = 14;
			this.labelSa6.Text = "Sa 6";
			// 
			// comboSa6
			// 
			this.comboSa6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboSa6.FormattingEnabled = true;
			this.comboSa6.Items.AddRange(new object[] {
									"SSM",
									"ON",
									"OFF"});
			this.comboSa6.Location = new System.Drawing.Point(248, 170);
			this.comboSa6.Name = "comboSa6";
			this.comboSa6.Size = new System.Drawing.Size(84, 21);
			this.comboSa6.TabIndex = 13;
			this.comboSa6.SelectedIndexChanged += new System.EventHandler(this.OnChangeE1);
			// 
			// labelSa7
			// 
			this.labelSa7.AutoSize = true;
			this.labelSa7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
			this.labelSa7.Location = new System.Drawing.Point(213, 200);
			this.labelSa7.Name = "labelSa7";
			this.labelSa7.Size = new System.Drawing.Size(29, 13);
			this.labelSa7.TabIndex = 16;
			this.labelSa7.Text = "Sa 7";
			// 
			// comboSa7
			// 
			this.comboSa7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboSa7.FormattingEnabled = true;
			this.comboSa7.Items.AddRange(new object[] {
									"SSM",
									"ON",
									"OFF"});
			this.comboSa7.Location = new System.Drawing.Point(248, 197);
			this.comboSa7.Name = "comboSa7";
			this.comboSa7.Size = new System.Drawing.Size(84, 21);
			this.comboSa7.TabIndex = 15;
			this.comboSa7.SelectedIndexChanged += new System.EventHandler(this.OnChangeE1);
			// 
			// labelSa8
			// 
			this.labelSa8.AutoSize = true;
			this.labelSa8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
			this.labelSa8.Location = new System.Drawing.Point(213, 227);
			this.labelSa8.Name = "labelSa8";
			this.labelSa8.Size = new System.Drawing.Size(29, 13);
			this.labelSa8.TabIndex = 18;
			this.labelSa8.Text = "Sa 8";
			// 
			// comboSa8
			// 
			this.comboSa8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboSa8.FormattingEnabled = true;
			this.comboSa8.Items.AddRange(new object[] {
									"SSM",
									"ON",
									"OFF"});
			this.comboSa8.Location = new System.Drawing.Point(248, 224);
			this.comboSa8.Name = "comboSa8";
			this.comboSa8.Size = new System.Drawing.Size(84, 21);
			this.comboSa8.TabIndex = 17;
			this.comboSa8.SelectedIndexChanged += new System.EventHandler(this.OnChangeE1);
			// 
			// numericIdleCode
			// 
			this.numericIdleCode.Location = new System.Drawing.Point(90, 170);
			this.numericIdleCode.Maximum = new decimal(new int[] {
									255,
									0,
									0,
									0});
			this.numericIdleCode.Name = "numericIdleCode";
			this.numericIdleCode.Size = new System.Drawing.Size(92, 20);
			this.numericIdleCode.TabIndex = 19;
			this.numericIdleCode.ValueChanged += new System.EventHandler(this.OnChangeE1T1);
			// 
			// labelIdleCode
			// 
			this.labelIdleCode.AutoSize = true;
			this.labelIdleCode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
			this.labelIdleCode.Location = new System.Drawing.Point(21, 172);
			this.labelIdleCode.Name = "labelIdleCode";
			this.labelIdleCode.Size = new System.Drawing.Size(52, 13);
			this.labelIdleCode.TabIndex = 20;
			this.labelIdleCode.Text = "Idle Code";
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(13, 290);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 21;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.OnOK);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(100, 290);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 22;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.OnCancel);
			// 
			// buttonApply
			// 
			this.buttonApply.Location = new System.Drawing.Point(187, 290);
			this.buttonApply.Name = "buttonApply";
			this.buttonApply.Size = new System.Drawing.Size(75, 23);
			this.buttonApply.TabIndex = 23;
			this.buttonApply.Text = "Apply";
			this.buttonApply.UseVisualStyleBackColor = true;
			this.buttonApply.Click += new System.EventHandler(this.OnApply);
			// 
			// buttonRefresh
			// 
			this.buttonRefresh.Location = new System.Drawing.Point(274, 290);
			this.buttonRefresh.Name = "buttonRefresh";
			this.buttonRefresh.Size = new System.Drawing.Size(75, 23);
			this.buttonRefresh.TabIndex = 24;
			this.buttonRefresh.Text = "Refresh";
			this.buttonRefresh.UseVisualStyleBackColor = true;
			this.buttonRefresh.Click += new System.EventHandler(this.OnRefresh);
			// 
			// ngGroup2
			// 
			this.ngGroup2.BackColor = System.Drawing.SystemColors.Control;
			this.ngGroup2.Highlight = false;
			this.ngGroup2.Location = new System.Drawing.Point(12, 12);
			this.ngGroup2.Name = "ngGroup2";
			this.ngGroup2.Size = new System.Drawing.Size(339, 67);
			this.ngGroup2.Small = false;
			this.ngGroup2.State = CYMETRA.CtrlState.Normal;
			this.ngGroup2.TabIndex = 25;
			this.ngGroup2.Text = "Configuration";
			// 
			// ngGroup1
			// 
			this.ngGroup1.BackColor = System.Drawing.SystemColors.Control;
			this.ngGroup1.Highlight = false;
			this.ngGroup1.Location = new System.Drawing.Point(12, 85);
			this.ngGroup1.Name = "ngGroup1";
			this.ngGroup1.Size = new System.Drawing.Size(185, 199);
			this.ngGroup1.Small = false;
			this.ngGroup1.State = CYMETRA.CtrlState.Normal;
			this.ngGroup1.TabIndex = 26;
			this.ngGroup1.Text = "E1 & T1";
			// 
			// ngGroup3
			// 
			this.ngGroup3.BackColor = System.Drawing.SystemColors.Control;
			this.ngGroup3.Highlight = false;
			this.ngGroup3.Location = new System.Drawing.Point(203, 85);
			this.ngGroup3.Name = "ngGroup3";
			this.ngGroup3.Size = new System.Drawing.Size(148, 199);
			this.ngGroup3.Small = false;
			this.ngGroup3.State = CYMETRA.CtrlState.Normal;
			this.ngGroup3.TabIndex = 27;
			this.ngGroup3.Text = "E1";
			// 
			// ExpansionDetails
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(363, 324);
			this.Controls.Add(this.buttonRefresh);
			this.Controls.Add(this.buttonApply);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.labelIdleCode);
			this.Controls.Add(this.numericIdleCode);
			this.Controls.Add(this.labelSa8);
			this.Controls.Add(this.comboSa8);
			this.Controls.Add(this.labelSa7);
			this.Controls.Add(this.comboSa7);
			this.Controls.Add(this.labelSa6);
			this.Controls.Add(this.comboSa6);
			this.Controls.Add(this.labelSa5);
			this.Controls.Add(this.comboSa5);
			this.Controls.Add(this.labelSa4);
			this.Controls.Add(this.comboSa4);
			this.Controls.Add(this.checkAis);
			this.Controls.Add(this.labelFrame);
			this.Controls.Add(this.comboFrame);
			this.Controls.Add(this.checkCrc4);
			this.Controls.Add(this.labelCode);
			this.Controls.Add(this.comboCode);
			this.Controls.Add(this.checkSquelch);
			this.Controls.Add(this.labelOutputType);
			this.Controls.Add(this.comboType);
			this.Controls.Add(this.ngGroup2);
			this.Controls.Add(this.ngGroup1);
			this.Controls.Add(this.ngGroup3);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "ExpansionDetails";
			this.Text = "Expansion Details";
			this.Load += new System.EventHandler(this.OnLoad);
			((System.ComponentModel.ISupportInitialize)(this.numericIdleCode)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
