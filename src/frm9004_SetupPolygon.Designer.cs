using System.Windows.Forms;

namespace DrawTools
{
	public partial class frm9004_SetupPolygon : System.Windows.Forms.Form
	{
		//フォームがコンポーネントの一覧に後処理を実行するために
		//dispose をオーバーライドします。
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//Windows フォーム デザイナで必要です。
		private System.ComponentModel.IContainer components;

		//メモ : 以下のプロシージャは Windows フォーム デザイナで必要です。
		//Windows フォーム デザイナを使用して変更できます。  
		//コード エディタを使って変更しないでください。
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm9004_SetupPolygon));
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
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.nudWidth).BeginInit();
			this.SuspendLayout();
			//
			//groupBox1
			//
			this.groupBox1.Controls.Add(this.nudWidth);
			this.groupBox1.Controls.Add(this.cmbLineKado);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.cmbEndCap);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.cmbStartCap);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.cmbLineWidth);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.colorPicker1);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.cmbLineType);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Location = new System.Drawing.Point(4, 4);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(417, 167);
			this.groupBox1.TabIndex = 10;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "直線の設定";
			//
			//nudWidth
			//
			this.nudWidth.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.nudWidth.Increment = new decimal(new int[] {
		2,
		0,
		0,
		0
		});
			this.nudWidth.Location = new System.Drawing.Point(191, 51);
			this.nudWidth.Maximum = new decimal(new int[] {
		300,
		0,
		0,
		0
		});
			this.nudWidth.Name = "nudWidth";
			this.nudWidth.Size = new System.Drawing.Size(60, 19);
			this.nudWidth.TabIndex = 19;
			this.nudWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudWidth.Value = new decimal(new int[] {
		22,
		0,
		0,
		0
		});
			//
			//cmbLineKado
			//
			this.cmbLineKado.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbLineKado.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmbLineKado.FormattingEnabled = true;
			this.cmbLineKado.Location = new System.Drawing.Point(64, 125);
			this.cmbLineKado.Name = "cmbLineKado";
			this.cmbLineKado.Size = new System.Drawing.Size(121, 20);
			this.cmbLineKado.TabIndex = 18;
			//
			//label6
			//
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("メイリオ", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)128);
			this.label6.Location = new System.Drawing.Point(13, 125);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(56, 18);
			this.label6.TabIndex = 17;
			this.label6.Text = "角種類：";
			//
			//cmbEndCap
			//
			this.cmbEndCap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbEndCap.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmbEndCap.FormattingEnabled = true;
			this.cmbEndCap.Location = new System.Drawing.Point(277, 90);
			this.cmbEndCap.Name = "cmbEndCap";
			this.cmbEndCap.Size = new System.Drawing.Size(121, 20);
			this.cmbEndCap.TabIndex = 16;
			//
			//label5
			//
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("メイリオ", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)128);
			this.label5.Location = new System.Drawing.Point(226, 90);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(56, 18);
			this.label5.TabIndex = 15;
			this.label5.Text = "終　点：";
			//
			//cmbStartCap
			//
			this.cmbStartCap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbStartCap.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmbStartCap.FormattingEnabled = true;
			this.cmbStartCap.Location = new System.Drawing.Point(64, 90);
			this.cmbStartCap.Name = "cmbStartCap";
			this.cmbStartCap.Size = new System.Drawing.Size(121, 20);
			this.cmbStartCap.TabIndex = 14;
			//
			//label4
			//
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("メイリオ", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)128);
			this.label4.Location = new System.Drawing.Point(13, 90);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(56, 18);
			this.label4.TabIndex = 13;
			this.label4.Text = "始　点：";
			//
			//cmbLineWidth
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
			//label3
			//
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("メイリオ", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)128);
			this.label3.Location = new System.Drawing.Point(13, 53);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(56, 18);
			this.label3.TabIndex = 12;
			this.label3.Text = "線太さ：";
			//
			//colorPicker1
			//
			this.colorPicker1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.colorPicker1.Location = new System.Drawing.Point(288, 16);
			this.colorPicker1.Name = "colorPicker1";
			this.colorPicker1.Size = new System.Drawing.Size(110, 19);
			this.colorPicker1.TabIndex = 7;
			this.colorPicker1.Value = System.Drawing.Color.Red;
			//
			//label2
			//
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("メイリオ", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)128);
			this.label2.Location = new System.Drawing.Point(226, 17);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(56, 18);
			this.label2.TabIndex = 11;
			this.label2.Text = "線　色：";
			//
			//cmbLineType
			//
			this.cmbLineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbLineType.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmbLineType.FormattingEnabled = true;
			this.cmbLineType.Location = new System.Drawing.Point(64, 17);
			this.cmbLineType.Name = "cmbLineType";
			this.cmbLineType.Size = new System.Drawing.Size(121, 20);
			this.cmbLineType.TabIndex = 8;
			//
			//label1
			//
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("メイリオ", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)128);
			this.label1.Location = new System.Drawing.Point(13, 19);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 18);
			this.label1.TabIndex = 10;
			this.label1.Text = "線　種：";
			//
			//button2
			//
			this.button2.Location = new System.Drawing.Point(292, 177);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(129, 34);
			this.button2.TabIndex = 12;
			this.button2.Text = "キャンセル";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			//
			//button1
			//
			this.button1.Location = new System.Drawing.Point(157, 177);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(129, 34);
			this.button1.TabIndex = 11;
			this.button1.Text = "設　定";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			//
			//frm9004_SetupPolygon
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 12.0F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(424, 214);
			this.ControlBox = false;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frm9004_SetupPolygon";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "frm9004_SetupPolygon";
			this.Load += new System.EventHandler(this.frm9004_SetupPolygon_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.nudWidth).EndInit();
			this.ResumeLayout(false);

		}
		private GroupBox groupBox1;
		private NumericUpDown nudWidth;
		private ComboBox cmbLineKado;
		private Label label6;
		private ComboBox cmbEndCap;
		private Label label5;
		private ComboBox cmbStartCap;
		private Label label4;
		private ComboBox cmbLineWidth;
		private Label label3;
		private Pickers.ColorPicker colorPicker1;
		private Label label2;
		private ComboBox cmbLineType;
		private Label label1;
		private Button button2;
		private Button button1;
	}
}
