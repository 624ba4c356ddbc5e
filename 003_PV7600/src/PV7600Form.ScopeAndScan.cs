/*
 * Event handlers that drive an instrument's oscilloscope and step-scan functions through text
 * commands sent with IteVirtualLayerClass, and that edit the list grids locally. The range and
 * time-division combo boxes send the new setting, then rescale the knob control and the ZedGraph
 * scope plot. The knob radio buttons pick which scope parameter the single axiKnobSet control
 * edits, and the knob events pass the new position to SetScopeParamterValue. FbFirstRun is shared
 * state: while it is true, the handlers return at once, so code that changes controls itself does
 * not send commands back. Each instrument exchange happens between
 * GlobalVariable.LockSession.WaitOne and a Set in a finally block. A scan-grid row travels to and
 * from the instrument as ten STEP settings in a fixed column order; the list grids are capped at
 * 50 rows and renumbered after each edit.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Threading;
using ZedGraph;
using System.Text;

namespace PV7600
{
    /// <summary>
    /// Summary description for PV7600Form.
    /// </summary>
    public partial class PV7600Form : System.Windows.Forms.Form
	{
        #region 选择电压电流前的衰减倍数

        /// <summary>
        /// 选择的电压范围发生变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbxVRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            // FbFirstRun is true while the form fills controls itself, so this selection change is
            // not sent back to the instrument.
            if (FbFirstRun == true)
            {
                return;
            }

            try
            {
                // The knob is disabled and None is checked before the range changes, so no knob
                // parameter stays selected after a range change.
                axiKnobSet.Enabled = false;
                rdbKnobSelectNone.Checked = true;
                // Every early return below still passes through the finally block, which pauses 50
                // ms and then calls Set, so the session is never left held.
                GlobalVariable.LockSession.WaitOne();
                // A return of 0 from IteDC_WriteCmd is treated as failure. An error message is
                // shown and nothing further is sent; iV_Range has not been updated yet, although
                // the combo box already shows the new choice.
                if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:KNOB:SEL UR") == 0)
                {
                    MessageBox.Show(FlanguageList["CommunicationError"]);
                    return;
                }

                // Leaves a 50 ms gap between the knob-select command and the range command.
                Thread.Sleep(50);

                FScopeBaseParamter.iV_Range = cbxVRange.SelectedIndex;
                double dblValue = GetURValue();
                // ToString uses the current culture, so the local decimal separator is replaced
                // with "."; for example, with FsDecimalPoint "," the value 2.5 becomes "2,5" and
                // is sent as "2.5".
                string sValue = dblValue.ToString().Replace(FsDecimalPoint, ".");
                if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:VOLT:RANG " + sValue) == 0)
                {
                    MessageBox.Show(FlanguageList["CommunicationError"]);
                    return;
                }

                // The label shows the chosen item's text with "/" appended.
                lblUR.Text = cbxVRange.Items[cbxVRange.SelectedIndex].ToString() + "/";
                if (rdbKnobSelectUB.Checked == true)
                {
                    axiKnobSet.PositionMax = GetURValue() * 5;
                    axiKnobSet.PositionMin = -GetURValue() * 5;
                }
                if (rdbKnobSelectTL.Checked == true && rdbTrigSourceU.Checked == true)
                {
                    axiKnobSet.PositionMax = GetURValue() * 5;
                    axiKnobSet.PositionMin = -GetURValue() * 5;
                }
                //修改波形显示范围为新的值
                dblValue = GetScopeValueFromActualValue(FScopeBaseParamter.fV_Base, GetURValue() * 5);
                SetScopeVoltageBaseValue(dblValue);
                if (rdbKnobSelectTL.Checked == true && rdbTrigSourceU.Checked == true)
                {
                    SetScopTrigLevel(dblValue);
                }
                // In ZedGraph, AxisChange recalculates the axis scales from the new values and
                // Refresh redraws the control; both are needed for the change to show.
                zedScopeGraph.AxisChange();
                zedScopeGraph.Refresh();
            }
            finally
            {
                // The second 50 ms pause comes before the session is released, so the next holder
                // cannot send right after the range command.
                Thread.Sleep(50);
                GlobalVariable.LockSession.Set();
            }
        }

        /// <summary>
        /// Current-range counterpart of cbxVRange_SelectedIndexChanged: the same order of steps,
        /// using the AR knob, the WAVE:CURR:RANG command, iA_Range and fA_Base.
        /// </summary>
        private void cbxARange_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (FbFirstRun == true)
            {
                return;
            }

            try
            {
                axiKnobSet.Enabled = false;
                rdbKnobSelectNone.Checked = true;

                GlobalVariable.LockSession.WaitOne();

                if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:KNOB:SEL AR") == 0)
                {
                    MessageBox.Show(FlanguageList["CommunicationError"]);
                    return;
                }

                Thread.Sleep(50);

                FScopeBaseParamter.iA_Range = cbxARange.SelectedIndex;
                // The decimal separator is converted to "." the same way as for the voltage range.
                string sValue = GetARValue().ToString().Replace(FsDecimalPoint, ".");
                if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:CURR:RANG " + sValue) == 0)
                {
                    MessageBox.Show(FlanguageList["CommunicationError"]);
                    return;
                }
                // Unlike the voltage handler, this label uses the combo box's Text rather than the
                // selected item.
                lblAR.Text = cbxARange.Text + "/";
                if (rdbKnobSelectAB.Checked == true)
                {
                    axiKnobSet.PositionMax = GetARValue() * 5;
                    axiKnobSet.PositionMin = -GetARValue() * 5;
                }
                if (rdbKnobSelectTL.Checked == true && rdbTrigSourceI.Checked == true)
                {
                    axiKnobSet.PositionMax = GetARValue() * 5;
                    axiKnobSet.PositionMin = -GetARValue() * 5;
                }
                //修改波形显示范围为新的值
                double dblValue = 0;
                // Full scale is five times the current range value; the plot's current base is
                // rescaled around the stored fA_Base.
                dblValue = GetScopeValueFromActualValue(FScopeBaseParamter.fA_Base, GetARValue() * 5);
                SetScopeCurrentBaseValue(dblValue);
                if (rdbKnobSelectTL.Checked == true && rdbTrigSourceI.Checked == true)
                {
                    SetScopTrigLevel(dblValue);
                }
                zedScopeGraph.AxisChange();
                zedScopeGraph.Refresh();
            }
            finally
            {
                Thread.Sleep(50);
                GlobalVariable.LockSession.Set();
            }
        }
        #endregion

        #region 时间及延迟字段相关参数
        /// <summary>
        /// 选择的Knob类型为TDel类型的时候，对旋钮对应的参数重新赋值。主要改变旋钮的值，
        /// 还有输出Relay子的计量单位（因为前面是mS，后面的s）
        /// </summary>
        private void ChangeTimeRelayKnobValue()
        {
            // Sets the knob limits from the time division. For example, index 3 (20 ms) gives ±50
            // ms, and a stored fTrigDelay of 0.012 appears as position 12. Indices 0 to 5 work in
            // ms and scale the stored delay by 1000. Indices 6 to 8 use seconds without scaling.
            // Any other index leaves the knob unchanged.
            switch (cbxTDiv.SelectedIndex)
            {
                case 0:  //2ms
                    axiKnobSet.PositionMax = 5;
                    axiKnobSet.PositionMin = -5;
                    axiKnobSet.PositionPercent = 3;
                    axiKnobSet.PositionDisplayUnits = "ms";
                    axiKnobSet.Position = FScopeBaseParamter.fTrigDelay * 1000;
                    break;
                case 1: //5ms
                    axiKnobSet.PositionMax = 10;
                    axiKnobSet.PositionMin = -10;
                    axiKnobSet.PositionPercent = 3;
                    axiKnobSet.PositionDisplayUnits = "ms";
                    axiKnobSet.Position = FScopeBaseParamter.fTrigDelay * 1000;
                    break;
                case 2: //10ms
                    axiKnobSet.PositionMax = 25;
                    axiKnobSet.PositionMin = -25;
                    axiKnobSet.PositionPercent = 3;
                    axiKnobSet.PositionDisplayUnits = "ms";
                    axiKnobSet.Position = FScopeBaseParamter.fTrigDelay * 1000;
                    break;
                case 3: //20ms
                    axiKnobSet.PositionMax = 50;
                    axiKnobSet.PositionMin = -50;
                    axiKnobSet.PositionPercent = 3;
                    axiKnobSet.PositionDisplayUnits = "ms";
                    axiKnobSet.Position = FScopeBaseParamter.fTrigDelay * 1000;
                    break;
                case 4: //50ms
                    axiKnobSet.PositionMax = 100;
                    axiKnobSet.PositionMin = -100;
                    axiKnobSet.PositionPercent = 3;
                    axiKnobSet.PositionDisplayUnits = "ms";
                    axiKnobSet.Position = FScopeBaseParamter.fTrigDelay * 1000;
                    break;
                case 5:  //100ms
                    axiKnobSet.PositionMax = 250;
                    axiKnobSet.PositionMin = -250;
                    axiKnobSet.PositionPercent = 3;
                    axiKnobSet.PositionDisplayUnits = "ms";
                    axiKnobSet.Position = FScopeBaseParamter.fTrigDelay * 1000;
                    break;
                case 6:  //200ms
                    // From index 6 on, the knob unit changes to seconds, so the limits and the
                    // position are given without the factor of 1000.
                    axiKnobSet.PositionMax = 0.5;
                    axiKnobSet.PositionMin = -0.5;
                    axiKnobSet.PositionPercent = 3;
                    axiKnobSet.PositionDisplayUnits = "s";
                    axiKnobSet.Position = FScopeBaseParamter.fTrigDelay;
                    break;
                case 7:  //500ms
                    axiKnobSet.PositionMax = 1;
                    axiKnobSet.PositionMin = -1;
                    axiKnobSet.PositionPercent = 3;
                    axiKnobSet.PositionDisplayUnits = "s";
                    axiKnobSet.Position = FScopeBaseParamter.fTrigDelay;
                    break;
                case 8: //1s
                    axiKnobSet.PositionMax = 2.5;
                    axiKnobSet.PositionMin = -2.5;
                    axiKnobSet.PositionPercent = 3;
                    axiKnobSet.PositionDisplayUnits = "s";
                    axiKnobSet.Position = FScopeBaseParamter.fTrigDelay;
                    break;
            }
        }

        /// <summary>
        /// Sends the selected time per division. The knob and the plot are updated only when the
        /// trigger-delay knob choice is checked.
        /// </summary>
        private void cbxTDiv_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (FbFirstRun == true)
            {
                return;
            }

            double dblValue = 0;
            try
            {
                axiKnobSet.Enabled = false;
                rdbKnobSelectNone.Checked = true;
                GlobalVariable.LockSession.WaitOne();
                if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:KNOB:SEL T/d") == 0)
                {
                    MessageBox.Show(FlanguageList["CommunicationError"]);
                    return;
                }

                Thread.Sleep(50);

                // The stored index is changed only after the knob-select command has been
                // accepted.
                FScopeBaseParamter.iTime_Range = cbxTDiv.SelectedIndex;
                string sValue = GetTRValue().ToString().Replace(FsDecimalPoint, ".");
                if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:SCOP:DIVT " + sValue) == 0)
                {
                    MessageBox.Show(FlanguageList["CommunicationError"]);
                    return;
                }
                lblTrigDivTime.Text = cbxTDiv.Text + "/";
                if (rdbKnobSelectTDel.Checked == true)
                {
                    // Reloads the knob limits and units for the new division, then rescales the
                    // plot's delay with five times the time-per-division value as full scale.
                    ChangeTimeRelayKnobValue();

                    //修改波形显示范围为新的值
                    dblValue = GetScopeTimeBaseFromActualValue(FScopeBaseParamter.fTrigDelay, GetTRValue() * 5);
                    SetScopeTimeDelayValue(dblValue);
                    zedScopeGraph.AxisChange();
                    zedScopeGraph.Refresh();
                }
            }
            finally
            {
                // Pauses before releasing the session, matching the range handlers.
                Thread.Sleep(50);
                GlobalVariable.LockSession.Set();
            }
        }
        #endregion

        #region 旋钮参数改变与追踪功能

        /// <summary>
        /// Knob选择的参数为UB
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbKnobSelectUB_Click(object sender, EventArgs e)
        {
            // Selecting UB calls SelectUB before the command is sent. The write's result is not
            // checked, so a failed send leaves the form showing UB.
            if (FbFirstRun == true)
            {
                return;
            }
            SelectUB();
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:KNOB:SEL UB");
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        /// <summary>
        /// Makes the knob edit the current base: limits are ±5 × the current range value, the start
        /// position is the stored fA_Base, and the unit is "A".
        /// </summary>
        private void rdbKnobSelectAB_Click(object sender, EventArgs e)
        {
            if (FbFirstRun == true)
            {
                return;
            }

            axiKnobSet.Enabled = true;

            // The knob's PositionPercent comes from iARangePrice instead of a fixed value.
            axiKnobSet.PositionPercent = FScopeBaseParamter.iARangePrice;
            axiKnobSet.PositionMax = GetARValue() * 5;
            axiKnobSet.PositionMin = -GetARValue() * 5;
            axiKnobSet.Position = FScopeBaseParamter.fA_Base;
            // iKnobSelect records the chosen knob parameter: 2 here, 3 for TL and 4 for TDel in
            // the handlers below.
            FScopeBaseParamter.iKnobSelect = 2;
            axiKnobSet.PositionDisplayUnits = "A";
            //修改波形显示范围为新的值
            double dblValue = GetScopeValueFromActualValue(axiKnobSet.Position, GetARValue() * 5);
            // The plot's current base is rescaled from the knob position just set, and both
            // trigger labels are switched off.
            SetScopeCurrentBaseValue(dblValue);
            SetTrigLevelLabelStatue(false);
            SetTrigDelayLabelStatue(false);
            try
            {
                GlobalVariable.LockSession.WaitOne();
                // The form has already changed before this command is sent, and its result is not
                // checked.
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:KNOB:SEL AB");
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        /// <summary>
        /// For TL, the command is sent first. SetKnobParamterFromTLev then runs while iKnobSelect
        /// still holds the previous choice, and 3 is stored only afterwards.
        /// </summary>
        private void rdbKnobSelectTL_Click(object sender, EventArgs e)
        {
            if (FbFirstRun == true)
            {
                return;
            }

            axiKnobSet.Enabled = true;
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:KNOB:SEL TL");
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }

            SetKnobParamterFromTLev();
            FScopeBaseParamter.iKnobSelect = 3;
        }

        private void rdbKnobSelectTDel_Click(object sender, EventArgs e)
        {
            if (FbFirstRun == true)
            {
                return;
            }

            double dblValue = 0;
            try
            {
                axiKnobSet.Enabled = true;
                ChangeTimeRelayKnobValue();
                //修改波形显示范围为新的值
                dblValue = GetScopeTimeBaseFromActualValue(FScopeBaseParamter.fTrigDelay, GetTRValue() * 5);
                // Applies the delay scaled by ChangeTimeRelayKnobValue to the plot and turns off
                // the trigger-level label before recording choice 4.
                SetScopeTimeDelayValue(dblValue);
                SetTrigLevelLabelStatue(false);
                FScopeBaseParamter.iKnobSelect = 4;
                // The lock is taken only around this write, after the knob and plot have already
                // been changed locally.
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:KNOB:SEL TD");
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }
        #endregion

        #region 示波器主按键功能
        /// <summary>
        /// Of the four scope buttons, only Run returns early while FbFirstRun is set.
        /// </summary>
        private void btnScopeRun_Click(object sender, EventArgs e)
        {
            if (FbFirstRun == true)
            {
                return;
            }
            // All scope buttons are reset first, then the pressed one is turned orange after its
            // command is sent, whatever the write returned.
            ClearScopeButtonStatue();
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:RUN");
                btnScopeRun.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        private void btnScopeStop_Click(object sender, EventArgs e)
        {
            ClearScopeButtonStatue();
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:STOP");
                btnScopeStop.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        private void btnScopeSingle_Click(object sender, EventArgs e)
        {
            ClearScopeButtonStatue();
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:SING");
                btnScopeSingle.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        /// <summary>
        /// Auto setup disables the whole form while the instrument adjusts itself and the form
        /// reloads its settings.
        /// </summary>
        private void btnScopeAuto_Click(object sender, EventArgs e)
        {
            btnScopeAuto.Enabled = false;
            this.Enabled = false;
            ClearScopeButtonStatue();
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:AUTO");
                btnScopeAuto.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
                // Waits 2000 ms for the automatic setup to finish before reading the values back.
                DelayMS(2000);
                // FbFirstRun is set while ReadWaveInitValue fills the controls, so their change
                // handlers return without sending commands. ReadWaveInitValue runs while this
                // handler still holds LockSession.
                FbFirstRun = true;
                ReadWaveInitValue();
                FbFirstRun = false;
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
            btnScopeAuto.Enabled = true;
            this.Enabled = true;

        }
        #endregion

        #region 调节控制按钮 KnobSet相关的操作
        /// <summary>
        /// Marks the next position change as coming from the keyboard.
        /// </summary>
        private void axiKnobSet_OnKeyDown(object sender, AxisAnalogLibrary.IiKnobXEvents_OnKeyDownEvent e)
        {
            FbKeyChangePosition = true;
        }

        /// <summary>
        /// Handles the knob's position changes while it moves.
        /// </summary>
        private void axiKnobSet_OnPositionChange(object sender, EventArgs e)
        {
            //用鼠标选择值时不要触发这个事件
            if (FbFirstRun == true)
            {
                return;
            }
            //使用键控时，需要触发发送指令，同时在修改EndPosition时，不会触发此事件。
            if (FbKeyChangePosition == false)
            {
                // Position changes not caused by a key press are ignored here; mouse moves are
                // sent once, from OnPositionChangeFinished.
                return;
            }

            FbKeyChangePosition = false;
            // FbFirstRun is raised around the send, so the control changes it causes do not start
            // a second send; the key flag is cleared first, so each key press produces one send.
            FbFirstRun = true;
            SetScopeParamterValue();
            FbFirstRun = false;
        }

        /// <summary>
        /// Sends the knob's final position once it stops moving, unless the form is filling
        /// controls itself.
        /// </summary>
        private void axiKnobSet_OnPositionChangeFinished(object sender, EventArgs e)
        {
            if (FbFirstRun == true)
            {
                return;
            }
            SetScopeParamterValue();
        }
        #endregion

        #region Scan功能栏中的相关函数
        /// <summary>
        /// Reads the instrument's ten step settings into one scan-grid row, in the same column
        /// order that btnScanDownLoad_Click sends them.
        /// </summary>
        private void btnScanLoad_Click(object sender, EventArgs e)
        {
            if (FbFirstRun == true)
            {
                return;
            }

            string strResult = "";
            byte[] abyte = new byte[255];
            int iRow;
            // An empty grid gets a new row; otherwise the current row is overwritten.
            if (grdScan.RowCount == 0)
            {
                iRow = grdScan.Rows.Add();
            }
            else
            {
                iRow = grdScan.CurrentRow.Index;
            }
            try
            {
                GlobalVariable.LockSession.WaitOne();
                // The buffer is cleared before each query, so a shorter reply is not mixed with
                // bytes left over from the previous one.
                Array.Clear(abyte, 0, abyte.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "STEP:VOLT:STAR?", abyte) == 1)
                {
                    // All 255 bytes are decoded with the system default encoding, and then the
                    // '\0' padding is trimmed from both ends.
                    strResult = Encoding.Default.GetString(abyte, 0, 255);
                    strResult = strResult.Trim('\0');
                    // Numeric replies use "."; this replaces it with the local decimal separator
                    // so the grid shows numbers the local way.
                    strResult = strResult.Replace(".", FsDecimalPoint);
                    grdScan.Rows[iRow].Cells[0].Value = strResult;
                }
                else
                {
                    // On a failed query, IsQueryCommandOK is called and the cell keeps its old
                    // value; the remaining queries still run.
                    IsQueryCommandOK();
                }
                Array.Clear(abyte, 0, abyte.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "STEP:VOLT:STOP?", abyte) == 1)
                {
                    strResult = Encoding.Default.GetString(abyte, 0, 255);
                    strResult = strResult.Trim('\0');
                    strResult = strResult.Replace(".", FsDecimalPoint);
                    grdScan.Rows[iRow].Cells[1].Value = strResult;
                }
                else
                {
                    IsQueryCommandOK();
                }
                Array.Clear(abyte, 0, abyte.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "STEP:VOLT:INTE?", abyte) == 1)
                {
                    strResult = Encoding.Default.GetString(abyte, 0, 255);
                    strResult = strResult.Trim('\0');
                    strResult = strResult.Replace(".", FsDecimalPoint);
                    grdScan.Rows[iRow].Cells[2].Value = strResult;
                }
                else
                {
                    IsQueryCommandOK();
                }
                Array.Clear(abyte, 0, abyte.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "STEP:FREQ:STAR?", abyte) == 1)
                {
                    strResult = Encoding.Default.GetString(abyte, 0, 255);
                    strResult = strResult.Trim('\0');
                    strResult = strResult.Replace(".", FsDecimalPoint);
                    grdScan.Rows[iRow].Cells[3].Value = strResult;
                }
                else
                {
                    IsQueryCommandOK();
                }

                Array.Clear(abyte, 0, abyte.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "STEP:FREQ:STOP?", abyte) == 1)
                {
                    strResult = Encoding.Default.GetString(abyte, 0, 255);
                    strResult = strResult.Trim('\0');
                    strResult = strResult.Replace(".", FsDecimalPoint);
                    grdScan.Rows[iRow].Cells[4].Value = strResult;
                }
                else
                {
                    IsQueryCommandOK();
                }

                Array.Clear(abyte, 0, abyte.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "STEP:FREQ:INTE?", abyte) == 1)
                {
                    strResult = Encoding.Default.GetString(abyte, 0, 255);
                    strResult = strResult.Trim('\0');
                    strResult = strResult.Replace(".", FsDecimalPoint);
                    grdScan.Rows[iRow].Cells[5].Value = strResult;
                }
                else
                {
                    IsQueryCommandOK();
                }

                Array.Clear(abyte, 0, abyte.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "STEP:MODE?", abyte) == 1)
                {
                    strResult = Encoding.Default.GetString(abyte, 0, 255);
                    // The mode reply is also trimmed of whitespace and upper-cased, and no decimal
                    // conversion is applied.
                    strResult = strResult.Trim('\0').Trim().ToUpper();
                    grdScan.Rows[iRow].Cells[6].Value = strResult;
                }
                else
                {
                    IsQueryCommandOK();
                }

                Array.Clear(abyte, 0, abyte.Length);
                // STEP:PRI? and STEP:REP? replies are stored without decimal conversion.
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "STEP:PRI?", abyte) == 1)
                {
                    strResult = Encoding.Default.GetString(abyte, 0, 255);
                    strResult = strResult.Trim('\0');
                    grdScan.Rows[iRow].Cells[7].Value = strResult;
                }
                else
                {
                    IsQueryCommandOK();
                }

                Array.Clear(abyte, 0, abyte.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "STEP:TIME:INTE?", abyte) == 1)
                {
                    strResult = Encoding.Default.GetString(abyte, 0, 255);
                    strResult = strResult.Trim('\0');
                    strResult = strResult.Replace(".", FsDecimalPoint);
                    grdScan.Rows[iRow].Cells[8].Value = strResult;
                }
                else
                {
                    IsQueryCommandOK();
                }

                Array.Clear(abyte, 0, abyte.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "STEP:REP?", abyte) == 1)
                {
                    strResult = Encoding.Default.GetString(abyte, 0, 255);
                    strResult = strResult.Trim('\0');
                    grdScan.Rows[iRow].Cells[9].Value = strResult;
                }
                else
                {
                    IsQueryCommandOK();
                }
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
            // The finished message appears after all ten queries, even if some of them failed.
            MessageBox.Show(FlanguageList["LoadFinished"]);
        }

        /// <summary>
        /// Sends the current scan row's ten settings in the same order as the load; it returns
        /// without sending if there is no current row.
        /// </summary>
        private void btnScanDownLoad_Click(object sender, EventArgs e)
        {
            if (grdScan.CurrentRow == null)
            {
                return;
            }
            string strData = "";
            int iRow = grdScan.CurrentRow.Index;
            // A row with an empty cell, such as one whose load query failed, stops the download
            // the same way, before anything is sent.
            for (int i = 0; i < grdScan.ColumnCount; i++)
            {
                // Convert.ToString turns a null value into an empty string, so a cell that was
                // never filled also blocks the download.
                if (Convert.ToString(grdScan.Rows[iRow].Cells[i].Value) == "")
                {
                    return;
                }
            }
            try
            {
                GlobalVariable.LockSession.WaitOne();
                // Each numeric cell is converted back to "." before sending; for example, "0,5"
                // becomes "0.5" when FsDecimalPoint is ",".
                strData = "STEP:VOLT:STAR " + grdScan.Rows[iRow].Cells[0].Value.ToString();
                strData = strData.Replace(FsDecimalPoint, ".");
                // The first failed write ends the download with no message, so the settings sent
                // before it stay on the instrument.
                if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, strData) == 0)
                {
                    return;
                }
                strData = "STEP:VOLT:STOP " + grdScan.Rows[iRow].Cells[1].Value.ToString();
                strData = strData.Replace(FsDecimalPoint, ".");
                if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, strData) == 0)
                {
                    return;
                }
                strData = "STEP:VOLT:INTE " + grdScan.Rows[iRow].Cells[2].Value.ToString();
                strData = strData.Replace(FsDecimalPoint, ".");
                if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, strData) == 0)
                {
                    return;
                }
                strData = "STEP:FREQ:STAR " + grdScan.Rows[iRow].Cells[3].Value.ToString();
                strData = strData.Replace(FsDecimalPoint, ".");
                if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, strData) == 0)
                {
                    return;
                }
                strData = "STEP:FREQ:STOP " + grdScan.Rows[iRow].Cells[4].Value.ToString();
                strData = strData.Replace(FsDecimalPoint, ".");
                if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, strData) == 0)
                {
                    return;
                }
                strData = "STEP:FREQ:INTE " + grdScan.Rows[iRow].Cells[5].Value.ToString();
                strData = strData.Replace(FsDecimalPoint, ".");
                if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, strData) == 0)
                {
                    return;
                }
                // Mode, PRI and REP cells are sent as they are, with no decimal conversion.
                strData = "STEP:MODE " + grdScan.Rows[iRow].Cells[6].Value.ToString();
                if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, strData) == 0)
                {
                    return;
                }
                strData = "STEP:PRI " + grdScan.Rows[iRow].Cells[7].Value.ToString();
                if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, strData) == 0)
                {
                    return;
                }
                strData = "STEP:TIME:INTE " + grdScan.Rows[iRow].Cells[8].Value.ToString();
                strData = strData.Replace(FsDecimalPoint, ".");
                if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, strData) == 0)
                {
                    return;
                }
                strData = "STEP:REP " + grdScan.Rows[iRow].Cells[9].Value.ToString();
                if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, strData) == 0)
                {
                    return;
                }
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
            // Reached only when all ten writes succeeded, because every failure returns before
            // this line.
            MessageBox.Show(FlanguageList["DownLoadFinished"]);
        }

        /// <summary>
        /// Appends a row with default scan values: the voltage and frequency limits from
        /// FcMaxMinValue, intervals of 1, mode "TIME", PRI "VOLT", and 1 for the time interval and
        /// REP.
        /// </summary>
        private void btnScanAdd_Click(object sender, EventArgs e)
        {
            int iRow = grdScan.Rows.Add();
            grdScan.Rows[iRow].Cells[0].Value = FcMaxMinValue.fMinVoltage;
            grdScan.Rows[iRow].Cells[1].Value = FcMaxMinValue.fMaxVoltage;
            grdScan.Rows[iRow].Cells[2].Value = 1;
            grdScan.Rows[iRow].Cells[3].Value = FcMaxMinValue.fMinFrequency;
            grdScan.Rows[iRow].Cells[4].Value = FcMaxMinValue.fMaxFrequency;
            grdScan.Rows[iRow].Cells[5].Value = 1;
            grdScan.Rows[iRow].Cells[6].Value = "TIME";
            grdScan.Rows[iRow].Cells[7].Value = "VOLT";
            grdScan.Rows[iRow].Cells[8].Value = 1;
            grdScan.Rows[iRow].Cells[9].Value = 1;
        }

        /// <summary>
        /// Removes the current scan row, if there is one.
        /// </summary>
        private void btnScanDelete_Click(object sender, EventArgs e)
        {
            if (grdScan.CurrentRow == null)
            {
                return;
            }
            int iRow = grdScan.CurrentRow.Index;
            if (iRow < 0)
            {
                return;
            }
            grdScan.Rows.RemoveAt(iRow);
        }

        /// <summary>
        /// Passing true disables the setup, surge-trap and scan-editing controls; passing false
        /// enables them again.
        /// </summary>
        private void SetStepRunEnabled(bool bRun)
        {
            cbxOutputWave.Enabled = !bRun;
            btnConfig.Enabled = !bRun;
            btnSetup.Enabled = !bRun;
            panMainPanel.Enabled = !bRun;
            panStandard.Enabled = !bRun;
            btnSurgeTrapRun.Enabled = !bRun;
            grpSurgeTrap.Enabled = !bRun;
            btnScanLoad.Enabled = !bRun;
            btnScanDownLoad.Enabled = !bRun;
            btnScanAdd.Enabled = !bRun;
            btnScanDelete.Enabled = !bRun;
            cbxOutputWave.Enabled = !bRun;
        }

        /// <summary>
        /// Whether to run or stop depends on the button's caption: if it equals the localized "Run"
        /// text, STEP:RUN is sent, otherwise STEP:STOP. The caption itself is not changed here.
        /// </summary>
        private void btnScanRun_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalVariable.LockSession.WaitOne();
                if (btnScanRun.Text == FlanguageList["Run"])
                {
                    if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "STEP:RUN") == 0)
                    {
                        return;
                    }
                }
                else
                {
                    if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "STEP:STOP") == 0)
                    {
                        return;
                    }
                }
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }

         }
        #endregion

        #region List功能页相关函数

        /// <summary>
        /// Adds a single-phase list row, either inserted at the current row or appended, and fills
        /// it with defaults; nothing happens once the grid has 50 rows.
        /// </summary>
        private void ListAddRow(bool bInsert)
        {
            if (grdList.RowCount >= 50)
            {
                return;
            }
            int iRow = 0;
            if (bInsert == true)
            {
                // Rows.Insert puts the new row at the current index and moves the current row
                // down; for example, with current row 3, the new row becomes row 3 and copies its
                // waveform from row 2.
                iRow = grdList.CurrentRow.Index;
                grdList.Rows.Insert(iRow, 1);
            }
            else
            {
                iRow = grdList.Rows.Add();
            }
            // The first row, or a row at index 0, gets "Sine"; every other row copies the waveform
            // from the row above it.
            if (grdList.RowCount==1 || iRow==0)
            {
                grdList.Rows[iRow].Cells[1].Value = "Sine";
            }
            else
            {
                grdList.Rows[iRow].Cells[1].Value = grdList.Rows[iRow - 1].Cells[1].Value;
            }
            // Default values: frequency 50, voltage 100, an apply state of 1, zeros for the
            // per-step and phase columns, and time mode "Time".
            grdList.Rows[iRow].Cells[2].Value = 50;    //频率
            grdList.Rows[iRow].Cells[3].Value = 100;   //电压
            grdList.Rows[iRow].Cells[4].Value = 1;     //波形应用状态
            grdList.Rows[iRow].Cells[5].Value = 0;     //VOLT电压每摸
            grdList.Rows[iRow].Cells[6].Value = 0;     //FREQ频率每摸
            grdList.Rows[iRow].Cells[7].Value = 0;     //PHAN起始相位
            grdList.Rows[iRow].Cells[8].Value = 0;     //PHAN结束相位
            grdList.Rows[iRow].Cells[9].Value = 0;     //DEG电压偏移量
            grdList.Rows[iRow].Cells[10].Value = "Time";     //时间模式
        }

        /// <summary>
        /// Writes each row's 0-based position into column 0 as text; for example, after row 1 of
        /// three is deleted, the remaining rows are numbered 0 and 1.
        /// </summary>
        private void SortList(DataGridView grid)
        {
            for (int i = 0; i < grid.Rows.Count;i++ )
            {
                grid.Rows[i].Cells[0].Value = i.ToString();
            }
        }

        /// <summary>
        /// Three-phase version of ListAddRow with the same 50-row cap and insert rule. It copies
        /// all three waveform columns from the row above, sets each phase voltage to the maximum
        /// voltage, and sets the frequency and the phase limits from FcMaxMinValue.
        /// </summary>
        private void List3PhaseAddRow(bool bInsert)
        {
            if (grd3PhaseList.RowCount >= 50)
            {
                return;
            }
            int iRow = 0;
            if (bInsert == true)
            {
                iRow = grd3PhaseList.CurrentRow.Index;
                grd3PhaseList.Rows.Insert(iRow, 1);
            }
            else
            {
                iRow = grd3PhaseList.Rows.Add();
            }
            if (grd3PhaseList.RowCount == 1 || iRow == 0)
            {
                grd3PhaseList.Rows[iRow].Cells[1].Value = "Sine";
                grd3PhaseList.Rows[iRow].Cells[2].Value = "Sine";
                grd3PhaseList.Rows[iRow].Cells[3].Value = "Sine";
            }
            else
            {
                grd3PhaseList.Rows[iRow].Cells[1].Value = grd3PhaseList.Rows[iRow - 1].Cells[1].Value;
                grd3PhaseList.Rows[iRow].Cells[2].Value = grd3PhaseList.Rows[iRow - 1].Cells[2].Value;
                grd3PhaseList.Rows[iRow].Cells[3].Value = grd3PhaseList.Rows[iRow - 1].Cells[3].Value;
            }
            grd3PhaseList.Rows[iRow].Cells[4].Value = FcMaxMinValue.fMaxVoltage;    //电压 A
            grd3PhaseList.Rows[iRow].Cells[5].Value = FcMaxMinValue.fMaxVoltage;    //电压 B
            grd3PhaseList.Rows[iRow].Cells[6].Value = FcMaxMinValue.fMaxVoltage;    //电压 C
            grd3PhaseList.Rows[iRow].Cells[7].Value = 0;     //电压每步上升量
            grd3PhaseList.Rows[iRow].Cells[8].Value = 0;     //电压每步下降量
            grd3PhaseList.Rows[iRow].Cells[9].Value = 0;     //电压上下升降步数
            grd3PhaseList.Rows[iRow].Cells[10].Value = 0;     //延行时间
            grd3PhaseList.Rows[iRow].Cells[11].Value = FcMaxMinValue.fMinFrequency;    //频率
            grd3PhaseList.Rows[iRow].Cells[12].Value = 1;     //频率每步上升量
            grd3PhaseList.Rows[iRow].Cells[13].Value = 1;     //频率上升下降步数
            grd3PhaseList.Rows[iRow].Cells[14].Value = FcMaxMinValue.fMinPhase;    //相位最小值
            grd3PhaseList.Rows[iRow].Cells[15].Value = FcMaxMinValue.fMaxPhase;    //相位最大值
            grd3PhaseList.Rows[iRow].Cells[16].Value = "Time";     //时间模式
        }
        //增加一行
        private void btnListAdd_Click(object sender, EventArgs e)
        {
            // Tab 0 is the single-phase list; any other tab works on the three-phase grid.
            if (superTabControlList.SelectedTabIndex == 0)
            {
                ListAddRow(false);
                SortList(grdList);
            }
            else
            {
                List3PhaseAddRow(false);
                SortList(grd3PhaseList);
            }
        }

        /// <summary>
        /// Without a current row, the insert falls back to appending, because ListAddRow reads
        /// CurrentRow.Index when inserting.
        /// </summary>
        private void btnListInsert_Click(object sender, EventArgs e)
        {
            if (superTabControlList.SelectedTabIndex == 0)
            {
                if (grdList.CurrentRow == null)
                {
                    ListAddRow(false);
                }
                else
                {
                    ListAddRow(true);
                }
                SortList(grdList);
            }
            else
            {
                if (grd3PhaseList.CurrentRow == null)
                {
                    List3PhaseAddRow(false);
                }
                else
                {
                    List3PhaseAddRow(true);
                }
                SortList(grd3PhaseList);
            }
        }

        /// <summary>
        /// Deletes the current row of the list on the selected tab, then renumbers the remaining
        /// rows.
        /// </summary>
        private void btnListDelete_Click(object sender, EventArgs e)
        {
            if (superTabControlList.SelectedTabIndex == 0)
            {
                if (grdList.CurrentRow == null)
                {
                    return;
                }
                int iRow = grdList.CurrentRow.Index;
                if (iRow < 0)
                {
                    return;
                }
                grdList.Rows.RemoveAt(iRow);
                SortList(grdList);
            }
            else
            {
                if (grd3PhaseList.CurrentRow == null)
                {
                    return;
                }
                int iRow = grd3PhaseList.CurrentRow.Index;
                if (iRow < 0)
                {
                    return;
                }
                grd3PhaseList.Rows.RemoveAt(iRow);
                SortList(grd3PhaseList);
            }
        }
        #endregion
    }
}
