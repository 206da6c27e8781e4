namespace NMS_Conflict_Checker
{
    partial class FormMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.listBoxConflict = new System.Windows.Forms.ListBox();
            this.materialSingleLineTextField1 = new MaterialSkin.Controls.MaterialSingleLineTextField();
            this.materialSingleLineTextField2 = new MaterialSkin.Controls.MaterialSingleLineTextField();
            this.buttonCC = new MaterialSkin.Controls.MaterialRaisedButton();
            this.buttonCMPF = new MaterialSkin.Controls.MaterialRaisedButton();
            this.materialSingleLineTextField5 = new MaterialSkin.Controls.MaterialSingleLineTextField();
            this.progressBarMain = new MaterialSkin.Controls.MaterialProgressBar();
            this.listBoxMain = new System.Windows.Forms.ListBox();
            this.labelVersion = new MaterialSkin.Controls.MaterialSingleLineTextField();
            this.buttonOverlay = new MaterialSkin.Controls.MaterialFlatButton();
            this.SuspendLayout();
            // 
            // listBoxConflict
            // 
            this.listBoxConflict.FormattingEnabled = true;
            this.listBoxConflict.Location = new System.Drawing.Point(355, 90);
            this.listBoxConflict.Name = "listBoxConflict";
            this.listBoxConflict.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.listBoxConflict.Size = new System.Drawing.Size(527, 303);
            this.listBoxConflict.TabIndex = 2;
            // 
            // materialSingleLineTextField1
            // 
            this.materialSingleLineTextField1.Depth = 0;
            this.materialSingleLineTextField1.Enabled = false;
            this.materialSingleLineTextField1.Hint = "";
            this.materialSingleLineTextField1.Location = new System.Drawing.Point(355, 64);
            this.materialSingleLineTextField1.MaxLength = 32767;
            this.materialSingleLineTextField1.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialSingleLineTextField1.Name = "materialSingleLineTextField1";
            this.materialSingleLineTextField1.PasswordChar = '\0';
            this.materialSingleLineTextField1.SelectedText = "";
            this.materialSingleLineTextField1.SelectionLength = 0;
            this.materialSingleLineTextField1.SelectionStart = 0;
            this.materialSingleLineTextField1.Size = new System.Drawing.Size(527, 23);
            this.materialSingleLineTextField1.TabIndex = 13;
            this.materialSingleLineTextField1.TabStop = false;
            this.materialSingleLineTextField1.Text = "Conflicting Mods";
            this.materialSingleLineTextField1.UseSystemPasswordChar = false;
            // 
            // materialSingleLineTextField2
            // 
            this.materialSingleLineTextField2.Depth = 0;
            this.materialSingleLineTextField2.Enabled = false;
            this.materialSingleLineTextField2.Hint = "";
            this.materialSingleLineTextField2.Location = new System.Drawing.Point(12, 64);
            this.materialSingleLineTextField2.MaxLength = 32767;
            this.materialSingleLineTextField2.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialSingleLineTextField2.Name = "materialSingleLineTextField2";
            this.materialSingleLineTextField2.PasswordChar = '\0';
            this.materialSingleLineTextField2.SelectedText = "";
            this.materialSingleLineTextField2.SelectionLength = 0;
            this.materialSingleLineTextField2.SelectionStart = 0;
            this.materialSingleLineTextField2.Size = new System.Drawing.Size(337, 23);
            this.materialSingleLineTextField2.TabIndex = 14;
            this.materialSingleLineTextField2.TabStop = false;
            this.materialSingleLineTextField2.Text = "Available Mods";
            this.materialSingleLineTextField2.UseSystemPasswordChar = false;
            // 
            // buttonCC
            // 
            this.buttonCC.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonCC.BackColor = System.Drawing.SystemColors.Window;
            this.buttonCC.Depth = 0;
            this.buttonCC.Icon = null;
            this.buttonCC.Location = new System.Drawing.Point(888, 90);
            this.buttonCC.MouseState = MaterialSkin.MouseState.HOVER;
            this.buttonCC.Name = "buttonCC";
            this.buttonCC.Primary = true;
            this.buttonCC.Size = new System.Drawing.Size(251, 36);
            this.buttonCC.AutoSize = false;
            this.buttonCC.TabIndex = 15;
            this.buttonCC.Text = "run conflict check";
            this.buttonCC.UseVisualStyleBackColor = false;
            this.buttonCC.Click += new System.EventHandler(this.buttonCC_Click);
            // 
            // buttonCMPF
            // 
            this.buttonCMPF.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonCMPF.Depth = 0;
            this.buttonCMPF.Icon = null;
            this.buttonCMPF.Location = new System.Drawing.Point(888, 142);
            this.buttonCMPF.MouseState = MaterialSkin.MouseState.HOVER;
            this.buttonCMPF.Name = "buttonCMPF";
            this.buttonCMPF.Primary = true;
            this.buttonCMPF.Size = new System.Drawing.Size(251, 36);
            this.buttonCMPF.AutoSize = false;
            this.buttonCMPF.TabIndex = 16;
            this.buttonCMPF.Text = "change mod folder path";
            this.buttonCMPF.UseVisualStyleBackColor = true;
            this.buttonCMPF.Click += new System.EventHandler(this.buttonCMPF_Click);
            // 
            // buttonOverlay
            // 
            this.buttonOverlay.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonOverlay.Depth = 0;
            this.buttonOverlay.Enabled = false;
            this.buttonOverlay.Icon = null;
            this.buttonOverlay.Location = new System.Drawing.Point(888, 90);
            this.buttonOverlay.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.buttonOverlay.MouseState = MaterialSkin.MouseState.HOVER;
            this.buttonOverlay.Name = "buttonOverlay";
            this.buttonOverlay.Primary = false;
            this.buttonOverlay.Size = new System.Drawing.Size(251, 36);
            this.buttonOverlay.AutoSize = false;
            this.buttonOverlay.TabIndex = 22;
            this.buttonOverlay.Text = "run conflict check";
            this.buttonOverlay.UseVisualStyleBackColor = true;
            this.buttonOverlay.Visible = false;
            // 
            // materialSingleLineTextField5
            // 
            this.materialSingleLineTextField5.Depth = 0;
            this.materialSingleLineTextField5.Enabled = false;
            this.materialSingleLineTextField5.Hint = "";
            this.materialSingleLineTextField5.Location = new System.Drawing.Point(888, 370);
            this.materialSingleLineTextField5.MaxLength = 32767;
            this.materialSingleLineTextField5.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialSingleLineTextField5.Name = "materialSingleLineTextField5";
            this.materialSingleLineTextField5.PasswordChar = '\0';
            this.materialSingleLineTextField5.SelectedText = "";
            this.materialSingleLineTextField5.SelectionLength = 0;
            this.materialSingleLineTextField5.SelectionStart = 0;
            this.materialSingleLineTextField5.Size = new System.Drawing.Size(254, 23);
            this.materialSingleLineTextField5.TabIndex = 19;
            this.materialSingleLineTextField5.TabStop = false;
            this.materialSingleLineTextField5.Text = "Conflict Checker - By SampleModder";
            this.materialSingleLineTextField5.UseSystemPasswordChar = false;
            // 
            // progressBarMain
            // 
            this.progressBarMain.Depth = 0;
            this.progressBarMain.Location = new System.Drawing.Point(12, 405);
            this.progressBarMain.MouseState = MaterialSkin.MouseState.HOVER;
            this.progressBarMain.Name = "progressBarMain";
            this.progressBarMain.Size = new System.Drawing.Size(1130, 5);
            this.progressBarMain.TabIndex = 20;
            // 
            // listBoxMain
            // 
            this.listBoxMain.FormattingEnabled = true;
            this.listBoxMain.Location = new System.Drawing.Point(12, 90);
            this.listBoxMain.Name = "listBoxMain";
            this.listBoxMain.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.listBoxMain.Size = new System.Drawing.Size(337, 303);
            this.listBoxMain.TabIndex = 0;
            // 
            // labelVersion
            // 
            this.labelVersion.Depth = 0;
            this.labelVersion.Enabled = false;
            this.labelVersion.Hint = "";
            this.labelVersion.Location = new System.Drawing.Point(888, 341);
            this.labelVersion.MaxLength = 32767;
            this.labelVersion.MouseState = MaterialSkin.MouseState.HOVER;
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.PasswordChar = '\0';
            this.labelVersion.SelectedText = "";
            this.labelVersion.SelectionLength = 0;
            this.labelVersion.SelectionStart = 0;
            this.labelVersion.Size = new System.Drawing.Size(254, 23);
            this.labelVersion.TabIndex = 21;
            this.labelVersion.TabStop = false;
            this.labelVersion.Text = "Version x.x";
            this.labelVersion.UseSystemPasswordChar = false;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(1151, 421);
            this.Controls.Add(this.buttonOverlay);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.progressBarMain);
            this.Controls.Add(this.materialSingleLineTextField5);
            this.Controls.Add(this.buttonCMPF);
            this.Controls.Add(this.buttonCC);
            this.Controls.Add(this.materialSingleLineTextField2);
            this.Controls.Add(this.materialSingleLineTextField1);
            this.Controls.Add(this.listBoxConflict);
            this.Controls.Add(this.listBoxMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "NMS Conflict Checker";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.ListBox listBoxConflict;
        private MaterialSkin.Controls.MaterialSingleLineTextField materialSingleLineTextField1;
        private MaterialSkin.Controls.MaterialSingleLineTextField materialSingleLineTextField2;
        private MaterialSkin.Controls.MaterialRaisedButton buttonCC;
        private MaterialSkin.Controls.MaterialRaisedButton buttonCMPF;
        private MaterialSkin.Controls.MaterialSingleLineTextField materialSingleLineTextField5;
        private MaterialSkin.Controls.MaterialProgressBar progressBarMain;
        private System.Windows.Forms.ListBox listBoxMain;
        private MaterialSkin.Controls.MaterialSingleLineTextField labelVersion;
        private MaterialSkin.Controls.MaterialFlatButton buttonOverlay;
    }
}
