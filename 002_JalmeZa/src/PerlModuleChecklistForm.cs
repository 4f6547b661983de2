/*
 * Shows a dialog of Perl modules, each with two overlapping picture boxes (an available image and
 * an unavailable image) placed at the same point. The caller builds the form, calls one public
 * setter per module to pick which image shows, and then displays it. OK hides and disposes the
 * form. The link starts Internet Explorer with a help page and reports any failure in a modal
 * MessageForm.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JalmeZa
{
	public class PerlModuleChecklistForm : System.Windows.Forms.Form
	{
        private System.Windows.Forms.Label perlModuleChecklistTitleLabel;
        private System.Windows.Forms.Label descriptionLabel;
        private System.Windows.Forms.Label availableLabel;
        private System.Windows.Forms.Label moduleLabel;
        private System.Windows.Forms.Label moduleDescriptionLabel;
        private System.Windows.Forms.Label cgiModuleLabel;
        /// <summary>
        /// Each module has an Available and an Unavailable picture box of the same location; the
        /// setters keep exactly one of them visible, so the pair reads as a single status icon.
        /// </summary>
        private System.Windows.Forms.PictureBox cgiModuleAvailablePictureBox;
        private System.Windows.Forms.PictureBox cgiModuleUnavailablePictureBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label dbiModuleLabel;
        private System.Windows.Forms.Label dbiModuleDescriptionLabel;
        private System.Windows.Forms.PictureBox dbiModuleAvailablePictureBox;
        private System.Windows.Forms.PictureBox dbiModuleUnavailablePictureBox;
        private System.Windows.Forms.Label mailMailerPerlModuleLabel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox mailMailerModuleAvailablePictureBox;
        private System.Windows.Forms.PictureBox mailMailerModuleUnavailablePictureBox;
        private System.Windows.Forms.Label timeLocalModuleLabel;
        private System.Windows.Forms.Label timeLocalModuleDescriptionLabel;
        private System.Windows.Forms.PictureBox timeLocalModuleAvailablePictureBox;
        private System.Windows.Forms.PictureBox timeLocalModuleUnavailablePictureBox;
        private System.Windows.Forms.Label mimeBase64Label;
        private System.Windows.Forms.Label mimeBase64DescriptionLabel;
        private System.Windows.Forms.PictureBox mimeBase64ModuleAvailablePictureBox;
        private System.Windows.Forms.PictureBox mimeBase64ModuleUnavailablePictureBox;
        private System.Windows.Forms.Label dbdCsvModuleLabel;
        private System.Windows.Forms.Label dbdCsvDescriptionLabel;
        private System.Windows.Forms.PictureBox dbdCsvModuleAvailablePictureBox;
        private System.Windows.Forms.PictureBox dbdCsvModuleUnavailablePictureBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox dbdMysqlModuleAvailablePictureBox;
        private System.Windows.Forms.PictureBox dbdMysqlModuleUnavailablePictureBox;
        private System.Windows.Forms.Button okButton;
        /// <summary>
        /// Both group boxes are siblings of the module rows, not their parents, and are added to
        /// Controls last so they sit behind the rows they frame.
        /// </summary>
        private System.Windows.Forms.GroupBox databaseDriverGroupBox;
        private System.Windows.Forms.GroupBox requiredModulesGroupBox;
        private System.Windows.Forms.LinkLabel installMissingPerlModulesLinkLabel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Only builds the controls. Every picture box starts visible, so until each setter has run
		/// both images of a pair are shown at once, with the earlier-added unavailable image in
		/// front.
		/// </summary>
		public PerlModuleChecklistForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose; the finalizer path
			// passes false and skips them.
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PerlModuleChecklistForm));
            this.perlModuleChecklistTitleLabel = new System.Windows.Forms.Label();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.availableLabel = new System.Windows.Forms.Label();
            this.moduleLabel = new System.Windows.Forms.Label();
            this.moduleDescriptionLabel = new System.Windows.Forms.Label();
            this.cgiModuleLabel = new System.Windows.Forms.Label();
            this.cgiModuleAvailablePictureBox = new System.Windows.Forms.PictureBox();
            this.cgiModuleUnavailablePictureBox = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dbiModuleLabel = new System.Windows.Forms.Label();
            this.dbiModuleDescriptionLabel = new System.Windows.Forms.Label();
            this.dbiModuleAvailablePictureBox = new System.Windows.Forms.PictureBox();
            this.dbiModuleUnavailablePictureBox = new System.Windows.Forms.PictureBox();
            this.mailMailerPerlModuleLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.mailMailerModuleAvailablePictureBox = new System.Windows.Forms.PictureBox();
            this.mailMailerModuleUnavailablePictureBox = new System.Windows.Forms.PictureBox();
            this.timeLocalModuleLabel = new System.Windows.Forms.Label();
            this.timeLocalModuleDescriptionLabel = new System.Windows.Forms.Label();
            this.timeLocalModuleAvailablePictureBox = new System.Windows.Forms.PictureBox();
            this.timeLocalModuleUnavailablePictureBox = new System.Windows.Forms.PictureBox();
            this.mimeBase64Label = new System.Windows.Forms.Label();
            this.mimeBase64DescriptionLabel = new System.Windows.Forms.Label();
            this.mimeBase64ModuleAvailablePictureBox = new System.Windows.Forms.PictureBox();
            this.mimeBase64ModuleUnavailablePictureBox = new System.Windows.Forms.PictureBox();
            this.dbdCsvModuleLabel = new System.Windows.Forms.Label();
            this.dbdCsvDescriptionLabel = new System.Windows.Forms.Label();
            this.dbdCsvModuleAvailablePictureBox = new System.Windows.Forms.PictureBox();
            this.dbdCsvModuleUnavailablePictureBox = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.dbdMysqlModuleAvailablePictureBox = new System.Windows.Forms.PictureBox();
            this.dbdMysqlModuleUnavailablePictureBox = new System.Windows.Forms.PictureBox();
            this.okButton = new System.Windows.Forms.Button();
            this.databaseDriverGroupBox = new System.Windows.Forms.GroupBox();
            this.requiredModulesGroupBox = new System.Windows.Forms.GroupBox();
            this.installMissingPerlModulesLinkLabel = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // perlModuleChecklistTitleLabel
            // 
            this.perlModuleChecklistTitleLabel.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.perlModuleChecklistTitleLabel.Location = new System.Drawing.Point(8, 8);
            this.perlModuleChecklistTitleLabel.Name = "perlModuleChecklistTitleLabel";
            this.perlModuleChecklistTitleLabel.Size = new System.Drawing.Size(544, 32);
            this.perlModuleChecklistTitleLabel.TabIndex = 0;
            this.perlModuleChecklistTitleLabel.Text = "Perl Module Checklist";
            this.perlModuleChecklistTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.descriptionLabel.Location = new System.Drawing.Point(8, 40);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(544, 88);
            this.descriptionLabel.TabIndex = 1;
            this.descriptionLabel.Text = "This checklist shows each of the Perl modules used by PriviTec and which ones are" +
                " loaded on your server. You must have all the required modules and at least one " +
                "database driver module. If you are missing a needed Perl module on your web serv" +
                "er you need to either install it yourself or request your administrator do it be" +
                "fore you can complete your PriviTec installation. Please record the details of m" +
                "issing modules, have these installed, and try again.";
            this.descriptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // availableLabel
            // 
            this.availableLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.availableLabel.Location = new System.Drawing.Point(8, 160);
            this.availableLabel.Name = "availableLabel";
            this.availableLabel.Size = new System.Drawing.Size(64, 16);
            this.availableLabel.TabIndex = 2;
            this.availableLabel.Text = "Available";
            // 
            // moduleLabel
            // 
            this.moduleLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.moduleLabel.Location = new System.Drawing.Point(88, 160);
            this.moduleLabel.Name = "moduleLabel";
            this.moduleLabel.Size = new System.Drawing.Size(56, 16);
            this.moduleLabel.TabIndex = 3;
            this.moduleLabel.Text = "Module";
            // 
            // moduleDescriptionLabel
            // 
            this.moduleDescriptionLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.moduleDescriptionLabel.Location = new System.Drawing.Point(192, 160);
            this.moduleDescriptionLabel.Name = "moduleDescriptionLabel";
            this.moduleDescriptionLabel.Size = new System.Drawing.Size(88, 16);
            this.moduleDescriptionLabel.TabIndex = 4;
            this.moduleDescriptionLabel.Text = "Description";
            // 
            // cgiModuleLabel
            // 
            this.cgiModuleLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cgiModuleLabel.Location = new System.Drawing.Point(88, 200);
            this.cgiModuleLabel.Name = "cgiModuleLabel";
            this.cgiModuleLabel.Size = new System.Drawing.Size(56, 23);
            this.cgiModuleLabel.TabIndex = 5;
            this.cgiModuleLabel.Text = "CGI";
            // 
            // cgiModuleAvailablePictureBox
            // 
            this.cgiModuleAvailablePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("cgiModuleAvailablePictureBox.Image")));
            this.cgiModuleAvailablePictureBox.Location = new System.Drawing.Point(24, 200);
            this.cgiModuleAvailablePictureBox.Name = "cgiModuleAvailablePictureBox";
            this.cgiModuleAvailablePictureBox.Size = new System.Drawing.Size(32, 24);
            this.cgiModuleAvailablePictureBox.TabIndex = 6;
            this.cgiModuleAvailablePictureBox.TabStop = false;
            // 
            // cgiModuleUnavailablePictureBox
            // 
            this.cgiModuleUnavailablePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("cgiModuleUnavailablePictureBox.Image")));
            this.cgiModuleUnavailablePictureBox.Location = new System.Drawing.Point(24, 200);
            this.cgiModuleUnavailablePictureBox.Name = "cgiModuleUnavailablePictureBox";
            this.cgiModuleUnavailablePictureBox.Size = new System.Drawing.Size(32, 24);
            this.cgiModuleUnavailablePictureBox.TabIndex = 7;
            this.cgiModuleUnavailablePictureBox.TabStop = false;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(192, 200);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(352, 31);
            this.label1.TabIndex = 8;
            this.label1.Text = "Required web server common gateway interface support.";
            // 
            // dbiModuleLabel
            // 
            this.dbiModuleLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dbiModuleLabel.Location = new System.Drawing.Point(88, 240);
            this.dbiModuleLabel.Name = "dbiModuleLabel";
            this.dbiModuleLabel.Size = new System.Drawing.Size(32, 23);
            this.dbiModuleLabel.TabIndex = 9;
            this.dbiModuleLabel.Text = "DBI";
            // 
            // dbiModuleDescriptionLabel
            // 
            this.dbiModuleDescriptionLabel.Location = new System.Drawing.Point(192, 240);
            this.dbiModuleDescriptionLabel.Name = "dbiModuleDescriptionLabel";
            this.dbiModuleDescriptionLabel.Size = new System.Drawing.Size(352, 23);
            this.dbiModuleDescriptionLabel.TabIndex = 10;
            this.dbiModuleDescriptionLabel.Text = "Required database interface support.";
            // 
            // dbiModuleAvailablePictureBox
            // 
            this.dbiModuleAvailablePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("dbiModuleAvailablePictureBox.Image")));
            this.dbiModuleAvailablePictureBox.Location = new System.Drawing.Point(24, 240);
            this.dbiModuleAvailablePictureBox.Name = "dbiModuleAvailablePictureBox";
            this.dbiModuleAvailablePictureBox.Size = new System.Drawing.Size(24, 24);
            this.dbiModuleAvailablePictureBox.TabIndex = 11;
            this.dbiModuleAvailablePictureBox.TabStop = false;
            // 
            // dbiModuleUnavailablePictureBox
            // 
            this.dbiModuleUnavailablePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("dbiModuleUnavailablePictureBox.Image")));
            this.dbiModuleUnavailablePictureBox.Location = new System.Drawing.Point(24, 240);
            this.dbiModuleUnavailablePictureBox.Name = "dbiModuleUnavailablePictureBox";
            this.dbiModuleUnavailablePictureBox.Size = new System.Drawing.Size(32, 24);
            this.dbiModuleUnavailablePictureBox.TabIndex = 12;
            this.dbiModuleUnavailablePictureBox.TabStop = false;
            // 
            // mailMailerPerlModuleLabel
            // 
            this.mailMailerPerlModuleLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.mailMailerPerlModuleLabel.Location = new System.Drawing.Point(88, 280);
            this.mailMailerPerlModuleLabel.Name = "mailMailerPerlModuleLabel";
            this.mailMailerPerlModuleLabel.Size = new System.Drawing.Size(80, 23);
            this.mailMailerPerlModuleLabel.TabIndex = 13;
            this.mailMailerPerlModuleLabel.Text = "Mail::Mailer";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(192, 280);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(352, 32);
            this.label2.TabIndex = 14;
            this.label2.Text = "Required email support bundled in Mailtools perl distribution.";
            // 
            // mailMailerModuleAvailablePictureBox
            // 
            this.mailMailerModuleAvailablePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("mailMailerModuleAvailablePictureBox.Image")));
            this.mailMailerModuleAvailablePictureBox.Location = new System.Drawing.Point(24, 280);
            this.mailMailerModuleAvailablePictureBox.Name = "mailMailerModuleAvailablePictureBox";
            this.mailMailerModuleAvailablePictureBox.Size = new System.Drawing.Size(32, 24);
            this.mailMailerModuleAvailablePictureBox.TabIndex = 15;
            this.mailMailerModuleAvailablePictureBox.TabStop = false;
            // 
            // mailMailerModuleUnavailablePictureBox
            // 
            this.mailMailerModuleUnavailablePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("mailMailerModuleUnavailablePictureBox.Image")));
            this.mailMailerModuleUnavailablePictureBox.Location = new System.Drawing.Point(24, 280);
            this.mailMailerModuleUnavailablePictureBox.Name = "mailMailerModuleUnavailablePictureBox";
            this.mailMailerModuleUnavailablePictureBox.Size = new System.Drawing.Size(32, 24);
            this.mailMailerModuleUnavailablePictureBox.TabIndex = 16;
            this.mailMailerModuleUnavailablePictureBox.TabStop = false;
            // 
            // timeLocalModuleLabel
            // 
            this.timeLocalModuleLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.timeLocalModuleLabel.Location = new System.Drawing.Point(88, 320);
            this.timeLocalModuleLabel.Name = "timeLocalModuleLabel";
            this.timeLocalModuleLabel.Size = new System.Drawing.Size(80, 23);
            this.timeLocalModuleLabel.TabIndex = 17;
            this.timeLocalModuleLabel.Text = "Time::Local";
            // 
            // timeLocalModuleDescriptionLabel
            // 
            this.timeLocalModuleDescriptionLabel.Location = new System.Drawing.Point(192, 320);
            this.timeLocalModuleDescriptionLabel.Name = "timeLocalModuleDescriptionLabel";
            this.timeLocalModuleDescriptionLabel.Size = new System.Drawing.Size(352, 23);
            this.timeLocalModuleDescriptionLabel.TabIndex = 18;
            this.timeLocalModuleDescriptionLabel.Text = "Required date / time support.";
            // 
            // timeLocalModuleAvailablePictureBox
            // 
            this.timeLocalModuleAvailablePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("timeLocalModuleAvailablePictureBox.Image")));
            this.timeLocalModuleAvailablePictureBox.Location = new System.Drawing.Point(24, 320);
            this.timeLocalModuleAvailablePictureBox.Name = "timeLocalModuleAvailablePictureBox";
            this.timeLocalModuleAvailablePictureBox.Size = new System.Drawing.Size(32, 24);
            this.timeLocalModuleAvailablePictureBox.TabIndex = 19;
            this.timeLocalModuleAvailablePictureBox.TabStop = false;
            // 
            // timeLocalModuleUnavailablePictureBox
            // 
            this.timeLocalModuleUnavailablePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("timeLocalModuleUnavailablePictureBox.Image")));
            this.timeLocalModuleUnavailablePictureBox.Location = new System.Drawing.Point(24, 320);
            this.timeLocalModuleUnavailablePictureBox.Name = "timeLocalModuleUnavailablePictureBox";
            this.timeLocalModuleUnavailablePictureBox.Size = new System.Drawing.Size(32, 24);
            this.timeLocalModuleUnavailablePictureBox.TabIndex = 20;
            this.timeLocalModuleUnavailablePictureBox.TabStop = false;
            // 
            // mimeBase64Label
            // 
            this.mimeBase64Label.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.mimeBase64Label.Location = new System.Drawing.Point(88, 360);
            this.mimeBase64Label.Name = "mimeBase64Label";
            this.mimeBase64Label.Size = new System.Drawing.Size(96, 23);
            this.mimeBase64Label.TabIndex = 21;
            this.mimeBase64Label.Text = "MIME::Base64";
            // 
            // mimeBase64DescriptionLabel
            // 
            this.mimeBase64DescriptionLabel.Location = new System.Drawing.Point(192, 360);
            this.mimeBase64DescriptionLabel.Name = "mimeBase64DescriptionLabel";
            this.mimeBase64DescriptionLabel.Size = new System.Drawing.Size(352, 32);
            this.mimeBase64DescriptionLabel.TabIndex = 22;
            this.mimeBase64DescriptionLabel.Text = "Required MIME base 64 content type support.";
            // 
            // mimeBase64ModuleAvailablePictureBox
            // 
            this.mimeBase64ModuleAvailablePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("mimeBase64ModuleAvailablePictureBox.Image")));
            this.mimeBase64ModuleAvailablePictureBox.Location = new System.Drawing.Point(24, 360);
            this.mimeBase64ModuleAvailablePictureBox.Name = "mimeBase64ModuleAvailablePictureBox";
            this.mimeBase64ModuleAvailablePictureBox.Size = new System.Drawing.Size(32, 24);
            this.mimeBase64ModuleAvailablePictureBox.TabIndex = 23;
            this.mimeBase64ModuleAvailablePictureBox.TabStop = false;
            // 
            // mimeBase64ModuleUnavailablePictureBox
            // 
            this.mimeBase64ModuleUnavailablePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("mimeBase64ModuleUnavailablePictureBox.Image")));
            this.mimeBase64ModuleUnavailablePictureBox.Location = new System.Drawing.Point(24, 360);
            this.mimeBase64ModuleUnavailablePictureBox.Name = "mimeBase64ModuleUnavailablePictureBox";
            this.mimeBase64ModuleUnavailablePictureBox.Size = new System.Drawing.Size(32, 24);
            this.mimeBase64ModuleUnavailablePictureBox.TabIndex = 24;
            this.mimeBase64ModuleUnavailablePictureBox.TabStop = false;
            // 
            // dbdCsvModuleLabel
            // 
            this.dbdCsvModuleLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dbdCsvModuleLabel.Location = new System.Drawing.Point(88, 432);
            this.dbdCsvModuleLabel.Name = "dbdCsvModuleLabel";
            this.dbdCsvModuleLabel.Size = new System.Drawing.Size(72, 23);
            this.dbdCsvModuleLabel.TabIndex = 25;
            this.dbdCsvModuleLabel.Text = "DBD::CSV";
            // 
            // dbdCsvDescriptionLabel
            // 
            this.dbdCsvDescriptionLabel.Location = new System.Drawing.Point(192, 432);
            this.dbdCsvDescriptionLabel.Name = "dbdCsvDescriptionLabel";
            this.dbdCsvDescriptionLabel.Size = new System.Drawing.Size(352, 32);
            this.dbdCsvDescriptionLabel.TabIndex = 26;
            this.dbdCsvDescriptionLabel.Text = "Required to use PriviTec with comma separated value file database.";
            this.dbdCsvDescriptionLabel.Click += new System.EventHandler(this.label3_Click);
            // 
            // dbdCsvModuleAvailablePictureBox
            // 
            this.dbdCsvModuleAvailablePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("dbdCsvModuleAvailablePictureBox.Image")));
            this.dbdCsvModuleAvailablePictureBox.Location = new System.Drawing.Point(24, 432);
            this.dbdCsvModuleAvailablePictureBox.Name = "dbdCsvModuleAvailablePictureBox";
            this.dbdCsvModuleAvailablePictureBox.Size = new System.Drawing.Size(32, 24);
            this.dbdCsvModuleAvailablePictureBox.TabIndex = 27;
            this.dbdCsvModuleAvailablePictureBox.TabStop = false;
            // 
            // dbdCsvModuleUnavailablePictureBox
            // 
            this.dbdCsvModuleUnavailablePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("dbdCsvModuleUnavailablePictureBox.Image")));
            this.dbdCsvModuleUnavailablePictureBox.Location = new System.Drawing.Point(24, 432);
            this.dbdCsvModuleUnavailablePictureBox.Name = "dbdCsvModuleUnavailablePictureBox";
            this.dbdCsvModuleUnavailablePictureBox.Size = new System.Drawing.Size(32, 24);
            this.dbdCsvModuleUnavailablePictureBox.TabIndex = 28;
            this.dbdCsvModuleUnavailablePictureBox.TabStop = false;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label3.Location = new System.Drawing.Point(88, 472);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 24);
            this.label3.TabIndex = 29;
            this.label3.Text = "DBD::Mysql";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(192, 472);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(352, 40);
            this.label4.TabIndex = 30;
            this.label4.Text = "Required to use PriviTec with MySQL database.";
            // 
            // dbdMysqlModuleAvailablePictureBox
            // 
            this.dbdMysqlModuleAvailablePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("dbdMysqlModuleAvailablePictureBox.Image")));
            this.dbdMysqlModuleAvailablePictureBox.Location = new System.Drawing.Point(24, 472);
            this.dbdMysqlModuleAvailablePictureBox.Name = "dbdMysqlModuleAvailablePictureBox";
            this.dbdMysqlModuleAvailablePictureBox.Size = new System.Drawing.Size(32, 24);
            this.dbdMysqlModuleAvailablePictureBox.TabIndex = 31;
            this.dbdMysqlModuleAvailablePictureBox.TabStop = false;
            // 
            // dbdMysqlModuleUnavailablePictureBox
            // 
            this.dbdMysqlModuleUnavailablePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("dbdMysqlModuleUnavailablePictureBox.Image")));
            this.dbdMysqlModuleUnavailablePictureBox.Location = new System.Drawing.Point(24, 472);
            this.dbdMysqlModuleUnavailablePictureBox.Name = "dbdMysqlModuleUnavailablePictureBox";
            this.dbdMysqlModuleUnavailablePictureBox.Size = new System.Drawing.Size(32, 24);
            this.dbdMysqlModuleUnavailablePictureBox.TabIndex = 32;
            this.dbdMysqlModuleUnavailablePictureBox.TabStop = false;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(232, 528);
            this.okButton.Name = "okButton";
            this.okButton.TabIndex = 33;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // databaseDriverGroupBox
            // 
            this.databaseDriverGroupBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.databaseDriverGroupBox.Location = new System.Drawing.Point(8, 408);
            this.databaseDriverGroupBox.Name = "databaseDriverGroupBox";
            this.databaseDriverGroupBox.Size = new System.Drawing.Size(544, 112);
            this.databaseDriverGroupBox.TabIndex = 34;
            this.databaseDriverGroupBox.TabStop = false;
            this.databaseDriverGroupBox.Text = "Database Driver Modules";
            // 
            // requiredModulesGroupBox
            // 
            this.requiredModulesGroupBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.requiredModulesGroupBox.Location = new System.Drawing.Point(8, 176);
            this.requiredModulesGroupBox.Name = "requiredModulesGroupBox";
            this.requiredModulesGroupBox.Size = new System.Drawing.Size(544, 224);
            this.requiredModulesGroupBox.TabIndex = 35;
            this.requiredModulesGroupBox.TabStop = false;
            this.requiredModulesGroupBox.Text = "Required Modules";
            // 
            // installMissingPerlModulesLinkLabel
            // 
            this.installMissingPerlModulesLinkLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.installMissingPerlModulesLinkLabel.Location = new System.Drawing.Point(8, 136);
            this.installMissingPerlModulesLinkLabel.Name = "installMissingPerlModulesLinkLabel";
            this.installMissingPerlModulesLinkLabel.Size = new System.Drawing.Size(544, 23);
            this.installMissingPerlModulesLinkLabel.TabIndex = 36;
            this.installMissingPerlModulesLinkLabel.TabStop = true;
            this.installMissingPerlModulesLinkLabel.Text = "How to Install Missing Perl Modules";
            this.installMissingPerlModulesLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.installMissingPerlModulesLinkLabel_LinkClicked);
            // 
            // PerlModuleChecklistForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
            this.ClientSize = new System.Drawing.Size(560, 557);
            this.Controls.Add(this.installMissingPerlModulesLinkLabel);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.dbdMysqlModuleUnavailablePictureBox);
            this.Controls.Add(this.dbdMysqlModuleAvailablePictureBox);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dbdCsvModuleUnavailablePictureBox);
            this.Controls.Add(this.dbdCsvModuleAvailablePictureBox);
            this.Controls.Add(this.dbdCsvDescriptionLabel);
            this.Controls.Add(this.dbdCsvModuleLabel);
            this.Controls.Add(this.mimeBase64ModuleUnavailablePictureBox);
            this.Controls.Add(this.mimeBase64ModuleAvailablePictureBox);
            this.Controls.Add(this.mimeBase64DescriptionLabel);
            this.Controls.Add(this.mimeBase64Label);
            this.Controls.Add(this.timeLocalModuleUnavailablePictureBox);
            this.Controls.Add(this.timeLocalModuleAvailablePictureBox);
            this.Controls.Add(this.timeLocalModuleDescriptionLabel);
            this.Controls.Add(this.timeLocalModuleLabel);
            this.Controls.Add(this.mailMailerModuleUnavailablePictureBox);
            this.Controls.Add(this.mailMailerModuleAvailablePictureBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.mailMailerPerlModuleLabel);
            this.Controls.Add(this.dbiModuleUnavailablePictureBox);
            this.Controls.Add(this.dbiModuleAvailablePictureBox);
            this.Controls.Add(this.dbiModuleDescriptionLabel);
            this.Controls.Add(this.dbiModuleLabel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cgiModuleUnavailablePictureBox);
            this.Controls.Add(this.cgiModuleAvailablePictureBox);
            this.Controls.Add(this.cgiModuleLabel);
            this.Controls.Add(this.moduleDescriptionLabel);
            this.Controls.Add(this.moduleLabel);
            this.Controls.Add(this.availableLabel);
            this.Controls.Add(this.descriptionLabel);
            this.Controls.Add(this.perlModuleChecklistTitleLabel);
            this.Controls.Add(this.databaseDriverGroupBox);
            this.Controls.Add(this.requiredModulesGroupBox);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "PerlModuleChecklistForm";
            this.Text = "PerlModuleChecklistForm";
            this.ResumeLayout(false);

        }
		#endregion
        
        /// <summary>
        /// Attached to the Click event of the CSV description label; the empty body means a click
        /// there has no effect.
        /// </summary>
        private void label3_Click(object sender, System.EventArgs e)
        {
        
        }

        /// <summary>
        /// Each setter maps one module to its picture box pair. They can be called in any order and
        /// repeatedly; the last call for a module wins.
        /// </summary>
        public void setCgiAvailable(bool available)
        {
            setAvailability(cgiModuleAvailablePictureBox, cgiModuleUnavailablePictureBox, available);
        }

        public void setDbiAvailable(bool available)
        {
            setAvailability(dbiModuleAvailablePictureBox, dbiModuleUnavailablePictureBox, available);
        }

        public void setMailMailerAvailable(bool available)
        {
            setAvailability(mailMailerModuleAvailablePictureBox, mailMailerModuleUnavailablePictureBox, available);
        }

        public void setTimeLocalAvailable(bool available)
        {
            setAvailability(timeLocalModuleAvailablePictureBox, timeLocalModuleUnavailablePictureBox, available);
        }

        public void setMimeBase64Available(bool available)
        {
            setAvailability(mimeBase64ModuleAvailablePictureBox, mimeBase64ModuleUnavailablePictureBox, available);
        }

        public void setDbdCsvAvailable(bool available)
        {
            setAvailability(dbdCsvModuleAvailablePictureBox, dbdCsvModuleUnavailablePictureBox, available);
        }

        public void setDbdMysqlAvailable(bool available)
        {
            setAvailability(dbdMysqlModuleAvailablePictureBox, dbdMysqlModuleUnavailablePictureBox, available);
        }
        
        /// <summary>
        /// Setting one box's visibility never depends on the other's current state, so a repeated
        /// call gives the same result. For example, available = false hides the available image and
        /// shows the unavailable one.
        /// </summary>
        private void setAvailability(PictureBox availablePB, PictureBox unavailablePB, bool available)
        {
            if (available)
			{
				availablePB.Show();
				unavailablePB.Hide();
			}
			else
			{
				availablePB.Hide();
				unavailablePB.Show();
			}        
        }

        /// <summary>
        /// Disposing after hiding ends this instance, so a new form must be created to show the
        /// checklist again.
        /// </summary>
        private void okButton_Click(object sender, System.EventArgs e)
        {
            this.Hide();
            this.Dispose();
        }

        private void installMissingPerlModulesLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Starts Internet Explorer by executable name rather than the default browser; where
            // iexplore.exe cannot be started, the address is shown to open by hand.
            try
            {
                // Starts the executable by name, so it depends on iexplore.exe being found on this
                // machine.
                System.Diagnostics.Process.Start("iexplore.exe", "http://www.vendor.example/products/MissingPerlModules.aspx");
            }
            catch (Exception ex)
            {
                // Shown modally with this form as owner, so the checklist is blocked until the
                // message is closed.
                new MessageForm(ex.Message + " Open http://www.vendor.example/products/MissingPerlModules.aspx in your web browser.").ShowDialog(this);
            }
        }
	}
}
