namespace MBOXYahooWizard
{
    partial class MainWindow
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblSource = new System.Windows.Forms.Label();
            this.c9692fd492a4c0150fcbca1aa3e1bfad6 = new System.Windows.Forms.TextBox();
            this.c47438d7f3c6138b7e6476ce3edec56f7 = new System.Windows.Forms.Button();
            this.c129ccee7436c207608163dd07493e65f = new System.Windows.Forms.Button();
            this.cda10453e3889fb8f0a3f4030e66333dc = new System.Windows.Forms.TreeView();
            this.lblYahooEmail = new System.Windows.Forms.Label();
            this.txtYahooEmail = new System.Windows.Forms.TextBox();
            this.lblYahooPassword = new System.Windows.Forms.Label();
            this.txtYahooPassword = new System.Windows.Forms.TextBox();
            this.lblDestination = new System.Windows.Forms.Label();
            this.c6e6fe60202f208f33591df11e907b96a = new System.Windows.Forms.TextBox();
            this.c418e8124d913bad78c8ab8f97555b77b = new System.Windows.Forms.Button();
            this.ca39883675fb119995e5f4e6e4f89ea5d = new System.Windows.Forms.Button();
            this.bt1ConvertNow = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.c8334751d8cf6c0ca19c231993cfbaf05 = new System.Windows.Forms.Label();
            this.c621e55882c7137c305063369fe95533d = new System.Windows.Forms.Label();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.ccee98d532c2c385f4ab6c05f1199ad41 = new System.Windows.Forms.FolderBrowserDialog();
            this.c2e705b8f4769fdf861cf4648a808512e = new System.Windows.Forms.SaveFileDialog();
            this.cd2c47a088307ac3ddd66b6eb749801bf = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            //
            // lblSource
            //
            this.lblSource.Location = new System.Drawing.Point(12, 15);
            this.lblSource.Size = new System.Drawing.Size(120, 20);
            this.lblSource.Text = "MBOX source:";
            //
            // c9692fd492a4c0150fcbca1aa3e1bfad6: source folder
            //
            this.c9692fd492a4c0150fcbca1aa3e1bfad6.Location = new System.Drawing.Point(135, 12);
            this.c9692fd492a4c0150fcbca1aa3e1bfad6.Size = new System.Drawing.Size(300, 20);
            //
            // c47438d7f3c6138b7e6476ce3edec56f7: source folder Browse
            //
            this.c47438d7f3c6138b7e6476ce3edec56f7.Location = new System.Drawing.Point(441, 10);
            this.c47438d7f3c6138b7e6476ce3edec56f7.Size = new System.Drawing.Size(80, 24);
            this.c47438d7f3c6138b7e6476ce3edec56f7.Text = "Browse";
            this.c47438d7f3c6138b7e6476ce3edec56f7.Click += new System.EventHandler(this.btnBrowseSource_Click);
            //
            // c129ccee7436c207608163dd07493e65f: source Select Files
            //
            this.c129ccee7436c207608163dd07493e65f.Location = new System.Drawing.Point(527, 10);
            this.c129ccee7436c207608163dd07493e65f.Size = new System.Drawing.Size(90, 24);
            this.c129ccee7436c207608163dd07493e65f.Text = "Select Files";
            this.c129ccee7436c207608163dd07493e65f.Click += new System.EventHandler(this.btnSelectFiles_Click);
            //
            // cda10453e3889fb8f0a3f4030e66333dc: mailbox tree
            //
            this.cda10453e3889fb8f0a3f4030e66333dc.Location = new System.Drawing.Point(12, 42);
            this.cda10453e3889fb8f0a3f4030e66333dc.Size = new System.Drawing.Size(605, 200);
            //
            // lblYahooEmail, txtYahooEmail: account e-mail
            //
            this.lblYahooEmail.Location = new System.Drawing.Point(12, 255);
            this.lblYahooEmail.Size = new System.Drawing.Size(120, 20);
            this.lblYahooEmail.Text = "Yahoo e-mail:";
            this.txtYahooEmail.Location = new System.Drawing.Point(135, 252);
            this.txtYahooEmail.Size = new System.Drawing.Size(300, 20);
            //
            // lblYahooPassword, txtYahooPassword: account password
            //
            this.lblYahooPassword.Location = new System.Drawing.Point(12, 283);
            this.lblYahooPassword.Size = new System.Drawing.Size(120, 20);
            this.lblYahooPassword.Text = "Password:";
            this.txtYahooPassword.Location = new System.Drawing.Point(135, 280);
            this.txtYahooPassword.Size = new System.Drawing.Size(300, 20);
            this.txtYahooPassword.UseSystemPasswordChar = true;
            //
            // lblDestination, c6e6fe60202f208f33591df11e907b96a: remote folder, c418e8124d913bad78c8ab8f97555b77b: its Browse
            //
            this.lblDestination.Location = new System.Drawing.Point(12, 311);
            this.lblDestination.Size = new System.Drawing.Size(120, 20);
            this.lblDestination.Text = "Destination folder:";
            this.c6e6fe60202f208f33591df11e907b96a.Location = new System.Drawing.Point(135, 308);
            this.c6e6fe60202f208f33591df11e907b96a.Size = new System.Drawing.Size(300, 20);
            this.c418e8124d913bad78c8ab8f97555b77b.Location = new System.Drawing.Point(441, 306);
            this.c418e8124d913bad78c8ab8f97555b77b.Size = new System.Drawing.Size(80, 24);
            this.c418e8124d913bad78c8ab8f97555b77b.Text = "Browse";
            this.c418e8124d913bad78c8ab8f97555b77b.Click += new System.EventHandler(this.btnBrowseFolder_Click);
            //
            // ca39883675fb119995e5f4e6e4f89ea5d: Start / Stop
            //
            this.ca39883675fb119995e5f4e6e4f89ea5d.Location = new System.Drawing.Point(12, 345);
            this.ca39883675fb119995e5f4e6e4f89ea5d.Size = new System.Drawing.Size(100, 28);
            this.ca39883675fb119995e5f4e6e4f89ea5d.Text = "Start";
            this.ca39883675fb119995e5f4e6e4f89ea5d.Click += new System.EventHandler(this.btnStart_Click);
            //
            // bt1ConvertNow
            //
            this.bt1ConvertNow.Location = new System.Drawing.Point(118, 345);
            this.bt1ConvertNow.Size = new System.Drawing.Size(100, 28);
            this.bt1ConvertNow.Text = "Convert Now";
            this.bt1ConvertNow.Click += new System.EventHandler(this.bt1ConvertNow_Click);
            //
            // btnHelp
            //
            this.btnHelp.Location = new System.Drawing.Point(517, 345);
            this.btnHelp.Size = new System.Drawing.Size(100, 28);
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            //
            // c8334751d8cf6c0ca19c231993cfbaf05: status line
            //
            this.c8334751d8cf6c0ca19c231993cfbaf05.Location = new System.Drawing.Point(12, 385);
            this.c8334751d8cf6c0ca19c231993cfbaf05.Size = new System.Drawing.Size(605, 20);
            //
            // c621e55882c7137c305063369fe95533d: progress line
            //
            this.c621e55882c7137c305063369fe95533d.Location = new System.Drawing.Point(12, 410);
            this.c621e55882c7137c305063369fe95533d.Size = new System.Drawing.Size(605, 20);
            //
            // backgroundWorker1
            //
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            //
            // cd2c47a088307ac3ddd66b6eb749801bf: source files
            //
            this.cd2c47a088307ac3ddd66b6eb749801bf.Filter = "MBOX files (*.mbox;*.mbx)|*.mbox;*.mbx";
            this.cd2c47a088307ac3ddd66b6eb749801bf.Multiselect = true;
            //
            // MainWindow
            //
            this.ClientSize = new System.Drawing.Size(629, 440);
            this.Controls.Add(this.lblSource);
            this.Controls.Add(this.c9692fd492a4c0150fcbca1aa3e1bfad6);
            this.Controls.Add(this.c47438d7f3c6138b7e6476ce3edec56f7);
            this.Controls.Add(this.c129ccee7436c207608163dd07493e65f);
            this.Controls.Add(this.cda10453e3889fb8f0a3f4030e66333dc);
            this.Controls.Add(this.lblYahooEmail);
            this.Controls.Add(this.txtYahooEmail);
            this.Controls.Add(this.lblYahooPassword);
            this.Controls.Add(this.txtYahooPassword);
            this.Controls.Add(this.lblDestination);
            this.Controls.Add(this.c6e6fe60202f208f33591df11e907b96a);
            this.Controls.Add(this.c418e8124d913bad78c8ab8f97555b77b);
            this.Controls.Add(this.ca39883675fb119995e5f4e6e4f89ea5d);
            this.Controls.Add(this.bt1ConvertNow);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.c8334751d8cf6c0ca19c231993cfbaf05);
            this.Controls.Add(this.c621e55882c7137c305063369fe95533d);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Text = "MBOX Yahoo Wizard";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainWindow_closing);
            this.Load += new System.EventHandler(this.MainWindow_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.MainWindow_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblSource;
        private System.Windows.Forms.TextBox c9692fd492a4c0150fcbca1aa3e1bfad6;
        private System.Windows.Forms.Button c47438d7f3c6138b7e6476ce3edec56f7;
        private System.Windows.Forms.Button c129ccee7436c207608163dd07493e65f;
        private System.Windows.Forms.TreeView cda10453e3889fb8f0a3f4030e66333dc;
        private System.Windows.Forms.Label lblYahooEmail;
        private System.Windows.Forms.TextBox txtYahooEmail;
        private System.Windows.Forms.Label lblYahooPassword;
        private System.Windows.Forms.TextBox txtYahooPassword;
        private System.Windows.Forms.Label lblDestination;
        private System.Windows.Forms.TextBox c6e6fe60202f208f33591df11e907b96a;
        private System.Windows.Forms.Button c418e8124d913bad78c8ab8f97555b77b;
        private System.Windows.Forms.Button ca39883675fb119995e5f4e6e4f89ea5d;
        private System.Windows.Forms.Button bt1ConvertNow;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Label c8334751d8cf6c0ca19c231993cfbaf05;
        private System.Windows.Forms.Label c621e55882c7137c305063369fe95533d;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.FolderBrowserDialog ccee98d532c2c385f4ab6c05f1199ad41;
        private System.Windows.Forms.SaveFileDialog c2e705b8f4769fdf861cf4648a808512e;
        private System.Windows.Forms.OpenFileDialog cd2c47a088307ac3ddd66b6eb749801bf;
    }
}
