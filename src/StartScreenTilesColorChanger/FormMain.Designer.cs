namespace StartScreenTilesColorChanger
{
    partial class FormMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.lbInfo = new System.Windows.Forms.Label();
            this.btBackground = new System.Windows.Forms.Button();
            this.gbParams = new System.Windows.Forms.GroupBox();
            this.cxShowCaption = new System.Windows.Forms.CheckBox();
            this.lbForegroundText = new System.Windows.Forms.Label();
            this.lbBackgroundColor = new System.Windows.Forms.Label();
            this.rbDark = new System.Windows.Forms.RadioButton();
            this.rbLight = new System.Windows.Forms.RadioButton();
            this.btSave = new System.Windows.Forms.Button();
            this.btRestoreDefault = new System.Windows.Forms.Button();
            this.gbProgram = new System.Windows.Forms.GroupBox();
            this.lbShortcutValue = new System.Windows.Forms.Label();
            this.lbProgramValue = new System.Windows.Forms.Label();
            this.lbShortcut = new System.Windows.Forms.Label();
            this.lbProgram = new System.Windows.Forms.Label();
            this.cdColor = new System.Windows.Forms.ColorDialog();
            this.btAbout = new System.Windows.Forms.Button();
            this.pbPreview = new System.Windows.Forms.PictureBox();
            this.gbPreview = new System.Windows.Forms.GroupBox();
            this.gbParams.SuspendLayout();
            this.gbProgram.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPreview)).BeginInit();
            this.gbPreview.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbInfo
            // 
            this.lbInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbInfo.AutoSize = true;
            this.lbInfo.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lbInfo.Location = new System.Drawing.Point(131, 24);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new System.Drawing.Size(301, 13);
            this.lbInfo.TabIndex = 4;
            this.lbInfo.Text = "Перетащите ярлык плитки мышкой на окно программы...";
            // 
            // btBackground
            // 
            this.btBackground.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btBackground.Location = new System.Drawing.Point(29, 34);
            this.btBackground.Name = "btBackground";
            this.btBackground.Size = new System.Drawing.Size(189, 23);
            this.btBackground.TabIndex = 1;
            this.btBackground.Text = "Выбрать...";
            this.btBackground.UseVisualStyleBackColor = false;
            this.btBackground.Click += new System.EventHandler(this.btBackground_Click);
            // 
            // gbParams
            // 
            this.gbParams.Controls.Add(this.cxShowCaption);
            this.gbParams.Controls.Add(this.lbForegroundText);
            this.gbParams.Controls.Add(this.lbBackgroundColor);
            this.gbParams.Controls.Add(this.btBackground);
            this.gbParams.Controls.Add(this.rbDark);
            this.gbParams.Controls.Add(this.rbLight);
            this.gbParams.Enabled = false;
            this.gbParams.Location = new System.Drawing.Point(12, 76);
            this.gbParams.Name = "gbParams";
            this.gbParams.Size = new System.Drawing.Size(224, 155);
            this.gbParams.TabIndex = 1;
            this.gbParams.TabStop = false;
            this.gbParams.Text = "Параметры плитки";
            // 
            // cxShowCaption
            // 
            this.cxShowCaption.AutoSize = true;
            this.cxShowCaption.Checked = true;
            this.cxShowCaption.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cxShowCaption.Enabled = false;
            this.cxShowCaption.Location = new System.Drawing.Point(9, 130);
            this.cxShowCaption.Name = "cxShowCaption";
            this.cxShowCaption.Size = new System.Drawing.Size(139, 17);
            this.cxShowCaption.TabIndex = 5;
            this.cxShowCaption.Text = "Отображать название";
            this.cxShowCaption.UseVisualStyleBackColor = true;
            this.cxShowCaption.CheckedChanged += new System.EventHandler(this.cxShowCaption_CheckedChanged);
            // 
            // lbForegroundText
            // 
            this.lbForegroundText.AutoSize = true;
            this.lbForegroundText.Location = new System.Drawing.Point(6, 64);
            this.lbForegroundText.Name = "lbForegroundText";
            this.lbForegroundText.Size = new System.Drawing.Size(72, 13);
            this.lbForegroundText.TabIndex = 2;
            this.lbForegroundText.Text = "Цвет текста:";
            // 
            // lbBackgroundColor
            // 
            this.lbBackgroundColor.AutoSize = true;
            this.lbBackgroundColor.Location = new System.Drawing.Point(6, 18);
            this.lbBackgroundColor.Name = "lbBackgroundColor";
            this.lbBackgroundColor.Size = new System.Drawing.Size(64, 13);
            this.lbBackgroundColor.TabIndex = 0;
            this.lbBackgroundColor.Text = "Цвет фона:";
            // 
            // rbDark
            // 
            this.rbDark.AutoSize = true;
            this.rbDark.Location = new System.Drawing.Point(29, 103);
            this.rbDark.Name = "rbDark";
            this.rbDark.Size = new System.Drawing.Size(66, 17);
            this.rbDark.TabIndex = 4;
            this.rbDark.Text = "Тёмный";
            this.rbDark.UseVisualStyleBackColor = true;
            this.rbDark.CheckedChanged += new System.EventHandler(this.rbForeground_CheckedChanged);
            // 
            // rbLight
            // 
            this.rbLight.AutoSize = true;
            this.rbLight.Checked = true;
            this.rbLight.Location = new System.Drawing.Point(29, 80);
            this.rbLight.Name = "rbLight";
            this.rbLight.Size = new System.Drawing.Size(69, 17);
            this.rbLight.TabIndex = 3;
            this.rbLight.TabStop = true;
            this.rbLight.Text = "Светлый";
            this.rbLight.UseVisualStyleBackColor = true;
            this.rbLight.CheckedChanged += new System.EventHandler(this.rbForeground_CheckedChanged);
            // 
            // btSave
            // 
            this.btSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btSave.Enabled = false;
            this.btSave.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btSave.Location = new System.Drawing.Point(246, 256);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(90, 23);
            this.btSave.TabIndex = 4;
            this.btSave.Text = "Сохранить";
            this.btSave.UseVisualStyleBackColor = true;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // btRestoreDefault
            // 
            this.btRestoreDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btRestoreDefault.Enabled = false;
            this.btRestoreDefault.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btRestoreDefault.Location = new System.Drawing.Point(342, 256);
            this.btRestoreDefault.Name = "btRestoreDefault";
            this.btRestoreDefault.Size = new System.Drawing.Size(180, 23);
            this.btRestoreDefault.TabIndex = 5;
            this.btRestoreDefault.Text = "Восстановить по умолчанию";
            this.btRestoreDefault.UseVisualStyleBackColor = true;
            this.btRestoreDefault.Click += new System.EventHandler(this.btRestoreDefault_Click);
            // 
            // gbProgram
            // 
            this.gbProgram.Controls.Add(this.lbInfo);
            this.gbProgram.Controls.Add(this.lbShortcutValue);
            this.gbProgram.Controls.Add(this.lbProgramValue);
            this.gbProgram.Controls.Add(this.lbShortcut);
            this.gbProgram.Controls.Add(this.lbProgram);
            this.gbProgram.Location = new System.Drawing.Point(12, 12);
            this.gbProgram.Name = "gbProgram";
            this.gbProgram.Size = new System.Drawing.Size(511, 58);
            this.gbProgram.TabIndex = 0;
            this.gbProgram.TabStop = false;
            this.gbProgram.Text = "Программа";
            // 
            // lbShortcutValue
            // 
            this.lbShortcutValue.AutoEllipsis = true;
            this.lbShortcutValue.Location = new System.Drawing.Point(50, 18);
            this.lbShortcutValue.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lbShortcutValue.Name = "lbShortcutValue";
            this.lbShortcutValue.Size = new System.Drawing.Size(455, 15);
            this.lbShortcutValue.TabIndex = 1;
            this.lbShortcutValue.Text = "путь к ярлыку...";
            this.lbShortcutValue.Visible = false;
            // 
            // lbProgramValue
            // 
            this.lbProgramValue.AutoEllipsis = true;
            this.lbProgramValue.Location = new System.Drawing.Point(75, 36);
            this.lbProgramValue.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lbProgramValue.Name = "lbProgramValue";
            this.lbProgramValue.Size = new System.Drawing.Size(430, 13);
            this.lbProgramValue.TabIndex = 3;
            this.lbProgramValue.Text = "путь к программе...";
            this.lbProgramValue.Visible = false;
            // 
            // lbShortcut
            // 
            this.lbShortcut.AutoSize = true;
            this.lbShortcut.Location = new System.Drawing.Point(6, 18);
            this.lbShortcut.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lbShortcut.Name = "lbShortcut";
            this.lbShortcut.Size = new System.Drawing.Size(44, 13);
            this.lbShortcut.TabIndex = 0;
            this.lbShortcut.Text = "Ярлык:";
            this.lbShortcut.Visible = false;
            // 
            // lbProgram
            // 
            this.lbProgram.AutoSize = true;
            this.lbProgram.Location = new System.Drawing.Point(6, 36);
            this.lbProgram.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lbProgram.Name = "lbProgram";
            this.lbProgram.Size = new System.Drawing.Size(69, 13);
            this.lbProgram.TabIndex = 2;
            this.lbProgram.Text = "Программа:";
            this.lbProgram.Visible = false;
            // 
            // cdColor
            // 
            this.cdColor.Color = System.Drawing.Color.Gray;
            this.cdColor.FullOpen = true;
            // 
            // btAbout
            // 
            this.btAbout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btAbout.Location = new System.Drawing.Point(12, 256);
            this.btAbout.Name = "btAbout";
            this.btAbout.Size = new System.Drawing.Size(91, 23);
            this.btAbout.TabIndex = 3;
            this.btAbout.Text = "О программе";
            this.btAbout.UseVisualStyleBackColor = true;
            this.btAbout.Click += new System.EventHandler(this.btAbout_Click);
            // 
            // pbPreview
            // 
            this.pbPreview.Location = new System.Drawing.Point(82, 19);
            this.pbPreview.Name = "pbPreview";
            this.pbPreview.Size = new System.Drawing.Size(120, 120);
            this.pbPreview.TabIndex = 7;
            this.pbPreview.TabStop = false;
            this.pbPreview.Paint += new System.Windows.Forms.PaintEventHandler(this.pbPreview_Paint);
            // 
            // gbPreview
            // 
            this.gbPreview.Controls.Add(this.pbPreview);
            this.gbPreview.Location = new System.Drawing.Point(242, 76);
            this.gbPreview.Name = "gbPreview";
            this.gbPreview.Size = new System.Drawing.Size(281, 155);
            this.gbPreview.TabIndex = 2;
            this.gbPreview.TabStop = false;
            this.gbPreview.Text = "Предварительный просмотр";
            // 
            // FormMain
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(534, 291);
            this.Controls.Add(this.gbPreview);
            this.Controls.Add(this.btAbout);
            this.Controls.Add(this.gbProgram);
            this.Controls.Add(this.btRestoreDefault);
            this.Controls.Add(this.btSave);
            this.Controls.Add(this.gbParams);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Смена цвета фона плиток";
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.FormMain_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.FormMain_DragEnter);
            this.gbParams.ResumeLayout(false);
            this.gbParams.PerformLayout();
            this.gbProgram.ResumeLayout(false);
            this.gbProgram.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPreview)).EndInit();
            this.gbPreview.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label lbInfo;
        private System.Windows.Forms.GroupBox gbParams;
        private System.Windows.Forms.RadioButton rbDark;
        private System.Windows.Forms.RadioButton rbLight;
        private System.Windows.Forms.CheckBox cxShowCaption;
        private System.Windows.Forms.Button btSave;
        private System.Windows.Forms.Button btBackground;
        private System.Windows.Forms.Button btRestoreDefault;
        private System.Windows.Forms.GroupBox gbProgram;
        private System.Windows.Forms.Label lbShortcut;
        private System.Windows.Forms.Label lbProgram;
        private System.Windows.Forms.ColorDialog cdColor;
        private System.Windows.Forms.Button btAbout;
        private System.Windows.Forms.Label lbShortcutValue;
        private System.Windows.Forms.Label lbProgramValue;
        private System.Windows.Forms.PictureBox pbPreview;
        private System.Windows.Forms.GroupBox gbPreview;
        private System.Windows.Forms.Label lbForegroundText;
        private System.Windows.Forms.Label lbBackgroundColor;
    }
}
