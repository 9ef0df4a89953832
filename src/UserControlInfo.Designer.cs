namespace KonvertorProAvv
{
	partial class UserControlInfo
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
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.buttonUlozitPop = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.progressBar2 = new System.Windows.Forms.ProgressBar();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.label1 = new System.Windows.Forms.Label();
			this.labelPreklad = new System.Windows.Forms.Label();
			this.labelOptimalizaceRadu = new System.Windows.Forms.Label();
			this.buttonOtevritVysledek = new System.Windows.Forms.Button();
			this.labelSestavenRad = new System.Windows.Forms.Label();
			this.labelNactenaData = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBox1.Controls.Add(this.buttonUlozitPop);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.progressBar2);
			this.groupBox1.Controls.Add(this.progressBar1);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.labelPreklad);
			this.groupBox1.Controls.Add(this.labelOptimalizaceRadu);
			this.groupBox1.Controls.Add(this.buttonOtevritVysledek);
			this.groupBox1.Controls.Add(this.labelSestavenRad);
			this.groupBox1.Controls.Add(this.labelNactenaData);
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Margin = new System.Windows.Forms.Padding(0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new System.Windows.Forms.Padding(0);
			this.groupBox1.Size = new System.Drawing.Size(159, 241);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Stav činnosti";
			// 
			// buttonUlozitPop
			// 
			this.buttonUlozitPop.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.buttonUlozitPop.Enabled = false;
			this.buttonUlozitPop.Location = new System.Drawing.Point(3, 183);
			this.buttonUlozitPop.Name = "buttonUlozitPop";
			this.buttonUlozitPop.Size = new System.Drawing.Size(153, 23);
			this.buttonUlozitPop.TabIndex = 9;
			this.buttonUlozitPop.Text = "Uložit sestavený JŘ";
			this.buttonUlozitPop.UseVisualStyleBackColor = true;
			this.buttonUlozitPop.Click += new System.EventHandler(this.ButtonUlozitPopClick);
			// 
			// label2
			// 
			this.label2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.label2.Location = new System.Drawing.Point(3, 140);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(138, 15);
			this.label2.TabIndex = 8;
			this.label2.Text = "Sestavování jízdních řádů:";
			// 
			// progressBar2
			// 
			this.progressBar2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.progressBar2.Location = new System.Drawing.Point(3, 158);
			this.progressBar2.Name = "progressBar2";
			this.progressBar2.Size = new System.Drawing.Size(153, 19);
			this.progressBar2.TabIndex = 7;
			// 
			// progressBar1
			// 
			this.progressBar1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.progressBar1.Location = new System.Drawing.Point(3, 118);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(153, 19);
			this.progressBar1.TabIndex = 6;
			// 
			// label1
			// 
			this.label1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.label1.Location = new System.Drawing.Point(3, 100);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(97, 15);
			this.label1.TabIndex = 5;
			this.label1.Text = "Načítání vlaků:";
			// 
			// labelPreklad
			// 
			this.labelPreklad.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.labelPreklad.ForeColor = System.Drawing.Color.Red;
			this.labelPreklad.Location = new System.Drawing.Point(3, 71);
			this.labelPreklad.Name = "labelPreklad";
			this.labelPreklad.Size = new System.Drawing.Size(153, 16);
			this.labelPreklad.TabIndex = 4;
			this.labelPreklad.Text = "Jízdní řády nepřeloženy";
			// 
			// labelOptimalizaceRadu
			// 
			this.labelOptimalizaceRadu.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.labelOptimalizaceRadu.ForeColor = System.Drawing.Color.Red;
			this.labelOptimalizaceRadu.Location = new System.Drawing.Point(3, 55);
			this.labelOptimalizaceRadu.Name = "labelOptimalizaceRadu";
			this.labelOptimalizaceRadu.Size = new System.Drawing.Size(153, 16);
			this.labelOptimalizaceRadu.TabIndex = 3;
			this.labelOptimalizaceRadu.Text = "Jízdní řády neoptimalizovány";
			// 
			// buttonOtevritVysledek
			// 
			this.buttonOtevritVysledek.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.buttonOtevritVysledek.Enabled = false;
			this.buttonOtevritVysledek.Location = new System.Drawing.Point(3, 210);
			this.buttonOtevritVysledek.Name = "buttonOtevritVysledek";
			this.buttonOtevritVysledek.Size = new System.Drawing.Size(153, 23);
			this.buttonOtevritVysledek.TabIndex = 2;
			this.buttonOtevritVysledek.Text = "Otevřít výsledek";
			this.buttonOtevritVysledek.UseVisualStyleBackColor = true;
			this.buttonOtevritVysledek.Click += new System.EventHandler(this.ButtonOtevritVysledekClick);
			// 
			// labelSestavenRad
			// 
			this.labelSestavenRad.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.labelSestavenRad.ForeColor = System.Drawing.Color.Red;
			this.labelSestavenRad.Location = new System.Drawing.Point(3, 39);
			this.labelSestavenRad.Name = "labelSestavenRad";
			this.labelSestavenRad.Size = new System.Drawing.Size(153, 16);
			this.labelSestavenRad.TabIndex = 1;
			this.labelSestavenRad.Text = "Jízdní řády nevytvořeny";
			// 
			// labelNactenaData
			// 
			this.labelNactenaData.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.labelNactenaData.ForeColor = System.Drawing.Color.Red;
			this.labelNactenaData.Location = new System.Drawing.Point(3, 22);
			this.labelNactenaData.Name = "labelNactenaData";
			this.labelNactenaData.Size = new System.Drawing.Size(153, 17);
			this.labelNactenaData.TabIndex = 0;
			this.labelNactenaData.Text = "Vstupní data nenačtena";
			// 
			// UserControlInfo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox1);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.MinimumSize = new System.Drawing.Size(141, 93);
			this.Name = "UserControlInfo";
			this.Size = new System.Drawing.Size(159, 242);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Button buttonUlozitPop;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.ProgressBar progressBar2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label labelOptimalizaceRadu;
		private System.Windows.Forms.Label labelPreklad;
		private System.Windows.Forms.Button buttonOtevritVysledek;
		private System.Windows.Forms.Label labelSestavenRad;
		private System.Windows.Forms.Label labelNactenaData;
		private System.Windows.Forms.GroupBox groupBox1;
	}
}
