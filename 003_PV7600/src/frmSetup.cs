/*
 * Lets the user edit the output settings of one instrument at a hardware address, sending each
 * change to it at once and recording the new value in the caller's settings object. The
 * constructor loads ranges and current values from that object, then shows either the
 * single-output rows or the three-phase rows, depending on the parallel flag. Every edit handler
 * waits on the global session lock, rewrites the value with a period as decimal point, sends one
 * command and signals the lock again. A first-run flag keeps the handlers silent until the form is
 * shown and while balanced phases are copied between controls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IT9000InterfaceDll;
namespace PV7600 {
	public partial class frmSetup : Form {
		/// <summary>
		/// Address passed to every instrument call the handlers make.
		/// </summary>
		private int FiHardwareAddr;
		private bool FbParallel;
		private int FiOutputMode;
		private bool FbBalance;
		/// <summary>
		/// Settings object from the caller; handlers store each value they send in the matching
		/// field here.
		/// </summary>
		private CMaxMinValue FcMaxMinValue;

		/// <summary>
		/// Stays true until Shown fires, so the Value assignments made in the constructor send no
		/// commands; the balance handlers also set it briefly while they copy values.
		/// </summary>
		private bool FbFirstRun = true;
		/// <summary>
		/// Decimal separator found in the values' string form; handlers swap it for a period before
		/// sending.
		/// </summary>
		string FsDecimalPoint = ".";
		public frmSetup(int iHardwareAddr,  ref CMaxMinValue maxmin, string sDecimalPoint, bool bParallel, bool bBalance, int OutputMode, Dictionary<string, string> languageList) {
			InitializeComponent();
			FiHardwareAddr = iHardwareAddr;
			FsDecimalPoint = sDecimalPoint;
			FbBalance = bBalance;
			// In balanced mode the B->A and C->A phase offsets cannot be edited.
			lblSetBToA.Enabled = !bBalance;
			edtSetBToA.Enabled = !bBalance;
			lblSetCToA.Enabled = !bBalance;
			edtSetCToA.Enabled = !bBalance;

			FcMaxMinValue = maxmin;
			//AC
			edtSetACValue.ValueMax = maxmin.fMaxACVoltage;
			edtSetACValue.ValueMin = maxmin.fMinACVoltage;
			edtSetACValue.Value = maxmin.fSetACVoltage;
			//Freq
			edtSetFreq.ValueMax = maxmin.fMaxFrequency;
			edtSetFreq.ValueMin = maxmin.fMinFrequency;
			edtSetFreq.Value = maxmin.fSetFrequency;
			//start
			edtSetStartDeg.ValueMax = maxmin.fMaxPhase;
			edtSetStartDeg.ValueMin = maxmin.fMinPhase;
			edtSetStartDeg.Value = maxmin.fSetPhase;
			edtSet3PhaseStartDeg.ValueMax = maxmin.fMaxPhase;
			edtSet3PhaseStartDeg.ValueMin = maxmin.fMinPhase;
			edtSet3PhaseStartDeg.Value = maxmin.fSetPhase;
			//stop
			edtSetStopDeg.ValueMax = maxmin.fMaxPhase;
			edtSetStopDeg.ValueMin = maxmin.fMinPhase;
			edtSetStopDeg.Value = maxmin.fSetEndPhase;
			edtSet3PhaseStopDeg.ValueMax = maxmin.fMaxPhase;
			edtSet3PhaseStopDeg.ValueMin = maxmin.fMinPhase;
			edtSet3PhaseStopDeg.Value = maxmin.fSetEndPhase;
			//DC
			edtSetDCValue.ValueMax = maxmin.fMaxDCVoltage;
			edtSetDCValue.ValueMin = maxmin.fMinDCVoltage;
			edtSetDCValue.Value = maxmin.fSetDCVoltage;
			//b-->a
			edtSetBToA.Value = maxmin.fSetBToAPhase;
			//c-->a
			edtSetCToA.Value = maxmin.fSetCToAPhase;
			//a-ac
			edtSetAAC.ValueMax = maxmin.fMaxAPhaseVoltage;
			edtSetAAC.ValueMin = maxmin.fMinAPhaseVoltage;
			edtSetAAC.Value = maxmin.fSetAPhaseVoltage;
			//b-ac
			edtSetBAC.ValueMax = maxmin.fMaxBPhaseVoltage;
			edtSetBAC.ValueMin = maxmin.fMinBPhaseVoltage;
			edtSetBAC.Value = maxmin.fSetBPhaseVoltage;
			//c-ac
			edtSetCAC.ValueMax = maxmin.fMaxCPhaseVoltage;
			edtSetCAC.ValueMin = maxmin.fMinCPhaseVoltage;
			edtSetCAC.Value = maxmin.fSetCPhaseVoltage;
			
			// Parallel output hides every three-phase and per-phase voltage row and sets the
			// height to 100, leaving Freq, AC, Start, Stop and DC.
			if (bParallel) {
				this.Height = 100;
				lblSetBToA.Visible = false;
				edtSetBToA.Visible = false;
				lblSetCToA.Visible = false;
				edtSetCToA.Visible = false;
                label2.Visible = false;
                edtSet3PhaseStartDeg.Visible = false;
                label1.Visible = false;
                edtSet3PhaseStopDeg.Visible = false;

                lblSetAAC.Visible = false;
                edtSetAAC.Visible = false;
                lblSetBAC.Visible = false;
                edtSetBAC.Visible = false;
                lblSetCAC.Visible = false;
                edtSetCAC.Visible = false;
                // Mode 0 disables DC, mode 1 disables AC, frequency and both phase angles; any
                // other mode leaves all of them enabled.
                switch (OutputMode) {
					case 0:
						lblSetDC.Enabled = false;
						edtSetDCValue.Enabled = false;
						break;
					case 1:
						lblSetAC.Enabled = false;
						edtSetACValue.Enabled = false;
						lblSetFreq.Enabled = false;
						edtSetFreq.Enabled = false;
						lblSetStartDeg.Enabled = false;
						edtSetStartDeg.Enabled = false;
						lblSetStopDeg.Enabled = false;
						edtSetStopDeg.Enabled = false;
						break;
				}
			} else {
				// Three-phase output hides the single AC, Start, Stop and DC fields; Freq stays
				// visible beside the per-phase rows.
				lblSetAC.Visible = false;
				edtSetACValue.Visible = false;
				lblSetStartDeg.Visible = false;
				edtSetStartDeg.Visible = false;
				lblSetStopDeg.Visible = false;
				edtSetStopDeg.Visible = false;
				lblSetDC.Visible = false;
				edtSetDCValue.Visible = false;
			}
			FbParallel = bParallel;
			// Runs last so translated texts replace the designer texts.
			UpdateUILanguage(languageList);
		}
		private void UpdateUILanguage(Dictionary<string, string> languageList) {
			try {
				// With no list the designer texts stay.
				if (null == languageList) {
					return;
				}
				// A missing key throws and is swallowed below, so labels set before it keep their
				// translation and the rest keep designer text. The DC, B->A, C->A and per-phase
				// voltage labels are never translated here.
				lblSetAC.Text = languageList["AC"];
				lblSetFreq.Text = languageList["Freq"];
				lblSetStartDeg.Text = languageList["Start"];
				lblSetStopDeg.Text = languageList["Stop"];
                label2.Text = languageList["Start"];
                label1.Text = languageList["Stop"];
                btnOK.Text = languageList["OK"];
			}
			catch {/*無視*/}
		}

		private void edtSetACValue_OnChange(object sender, EventArgs e) {
			// Changes made before the form is shown are not sent.
			if (FbFirstRun) return;
			try {
				// Blocks until the shared session is free; the finally block signals it again even
				// when the write throws.
				GlobalVariable.LockSession.WaitOne();
				string sValue = edtSetACValue.Value.ToString();
				// For example, with "," as separator, "230,5" becomes "230.5".
				sValue = sValue.Replace(FsDecimalPoint, ".");
				IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "NORM:VOLT:AC A," + sValue);
				// Stored whatever the write returns, unlike the per-phase voltage handlers.
				FcMaxMinValue.fSetACVoltage = edtSetACValue.Value;
			}
			finally {
				GlobalVariable.LockSession.Set();
			}
		}
		/// <summary>
		/// Fires after the constructor has set every value, so from here on edits reach the
		/// instrument.
		/// </summary>
		private void frmSetup_Shown(object sender, EventArgs e) {
			FbFirstRun = false;
		}

		private void edtSetFreq_OnChange(object sender, EventArgs e) {
			if (FbFirstRun) return;
			try {
				GlobalVariable.LockSession.WaitOne();
				string sValue = edtSetFreq.Value.ToString();
				sValue = sValue.Replace(FsDecimalPoint, ".");
				// Frequency goes through its own call rather than a command string.
				IteVirtualLayerClass.ItePow_SetFrequency(FiHardwareAddr, sValue);
				FcMaxMinValue.fSetFrequency = edtSetFreq.Value;
			}
			finally {
				GlobalVariable.LockSession.Set();
			}
		}

		private void edtSetStartDeg_OnChange(object sender, EventArgs e) {
			if (FbFirstRun) return;
			try {
				GlobalVariable.LockSession.WaitOne();
				string sValue = edtSetStartDeg.Value.ToString();
				sValue = sValue.Replace(FsDecimalPoint, ".");
				IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "NORM:PHAS:STAR A," + sValue);
				FcMaxMinValue.fSetPhase = edtSetStartDeg.Value;
			}
			finally {
				GlobalVariable.LockSession.Set();
			}
		}
		/// <summary>
		/// Sends the same command and overwrites the same field as the single start handler, so
		/// both fields drive one setting.
		/// </summary>
		private void edtSet3PhaseStartDeg_OnChange(object sender, EventArgs e) {
			if (FbFirstRun) return;
			try {
				GlobalVariable.LockSession.WaitOne();
				string sValue = edtSet3PhaseStartDeg.Value.ToString();
				sValue = sValue.Replace(FsDecimalPoint, ".");
				IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "NORM:PHAS:STAR A," + sValue);
				FcMaxMinValue.fSetPhase = edtSet3PhaseStartDeg.Value;
			}
			finally {
				GlobalVariable.LockSession.Set();
			}
		}

		private void edtSetStopDeg_OnChange(object sender, EventArgs e) {
			if (FbFirstRun) return;
			try {
				GlobalVariable.LockSession.WaitOne();
				string sValue = edtSetStopDeg.Value.ToString();
				sValue = sValue.Replace(FsDecimalPoint, ".");
				IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "NORM:PHAS:STOP A," + sValue);
				FcMaxMinValue.fSetEndPhase = edtSetStopDeg.Value;
			}
			finally {
				GlobalVariable.LockSession.Set();
			}
		}
		/// <summary>
		/// Same as the single stop handler: one command, one shared field.
		/// </summary>
		private void edtSet3PhaseStopDeg_OnChange(object sender, EventArgs e) {
			if (FbFirstRun) return;
			try {
				GlobalVariable.LockSession.WaitOne();
				string sValue = edtSet3PhaseStopDeg.Value.ToString();
				sValue = sValue.Replace(FsDecimalPoint, ".");
				IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "NORM:PHAS:STOP A," + sValue);
				FcMaxMinValue.fSetEndPhase = edtSet3PhaseStopDeg.Value;
			}
			finally {
				GlobalVariable.LockSession.Set();
			}
		}

		private void edtSetDCValue_OnChange(object sender, EventArgs e) {
			if (FbFirstRun) return;
			try {
				GlobalVariable.LockSession.WaitOne();
				string sValue = edtSetDCValue.Value.ToString();
				sValue = sValue.Replace(FsDecimalPoint, ".");
				IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "NORM:VOLT:DC A," + sValue);
				FcMaxMinValue.fSetDCVoltage = edtSetDCValue.Value;
			}
			finally {
				GlobalVariable.LockSession.Set();
			}
		}
		private void edtSetCToA_OnChange(object sender, EventArgs e) {
			if (FbFirstRun) return;
			try {
				GlobalVariable.LockSession.WaitOne();
				string sValue = edtSetCToA.Value.ToString();
				sValue = sValue.Replace(FsDecimalPoint, ".");
				// C's offset uses the DIFF command with channel C; the B handler below uses
				// channel B.
				IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "NORM:PHAS:DIFF C," + sValue);
				FcMaxMinValue.fSetCToAPhase = edtSetCToA.Value;
			}
			finally {
				GlobalVariable.LockSession.Set();
			}
		}

		private void edtSetBToA_OnChange(object sender, EventArgs e) {
			if (FbFirstRun) return;
			try {
				GlobalVariable.LockSession.WaitOne();
				string sValue = edtSetBToA.Value.ToString();
				sValue = sValue.Replace(FsDecimalPoint, ".");
				IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "NORM:PHAS:DIFF B," + sValue);
				FcMaxMinValue.fSetBToAPhase = edtSetBToA.Value;
			}
			finally {
				GlobalVariable.LockSession.Set();
			}
		}

		private void edtSetAAC_OnChange(object sender, EventArgs e) {
			if (FbFirstRun) return;
			try {
				GlobalVariable.LockSession.WaitOne();
				string sValue = edtSetAAC.Value.ToString();
				sValue = sValue.Replace(FsDecimalPoint, ".");
				// Only a return of 1 counts as success; on any other result the stored value is
				// left unchanged and no balancing happens.
				if (1 == IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "NORM:VOLT:AC A," + sValue)) {
					FcMaxMinValue.fSetAPhaseVoltage = edtSetAAC.Value;
					// Balanced mode copies A's value into the B and C controls and fields, yet
					// only the A command is sent.
					if (FbBalance) {
						//他のコントロールの値を変更するときはイベント発火を抑制すること
						FbFirstRun = true;
						edtSetBAC.Value = edtSetAAC.Value;
						edtSetCAC.Value = edtSetAAC.Value;
						FcMaxMinValue.fSetBPhaseVoltage = FcMaxMinValue.fSetAPhaseVoltage;
						FcMaxMinValue.fSetCPhaseVoltage = FcMaxMinValue.fSetAPhaseVoltage;
						// Cleared again so later edits of B or C reach the instrument.
						FbFirstRun = false;
					}
				}
			}
			finally {
				GlobalVariable.LockSession.Set();
			}
		}
		private void edtSetBAC_OnChange(object sender, EventArgs e) {
			if (FbFirstRun) return;
			try {
				GlobalVariable.LockSession.WaitOne();
				string sValue = edtSetBAC.Value.ToString();
				sValue = sValue.Replace(FsDecimalPoint, ".");
				// Same pattern as phase A, with B as the source copied to A and C.
				if (1 == IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "NORM:VOLT:AC B," + sValue)) {
					FcMaxMinValue.fSetBPhaseVoltage = edtSetBAC.Value;
					if (FbBalance) {
						//他のコントロールの値を変更するときはイベント発火を抑制すること
						FbFirstRun = true;
						edtSetAAC.Value = edtSetBAC.Value;
						edtSetCAC.Value = edtSetBAC.Value;
						FcMaxMinValue.fSetAPhaseVoltage = FcMaxMinValue.fSetBPhaseVoltage;
						FcMaxMinValue.fSetCPhaseVoltage = FcMaxMinValue.fSetBPhaseVoltage;
						FbFirstRun = false;
					}
				}
			}
			finally {
				GlobalVariable.LockSession.Set();
			}
		}
		private void edtSetCAC_OnChange(object sender, EventArgs e) {
			if (FbFirstRun) return;
			try {
				GlobalVariable.LockSession.WaitOne();
				string sValue = edtSetCAC.Value.ToString();
				sValue = sValue.Replace(FsDecimalPoint, ".");
				// Same pattern as phase A, with C as the source copied to A and B.
				if (1 == IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "NORM:VOLT:AC C," + sValue)) {
					FcMaxMinValue.fSetCPhaseVoltage = edtSetCAC.Value;
					if (FbBalance) {
						//他のコントロールの値を変更するときはイベント発火を抑制すること
						FbFirstRun = true;
						edtSetAAC.Value = edtSetCAC.Value;
						edtSetBAC.Value = edtSetCAC.Value;
						FcMaxMinValue.fSetBPhaseVoltage = FcMaxMinValue.fSetCPhaseVoltage;
						FcMaxMinValue.fSetAPhaseVoltage = FcMaxMinValue.fSetCPhaseVoltage;
						FbFirstRun = false;
					}
				}
			}
			finally {
				GlobalVariable.LockSession.Set();
			}
		}
	}
}
