namespace LibConfigCS
{
    public partial class configForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.terminalGroup = new System.Windows.Forms.GroupBox();
            this.firmwareDetail = new System.Windows.Forms.Label();
            this.modelCombo = new System.Windows.Forms.ComboBox();
            this.firmwareTitle = new System.Windows.Forms.Label();
            this.modelTitle = new System.Windows.Forms.Label();
            this.configGroup = new System.Windows.Forms.GroupBox();
            this.checkButton = new System.Windows.Forms.Button();
            this.fileButton = new System.Windows.Forms.Button();
            this.configText = new System.Windows.Forms.TextBox();
            this.configTitle = new System.Windows.Forms.Label();
            this.saveCheck = new System.Windows.Forms.CheckBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.versionInformationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.terminalGroup.SuspendLayout();
            this.configGroup.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // terminalGroup
            // 
            this.terminalGroup.Controls.Add(this.firmwareDetail);
            this.terminalGroup.Controls.Add(this.modelCombo);
            this.terminalGroup.Controls.Add(this.firmwareTitle);
            this.terminalGroup.Controls.Add(this.modelTitle);
            this.terminalGroup.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.terminalGroup.Location = new System.Drawing.Point(16, 29);
            this.terminalGroup.Margin = new System.Windows.Forms.Padding(4);
            this.terminalGroup.Name = "terminalGroup";
            this.terminalGroup.Padding = new System.Windows.Forms.Padding(4);
            this.terminalGroup.Size = new System.Drawing.Size(674, 129);
            this.terminalGroup.TabIndex = 0;
            this.terminalGroup.TabStop = false;
            this.terminalGroup.Text = "Terminal Information";
            // 
            // firmwareDetail
            // 
            this.firmwareDetail.AutoSize = true;
            this.firmwareDetail.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.firmwareDetail.Location = new System.Drawing.Point(212, 83);
            this.firmwareDetail.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.firmwareDetail.Name = "firmwareDetail";
            this.firmwareDetail.Size = new System.Drawing.Size(125, 16);
            this.firmwareDetail.TabIndex = 3;
            this.firmwareDetail.Text = "Firmware Version";
            // 
            // modelCombo
            // 
            this.modelCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.modelCombo.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.modelCombo.FormattingEnabled = true;
            this.modelCombo.Location = new System.Drawing.Point(216, 37);
            this.modelCombo.Margin = new System.Windows.Forms.Padding(4);
            this.modelCombo.Name = "modelCombo";
            this.modelCombo.Size = new System.Drawing.Size(416, 24);
            this.modelCombo.TabIndex = 2;
            this.modelCombo.SelectedValueChanged += new System.EventHandler(this.modelCombo_SelectedValueChanged);
            // 
            // firmwareTitle
            // 
            this.firmwareTitle.AutoSize = true;
            this.firmwareTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.firmwareTitle.Location = new System.Drawing.Point(34, 83);
            this.firmwareTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.firmwareTitle.Name = "firmwareTitle";
            this.firmwareTitle.Size = new System.Drawing.Size(125, 16);
            this.firmwareTitle.TabIndex = 1;
            this.firmwareTitle.Text = "Firmware Version";
            // 
            // modelTitle
            // 
            this.modelTitle.AutoSize = true;
            this.modelTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.modelTitle.Location = new System.Drawing.Point(34, 37);
            this.modelTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.modelTitle.Name = "modelTitle";
            this.modelTitle.Size = new System.Drawing.Size(47, 16);
            this.modelTitle.TabIndex = 0;
            this.modelTitle.Text = "Model";
            // 
            // configGroup
            // 
            this.configGroup.Controls.Add(this.checkButton);
            this.configGroup.Controls.Add(this.fileButton);
            this.configGroup.Controls.Add(this.configText);
            this.configGroup.Controls.Add(this.configTitle);
            this.configGroup.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.configGroup.Location = new System.Drawing.Point(16, 166);
            this.configGroup.Margin = new System.Windows.Forms.Padding(4);
            this.configGroup.Name = "configGroup";
            this.configGroup.Padding = new System.Windows.Forms.Padding(4);
            this.configGroup.Size = new System.Drawing.Size(674, 213);
            this.configGroup.TabIndex = 1;
            this.configGroup.TabStop = false;
            this.configGroup.Text = "Configuration File";
            // 
            // checkButton
            // 
            this.checkButton.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.checkButton.Location = new System.Drawing.Point(387, 139);
            this.checkButton.Margin = new System.Windows.Forms.Padding(4);
            this.checkButton.Name = "checkButton";
            this.checkButton.Size = new System.Drawing.Size(247, 48);
            this.checkButton.TabIndex = 4;
            this.checkButton.Text = "Start Checking";
            this.checkButton.UseVisualStyleBackColor = true;
            this.checkButton.Click += new System.EventHandler(this.checkButton_Click);
            // 
            // fileButton
            // 
            this.fileButton.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.fileButton.Location = new System.Drawing.Point(132, 139);
            this.fileButton.Margin = new System.Windows.Forms.Padding(4);
            this.fileButton.Name = "fileButton";
            this.fileButton.Size = new System.Drawing.Size(247, 48);
            this.fileButton.TabIndex = 3;
            this.fileButton.Text = "File Open";
            this.fileButton.UseVisualStyleBackColor = true;
            this.fileButton.Click += new System.EventHandler(this.fileButton_Click);
            // 
            // configText
            // 
            this.configText.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.configText.Location = new System.Drawing.Point(38, 80);
            this.configText.Margin = new System.Windows.Forms.Padding(4);
            this.configText.Name = "configText";
            this.configText.Size = new System.Drawing.Size(594, 23);
            this.configText.TabIndex = 2;
            this.configText.TextChanged += new System.EventHandler(this.configText_TextChanged);
            // 
            // configTitle
            // 
            this.configTitle.AutoSize = true;
            this.configTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.configTitle.Location = new System.Drawing.Point(34, 37);
            this.configTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.configTitle.Name = "configTitle";
            this.configTitle.Size = new System.Drawing.Size(125, 16);
            this.configTitle.TabIndex = 1;
            this.configTitle.Text = "Configuration File";
            // 
            // saveCheck
            // 
            this.saveCheck.AutoSize = true;
            this.saveCheck.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.saveCheck.Location = new System.Drawing.Point(13, 387);
            this.saveCheck.Margin = new System.Windows.Forms.Padding(4);
            this.saveCheck.Name = "saveCheck";
            this.saveCheck.Size = new System.Drawing.Size(175, 20);
            this.saveCheck.TabIndex = 2;
            this.saveCheck.Text = "Save the check result";
            this.saveCheck.UseVisualStyleBackColor = true;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(707, 26);
            this.menuStrip1.TabIndex = 3;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.versionInformationToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(65, 22);
            this.helpToolStripMenuItem.Text = "Help(&H)";
            // 
            // versionInformationToolStripMenuItem
            // 
            this.versionInformationToolStripMenuItem.Name = "versionInformationToolStripMenuItem";
            this.versionInformationToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.versionInformationToolStripMenuItem.Text = "Version information";
            this.versionInformationToolStripMenuItem.Click += new System.EventHandler(this.versionInformationToolStripMenuItem_Click);
            // 
            // configForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(707, 410);
            this.Controls.Add(this.saveCheck);
            this.Controls.Add(this.configGroup);
            this.Controls.Add(this.terminalGroup);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = "configForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SIP-Phone Configuration File Tool";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.configForm_FormClosing);
            this.Load += new System.EventHandler(this.configForm_Load);
            this.terminalGroup.ResumeLayout(false);
            this.terminalGroup.PerformLayout();
            this.configGroup.ResumeLayout(false);
            this.configGroup.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox terminalGroup;
        private System.Windows.Forms.Label firmwareDetail;
        private System.Windows.Forms.ComboBox modelCombo;
        private System.Windows.Forms.Label firmwareTitle;
        private System.Windows.Forms.Label modelTitle;
        private System.Windows.Forms.GroupBox configGroup;
        private System.Windows.Forms.Label configTitle;
        private System.Windows.Forms.Button checkButton;
        private System.Windows.Forms.Button fileButton;
        private System.Windows.Forms.TextBox configText;
        private System.Windows.Forms.CheckBox saveCheck;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem versionInformationToolStripMenuItem;
    }
}
