namespace Systeminfo
{
    partial class Systeminfo
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( Systeminfo ) );
            this.treeSysInfo = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // treeSysInfo
            // 
            this.treeSysInfo.BackColor = System.Drawing.Color.Black;
            this.treeSysInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeSysInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeSysInfo.Font = new System.Drawing.Font( "Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.treeSysInfo.ForeColor = System.Drawing.Color.White;
            this.treeSysInfo.Location = new System.Drawing.Point( 0, 0 );
            this.treeSysInfo.Name = "treeSysInfo";
            this.treeSysInfo.Size = new System.Drawing.Size( 588, 321 );
            this.treeSysInfo.TabIndex = 10;
            this.treeSysInfo.DoubleClick += new System.EventHandler( this.treeSysInfo_DoubleClick );
            this.treeSysInfo.KeyUp += new System.Windows.Forms.KeyEventHandler( this.treeSysInfo_KeyUp );
            // 
            // Systeminfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size( 588, 321 );
            this.Controls.Add( this.treeSysInfo );
            this.Font = new System.Drawing.Font( "Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
            this.Name = "Systeminfo";
            this.Text = "Systeminfo";
            this.Load += new System.EventHandler( this.Systeminfo_Load );
            this.ResumeLayout( false );

        }

        #endregion

        private System.Windows.Forms.TreeView treeSysInfo;
    }
}
