namespace TestTriggerCS
{
    partial class Form1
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
            this.BtnStartTriggerServer = new System.Windows.Forms.Button();
            this.BtnSetSoftwareTrigger = new System.Windows.Forms.Button();
            this.tbIPAddress = new System.Windows.Forms.TextBox();
            this.BtnStopTriggerServer = new System.Windows.Forms.Button();
            this.ListLog = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.BtnGetTriggerInfo = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.BtnGetParamInfo = new System.Windows.Forms.Button();
            this.BtnSetParamInfo = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxParamList = new System.Windows.Forms.ComboBox();
            this.BtnCreateCameraHandle = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.textBoxParamID = new System.Windows.Forms.TextBox();
            this.textBoxParamGain = new System.Windows.Forms.TextBox();
            this.textBoxParamShutter = new System.Windows.Forms.TextBox();
            this.textBoxParamIncrement = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.labelGain = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.BtnGetBright = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnStartTriggerServer
            // 
            this.BtnStartTriggerServer.BackColor = System.Drawing.SystemColors.Control;
            this.BtnStartTriggerServer.Location = new System.Drawing.Point(51, 35);
            this.BtnStartTriggerServer.Name = "BtnStartTriggerServer";
            this.BtnStartTriggerServer.Size = new System.Drawing.Size(204, 23);
            this.BtnStartTriggerServer.TabIndex = 1;
            this.BtnStartTriggerServer.Text = "Start Trigger Server";
            this.BtnStartTriggerServer.UseVisualStyleBackColor = true;
            this.BtnStartTriggerServer.Click += new System.EventHandler(this.BtnStartTriggerServer_Click);
            // 
            // BtnSetSoftwareTrigger
            // 
            this.BtnSetSoftwareTrigger.BackColor = System.Drawing.SystemColors.Control;
            this.BtnSetSoftwareTrigger.Location = new System.Drawing.Point(51, 115);
            this.BtnSetSoftwareTrigger.Name = "BtnSetSoftwareTrigger";
            this.BtnSetSoftwareTrigger.Size = new System.Drawing.Size(204, 23);
            this.BtnSetSoftwareTrigger.TabIndex = 2;
            this.BtnSetSoftwareTrigger.Text = "Set Software Trigger";
            this.BtnSetSoftwareTrigger.UseVisualStyleBackColor = true;
            this.BtnSetSoftwareTrigger.Click += new System.EventHandler(this.BtnSetSoftwareTrigger_Click);
            // 
            // tbIPAddress
            // 
            this.tbIPAddress.Location = new System.Drawing.Point(207, 24);
            this.tbIPAddress.Name = "tbIPAddress";
            this.tbIPAddress.Size = new System.Drawing.Size(126, 21);
            this.tbIPAddress.TabIndex = 4;
            // 
            // BtnStopTriggerServer
            // 
            this.BtnStopTriggerServer.BackColor = System.Drawing.SystemColors.Control;
            this.BtnStopTriggerServer.Location = new System.Drawing.Point(51, 68);
            this.BtnStopTriggerServer.Name = "BtnStopTriggerServer";
            this.BtnStopTriggerServer.Size = new System.Drawing.Size(204, 23);
            this.BtnStopTriggerServer.TabIndex = 5;
            this.BtnStopTriggerServer.Text = "Stop Trigger Server";
            this.BtnStopTriggerServer.UseVisualStyleBackColor = true;
            this.BtnStopTriggerServer.Click += new System.EventHandler(this.BtnStopTriggerServer_Click);
            // 
            // ListLog
            // 
            this.ListLog.BackColor = System.Drawing.SystemColors.Control;
            this.ListLog.Location = new System.Drawing.Point(22, 266);
            this.ListLog.Multiline = true;
            this.ListLog.Name = "ListLog";
            this.ListLog.ReadOnly = true;
            this.ListLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.ListLog.Size = new System.Drawing.Size(314, 272);
            this.ListLog.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(68, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(116, 12);
            this.label1.TabIndex = 6;
            this.label1.Text = "Camera IP Address";
            // 
            // BtnGetTriggerInfo
            // 
            this.BtnGetTriggerInfo.Location = new System.Drawing.Point(63, 31);
            this.BtnGetTriggerInfo.Name = "BtnGetTriggerInfo";
            this.BtnGetTriggerInfo.Size = new System.Drawing.Size(166, 23);
            this.BtnGetTriggerInfo.TabIndex = 7;
            this.BtnGetTriggerInfo.Text = "Get Trigger Info";
            this.BtnGetTriggerInfo.UseVisualStyleBackColor = true;
            this.BtnGetTriggerInfo.Click += new System.EventHandler(this.BtnGetTriggerInfo_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox1.Controls.Add(this.BtnStopTriggerServer);
            this.groupBox1.Controls.Add(this.BtnSetSoftwareTrigger);
            this.groupBox1.Controls.Add(this.BtnStartTriggerServer);
            this.groupBox1.Location = new System.Drawing.Point(22, 93);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(314, 160);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Trigger Server";
            // 
            // BtnGetParamInfo
            // 
            this.BtnGetParamInfo.Location = new System.Drawing.Point(33, 31);
            this.BtnGetParamInfo.Name = "BtnGetParamInfo";
            this.BtnGetParamInfo.Size = new System.Drawing.Size(166, 23);
            this.BtnGetParamInfo.TabIndex = 9;
            this.BtnGetParamInfo.Text = "Get Trigger Param List";
            this.BtnGetParamInfo.UseVisualStyleBackColor = true;
            this.BtnGetParamInfo.Click += new System.EventHandler(this.BtnGetParamInfo_Click);
            // 
            // BtnSetParamInfo
            // 
            this.BtnSetParamInfo.Location = new System.Drawing.Point(33, 242);
            this.BtnSetParamInfo.Name = "BtnSetParamInfo";
            this.BtnSetParamInfo.Size = new System.Drawing.Size(166, 23);
            this.BtnSetParamInfo.TabIndex = 9;
            this.BtnSetParamInfo.Text = "Set Trigger Param Info";
            this.BtnSetParamInfo.UseVisualStyleBackColor = true;
            this.BtnSetParamInfo.Click += new System.EventHandler(this.BtnSetParamInfo_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.groupBox4);
            this.groupBox2.Controls.Add(this.BtnGetTriggerInfo);
            this.groupBox2.Location = new System.Drawing.Point(359, 93);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(299, 397);
            this.groupBox2.TabIndex = 10;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Setup Trigger Info";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.BtnSetParamInfo);
            this.groupBox4.Controls.Add(this.comboBoxParamList);
            this.groupBox4.Controls.Add(this.BtnGetParamInfo);
            this.groupBox4.Location = new System.Drawing.Point(30, 76);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(239, 295);
            this.groupBox4.TabIndex = 16;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Parameter List";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 83);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(87, 12);
            this.label3.TabIndex = 16;
            this.label3.Text = "Parameter List";
            // 
            // comboBoxParamList
            // 
            this.comboBoxParamList.FormattingEnabled = true;
            this.comboBoxParamList.Location = new System.Drawing.Point(114, 79);
            this.comboBoxParamList.Name = "comboBoxParamList";
            this.comboBoxParamList.Size = new System.Drawing.Size(85, 20);
            this.comboBoxParamList.TabIndex = 15;
            this.comboBoxParamList.SelectedIndexChanged += new System.EventHandler(this.comboBoxParamList_SelectedIndexChanged);
            // 
            // BtnCreateCameraHandle
            // 
            this.BtnCreateCameraHandle.Location = new System.Drawing.Point(371, 22);
            this.BtnCreateCameraHandle.Name = "BtnCreateCameraHandle";
            this.BtnCreateCameraHandle.Size = new System.Drawing.Size(195, 23);
            this.BtnCreateCameraHandle.TabIndex = 11;
            this.BtnCreateCameraHandle.Text = "Create Camera Handle";
            this.BtnCreateCameraHandle.UseVisualStyleBackColor = true;
            this.BtnCreateCameraHandle.Click += new System.EventHandler(this.BtnCreateCameraHandle_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.BtnCreateCameraHandle);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.tbIPAddress);
            this.groupBox3.Location = new System.Drawing.Point(22, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(636, 63);
            this.groupBox3.TabIndex = 12;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Camera";
            // 
            // textBoxParamID
            // 
            this.textBoxParamID.Location = new System.Drawing.Point(503, 289);
            this.textBoxParamID.Name = "textBoxParamID";
            this.textBoxParamID.ReadOnly = true;
            this.textBoxParamID.Size = new System.Drawing.Size(85, 21);
            this.textBoxParamID.TabIndex = 13;
            // 
            // textBoxParamGain
            // 
            this.textBoxParamGain.Location = new System.Drawing.Point(503, 316);
            this.textBoxParamGain.Name = "textBoxParamGain";
            this.textBoxParamGain.Size = new System.Drawing.Size(85, 21);
            this.textBoxParamGain.TabIndex = 13;
            // 
            // textBoxParamShutter
            // 
            this.textBoxParamShutter.Location = new System.Drawing.Point(503, 343);
            this.textBoxParamShutter.Name = "textBoxParamShutter";
            this.textBoxParamShutter.Size = new System.Drawing.Size(85, 21);
            this.textBoxParamShutter.TabIndex = 13;
            // 
            // textBoxParamIncrement
            // 
            this.textBoxParamIncrement.Location = new System.Drawing.Point(503, 370);
            this.textBoxParamIncrement.Name = "textBoxParamIncrement";
            this.textBoxParamIncrement.Size = new System.Drawing.Size(85, 21);
            this.textBoxParamIncrement.TabIndex = 13;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(426, 298);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 12);
            this.label2.TabIndex = 14;
            this.label2.Text = "Param ID";
            // 
            // labelGain
            // 
            this.labelGain.AutoSize = true;
            this.labelGain.Location = new System.Drawing.Point(426, 325);
            this.labelGain.Name = "labelGain";
            this.labelGain.Size = new System.Drawing.Size(31, 12);
            this.labelGain.TabIndex = 14;
            this.labelGain.Text = "Gain";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(426, 352);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 12);
            this.label4.TabIndex = 14;
            this.label4.Text = "Shutter";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(426, 379);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(61, 12);
            this.label5.TabIndex = 14;
            this.label5.Text = "Increment";
            // 
            // BtnGetBright
            // 
            this.BtnGetBright.Location = new System.Drawing.Point(422, 505);
            this.BtnGetBright.Name = "BtnGetBright";
            this.BtnGetBright.Size = new System.Drawing.Size(166, 23);
            this.BtnGetBright.TabIndex = 15;
            this.BtnGetBright.Text = "Get Current Brightness";
            this.BtnGetBright.UseVisualStyleBackColor = true;
            this.BtnGetBright.Click += new System.EventHandler(this.BtnGetBright_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(688, 550);
            this.Controls.Add(this.BtnGetBright);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.labelGain);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxParamIncrement);
            this.Controls.Add(this.textBoxParamShutter);
            this.Controls.Add(this.textBoxParamGain);
            this.Controls.Add(this.textBoxParamID);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.ListLog);
            this.Name = "Form1";
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button BtnStartTriggerServer;
        private System.Windows.Forms.Button BtnSetSoftwareTrigger;
        private System.Windows.Forms.TextBox tbIPAddress;
        private System.Windows.Forms.Button BtnStopTriggerServer;
        private System.Windows.Forms.TextBox ListLog;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button BtnGetTriggerInfo;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button BtnGetParamInfo;
        private System.Windows.Forms.Button BtnSetParamInfo;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button BtnCreateCameraHandle;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox textBoxParamID;
        private System.Windows.Forms.TextBox textBoxParamGain;
        private System.Windows.Forms.TextBox textBoxParamShutter;
        private System.Windows.Forms.TextBox textBoxParamIncrement;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelGain;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBoxParamList;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button BtnGetBright;
    }
}
