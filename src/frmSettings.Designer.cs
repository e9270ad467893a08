namespace SpinMyCursor {
    partial class frmSettings {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.lbWarning = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCursorImageFile = new System.Windows.Forms.TextBox();
            this.btnLoadImage = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.trackBar2 = new System.Windows.Forms.TrackBar();
            this.label8 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.numAnimationSpeed = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.numCursorAngle = new System.Windows.Forms.NumericUpDown();
            this.chkFixedCursorAngle = new System.Windows.Forms.CheckBox();
            this.chkOnlyAnimateOnMouseMovement = new System.Windows.Forms.CheckBox();
            this.chkAnimateAlways = new System.Windows.Forms.CheckBox();
            this.chkSkipSetup = new System.Windows.Forms.CheckBox();
            this.chkAutoStart = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAnimationSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCursorAngle)).BeginInit();
            this.SuspendLayout();
            // 
            // lbWarning
            // 
            this.lbWarning.BackColor = System.Drawing.Color.LightYellow;
            this.lbWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbWarning.ForeColor = System.Drawing.Color.DarkRed;
            this.lbWarning.Location = new System.Drawing.Point(0, 0);
            this.lbWarning.Name = "lbWarning";
            this.lbWarning.Size = new System.Drawing.Size(424, 320);
            this.lbWarning.TabIndex = 20;
            this.lbWarning.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbWarning.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(94, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Cursor image file:";
            // 
            // txtCursorImageFile
            // 
            this.txtCursorImageFile.Location = new System.Drawing.Point(12, 30);
            this.txtCursorImageFile.Name = "txtCursorImageFile";
            this.txtCursorImageFile.Size = new System.Drawing.Size(310, 20);
            this.txtCursorImageFile.TabIndex = 1;
            // 
            // btnLoadImage
            // 
            this.btnLoadImage.Location = new System.Drawing.Point(330, 28);
            this.btnLoadImage.Name = "btnLoadImage";
            this.btnLoadImage.Size = new System.Drawing.Size(82, 24);
            this.btnLoadImage.TabIndex = 2;
            this.btnLoadImage.Text = "Load...";
            this.btnLoadImage.Click += new System.EventHandler(this.btnLoadImage_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 70);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Scale:";
            // 
            // trackBar2
            // 
            this.trackBar2.LargeChange = 10;
            this.trackBar2.Location = new System.Drawing.Point(110, 62);
            this.trackBar2.Maximum = 1000;
            this.trackBar2.Minimum = 1;
            this.trackBar2.Name = "trackBar2";
            this.trackBar2.Size = new System.Drawing.Size(240, 45);
            this.trackBar2.TabIndex = 4;
            this.trackBar2.TickFrequency = 50;
            this.trackBar2.Value = 100;
            this.trackBar2.ValueChanged += new System.EventHandler(this.trackBar2_ValueChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(360, 70);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(33, 13);
            this.label8.TabIndex = 5;
            this.label8.Text = "100%";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 120);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Transparency:";
            // 
            // trackBar1
            // 
            this.trackBar1.Location = new System.Drawing.Point(110, 112);
            this.trackBar1.Maximum = 100;
            this.trackBar1.Minimum = 10;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(240, 45);
            this.trackBar1.TabIndex = 7;
            this.trackBar1.TickFrequency = 10;
            this.trackBar1.Value = 80;
            this.trackBar1.ValueChanged += new System.EventHandler(this.trackBar1_ValueChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(360, 120);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(27, 13);
            this.label7.TabIndex = 8;
            this.label7.Text = "80%";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 170);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(116, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Animation speed (ms):";
            // 
            // numAnimationSpeed
            // 
            this.numAnimationSpeed.Location = new System.Drawing.Point(160, 168);
            this.numAnimationSpeed.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numAnimationSpeed.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numAnimationSpeed.Name = "numAnimationSpeed";
            this.numAnimationSpeed.Size = new System.Drawing.Size(80, 20);
            this.numAnimationSpeed.TabIndex = 10;
            this.numAnimationSpeed.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 200);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(89, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "Angle (degrees):";
            // 
            // numCursorAngle
            // 
            this.numCursorAngle.Location = new System.Drawing.Point(160, 198);
            this.numCursorAngle.Maximum = new decimal(new int[] {
            359,
            0,
            0,
            0});
            this.numCursorAngle.Name = "numCursorAngle";
            this.numCursorAngle.Size = new System.Drawing.Size(80, 20);
            this.numCursorAngle.TabIndex = 12;
            // 
            // chkFixedCursorAngle
            // 
            this.chkFixedCursorAngle.AutoSize = true;
            this.chkFixedCursorAngle.Location = new System.Drawing.Point(12, 232);
            this.chkFixedCursorAngle.Name = "chkFixedCursorAngle";
            this.chkFixedCursorAngle.Size = new System.Drawing.Size(113, 17);
            this.chkFixedCursorAngle.TabIndex = 13;
            this.chkFixedCursorAngle.Text = "Fixed cursor angle";
            // 
            // chkOnlyAnimateOnMouseMovement
            // 
            this.chkOnlyAnimateOnMouseMovement.AutoSize = true;
            this.chkOnlyAnimateOnMouseMovement.Location = new System.Drawing.Point(12, 257);
            this.chkOnlyAnimateOnMouseMovement.Name = "chkOnlyAnimateOnMouseMovement";
            this.chkOnlyAnimateOnMouseMovement.Size = new System.Drawing.Size(184, 17);
            this.chkOnlyAnimateOnMouseMovement.TabIndex = 14;
            this.chkOnlyAnimateOnMouseMovement.Text = "Only animate on mouse movement";
            // 
            // chkAnimateAlways
            // 
            this.chkAnimateAlways.AutoSize = true;
            this.chkAnimateAlways.Location = new System.Drawing.Point(12, 282);
            this.chkAnimateAlways.Name = "chkAnimateAlways";
            this.chkAnimateAlways.Size = new System.Drawing.Size(97, 17);
            this.chkAnimateAlways.TabIndex = 15;
            this.chkAnimateAlways.Text = "Animate always";
            // 
            // chkSkipSetup
            // 
            this.chkSkipSetup.AutoSize = true;
            this.chkSkipSetup.Location = new System.Drawing.Point(12, 307);
            this.chkSkipSetup.Name = "chkSkipSetup";
            this.chkSkipSetup.Size = new System.Drawing.Size(176, 17);
            this.chkSkipSetup.TabIndex = 16;
            this.chkSkipSetup.Text = "Don\'t show this window at start";
            // 
            // chkAutoStart
            // 
            this.chkAutoStart.AutoSize = true;
            this.chkAutoStart.Location = new System.Drawing.Point(12, 332);
            this.chkAutoStart.Name = "chkAutoStart";
            this.chkAutoStart.Size = new System.Drawing.Size(117, 17);
            this.chkAutoStart.TabIndex = 17;
            this.chkAutoStart.Text = "Start with Windows";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(330, 362);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(82, 26);
            this.btnSave.TabIndex = 18;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Images|*.gif;*.png;*.bmp;*.jpg;*.jpeg;*.ico|All files|*.*";
            this.openFileDialog1.Title = "Load cursor image";
            // 
            // frmSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 400);
            this.Controls.Add(this.lbWarning);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtCursorImageFile);
            this.Controls.Add(this.btnLoadImage);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.trackBar2);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.trackBar1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.numAnimationSpeed);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.numCursorAngle);
            this.Controls.Add(this.chkFixedCursorAngle);
            this.Controls.Add(this.chkOnlyAnimateOnMouseMovement);
            this.Controls.Add(this.chkAnimateAlways);
            this.Controls.Add(this.chkSkipSetup);
            this.Controls.Add(this.chkAutoStart);
            this.Controls.Add(this.btnSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SpinMyCursor - Settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSettings_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.trackBar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAnimationSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCursorAngle)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbWarning;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtCursorImageFile;
        private System.Windows.Forms.Button btnLoadImage;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TrackBar trackBar2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TrackBar trackBar1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numAnimationSpeed;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown numCursorAngle;
        private System.Windows.Forms.CheckBox chkFixedCursorAngle;
        private System.Windows.Forms.CheckBox chkOnlyAnimateOnMouseMovement;
        private System.Windows.Forms.CheckBox chkAnimateAlways;
        private System.Windows.Forms.CheckBox chkSkipSetup;
        private System.Windows.Forms.CheckBox chkAutoStart;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
