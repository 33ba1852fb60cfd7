namespace Setup
{
    partial class Setup
    {
        const int MF_BYPOSITION = 0x400;
        
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel TOPFRAME;
        private System.Windows.Forms.Panel LEFTFRAME;
        private System.Windows.Forms.Panel RICHTFRAME;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel BOTTOMFRAME;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button ButCancel;
        private System.Windows.Forms.Button ButBack;
        private System.Windows.Forms.Button ButNext;
        private System.Windows.Forms.Panel Installatiefolder;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button ButBrowse;
        private System.Windows.Forms.Panel InstallationProgress;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Panel Installationfinished;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel voorwaarde;
        private System.Windows.Forms.CheckBox AgreeBox;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.RadioButton RemoveInstallation;
        private System.Windows.Forms.RadioButton ReinstallInstallation;
        private System.Windows.Forms.RadioButton UpdateInstallation;
        private System.Windows.Forms.Panel whattodo;
        private System.Windows.Forms.Label labinstallationRoot;
        private System.Windows.Forms.Label labInstallrequests;
        private System.Windows.Forms.TextBox BoxInstallrequests;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox Launchprogram;
        private System.Windows.Forms.CheckBox ViewHelpcontent;
         

        [System.Runtime.InteropServices.DllImport("User32")] 
        private static extern int RemoveMenu( System.IntPtr hMenu, int nPosition, int wFlags);
        [System.Runtime.InteropServices.DllImport("User32")] 
        private static extern System.IntPtr GetSystemMenu(System.IntPtr hWnd, bool bRevert);
        [System.Runtime.InteropServices.DllImport("User32")] 
        private static extern int GetMenuItemCount(System.IntPtr hWnd);
        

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Setup));
            this.RICHTFRAME = new System.Windows.Forms.Panel();
            this.voorwaarde = new System.Windows.Forms.Panel();
            this.AgreeBox = new System.Windows.Forms.CheckBox();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.Installationfinished = new System.Windows.Forms.Panel();
            this.Launchprogram = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.InstallationProgress = new System.Windows.Forms.Panel();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label5 = new System.Windows.Forms.Label();
            this.Installatiefolder = new System.Windows.Forms.Panel();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.BoxInstallrequests = new System.Windows.Forms.TextBox();
            this.labInstallrequests = new System.Windows.Forms.Label();
            this.labinstallationRoot = new System.Windows.Forms.Label();
            this.whattodo = new System.Windows.Forms.Panel();
            this.UpdateInstallation = new System.Windows.Forms.RadioButton();
            this.RemoveInstallation = new System.Windows.Forms.RadioButton();
            this.ReinstallInstallation = new System.Windows.Forms.RadioButton();
            this.ButBrowse = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.BOTTOMFRAME = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ButCancel = new System.Windows.Forms.Button();
            this.ButNext = new System.Windows.Forms.Button();
            this.ButBack = new System.Windows.Forms.Button();
            this.LEFTFRAME = new System.Windows.Forms.Panel();
            this.TOPFRAME = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.ViewHelpcontent = new System.Windows.Forms.CheckBox();
            this.RICHTFRAME.SuspendLayout();
            this.voorwaarde.SuspendLayout();
            this.Installationfinished.SuspendLayout();
            this.InstallationProgress.SuspendLayout();
            this.Installatiefolder.SuspendLayout();
            this.whattodo.SuspendLayout();
            this.BOTTOMFRAME.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.TOPFRAME.SuspendLayout();
            this.SuspendLayout();
            // 
            // RICHTFRAME
            // 
            this.RICHTFRAME.BackColor = System.Drawing.Color.Transparent;
            this.RICHTFRAME.Controls.Add(this.voorwaarde);
            this.RICHTFRAME.Controls.Add(this.Installationfinished);
            this.RICHTFRAME.Controls.Add(this.InstallationProgress);
            this.RICHTFRAME.Controls.Add(this.Installatiefolder);
            this.RICHTFRAME.Controls.Add(this.BOTTOMFRAME);
            this.RICHTFRAME.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RICHTFRAME.Location = new System.Drawing.Point(137, 61);
            this.RICHTFRAME.Name = "RICHTFRAME";
            this.RICHTFRAME.Size = new System.Drawing.Size(415, 284);
            this.RICHTFRAME.TabIndex = 2;
            // 
            // voorwaarde
            // 
            this.voorwaarde.BackColor = System.Drawing.Color.Transparent;
            this.voorwaarde.Controls.Add(this.AgreeBox);
            this.voorwaarde.Controls.Add(this.richTextBox1);
            this.voorwaarde.Dock = System.Windows.Forms.DockStyle.Fill;
            this.voorwaarde.Location = new System.Drawing.Point(0, 0);
            this.voorwaarde.Name = "voorwaarde";
            this.voorwaarde.Size = new System.Drawing.Size(415, 251);
            this.voorwaarde.TabIndex = 4;
            // 
            // AgreeBox
            // 
            this.AgreeBox.AutoSize = true;
            this.AgreeBox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AgreeBox.Location = new System.Drawing.Point(23, 221);
            this.AgreeBox.Name = "AgreeBox";
            this.AgreeBox.Size = new System.Drawing.Size(204, 18);
            this.AgreeBox.TabIndex = 1;
            this.AgreeBox.Text = "&I agree to these terms and conditions";
            this.AgreeBox.UseVisualStyleBackColor = true;
            this.AgreeBox.CheckedChanged += new System.EventHandler(this.AgreeBox_CheckedChanged);
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.Color.White;
            this.richTextBox1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox1.ForeColor = System.Drawing.Color.Black;
            this.richTextBox1.Location = new System.Drawing.Point(22, 21);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(375, 195);
            this.richTextBox1.TabIndex = 2;
            this.richTextBox1.Text = resources.GetString("richTextBox1.Text");
            // 
            // Installationfinished
            // 
            this.Installationfinished.BackColor = System.Drawing.Color.Transparent;
            this.Installationfinished.Controls.Add(this.ViewHelpcontent);
            this.Installationfinished.Controls.Add(this.Launchprogram);
            this.Installationfinished.Controls.Add(this.label4);
            this.Installationfinished.Location = new System.Drawing.Point(333, 6);
            this.Installationfinished.Name = "Installationfinished";
            this.Installationfinished.Size = new System.Drawing.Size(47, 39);
            this.Installationfinished.TabIndex = 6;
            this.Installationfinished.Visible = false;
            // 
            // Launchprogram
            // 
            this.Launchprogram.AutoSize = true;
            this.Launchprogram.Checked = true;
            this.Launchprogram.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Launchprogram.Font = new System.Drawing.Font("Arial", 8.25F);
            this.Launchprogram.Location = new System.Drawing.Point(21, 210);
            this.Launchprogram.Name = "Launchprogram";
            this.Launchprogram.Size = new System.Drawing.Size(156, 18);
            this.Launchprogram.TabIndex = 1;
            this.Launchprogram.Text = "Launch MSN Virus Cleaner";
            this.Launchprogram.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(18, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(136, 16);
            this.label4.TabIndex = 0;
            this.label4.Text = "Installation Finished";
            // 
            // InstallationProgress
            // 
            this.InstallationProgress.BackColor = System.Drawing.Color.Transparent;
            this.InstallationProgress.Controls.Add(this.progressBar1);
            this.InstallationProgress.Controls.Add(this.label5);
            this.InstallationProgress.Location = new System.Drawing.Point(386, 6);
            this.InstallationProgress.Name = "InstallationProgress";
            this.InstallationProgress.Size = new System.Drawing.Size(26, 31);
            this.InstallationProgress.TabIndex = 5;
            this.InstallationProgress.Visible = false;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(18, 113);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(378, 14);
            this.progressBar1.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(18, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(137, 16);
            this.label5.TabIndex = 0;
            this.label5.Text = "Installation Progress";
            // 
            // Installatiefolder
            // 
            this.Installatiefolder.BackColor = System.Drawing.Color.Transparent;
            this.Installatiefolder.Controls.Add(this.textBox2);
            this.Installatiefolder.Controls.Add(this.label3);
            this.Installatiefolder.Controls.Add(this.BoxInstallrequests);
            this.Installatiefolder.Controls.Add(this.labInstallrequests);
            this.Installatiefolder.Controls.Add(this.labinstallationRoot);
            this.Installatiefolder.Controls.Add(this.whattodo);
            this.Installatiefolder.Controls.Add(this.ButBrowse);
            this.Installatiefolder.Controls.Add(this.textBox1);
            this.Installatiefolder.Controls.Add(this.label2);
            this.Installatiefolder.Location = new System.Drawing.Point(3, 14);
            this.Installatiefolder.Name = "Installatiefolder";
            this.Installatiefolder.Size = new System.Drawing.Size(48, 31);
            this.Installatiefolder.TabIndex = 4;
            this.Installatiefolder.Visible = false;
            // 
            // textBox2
            // 
            this.textBox2.BackColor = System.Drawing.Color.White;
            this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox2.ForeColor = System.Drawing.Color.Black;
            this.textBox2.Location = new System.Drawing.Point(109, 91);
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new System.Drawing.Size(285, 13);
            this.textBox2.TabIndex = 10;
            this.textBox2.Text = "2.0.3.2 lite (x86)";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(14, 90);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(93, 15);
            this.label3.TabIndex = 9;
            this.label3.Text = "Version :";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // BoxInstallrequests
            // 
            this.BoxInstallrequests.BackColor = System.Drawing.Color.White;
            this.BoxInstallrequests.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.BoxInstallrequests.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BoxInstallrequests.ForeColor = System.Drawing.Color.Black;
            this.BoxInstallrequests.Location = new System.Drawing.Point(109, 107);
            this.BoxInstallrequests.Name = "BoxInstallrequests";
            this.BoxInstallrequests.ReadOnly = true;
            this.BoxInstallrequests.Size = new System.Drawing.Size(285, 13);
            this.BoxInstallrequests.TabIndex = 8;
            this.BoxInstallrequests.Text = "7,25 MB (7.602.176 bytes)";
            // 
            // labInstallrequests
            // 
            this.labInstallrequests.BackColor = System.Drawing.Color.White;
            this.labInstallrequests.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labInstallrequests.ForeColor = System.Drawing.Color.Black;
            this.labInstallrequests.Location = new System.Drawing.Point(14, 106);
            this.labInstallrequests.Name = "labInstallrequests";
            this.labInstallrequests.Size = new System.Drawing.Size(93, 15);
            this.labInstallrequests.TabIndex = 7;
            this.labInstallrequests.Text = "Install requests :";
            this.labInstallrequests.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labinstallationRoot
            // 
            this.labinstallationRoot.BackColor = System.Drawing.Color.White;
            this.labinstallationRoot.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labinstallationRoot.ForeColor = System.Drawing.Color.Black;
            this.labinstallationRoot.Location = new System.Drawing.Point(14, 122);
            this.labinstallationRoot.Name = "labinstallationRoot";
            this.labinstallationRoot.Size = new System.Drawing.Size(93, 15);
            this.labinstallationRoot.TabIndex = 6;
            this.labinstallationRoot.Text = "Installation Root :";
            this.labinstallationRoot.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // whattodo
            // 
            this.whattodo.BackColor = System.Drawing.Color.White;
            this.whattodo.BackgroundImage = global::Setup.Properties.Resources.whattodo;
            this.whattodo.Controls.Add(this.UpdateInstallation);
            this.whattodo.Controls.Add(this.RemoveInstallation);
            this.whattodo.Controls.Add(this.ReinstallInstallation);
            this.whattodo.Location = new System.Drawing.Point(17, 146);
            this.whattodo.Name = "whattodo";
            this.whattodo.Size = new System.Drawing.Size(380, 52);
            this.whattodo.TabIndex = 5;
            this.whattodo.Visible = false;
            // 
            // UpdateInstallation
            // 
            this.UpdateInstallation.AutoSize = true;
            this.UpdateInstallation.BackColor = System.Drawing.Color.Transparent;
            this.UpdateInstallation.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UpdateInstallation.ForeColor = System.Drawing.Color.White;
            this.UpdateInstallation.Location = new System.Drawing.Point(19, 27);
            this.UpdateInstallation.Name = "UpdateInstallation";
            this.UpdateInstallation.Size = new System.Drawing.Size(112, 18);
            this.UpdateInstallation.TabIndex = 1;
            this.UpdateInstallation.TabStop = true;
            this.UpdateInstallation.Text = "Update Installation";
            this.UpdateInstallation.UseVisualStyleBackColor = false;
            this.UpdateInstallation.CheckedChanged += new System.EventHandler(this.UpdateInstallation_CheckedChanged);
            // 
            // RemoveInstallation
            // 
            this.RemoveInstallation.AutoSize = true;
            this.RemoveInstallation.BackColor = System.Drawing.Color.Transparent;
            this.RemoveInstallation.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RemoveInstallation.ForeColor = System.Drawing.Color.White;
            this.RemoveInstallation.Location = new System.Drawing.Point(254, 27);
            this.RemoveInstallation.Name = "RemoveInstallation";
            this.RemoveInstallation.Size = new System.Drawing.Size(117, 18);
            this.RemoveInstallation.TabIndex = 3;
            this.RemoveInstallation.TabStop = true;
            this.RemoveInstallation.Text = "Remove Installation";
            this.RemoveInstallation.UseVisualStyleBackColor = false;
            this.RemoveInstallation.CheckedChanged += new System.EventHandler(this.RemoveInstallation_CheckedChanged);
            // 
            // ReinstallInstallation
            // 
            this.ReinstallInstallation.AutoSize = true;
            this.ReinstallInstallation.BackColor = System.Drawing.Color.Transparent;
            this.ReinstallInstallation.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ReinstallInstallation.ForeColor = System.Drawing.Color.White;
            this.ReinstallInstallation.Location = new System.Drawing.Point(134, 27);
            this.ReinstallInstallation.Name = "ReinstallInstallation";
            this.ReinstallInstallation.Size = new System.Drawing.Size(118, 18);
            this.ReinstallInstallation.TabIndex = 2;
            this.ReinstallInstallation.TabStop = true;
            this.ReinstallInstallation.Text = "Reinstall Installation";
            this.ReinstallInstallation.UseVisualStyleBackColor = false;
            this.ReinstallInstallation.CheckedChanged += new System.EventHandler(this.ReinstallInstallation_CheckedChanged);
            // 
            // ButBrowse
            // 
            this.ButBrowse.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButBrowse.Location = new System.Drawing.Point(21, 140);
            this.ButBrowse.Name = "ButBrowse";
            this.ButBrowse.Size = new System.Drawing.Size(75, 23);
            this.ButBrowse.TabIndex = 3;
            this.ButBrowse.Text = "B&rowse...";
            this.ButBrowse.UseVisualStyleBackColor = true;
            this.ButBrowse.Click += new System.EventHandler(this.ButBrowse_Click);
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.White;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.ForeColor = System.Drawing.Color.Black;
            this.textBox1.Location = new System.Drawing.Point(109, 123);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(285, 13);
            this.textBox1.TabIndex = 1;
            this.textBox1.Click += new System.EventHandler(this.ButBrowse_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(18, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(123, 16);
            this.label2.TabIndex = 0;
            this.label2.Text = "Installation Folder";
            // 
            // BOTTOMFRAME
            // 
            this.BOTTOMFRAME.BackColor = System.Drawing.Color.Transparent;
            this.BOTTOMFRAME.Controls.Add(this.tableLayoutPanel1);
            this.BOTTOMFRAME.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BOTTOMFRAME.Location = new System.Drawing.Point(0, 251);
            this.BOTTOMFRAME.Name = "BOTTOMFRAME";
            this.BOTTOMFRAME.Size = new System.Drawing.Size(415, 33);
            this.BOTTOMFRAME.TabIndex = 2;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 13F));
            this.tableLayoutPanel1.Controls.Add(this.ButCancel, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.ButNext, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.ButBack, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(415, 33);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // ButCancel
            // 
            this.ButCancel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButCancel.Location = new System.Drawing.Point(162, 3);
            this.ButCancel.Name = "ButCancel";
            this.ButCancel.Size = new System.Drawing.Size(75, 23);
            this.ButCancel.TabIndex = 4;
            this.ButCancel.Text = "&Cancel";
            this.ButCancel.UseVisualStyleBackColor = true;
            this.ButCancel.Click += new System.EventHandler(this.ButCancel_Click);
            // 
            // ButNext
            // 
            this.ButNext.Enabled = false;
            this.ButNext.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButNext.Location = new System.Drawing.Point(324, 3);
            this.ButNext.Name = "ButNext";
            this.ButNext.Size = new System.Drawing.Size(75, 23);
            this.ButNext.TabIndex = 2;
            this.ButNext.Text = "&Next >";
            this.ButNext.UseVisualStyleBackColor = true;
            this.ButNext.Click += new System.EventHandler(this.ButNext_Click);
            // 
            // ButBack
            // 
            this.ButBack.Enabled = false;
            this.ButBack.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButBack.Location = new System.Drawing.Point(243, 3);
            this.ButBack.Name = "ButBack";
            this.ButBack.Size = new System.Drawing.Size(75, 23);
            this.ButBack.TabIndex = 3;
            this.ButBack.Text = "< &Back";
            this.ButBack.UseVisualStyleBackColor = true;
            this.ButBack.Click += new System.EventHandler(this.ButBack_Click);
            // 
            // LEFTFRAME
            // 
            this.LEFTFRAME.BackColor = System.Drawing.Color.Transparent;
            this.LEFTFRAME.Dock = System.Windows.Forms.DockStyle.Left;
            this.LEFTFRAME.Location = new System.Drawing.Point(0, 61);
            this.LEFTFRAME.Name = "LEFTFRAME";
            this.LEFTFRAME.Size = new System.Drawing.Size(137, 284);
            this.LEFTFRAME.TabIndex = 1;
            // 
            // TOPFRAME
            // 
            this.TOPFRAME.BackColor = System.Drawing.Color.Transparent;
            this.TOPFRAME.Controls.Add(this.label1);
            this.TOPFRAME.Dock = System.Windows.Forms.DockStyle.Top;
            this.TOPFRAME.Location = new System.Drawing.Point(0, 0);
            this.TOPFRAME.Name = "TOPFRAME";
            this.TOPFRAME.Size = new System.Drawing.Size(552, 61);
            this.TOPFRAME.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(21, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(223, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "Welcome to the MSN VIRUS CLEANER setup.\r\n";
            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.Description = "Choose the Destination Location to copy Setup files to.";
            this.folderBrowserDialog1.RootFolder = System.Environment.SpecialFolder.MyComputer;
            // 
            // ViewHelpcontent
            // 
            this.ViewHelpcontent.AutoSize = true;
            this.ViewHelpcontent.Checked = true;
            this.ViewHelpcontent.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ViewHelpcontent.Font = new System.Drawing.Font("Arial", 8.25F);
            this.ViewHelpcontent.Location = new System.Drawing.Point(21, 190);
            this.ViewHelpcontent.Name = "ViewHelpcontent";
            this.ViewHelpcontent.Size = new System.Drawing.Size(116, 18);
            this.ViewHelpcontent.TabIndex = 2;
            this.ViewHelpcontent.Text = "View Help Content";
            this.ViewHelpcontent.UseVisualStyleBackColor = true;
            // 
            // Setup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::Setup.Properties.Resources.setup;
            this.ClientSize = new System.Drawing.Size(552, 345);
            this.Controls.Add(this.RICHTFRAME);
            this.Controls.Add(this.LEFTFRAME);
            this.Controls.Add(this.TOPFRAME);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(558, 371);
            this.MinimumSize = new System.Drawing.Size(558, 371);
            this.Name = "Setup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Setup";
            this.RICHTFRAME.ResumeLayout(false);
            this.voorwaarde.ResumeLayout(false);
            this.voorwaarde.PerformLayout();
            this.Installationfinished.ResumeLayout(false);
            this.Installationfinished.PerformLayout();
            this.InstallationProgress.ResumeLayout(false);
            this.InstallationProgress.PerformLayout();
            this.Installatiefolder.ResumeLayout(false);
            this.Installatiefolder.PerformLayout();
            this.whattodo.ResumeLayout(false);
            this.whattodo.PerformLayout();
            this.BOTTOMFRAME.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.TOPFRAME.ResumeLayout(false);
            this.TOPFRAME.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
