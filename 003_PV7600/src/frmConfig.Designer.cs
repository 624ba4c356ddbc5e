using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AxisAnalogLibrary;
using AxisDigitalLibrary;
using DevComponents.DotNetBar;
using System.Collections.Generic;

namespace PV7600
{
    partial class frmConfig
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfig));
            this.btnOK = new System.Windows.Forms.Button();
            this.grpTrigSource = new System.Windows.Forms.GroupBox();
            this.cbxTrigSource = new System.Windows.Forms.ComboBox();
            this.grpExtCtrl = new System.Windows.Forms.GroupBox();
            this.rdbExtCtrlOff = new System.Windows.Forms.RadioButton();
            this.rdbExtCtrlOn = new System.Windows.Forms.RadioButton();
            this.grpCurrentRms = new System.Windows.Forms.GroupBox();
            this.edtCurrentRmsTime = new AxisAnalogLibrary.AxiAnalogOutputX();
            this.cbxCurrentRms = new System.Windows.Forms.ComboBox();
            this.edtCurrentRms = new AxisAnalogLibrary.AxiAnalogOutputX();
            this.grpCurrentPeak = new System.Windows.Forms.GroupBox();
            this.edtCurrentPeakTime = new AxisAnalogLibrary.AxiAnalogOutputX();
            this.cbxCurrentPeak = new System.Windows.Forms.ComboBox();
            this.edtCurrentPeak = new AxisAnalogLibrary.AxiAnalogOutputX();
            this.grpTrigSource.SuspendLayout();
            this.grpExtCtrl.SuspendLayout();
            this.grpCurrentRms.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtCurrentRmsTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCurrentRms)).BeginInit();
            this.grpCurrentPeak.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtCurrentPeakTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCurrentPeak)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Location = new System.Drawing.Point(223, 156);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 158;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // grpTrigSource
            // 
            this.grpTrigSource.Controls.Add(this.cbxTrigSource);
            this.grpTrigSource.Location = new System.Drawing.Point(12, 5);
            this.grpTrigSource.Name = "grpTrigSource";
            this.grpTrigSource.Size = new System.Drawing.Size(130, 41);
            this.grpTrigSource.TabIndex = 159;
            this.grpTrigSource.TabStop = false;
            this.grpTrigSource.Text = "Trig Source";
            // 
            // cbxTrigSource
            // 
            this.cbxTrigSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTrigSource.FormattingEnabled = true;
            this.cbxTrigSource.Items.AddRange(new object[] {
            "Key",
            "Software",
            "Bus",
            "External"});
            this.cbxTrigSource.Location = new System.Drawing.Point(6, 16);
            this.cbxTrigSource.Name = "cbxTrigSource";
            this.cbxTrigSource.Size = new System.Drawing.Size(116, 20);
            this.cbxTrigSource.TabIndex = 3;
            this.cbxTrigSource.SelectedIndexChanged += new System.EventHandler(this.cbxTrigSource_SelectedIndexChanged);
            // 
            // grpExtCtrl
            // 
            this.grpExtCtrl.Controls.Add(this.rdbExtCtrlOff);
            this.grpExtCtrl.Controls.Add(this.rdbExtCtrlOn);
            this.grpExtCtrl.Location = new System.Drawing.Point(164, 5);
            this.grpExtCtrl.Name = "grpExtCtrl";
            this.grpExtCtrl.Size = new System.Drawing.Size(134, 41);
            this.grpExtCtrl.TabIndex = 160;
            this.grpExtCtrl.TabStop = false;
            this.grpExtCtrl.Text = "Ext-Ctrl";
            // 
            // rdbExtCtrlOff
            // 
            this.rdbExtCtrlOff.AutoSize = true;
            this.rdbExtCtrlOff.Location = new System.Drawing.Point(77, 19);
            this.rdbExtCtrlOff.Name = "rdbExtCtrlOff";
            this.rdbExtCtrlOff.Size = new System.Drawing.Size(41, 16);
            this.rdbExtCtrlOff.TabIndex = 5;
            this.rdbExtCtrlOff.Text = "Off";
            this.rdbExtCtrlOff.UseVisualStyleBackColor = true;
            this.rdbExtCtrlOff.Click += new System.EventHandler(this.rdbExtCtrlOff_Click);
            // 
            // rdbExtCtrlOn
            // 
            this.rdbExtCtrlOn.AutoSize = true;
            this.rdbExtCtrlOn.Checked = true;
            this.rdbExtCtrlOn.Location = new System.Drawing.Point(6, 19);
            this.rdbExtCtrlOn.Name = "rdbExtCtrlOn";
            this.rdbExtCtrlOn.Size = new System.Drawing.Size(35, 16);
            this.rdbExtCtrlOn.TabIndex = 4;
            this.rdbExtCtrlOn.TabStop = true;
            this.rdbExtCtrlOn.Text = "On";
            this.rdbExtCtrlOn.UseVisualStyleBackColor = true;
            this.rdbExtCtrlOn.Click += new System.EventHandler(this.rdbExtCtrlOn_Click);
            // 
            // grpCurrentRms
            // 
            this.grpCurrentRms.Controls.Add(this.edtCurrentRmsTime);
            this.grpCurrentRms.Controls.Add(this.cbxCurrentRms);
            this.grpCurrentRms.Controls.Add(this.edtCurrentRms);
            this.grpCurrentRms.Location = new System.Drawing.Point(12, 52);
            this.grpCurrentRms.Name = "grpCurrentRms";
            this.grpCurrentRms.Size = new System.Drawing.Size(286, 48);
            this.grpCurrentRms.TabIndex = 161;
            this.grpCurrentRms.TabStop = false;
            this.grpCurrentRms.Text = "Current RMS";
            // 
            // edtCurrentRmsTime
            // 
            this.edtCurrentRmsTime.Location = new System.Drawing.Point(209, 21);
            this.edtCurrentRmsTime.Name = "edtCurrentRmsTime";
            this.edtCurrentRmsTime.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("edtCurrentRmsTime.OcxState")));
            this.edtCurrentRmsTime.Size = new System.Drawing.Size(71, 23);
            this.edtCurrentRmsTime.TabIndex = 145;
            this.edtCurrentRmsTime.OnChange += new System.EventHandler(this.edtCurrentRmsTime_OnChange);
            // 
            // cbxCurrentRms
            // 
            this.cbxCurrentRms.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCurrentRms.FormattingEnabled = true;
            this.cbxCurrentRms.Items.AddRange(new object[] {
            "Imme",
            "Time"});
            this.cbxCurrentRms.Location = new System.Drawing.Point(102, 23);
            this.cbxCurrentRms.Name = "cbxCurrentRms";
            this.cbxCurrentRms.Size = new System.Drawing.Size(85, 20);
            this.cbxCurrentRms.TabIndex = 144;
            this.cbxCurrentRms.SelectedIndexChanged += new System.EventHandler(this.cbxCurrentRms_SelectedIndexChanged);
            // 
            // edtCurrentRms
            // 
            this.edtCurrentRms.Location = new System.Drawing.Point(7, 21);
            this.edtCurrentRms.Name = "edtCurrentRms";
            this.edtCurrentRms.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("edtCurrentRms.OcxState")));
            this.edtCurrentRms.Size = new System.Drawing.Size(71, 23);
            this.edtCurrentRms.TabIndex = 143;
            this.edtCurrentRms.OnChange += new System.EventHandler(this.edtCurrentRms_OnChange);
            // 
            // grpCurrentPeak
            // 
            this.grpCurrentPeak.Controls.Add(this.edtCurrentPeakTime);
            this.grpCurrentPeak.Controls.Add(this.cbxCurrentPeak);
            this.grpCurrentPeak.Controls.Add(this.edtCurrentPeak);
            this.grpCurrentPeak.Location = new System.Drawing.Point(12, 102);
            this.grpCurrentPeak.Name = "grpCurrentPeak";
            this.grpCurrentPeak.Size = new System.Drawing.Size(286, 49);
            this.grpCurrentPeak.TabIndex = 162;
            this.grpCurrentPeak.TabStop = false;
            this.grpCurrentPeak.Text = "Current PEAK";
            // 
            // edtCurrentPeakTime
            // 
            this.edtCurrentPeakTime.Location = new System.Drawing.Point(209, 20);
            this.edtCurrentPeakTime.Name = "edtCurrentPeakTime";
            this.edtCurrentPeakTime.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("edtCurrentPeakTime.OcxState")));
            this.edtCurrentPeakTime.Size = new System.Drawing.Size(71, 23);
            this.edtCurrentPeakTime.TabIndex = 145;
            this.edtCurrentPeakTime.OnChange += new System.EventHandler(this.edtCurrentPeakTime_OnChange);
            // 
            // cbxCurrentPeak
            // 
            this.cbxCurrentPeak.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCurrentPeak.FormattingEnabled = true;
            this.cbxCurrentPeak.Items.AddRange(new object[] {
            "Imme",
            "Time"});
            this.cbxCurrentPeak.Location = new System.Drawing.Point(102, 22);
            this.cbxCurrentPeak.Name = "cbxCurrentPeak";
            this.cbxCurrentPeak.Size = new System.Drawing.Size(85, 20);
            this.cbxCurrentPeak.TabIndex = 144;
            this.cbxCurrentPeak.SelectedIndexChanged += new System.EventHandler(this.cbxCurrentPeak_SelectedIndexChanged);
            // 
            // edtCurrentPeak
            // 
            this.edtCurrentPeak.Location = new System.Drawing.Point(7, 20);
            this.edtCurrentPeak.Name = "edtCurrentPeak";
            this.edtCurrentPeak.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("edtCurrentPeak.OcxState")));
            this.edtCurrentPeak.Size = new System.Drawing.Size(71, 23);
            this.edtCurrentPeak.TabIndex = 143;
            this.edtCurrentPeak.OnChange += new System.EventHandler(this.edtCurrentPeak_OnChange);
            // 
            // frmConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(306, 184);
            this.Controls.Add(this.grpCurrentPeak);
            this.Controls.Add(this.grpCurrentRms);
            this.Controls.Add(this.grpExtCtrl);
            this.Controls.Add(this.grpTrigSource);
            this.Controls.Add(this.btnOK);
            this.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Config";
            this.grpTrigSource.ResumeLayout(false);
            this.grpExtCtrl.ResumeLayout(false);
            this.grpExtCtrl.PerformLayout();
            this.grpCurrentRms.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edtCurrentRmsTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCurrentRms)).EndInit();
            this.grpCurrentPeak.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edtCurrentPeakTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCurrentPeak)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private Button btnOK;
        private GroupBox grpTrigSource;
        private GroupBox grpExtCtrl;
        private RadioButton rdbExtCtrlOff;
        private RadioButton rdbExtCtrlOn;
        private GroupBox grpCurrentRms;
        private GroupBox grpCurrentPeak;
        private ComboBox cbxTrigSource;
        private AxiAnalogOutputX edtCurrentRmsTime;
        private ComboBox cbxCurrentRms;
        private AxiAnalogOutputX edtCurrentRms;
        private AxiAnalogOutputX edtCurrentPeakTime;
        private ComboBox cbxCurrentPeak;
        private AxiAnalogOutputX edtCurrentPeak;   
    }
}
