namespace IT9000.窗体
{
    partial class frmQueryData
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblTableName = new System.Windows.Forms.Label();
            this.lstTableName = new System.Windows.Forms.ListBox();
            this.lblDataList = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.tbnDelete = new System.Windows.Forms.Button();
            this.tbnExport = new System.Windows.Forms.Button();
            this.tbnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTableName
            // 
            this.lblTableName.AutoSize = true;
            this.lblTableName.Location = new System.Drawing.Point(12, 10);
            this.lblTableName.Name = "lblTableName";
            this.lblTableName.Size = new System.Drawing.Size(72, 14);
            this.lblTableName.TabIndex = 0;
            this.lblTableName.Text = "Table Name";
            // 
            // lstTableName
            // 
            this.lstTableName.FormattingEnabled = true;
            this.lstTableName.HorizontalScrollbar = true;
            this.lstTableName.ItemHeight = 14;
            this.lstTableName.Location = new System.Drawing.Point(12, 28);
            this.lstTableName.Name = "lstTableName";
            this.lstTableName.Size = new System.Drawing.Size(138, 368);
            this.lstTableName.TabIndex = 1;
            this.lstTableName.SelectedIndexChanged += new System.EventHandler(this.lstTableName_SelectedIndexChanged);
            // 
            // lblDataList
            // 
            this.lblDataList.AutoSize = true;
            this.lblDataList.Location = new System.Drawing.Point(154, 10);
            this.lblDataList.Name = "lblDataList";
            this.lblDataList.Size = new System.Drawing.Size(55, 14);
            this.lblDataList.TabIndex = 2;
            this.lblDataList.Text = "Data List";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(156, 28);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(455, 369);
            this.dataGridView1.TabIndex = 3;
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            // 
            // tbnDelete
            // 
            this.tbnDelete.Location = new System.Drawing.Point(615, 302);
            this.tbnDelete.Name = "tbnDelete";
            this.tbnDelete.Size = new System.Drawing.Size(75, 27);
            this.tbnDelete.TabIndex = 4;
            this.tbnDelete.Text = "Delete";
            this.tbnDelete.UseVisualStyleBackColor = true;
            this.tbnDelete.Click += new System.EventHandler(this.tbnDelete_Click);
            // 
            // tbnExport
            // 
            this.tbnExport.Location = new System.Drawing.Point(615, 336);
            this.tbnExport.Name = "tbnExport";
            this.tbnExport.Size = new System.Drawing.Size(75, 27);
            this.tbnExport.TabIndex = 5;
            this.tbnExport.Text = "Export...";
            this.tbnExport.UseVisualStyleBackColor = true;
            this.tbnExport.Click += new System.EventHandler(this.tbnExport_Click);
            // 
            // tbnCancel
            // 
            this.tbnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.tbnCancel.Location = new System.Drawing.Point(615, 370);
            this.tbnCancel.Name = "tbnCancel";
            this.tbnCancel.Size = new System.Drawing.Size(75, 27);
            this.tbnCancel.TabIndex = 7;
            this.tbnCancel.Text = "Cancel";
            this.tbnCancel.UseVisualStyleBackColor = true;
            // 
            // frmQueryData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(695, 401);
            this.Controls.Add(this.tbnCancel);
            this.Controls.Add(this.tbnExport);
            this.Controls.Add(this.tbnDelete);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.lblDataList);
            this.Controls.Add(this.lstTableName);
            this.Controls.Add(this.lblTableName);
            this.Font = new System.Drawing.Font("Calibri", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmQueryData";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Query Data";
            this.Shown += new System.EventHandler(this.frmQueryData_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblTableName;
        private System.Windows.Forms.ListBox lstTableName;
        private System.Windows.Forms.Label lblDataList;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button tbnDelete;
        private System.Windows.Forms.Button tbnExport;
        private System.Windows.Forms.Button tbnCancel;
    }
}
