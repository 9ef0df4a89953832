namespace KonvertorProAvv
{
	partial class UserControlNastaveniSestavovace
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
			this.checkBoxSestavit = new System.Windows.Forms.CheckBox();
			this.checkBoxOptimalizovat = new System.Windows.Forms.CheckBox();
			this.checkBoxPreklad = new System.Windows.Forms.CheckBox();
			this.checkBoxInfoProOpt = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.checkBoxMib = new System.Windows.Forms.CheckBox();
			this.checkBoxGib = new System.Windows.Forms.CheckBox();
			this.checkBoxEtcs = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// checkBoxSestavit
			// 
			this.checkBoxSestavit.Location = new System.Drawing.Point(0, 2);
			this.checkBoxSestavit.Margin = new System.Windows.Forms.Padding(2);
			this.checkBoxSestavit.Name = "checkBoxSestavit";
			this.checkBoxSestavit.Size = new System.Drawing.Size(151, 16);
			this.checkBoxSestavit.TabIndex = 0;
			this.checkBoxSestavit.Text = "Sestavit jízdní řády";
			this.checkBoxSestavit.UseVisualStyleBackColor = true;
			this.checkBoxSestavit.CheckedChanged += new System.EventHandler(this.CheckBoxSestavitCheckedChanged);
			// 
			// checkBoxOptimalizovat
			// 
			this.checkBoxOptimalizovat.Location = new System.Drawing.Point(0, 59);
			this.checkBoxOptimalizovat.Margin = new System.Windows.Forms.Padding(2);
			this.checkBoxOptimalizovat.Name = "checkBoxOptimalizovat";
			this.checkBoxOptimalizovat.Size = new System.Drawing.Size(151, 31);
			this.checkBoxOptimalizovat.TabIndex = 1;
			this.checkBoxOptimalizovat.Text = "Optimalizovat z hlediska taktových vlaků";
			this.checkBoxOptimalizovat.UseVisualStyleBackColor = true;
			this.checkBoxOptimalizovat.CheckedChanged += new System.EventHandler(this.CheckBoxOptimalizovatCheckedChanged);
			// 
			// checkBoxPreklad
			// 
			this.checkBoxPreklad.Location = new System.Drawing.Point(0, 94);
			this.checkBoxPreklad.Margin = new System.Windows.Forms.Padding(2);
			this.checkBoxPreklad.Name = "checkBoxPreklad";
			this.checkBoxPreklad.Size = new System.Drawing.Size(151, 31);
			this.checkBoxPreklad.TabIndex = 2;
			this.checkBoxPreklad.Text = "Spustit překlad do binární formy";
			this.checkBoxPreklad.UseVisualStyleBackColor = true;
			this.checkBoxPreklad.CheckedChanged += new System.EventHandler(this.CheckBoxPrekladCheckedChanged);
			// 
			// checkBoxInfoProOpt
			// 
			this.checkBoxInfoProOpt.Location = new System.Drawing.Point(0, 23);
			this.checkBoxInfoProOpt.Name = "checkBoxInfoProOpt";
			this.checkBoxInfoProOpt.Size = new System.Drawing.Size(147, 31);
			this.checkBoxInfoProOpt.TabIndex = 3;
			this.checkBoxInfoProOpt.Text = "Použít informace pro optimalizátor";
			this.checkBoxInfoProOpt.UseVisualStyleBackColor = true;
			this.checkBoxInfoProOpt.CheckedChanged += new System.EventHandler(this.CheckBoxInfoProOptCheckedChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(0, 137);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 30);
			this.label1.TabIndex = 4;
			this.label1.Text = "Použít trasy fyzicky vybavené IB:";
			// 
			// checkBoxMib
			// 
			this.checkBoxMib.Location = new System.Drawing.Point(0, 170);
			this.checkBoxMib.Name = "checkBoxMib";
			this.checkBoxMib.Size = new System.Drawing.Size(104, 16);
			this.checkBoxMib.TabIndex = 5;
			this.checkBoxMib.Text = "MIB";
			this.checkBoxMib.UseVisualStyleBackColor = true;
			this.checkBoxMib.CheckedChanged += new System.EventHandler(this.CheckBoxMibCheckedChanged);
			// 
			// checkBoxGib
			// 
			this.checkBoxGib.Location = new System.Drawing.Point(0, 192);
			this.checkBoxGib.Name = "checkBoxGib";
			this.checkBoxGib.Size = new System.Drawing.Size(104, 16);
			this.checkBoxGib.TabIndex = 6;
			this.checkBoxGib.Text = "GIB";
			this.checkBoxGib.UseVisualStyleBackColor = true;
			this.checkBoxGib.CheckedChanged += new System.EventHandler(this.CheckBoxGibCheckedChanged);
			// 
			// checkBoxEtcs
			// 
			this.checkBoxEtcs.Location = new System.Drawing.Point(0, 214);
			this.checkBoxEtcs.Name = "checkBoxEtcs";
			this.checkBoxEtcs.Size = new System.Drawing.Size(104, 20);
			this.checkBoxEtcs.TabIndex = 7;
			this.checkBoxEtcs.Text = "ETCS balízy";
			this.checkBoxEtcs.UseVisualStyleBackColor = true;
			this.checkBoxEtcs.CheckedChanged += new System.EventHandler(this.CheckBoxEtcsCheckedChanged);
			// 
			// UserControlNastaveniSestavovace
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.checkBoxEtcs);
			this.Controls.Add(this.checkBoxGib);
			this.Controls.Add(this.checkBoxMib);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.checkBoxInfoProOpt);
			this.Controls.Add(this.checkBoxPreklad);
			this.Controls.Add(this.checkBoxOptimalizovat);
			this.Controls.Add(this.checkBoxSestavit);
			this.Margin = new System.Windows.Forms.Padding(2);
			this.MinimumSize = new System.Drawing.Size(147, 235);
			this.Name = "UserControlNastaveniSestavovace";
			this.Size = new System.Drawing.Size(147, 235);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.CheckBox checkBoxEtcs;
		private System.Windows.Forms.CheckBox checkBoxGib;
		private System.Windows.Forms.CheckBox checkBoxMib;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox checkBoxSestavit;
		private System.Windows.Forms.CheckBox checkBoxInfoProOpt;
		private System.Windows.Forms.CheckBox checkBoxOptimalizovat;
		private System.Windows.Forms.CheckBox checkBoxPreklad;
	}
}
