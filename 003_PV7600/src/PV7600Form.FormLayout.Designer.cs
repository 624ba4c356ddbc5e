using DevComponents.DotNetBar;

namespace PV7600
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Xml.XPath;
    using System.Resources;

    #region

    using System.Diagnostics;

    using DevComponents.DotNetBar.Controls;
    #endregion


    public partial class PV7600Form : Form
    {
        private void EndInitializeComponent()
        {
            col3PhaseListBOffSet.MaxValue = 424.0D;
            col3PhaseListBOffSet.MinValue = -99.99D;
            this.col3PhaseListBOffSet.Name = "col3PhaseListBOffSet";
            this.col3PhaseListBOffSet.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // col3PhaseListCOffSet
            //
            this.col3PhaseListCOffSet.BackgroundStyle.Class = "DataGridViewNumericBorder";
            this.col3PhaseListCOffSet.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.col3PhaseListCOffSet.DisplayFormat = "N3";
            this.col3PhaseListCOffSet.HeaderText = "C-OffSet";
            this.col3PhaseListCOffSet.Increment = 1D;
            this.col3PhaseListCOffSet.MaxValue = 424D;
            this.col3PhaseListCOffSet.MinValue = -99.99D;
            this.col3PhaseListCOffSet.Name = "col3PhaseListCOffSet";
            this.col3PhaseListCOffSet.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // col3PhaseListKFreq
            //
            this.col3PhaseListKFreq.BackgroundStyle.Class = "DataGridViewNumericBorder";
            this.col3PhaseListKFreq.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.col3PhaseListKFreq.DisplayFormat = "N0";
            this.col3PhaseListKFreq.HeaderText = "KFreq";
            this.col3PhaseListKFreq.Increment = 1D;
            this.col3PhaseListKFreq.MaxValue = 5000D;
            this.col3PhaseListKFreq.MinValue = 0D;
            this.col3PhaseListKFreq.Name = "col3PhaseListKFreq";
            this.col3PhaseListKFreq.Resizable = DataGridViewTriState.True;
            this.col3PhaseListKFreq.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // col3PhaseListFreq
            //
            this.col3PhaseListFreq.BackgroundStyle.Class = "DataGridViewNumericBorder";
            this.col3PhaseListFreq.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            var dataGridViewCellStyle5 = new DataGridViewCellStyle();
            dataGridViewCellStyle5.Format = "N1";
            this.col3PhaseListFreq.DefaultCellStyle = dataGridViewCellStyle5;
            this.col3PhaseListFreq.HeaderText = "Freq(Hz)";
            this.col3PhaseListFreq.Increment = 1D;
            this.col3PhaseListFreq.MaxValue = 9999D;
            this.col3PhaseListFreq.MinValue = 0.0001D;
            this.col3PhaseListFreq.Name = "col3PhaseListFreq";
            this.col3PhaseListFreq.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.col3PhaseListFreq.Width = 90;
            //
            // col3PhaseListTime
            //
            this.col3PhaseListTime.BackgroundStyle.Class = "DataGridViewNumericBorder";
            this.col3PhaseListTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            var dataGridViewCellStyle6 = new DataGridViewCellStyle();
            dataGridViewCellStyle6.Format = "N1";
            this.col3PhaseListTime.DefaultCellStyle = dataGridViewCellStyle6;
            this.col3PhaseListTime.DisplayFormat = "N3";
            this.col3PhaseListTime.HeaderText = "Time(S)";
            this.col3PhaseListTime.Increment = 1D;
            this.col3PhaseListTime.Name = "col3PhaseListTime";
            this.col3PhaseListTime.Resizable = DataGridViewTriState.True;
            this.col3PhaseListTime.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.col3PhaseListTime.Width = 90;
            //
            // col3PhaseListKac
            //
            this.col3PhaseListKac.BackgroundStyle.Class = "DataGridViewNumericBorder";
            this.col3PhaseListKac.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            var dataGridViewCellStyle7 = new DataGridViewCellStyle();
            dataGridViewCellStyle7.Format = "N1";
            this.col3PhaseListKac.DefaultCellStyle = dataGridViewCellStyle7;
            this.col3PhaseListKac.HeaderText = "Kac(S)";
            this.col3PhaseListKac.Increment = 1D;
            this.col3PhaseListKac.Name = "col3PhaseListKac";
            this.col3PhaseListKac.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // col3PhaseListSPhase
            //
            this.col3PhaseListSPhase.BackgroundStyle.Class = "DataGridViewNumericBorder";
            this.col3PhaseListSPhase.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            var dataGridViewCellStyle8 = new DataGridViewCellStyle();
            dataGridViewCellStyle8.Format = "N1";
            this.col3PhaseListSPhase.DefaultCellStyle = dataGridViewCellStyle8;
            this.col3PhaseListSPhase.HeaderText = "S-Phase(Deg)";
            this.col3PhaseListSPhase.Increment = 1D;
            this.col3PhaseListSPhase.Name = "col3PhaseListSPhase";
            this.col3PhaseListSPhase.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // col3PhaseListEPhase
            //
            this.col3PhaseListEPhase.BackgroundStyle.Class = "DataGridViewNumericBorder";
            this.col3PhaseListEPhase.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            var dataGridViewCellStyle9 = new DataGridViewCellStyle();
            dataGridViewCellStyle9.Format = "N1";
            this.col3PhaseListEPhase.DefaultCellStyle = dataGridViewCellStyle9;
            this.col3PhaseListEPhase.HeaderText = "E-Phase(Deg)";
            this.col3PhaseListEPhase.Increment = 1D;
            this.col3PhaseListEPhase.Name = "col3PhaseListEPhase";
            this.col3PhaseListEPhase.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // col3PhaseListType
            //
            this.col3PhaseListType.HeaderText = "Type";
            this.col3PhaseListType.Items.AddRange(new object[]
            {
                "Time",
                "Trig"
            });
            this.col3PhaseListType.Name = "col3PhaseListType";

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1291, 560);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panMainPanel);
            this.Controls.Add(this.barToolBar);
            this.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "PV7600Form";
            this.Text = "PV7600Form";
            this.Deactivate += new System.EventHandler(this.PV7600Form_Deactivate);
            this.FormClosing += new FormClosingEventHandler(this.PV7600Form_FormClosing);
            this.Load += new System.EventHandler(this.PV7600Form_Load);
            this.Shown += new System.EventHandler(this.PV7600Form_Shown);
            this.Resize += new System.EventHandler(this.PV7600Form_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.barToolBar)).EndInit();
            this.barToolBar.ResumeLayout(false);
            this.barToolBar.PerformLayout();
            this.panMainPanel.ResumeLayout(false);
            this.panMainPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.switchBalance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.switchSurgetrapTriger)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.switchRangeAutoHigh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.switchPeakHold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledDSGProt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledOVLoad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledOV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledOCPeak)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledOCRms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.switchSpeedHighLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.switchRelayOpenClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledOT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledOP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.switchOutputOnOff)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControlMain)).EndInit();
            this.tabControlMain.ResumeLayout(false);
            this.tabListForm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).EndInit();
            this.superTabControl1.ResumeLayout(false);
            this.superTabControlPanel4.ResumeLayout(false);
            this.panStandard.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.superTabControlList)).EndInit();
            this.superTabControlList.ResumeLayout(false);
            this.superTabControlPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).EndInit();
            this.superTabControlPanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grd3PhaseList)).EndInit();
            this.panListControl1.ResumeLayout(false);
            this.panListControl.ResumeLayout(false);
            this.panListControl2.ResumeLayout(false);
            this.panListControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtListRunCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtListRunJump)).EndInit();
            this.panSurgeTrap.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.grpListWave.ResumeLayout(false);
            this.grpListWave.PerformLayout();
            this.panelSurgeTrapParamter.ResumeLayout(false);
            this.panelSurgeTrapParamter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtlListStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtListPercent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtListWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtListPeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtListFrequency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtListRMS)).EndInit();
            this.grpSurgeTrap.ResumeLayout(false);
            this.grpSurgeTrap.PerformLayout();

            this.superTabControlPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdScan)).EndInit();
            this.panScanControl.ResumeLayout(false);
            this.superTabControlPanelWave.ResumeLayout(false);
            this.panScopeParamter2.ResumeLayout(false);
            this.panWaveABCPhase.ResumeLayout(false);
            this.panWaveABCPhase.PerformLayout();
            this.panScopeParamter1.ResumeLayout(false);
            this.panScopeParamter1.PerformLayout();
            this.panWaveSetup.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axiKnobSet)).EndInit();
            this.grpKnobSelect.ResumeLayout(false);
            this.grpKnobSelect.PerformLayout();
            this.grpTDIV.ResumeLayout(false);
            this.grpIRange.ResumeLayout(false);
            this.grpVRange.ResumeLayout(false);
            this.grpTrigSlope.ResumeLayout(false);
            this.grpTrigSlope.PerformLayout();
            this.grpCurveVisible.ResumeLayout(false);
            this.grpCurveVisible.PerformLayout();
            this.grpTrigSource.ResumeLayout(false);
            this.grpTrigSource.PerformLayout();
            this.grpTrigMode.ResumeLayout(false);
            this.grpTrigMode.PerformLayout();
            this.superTabControlPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdThdWave)).EndInit();
            this.panThdWaveControl.ResumeLayout(false);
            this.panThdWaveControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtThdPhase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtThdValue)).EndInit();
            this.superTabControlPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdSelfDefineWave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pltSelfDefineWave)).EndInit();
            this.panSelfDefineWaveControl.ResumeLayout(false);
            this.panSelfDefineWaveControl.PerformLayout();
            this.superTabControlPanelBar.ResumeLayout(false);
            this.panHarmonicsList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdHarmonics)).EndInit();
            this.panHarmonicsBar.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panVector)).EndInit();
            this.panHarmonicsConfig.ResumeLayout(false);
            this.grpHarmonicOrder.ResumeLayout(false);
            this.grpHarmonicType.ResumeLayout(false);
            this.grpHarmonicType.PerformLayout();
            this.grpSelectPhase.ResumeLayout(false);
            this.grpSelectPhase.PerformLayout();
            this.grpTHDFormal.ResumeLayout(false);
            this.grpTHDFormal.PerformLayout();
            this.popMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }


    }
}
