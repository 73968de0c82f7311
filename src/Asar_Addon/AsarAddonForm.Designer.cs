namespace Asar_Addon
{
	partial class AsarAddonForm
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AsarAddonForm));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblUpd = new System.Windows.Forms.Label();
			this.lblhed = new System.Windows.Forms.Label();
			this.lblsiz = new System.Windows.Forms.Label();
			this.lblrom = new System.Windows.Forms.Label();
			this.lblapi = new System.Windows.Forms.Label();
			this.lblver = new System.Windows.Forms.Label();
			this.tbcMain = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.btnPatPat = new System.Windows.Forms.Button();
			this.btnPatBrw = new System.Windows.Forms.Button();
			this.txtPatFil = new System.Windows.Forms.TextBox();
			this.rtbPatOut = new System.Windows.Forms.RichTextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.lblout = new System.Windows.Forms.Label();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.rtbQicOut = new System.Windows.Forms.RichTextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtQicNam = new System.Windows.Forms.TextBox();
			this.btnQicPat = new System.Windows.Forms.Button();
			this.rtbqui = new System.Windows.Forms.RichTextBox();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.btnPrt = new System.Windows.Forms.Button();
			this.btnRmv = new System.Windows.Forms.Button();
			this.dgvList = new System.Windows.Forms.DataGridView();
			this.tbpOptions = new System.Windows.Forms.TabPage();
			this.btnUpdate = new System.Windows.Forms.Button();
			this.chbWarnAtCollision = new System.Windows.Forms.CheckBox();
			this.chbReplaceSameName = new System.Windows.Forms.CheckBox();
			this.chbQicTmp = new System.Windows.Forms.CheckBox();
			this.colID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.chbCreateBackupROM = new System.Windows.Forms.CheckBox();
			this.nudBackupCounter = new System.Windows.Forms.NumericUpDown();
			this.chbTrackPatchesZero = new System.Windows.Forms.CheckBox();
			this.btnLoad = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.tbcMain.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
			this.tbpOptions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudBackupCounter)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.lblUpd);
			this.groupBox1.Controls.Add(this.lblhed);
			this.groupBox1.Controls.Add(this.btnLoad);
			this.groupBox1.Controls.Add(this.lblsiz);
			this.groupBox1.Controls.Add(this.lblrom);
			this.groupBox1.Controls.Add(this.lblapi);
			this.groupBox1.Controls.Add(this.lblver);
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(377, 63);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Data";
			// 
			// lblUpd
			// 
			this.lblUpd.AutoSize = true;
			this.lblUpd.Location = new System.Drawing.Point(237, 29);
			this.lblUpd.Name = "lblUpd";
			this.lblUpd.Size = new System.Drawing.Size(69, 13);
			this.lblUpd.TabIndex = 2;
			this.lblUpd.Text = "Tool Version:";
			// 
			// lblhed
			// 
			this.lblhed.AutoSize = true;
			this.lblhed.Location = new System.Drawing.Point(6, 42);
			this.lblhed.Name = "lblhed";
			this.lblhed.Size = new System.Drawing.Size(42, 13);
			this.lblhed.TabIndex = 2;
			this.lblhed.Text = "Header";
			// 
			// lblsiz
			// 
			this.lblsiz.AutoSize = true;
			this.lblsiz.Location = new System.Drawing.Point(237, 42);
			this.lblsiz.Name = "lblsiz";
			this.lblsiz.Size = new System.Drawing.Size(61, 13);
			this.lblsiz.TabIndex = 1;
			this.lblsiz.Text = "ROM Size: ";
			// 
			// lblrom
			// 
			this.lblrom.AutoSize = true;
			this.lblrom.Location = new System.Drawing.Point(6, 29);
			this.lblrom.Name = "lblrom";
			this.lblrom.Size = new System.Drawing.Size(38, 13);
			this.lblrom.TabIndex = 1;
			this.lblrom.Text = "ROM: ";
			// 
			// lblapi
			// 
			this.lblapi.AutoSize = true;
			this.lblapi.Location = new System.Drawing.Point(237, 16);
			this.lblapi.Name = "lblapi";
			this.lblapi.Size = new System.Drawing.Size(65, 13);
			this.lblapi.TabIndex = 0;
			this.lblapi.Text = "API Version:";
			// 
			// lblver
			// 
			this.lblver.AutoSize = true;
			this.lblver.Location = new System.Drawing.Point(6, 16);
			this.lblver.Name = "lblver";
			this.lblver.Size = new System.Drawing.Size(45, 13);
			this.lblver.TabIndex = 0;
			this.lblver.Text = "Version:";
			// 
			// tbcMain
			// 
			this.tbcMain.Controls.Add(this.tabPage1);
			this.tbcMain.Controls.Add(this.tabPage2);
			this.tbcMain.Controls.Add(this.tabPage3);
			this.tbcMain.Controls.Add(this.tbpOptions);
			this.tbcMain.Enabled = false;
			this.tbcMain.Location = new System.Drawing.Point(12, 81);
			this.tbcMain.Name = "tbcMain";
			this.tbcMain.SelectedIndex = 0;
			this.tbcMain.Size = new System.Drawing.Size(377, 215);
			this.tbcMain.TabIndex = 1;
			// 
			// tabPage1
			// 
			this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage1.Controls.Add(this.btnPatPat);
			this.tabPage1.Controls.Add(this.btnPatBrw);
			this.tabPage1.Controls.Add(this.txtPatFil);
			this.tabPage1.Controls.Add(this.rtbPatOut);
			this.tabPage1.Controls.Add(this.label1);
			this.tabPage1.Controls.Add(this.lblout);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(369, 189);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Patch";
			// 
			// btnPatPat
			// 
			this.btnPatPat.Location = new System.Drawing.Point(281, 47);
			this.btnPatPat.Name = "btnPatPat";
			this.btnPatPat.Size = new System.Drawing.Size(82, 23);
			this.btnPatPat.TabIndex = 5;
			this.btnPatPat.Text = "Patch";
			this.btnPatPat.UseVisualStyleBackColor = true;
			this.btnPatPat.Click += new System.EventHandler(this.btnPatPat_Click);
			// 
			// btnPatBrw
			// 
			this.btnPatBrw.BackgroundImage = global::Asar_Addon.Properties.Resources.openfolderHS;
			this.btnPatBrw.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnPatBrw.Location = new System.Drawing.Point(338, 19);
			this.btnPatBrw.Name = "btnPatBrw";
			this.btnPatBrw.Size = new System.Drawing.Size(25, 23);
			this.btnPatBrw.TabIndex = 3;
			this.btnPatBrw.UseVisualStyleBackColor = true;
			this.btnPatBrw.Click += new System.EventHandler(this.btnPatBrw_Click);
			// 
			// txtPatFil
			// 
			this.txtPatFil.Location = new System.Drawing.Point(9, 21);
			this.txtPatFil.Name = "txtPatFil";
			this.txtPatFil.Size = new System.Drawing.Size(323, 20);
			this.txtPatFil.TabIndex = 2;
			// 
			// rtbPatOut
			// 
			this.rtbPatOut.AcceptsTab = true;
			this.rtbPatOut.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.rtbPatOut.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rtbPatOut.Location = new System.Drawing.Point(3, 76);
			this.rtbPatOut.Name = "rtbPatOut";
			this.rtbPatOut.ReadOnly = true;
			this.rtbPatOut.Size = new System.Drawing.Size(363, 110);
			this.rtbPatOut.TabIndex = 1;
			this.rtbPatOut.Text = "";
			this.rtbPatOut.WordWrap = false;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 5);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(49, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "ASM file:";
			// 
			// lblout
			// 
			this.lblout.AutoSize = true;
			this.lblout.Location = new System.Drawing.Point(6, 57);
			this.lblout.Name = "lblout";
			this.lblout.Size = new System.Drawing.Size(42, 13);
			this.lblout.TabIndex = 0;
			this.lblout.Text = "Output:";
			// 
			// tabPage2
			// 
			this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage2.Controls.Add(this.chbQicTmp);
			this.tabPage2.Controls.Add(this.rtbQicOut);
			this.tabPage2.Controls.Add(this.label2);
			this.tabPage2.Controls.Add(this.txtQicNam);
			this.tabPage2.Controls.Add(this.btnQicPat);
			this.tabPage2.Controls.Add(this.rtbqui);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(369, 189);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Quick";
			// 
			// rtbQicOut
			// 
			this.rtbQicOut.AcceptsTab = true;
			this.rtbQicOut.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.rtbQicOut.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rtbQicOut.Location = new System.Drawing.Point(3, 104);
			this.rtbQicOut.Name = "rtbQicOut";
			this.rtbQicOut.ReadOnly = true;
			this.rtbQicOut.Size = new System.Drawing.Size(363, 82);
			this.rtbQicOut.TabIndex = 5;
			this.rtbQicOut.Text = "";
			this.rtbQicOut.WordWrap = false;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(281, 7);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(38, 13);
			this.label2.TabIndex = 4;
			this.label2.Text = "Name:";
			// 
			// txtQicNam
			// 
			this.txtQicNam.Location = new System.Drawing.Point(281, 23);
			this.txtQicNam.Name = "txtQicNam";
			this.txtQicNam.Size = new System.Drawing.Size(82, 20);
			this.txtQicNam.TabIndex = 3;
			this.txtQicNam.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtQicNam_KeyDown);
			// 
			// btnQicPat
			// 
			this.btnQicPat.Location = new System.Drawing.Point(281, 49);
			this.btnQicPat.Name = "btnQicPat";
			this.btnQicPat.Size = new System.Drawing.Size(82, 23);
			this.btnQicPat.TabIndex = 1;
			this.btnQicPat.Text = "Patch";
			this.btnQicPat.UseVisualStyleBackColor = true;
			this.btnQicPat.Click += new System.EventHandler(this.btnQicPat_Click);
			// 
			// rtbqui
			// 
			this.rtbqui.AcceptsTab = true;
			this.rtbqui.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rtbqui.Location = new System.Drawing.Point(6, 7);
			this.rtbqui.Name = "rtbqui";
			this.rtbqui.Size = new System.Drawing.Size(269, 91);
			this.rtbqui.TabIndex = 0;
			this.rtbqui.Text = "";
			this.rtbqui.WordWrap = false;
			this.rtbqui.TextChanged += new System.EventHandler(this.rtbqui_TextChanged);
			// 
			// tabPage3
			// 
			this.tabPage3.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage3.Controls.Add(this.btnPrt);
			this.tabPage3.Controls.Add(this.btnRmv);
			this.tabPage3.Controls.Add(this.dgvList);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(369, 189);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "Change List";
			// 
			// btnPrt
			// 
			this.btnPrt.Location = new System.Drawing.Point(148, 163);
			this.btnPrt.Name = "btnPrt";
			this.btnPrt.Size = new System.Drawing.Size(139, 23);
			this.btnPrt.TabIndex = 2;
			this.btnPrt.Text = "Create patch from edits";
			this.btnPrt.UseVisualStyleBackColor = true;
			this.btnPrt.Click += new System.EventHandler(this.btnPrt_Click);
			// 
			// btnRmv
			// 
			this.btnRmv.Location = new System.Drawing.Point(3, 163);
			this.btnRmv.Name = "btnRmv";
			this.btnRmv.Size = new System.Drawing.Size(139, 23);
			this.btnRmv.TabIndex = 2;
			this.btnRmv.Text = "Remove selected patch";
			this.btnRmv.UseVisualStyleBackColor = true;
			this.btnRmv.Click += new System.EventHandler(this.btnRmv_Click);
			// 
			// dgvList
			// 
			this.dgvList.AllowUserToAddRows = false;
			this.dgvList.AllowUserToDeleteRows = false;
			this.dgvList.AllowUserToResizeRows = false;
			this.dgvList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgvList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgvList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.colID,
			this.colName,
			this.colSize});
			this.dgvList.Dock = System.Windows.Forms.DockStyle.Top;
			this.dgvList.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.dgvList.Location = new System.Drawing.Point(0, 0);
			this.dgvList.MultiSelect = false;
			this.dgvList.Name = "dgvList";
			this.dgvList.RowHeadersVisible = false;
			this.dgvList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvList.Size = new System.Drawing.Size(369, 157);
			this.dgvList.TabIndex = 0;
			this.dgvList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvList_KeyDown);
			// 
			// tbpOptions
			// 
			this.tbpOptions.BackColor = System.Drawing.SystemColors.Control;
			this.tbpOptions.Controls.Add(this.label3);
			this.tbpOptions.Controls.Add(this.nudBackupCounter);
			this.tbpOptions.Controls.Add(this.btnUpdate);
			this.tbpOptions.Controls.Add(this.chbTrackPatchesZero);
			this.tbpOptions.Controls.Add(this.chbCreateBackupROM);
			this.tbpOptions.Controls.Add(this.chbWarnAtCollision);
			this.tbpOptions.Controls.Add(this.chbReplaceSameName);
			this.tbpOptions.Location = new System.Drawing.Point(4, 22);
			this.tbpOptions.Name = "tbpOptions";
			this.tbpOptions.Size = new System.Drawing.Size(369, 189);
			this.tbpOptions.TabIndex = 3;
			this.tbpOptions.Text = "Options";
			// 
			// btnUpdate
			// 
			this.btnUpdate.Location = new System.Drawing.Point(250, 3);
			this.btnUpdate.Name = "btnUpdate";
			this.btnUpdate.Size = new System.Drawing.Size(116, 23);
			this.btnUpdate.TabIndex = 2;
			this.btnUpdate.Text = "Check for update";
			this.btnUpdate.UseVisualStyleBackColor = true;
			this.btnUpdate.Visible = false;
			this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
			// 
			// chbWarnAtCollision
			// 
			this.chbWarnAtCollision.AutoSize = true;
			this.chbWarnAtCollision.Checked = true;
			this.chbWarnAtCollision.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chbWarnAtCollision.Location = new System.Drawing.Point(5, 26);
			this.chbWarnAtCollision.Name = "chbWarnAtCollision";
			this.chbWarnAtCollision.Size = new System.Drawing.Size(104, 17);
			this.chbWarnAtCollision.TabIndex = 1;
			this.chbWarnAtCollision.Text = "Warn at collision";
			this.chbWarnAtCollision.UseVisualStyleBackColor = true;
			this.chbWarnAtCollision.CheckedChanged += new System.EventHandler(this.Options_CheckedChange);
			// 
			// chbReplaceSameName
			// 
			this.chbReplaceSameName.AutoSize = true;
			this.chbReplaceSameName.Checked = true;
			this.chbReplaceSameName.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chbReplaceSameName.Location = new System.Drawing.Point(5, 3);
			this.chbReplaceSameName.Name = "chbReplaceSameName";
			this.chbReplaceSameName.Size = new System.Drawing.Size(175, 17);
			this.chbReplaceSameName.TabIndex = 0;
			this.chbReplaceSameName.Text = "Replace patch with same name";
			this.chbReplaceSameName.UseVisualStyleBackColor = true;
			this.chbReplaceSameName.CheckedChanged += new System.EventHandler(this.Options_CheckedChange);
			// 
			// chbQicTmp
			// 
			this.chbQicTmp.AutoSize = true;
			this.chbQicTmp.Location = new System.Drawing.Point(281, 81);
			this.chbQicTmp.Name = "chbQicTmp";
			this.chbQicTmp.Size = new System.Drawing.Size(86, 17);
			this.chbQicTmp.TabIndex = 6;
			this.chbQicTmp.Text = "keep tmp file";
			this.chbQicTmp.UseVisualStyleBackColor = true;
			// 
			// colID
			// 
			this.colID.FillWeight = 25F;
			this.colID.HeaderText = "ID";
			this.colID.Name = "colID";
			// 
			// colName
			// 
			this.colName.HeaderText = "Name";
			this.colName.Name = "colName";
			// 
			// colSize
			// 
			this.colSize.HeaderText = "Edit Count";
			this.colSize.Name = "colSize";
			// 
			// chbCreateBackupROM
			// 
			this.chbCreateBackupROM.AutoSize = true;
			this.chbCreateBackupROM.Checked = true;
			this.chbCreateBackupROM.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chbCreateBackupROM.Location = new System.Drawing.Point(5, 49);
			this.chbCreateBackupROM.Name = "chbCreateBackupROM";
			this.chbCreateBackupROM.Size = new System.Drawing.Size(181, 17);
			this.chbCreateBackupROM.TabIndex = 1;
			this.chbCreateBackupROM.Text = "Create Backup ROM at patching";
			this.chbCreateBackupROM.UseVisualStyleBackColor = true;
			this.chbCreateBackupROM.CheckedChanged += new System.EventHandler(this.Options_CheckedChange);
			// 
			// nudBackupCounter
			// 
			this.nudBackupCounter.Location = new System.Drawing.Point(192, 46);
			this.nudBackupCounter.Name = "nudBackupCounter";
			this.nudBackupCounter.Size = new System.Drawing.Size(44, 20);
			this.nudBackupCounter.TabIndex = 3;
			this.nudBackupCounter.Value = new decimal(new int[] {
			100,
			0,
			0,
			0});
			this.nudBackupCounter.ValueChanged += new System.EventHandler(this.Options_CheckedChange);
			// 
			// chbTrackPatchesZero
			// 
			this.chbTrackPatchesZero.AutoSize = true;
			this.chbTrackPatchesZero.Checked = true;
			this.chbTrackPatchesZero.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chbTrackPatchesZero.Location = new System.Drawing.Point(5, 72);
			this.chbTrackPatchesZero.Name = "chbTrackPatchesZero";
			this.chbTrackPatchesZero.Size = new System.Drawing.Size(170, 17);
			this.chbTrackPatchesZero.TabIndex = 1;
			this.chbTrackPatchesZero.Text = "Track patches with 0 changes";
			this.chbTrackPatchesZero.UseVisualStyleBackColor = true;
			this.chbTrackPatchesZero.CheckedChanged += new System.EventHandler(this.Options_CheckedChange);
			// 
			// btnLoad
			// 
			this.btnLoad.Location = new System.Drawing.Point(9, 32);
			this.btnLoad.Name = "btnLoad";
			this.btnLoad.Size = new System.Drawing.Size(116, 23);
			this.btnLoad.TabIndex = 2;
			this.btnLoad.Text = "Load ROM";
			this.btnLoad.UseVisualStyleBackColor = true;
			this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(5, 164);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(361, 23);
			this.label3.TabIndex = 4;
			this.label3.Text = "Asar by ToolAuthor, Addon by PluginAuthor";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// AsarAddonForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(400, 305);
			this.Controls.Add(this.tbcMain);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AsarAddonForm";
			this.Text = "Asar";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.tbcMain.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.tabPage3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
			this.tbpOptions.ResumeLayout(false);
			this.tbpOptions.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudBackupCounter)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TabControl tbcMain;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.Label lblver;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.Label lblrom;
		private System.Windows.Forms.Label lblhed;
		private System.Windows.Forms.RichTextBox rtbqui;
		private System.Windows.Forms.Button btnQicPat;
		private System.Windows.Forms.DataGridView dgvList;
		private System.Windows.Forms.Label lblapi;
		private System.Windows.Forms.RichTextBox rtbPatOut;
		private System.Windows.Forms.TextBox txtPatFil;
		private System.Windows.Forms.Label lblout;
		private System.Windows.Forms.Button btnPatBrw;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblUpd;
		private System.Windows.Forms.Label lblsiz;
		private System.Windows.Forms.Button btnPatPat;
		private System.Windows.Forms.RichTextBox rtbQicOut;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtQicNam;
		private System.Windows.Forms.Button btnRmv;
		private System.Windows.Forms.TabPage tbpOptions;
		private System.Windows.Forms.Button btnUpdate;
		private System.Windows.Forms.CheckBox chbWarnAtCollision;
		private System.Windows.Forms.CheckBox chbReplaceSameName;
		private System.Windows.Forms.Button btnPrt;
		private System.Windows.Forms.CheckBox chbQicTmp;
		private System.Windows.Forms.DataGridViewTextBoxColumn colID;
		private System.Windows.Forms.DataGridViewTextBoxColumn colName;
		private System.Windows.Forms.DataGridViewTextBoxColumn colSize;
		private System.Windows.Forms.CheckBox chbCreateBackupROM;
		private System.Windows.Forms.NumericUpDown nudBackupCounter;
		private System.Windows.Forms.CheckBox chbTrackPatchesZero;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btnLoad;
	}
}
