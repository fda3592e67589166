namespace DrawTools
{
    partial class frm9005_SetupPolyLine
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm9005_SetupPolyLine));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.nudWidth = new System.Windows.Forms.NumericUpDown();
            this.cmbLineKado = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbEndCap = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbStartCap = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbLineWidth = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.colorPicker1 = new Pickers.ColorPicker();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbLineType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.cmCurveType = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.chkPatOnOff = new System.Windows.Forms.CheckBox();
            this.hatchStylePicker1 = new Com.Windows.Forms.HatchStylePicker();
            this.label8 = new System.Windows.Forms.Label();
            this.colorPicker2 = new Pickers.ColorPicker();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudWidth)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkPatOnOff);
            this.groupBox1.Controls.Add(this.hatchStylePicker1);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.colorPicker2);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.colorPicker1);
            this.groupBox1.Controls.Add(this.cmCurveType);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.nudWidth);
            this.groupBox1.Controls.Add(this.cmbLineKado);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.cmbEndCap);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.cmbStartCap);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.cmbLineWidth);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cmbLineType);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(4, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(481, 167);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "直線の設定";
            // 
            // nudWidth
            // 
            this.nudWidth.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.nudWidth.Increment = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nudWidth.Location = new System.Drawing.Point(191, 51);
            this.nudWidth.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.nudWidth.Name = "nudWidth";
            this.nudWidth.Size = new System.Drawing.Size(46, 19);
            this.nudWidth.TabIndex = 19;
            this.nudWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudWidth.Value = new decimal(new int[] {
            22,
            0,
            0,
            0});
            // 
            // cmbLineKado
            // 
            this.cmbLineKado.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLineKado.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmbLineKado.FormattingEnabled = true;
            this.cmbLineKado.Location = new System.Drawing.Point(64, 141);
            this.cmbLineKado.Name = "cmbLineKado";
            this.cmbLineKado.Size = new System.Drawing.Size(121, 20);
            this.cmbLineKado.TabIndex = 18;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.Location = new System.Drawing.Point(13, 141);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 18);
            this.label6.TabIndex = 17;
            this.label6.Text = "角種類：";
            // 
            // cmbEndCap
            // 
            this.cmbEndCap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEndCap.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmbEndCap.FormattingEnabled = true;
            this.cmbEndCap.Location = new System.Drawing.Point(326, 106);
            this.cmbEndCap.Name = "cmbEndCap";
            this.cmbEndCap.Size = new System.Drawing.Size(121, 20);
            this.cmbEndCap.TabIndex = 16;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(273, 106);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 18);
            this.label5.TabIndex = 15;
            this.label5.Text = "終\u3000点：";
            // 
            // cmbStartCap
            // 
            this.cmbStartCap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStartCap.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmbStartCap.FormattingEnabled = true;
            this.cmbStartCap.Location = new System.Drawing.Point(64, 106);
            this.cmbStartCap.Name = "cmbStartCap";
            this.cmbStartCap.Size = new System.Drawing.Size(121, 20);
            this.cmbStartCap.TabIndex = 14;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(13, 106);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 18);
            this.label4.TabIndex = 13;
            this.label4.Text = "始\u3000点：";
            // 
            // cmbLineWidth
            // 
            this.cmbLineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLineWidth.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmbLineWidth.FormattingEnabled = true;
            this.cmbLineWidth.Location = new System.Drawing.Point(64, 51);
            this.cmbLineWidth.Name = "cmbLineWidth";
            this.cmbLineWidth.Size = new System.Drawing.Size(121, 20);
            this.cmbLineWidth.TabIndex = 9;
            this.cmbLineWidth.SelectedIndexChanged += new System.EventHandler(this.cmbLineWidth_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(13, 53);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 18);
            this.label3.TabIndex = 12;
            this.label3.Text = "線太さ：";
            // 
            // colorPicker1
            // 
            this.colorPicker1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.colorPicker1.Location = new System.Drawing.Point(337, 21);
            this.colorPicker1.Name = "colorPicker1";
            this.colorPicker1.Size = new System.Drawing.Size(110, 19);
            this.colorPicker1.TabIndex = 7;
            this.colorPicker1.Value = System.Drawing.Color.Red;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(254, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 18);
            this.label2.TabIndex = 11;
            this.label2.Text = "線\u3000\u3000\u3000\u3000色：";
            // 
            // cmbLineType
            // 
            this.cmbLineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLineType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmbLineType.FormattingEnabled = true;
            this.cmbLineType.Location = new System.Drawing.Point(64, 17);
            this.cmbLineType.Name = "cmbLineType";
            this.cmbLineType.Size = new System.Drawing.Size(121, 20);
            this.cmbLineType.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(13, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 18);
            this.label1.TabIndex = 10;
            this.label1.Text = "線\u3000種：";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(356, 177);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(129, 34);
            this.button2.TabIndex = 15;
            this.button2.Text = "キャンセル";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(221, 177);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(129, 34);
            this.button1.TabIndex = 14;
            this.button1.Text = "設\u3000定";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // cmCurveType
            // 
            this.cmCurveType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmCurveType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmCurveType.FormattingEnabled = true;
            this.cmCurveType.Location = new System.Drawing.Point(326, 136);
            this.cmCurveType.Name = "cmCurveType";
            this.cmCurveType.Size = new System.Drawing.Size(121, 20);
            this.cmCurveType.TabIndex = 21;
            this.cmCurveType.SelectedIndexChanged += new System.EventHandler(this.cmCurveType_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label7.Location = new System.Drawing.Point(273, 136);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(56, 18);
            this.label7.TabIndex = 20;
            this.label7.Text = "カーブ：";
            // 
            // chkPatOnOff
            // 
            this.chkPatOnOff.AutoSize = true;
            this.chkPatOnOff.Location = new System.Drawing.Point(453, 71);
            this.chkPatOnOff.Name = "chkPatOnOff";
            this.chkPatOnOff.Size = new System.Drawing.Size(15, 14);
            this.chkPatOnOff.TabIndex = 29;
            this.chkPatOnOff.UseVisualStyleBackColor = true;
            this.chkPatOnOff.CheckedChanged += new System.EventHandler(this.chkPatOnOff_CheckedChanged);
            // 
            // hatchStylePicker1
            // 
            this.hatchStylePicker1.BackColor = System.Drawing.SystemColors.Window;
            this.hatchStylePicker1.Context = null;
            this.hatchStylePicker1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.hatchStylePicker1.Location = new System.Drawing.Point(337, 68);
            this.hatchStylePicker1.Name = "hatchStylePicker1";
            this.hatchStylePicker1.ReadOnly = false;
            this.hatchStylePicker1.Size = new System.Drawing.Size(110, 19);
            this.hatchStylePicker1.TabIndex = 27;
            this.hatchStylePicker1.Text = "LargeGrid";
            this.hatchStylePicker1.Value = System.Drawing.Drawing2D.HatchStyle.Cross;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label8.Location = new System.Drawing.Point(251, 68);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(92, 18);
            this.label8.TabIndex = 28;
            this.label8.Text = "塗りパターン：";
            // 
            // colorPicker2
            // 
            this.colorPicker2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.colorPicker2.Location = new System.Drawing.Point(337, 43);
            this.colorPicker2.Name = "colorPicker2";
            this.colorPicker2.Size = new System.Drawing.Size(110, 19);
            this.colorPicker2.TabIndex = 25;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label9.Location = new System.Drawing.Point(251, 44);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(92, 18);
            this.label9.TabIndex = 26;
            this.label9.Text = "塗りつぶし色：";
            // 
            // frm9005_SetupPolyLine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(488, 214);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frm9005_SetupPolyLine";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frm9005_SetupPolyLine";
            this.Load += new System.EventHandler(this.frm9005_SetupPolyLine_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudWidth)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.NumericUpDown nudWidth;
        private System.Windows.Forms.ComboBox cmbLineKado;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbEndCap;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbStartCap;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbLineWidth;
        private System.Windows.Forms.Label label3;
        private Pickers.ColorPicker colorPicker1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbLineType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ComboBox cmCurveType;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox chkPatOnOff;
        private Com.Windows.Forms.HatchStylePicker hatchStylePicker1;
        private System.Windows.Forms.Label label8;
        private Pickers.ColorPicker colorPicker2;
        private System.Windows.Forms.Label label9;
    }
}
