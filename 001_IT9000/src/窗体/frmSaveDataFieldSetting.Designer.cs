namespace IT9000.窗体
{
    partial class frmSaveDataFieldSetting
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases only the designer's component container; the controls themselves go with
            // the base form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDeviceAlias = new System.Windows.Forms.Label();
            this.lstDeviceAlias = new System.Windows.Forms.ListBox();
            this.lblDataField = new System.Windows.Forms.Label();
            this.lblSaveField = new System.Windows.Forms.Label();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.tbnSave = new System.Windows.Forms.Button();
            this.tbnCancel = new System.Windows.Forms.Button();
            this.lstDataField = new System.Windows.Forms.CheckedListBox();
            this.lstSaveFiled = new System.Windows.Forms.CheckedListBox();
            this.lblSaveInterval = new System.Windows.Forms.Label();
            this.edtSaveIntervalTime = new System.Windows.Forms.NumericUpDown();
            this.lblSUnits = new System.Windows.Forms.Label();
            this.ckxAllDataField = new System.Windows.Forms.CheckBox();
            this.ckxAllSaveField = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.edtSaveIntervalTime)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDeviceAlias
            // 
            this.lblDeviceAlias.AutoSize = true;
            this.lblDeviceAlias.Location = new System.Drawing.Point(12, 10);
            this.lblDeviceAlias.Name = "lblDeviceAlias";
            this.lblDeviceAlias.Size = new System.Drawing.Size(74, 14);
            this.lblDeviceAlias.TabIndex = 0;
            this.lblDeviceAlias.Text = "Device Alias";
            // 
            // lstDeviceAlias
            // 
            this.lstDeviceAlias.FormattingEnabled = true;
            this.lstDeviceAlias.ItemHeight = 14;
            this.lstDeviceAlias.Location = new System.Drawing.Point(12, 28);
            this.lstDeviceAlias.Name = "lstDeviceAlias";
            this.lstDeviceAlias.Size = new System.Drawing.Size(116, 340);
            this.lstDeviceAlias.TabIndex = 1;
            this.lstDeviceAlias.SelectedIndexChanged += new System.EventHandler(this.lstDeviceAlias_SelectedIndexChanged);
            // 
            // lblDataField
            // 
            this.lblDataField.AutoSize = true;
            this.lblDataField.Location = new System.Drawing.Point(134, 10);
            this.lblDataField.Name = "lblDataField";
            this.lblDataField.Size = new System.Drawing.Size(64, 14);
            this.lblDataField.TabIndex = 2;
            this.lblDataField.Text = "Data Field";
            // 
            // lblSaveField
            // 
            this.lblSaveField.AutoSize = true;
            this.lblSaveField.Location = new System.Drawing.Point(351, 10);
            this.lblSaveField.Name = "lblSaveField";
            this.lblSaveField.Size = new System.Drawing.Size(63, 14);
            this.lblSaveField.TabIndex = 4;
            this.lblSaveField.Text = "Save Field";
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(296, 308);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(51, 27);
            this.btnAdd.TabIndex = 6;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(296, 342);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(51, 27);
            this.btnDelete.TabIndex = 7;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // tbnSave
            // 
            this.tbnSave.Location = new System.Drawing.Point(381, 378);
            this.tbnSave.Name = "tbnSave";
            this.tbnSave.Size = new System.Drawing.Size(72, 27);
            this.tbnSave.TabIndex = 8;
            this.tbnSave.Text = "Save Data";
            this.tbnSave.UseVisualStyleBackColor = true;
            this.tbnSave.Click += new System.EventHandler(this.tbnSave_Click);
            // 
            // tbnCancel
            // 
            this.tbnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.tbnCancel.Location = new System.Drawing.Point(459, 378);
            this.tbnCancel.Name = "tbnCancel";
            this.tbnCancel.Size = new System.Drawing.Size(51, 27);
            this.tbnCancel.TabIndex = 9;
            this.tbnCancel.Text = "Cancel";
            this.tbnCancel.UseVisualStyleBackColor = true;
            // 
            // lstDataField
            // 
            this.lstDataField.FormattingEnabled = true;
            this.lstDataField.Location = new System.Drawing.Point(136, 28);
            this.lstDataField.Name = "lstDataField";
            this.lstDataField.Size = new System.Drawing.Size(154, 327);
            this.lstDataField.TabIndex = 10;
            this.lstDataField.SelectedValueChanged += new System.EventHandler(this.lstDataField_SelectedValueChanged);
            this.lstDataField.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lstDataField_SelectedValueChanged);
            // 
            // lstSaveFiled
            // 
            this.lstSaveFiled.FormattingEnabled = true;
            this.lstSaveFiled.Location = new System.Drawing.Point(353, 28);
            this.lstSaveFiled.Name = "lstSaveFiled";
            this.lstSaveFiled.Size = new System.Drawing.Size(154, 327);
            this.lstSaveFiled.TabIndex = 13;
            this.lstSaveFiled.SelectedValueChanged += new System.EventHandler(this.lstSaveFiled_SelectedValueChanged);
            this.lstSaveFiled.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lstSaveFiled_SelectedValueChanged);
            // 
            // lblSaveInterval
            // 
            this.lblSaveInterval.AutoSize = true;
            this.lblSaveInterval.BackColor = System.Drawing.Color.Transparent;
            this.lblSaveInterval.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSaveInterval.Location = new System.Drawing.Point(12, 384);
            this.lblSaveInterval.Name = "lblSaveInterval";
            this.lblSaveInterval.Size = new System.Drawing.Size(77, 12);
            this.lblSaveInterval.TabIndex = 142;
            this.lblSaveInterval.Text = "SaveInterval";
            // 
            // edtSaveIntervalTime
            // 
            this.edtSaveIntervalTime.Location = new System.Drawing.Point(95, 378);
            this.edtSaveIntervalTime.Maximum = new decimal(new int[] {
            3600000,
            0,
            0,
            0});
            this.edtSaveIntervalTime.Minimum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.edtSaveIntervalTime.Name = "edtSaveIntervalTime";
            this.edtSaveIntervalTime.Size = new System.Drawing.Size(67, 22);
            this.edtSaveIntervalTime.TabIndex = 143;
            this.edtSaveIntervalTime.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // lblSUnits
            // 
            this.lblSUnits.AutoSize = true;
            this.lblSUnits.Location = new System.Drawing.Point(166, 383);
            this.lblSUnits.Name = "lblSUnits";
            this.lblSUnits.Size = new System.Drawing.Size(23, 14);
            this.lblSUnits.TabIndex = 144;
            this.lblSUnits.Text = "mS";
            // 
            // ckxAllDataField
            // 
            this.ckxAllDataField.AutoSize = true;
            this.ckxAllDataField.Location = new System.Drawing.Point(223, 7);
            this.ckxAllDataField.Name = "ckxAllDataField";
            this.ckxAllDataField.Size = new System.Drawing.Size(41, 18);
            this.ckxAllDataField.TabIndex = 145;
            this.ckxAllDataField.Text = "All";
            this.ckxAllDataField.UseVisualStyleBackColor = true;
            this.ckxAllDataField.Click += new System.EventHandler(this.ckxAllDataField_Click);
            // 
            // ckxAllSaveField
            // 
            this.ckxAllSaveField.AutoSize = true;
            this.ckxAllSaveField.Location = new System.Drawing.Point(448, 7);
            this.ckxAllSaveField.Name = "ckxAllSaveField";
            this.ckxAllSaveField.Size = new System.Drawing.Size(41, 18);
            this.ckxAllSaveField.TabIndex = 146;
            this.ckxAllSaveField.Text = "All";
            this.ckxAllSaveField.UseVisualStyleBackColor = true;
            this.ckxAllSaveField.Click += new System.EventHandler(this.ckxAllSaveField_Click);
            // 
            // frmSaveDataFieldSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(518, 408);
            this.Controls.Add(this.ckxAllSaveField);
            this.Controls.Add(this.ckxAllDataField);
            this.Controls.Add(this.lblSUnits);
            this.Controls.Add(this.edtSaveIntervalTime);
            this.Controls.Add(this.lblSaveInterval);
            this.Controls.Add(this.lstSaveFiled);
            this.Controls.Add(this.lstDataField);
            this.Controls.Add(this.tbnCancel);
            this.Controls.Add(this.tbnSave);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.lblSaveField);
            this.Controls.Add(this.lblDataField);
            this.Controls.Add(this.lstDeviceAlias);
            this.Controls.Add(this.lblDeviceAlias);
            this.Font = new System.Drawing.Font("Calibri", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSaveDataFieldSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Save Data Field";
            ((System.ComponentModel.ISupportInitialize)(this.edtSaveIntervalTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblDeviceAlias;
        private System.Windows.Forms.Label lblDataField;
        private System.Windows.Forms.Label lblSaveField;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button tbnSave;
        private System.Windows.Forms.Button tbnCancel;
        /// <summary>
        /// Public so the caller can fill the device list before showing the dialog.
        /// </summary>
        public System.Windows.Forms.ListBox lstDeviceAlias;
        private System.Windows.Forms.CheckedListBox lstDataField;
        private System.Windows.Forms.Label lblSaveInterval;
        private System.Windows.Forms.Label lblSUnits;
        /// <summary>
        /// Public so the caller can preload and read back the chosen "alias::field" entries.
        /// </summary>
        public System.Windows.Forms.CheckedListBox lstSaveFiled;
        public System.Windows.Forms.CheckBox ckxAllDataField;
        public System.Windows.Forms.CheckBox ckxAllSaveField;
        /// <summary>
        /// Public so the caller can set and read the interval; the designer limits it to 500
        /// through 3600000 ms, default 1000.
        /// </summary>
        public System.Windows.Forms.NumericUpDown edtSaveIntervalTime;
 
    }
}
