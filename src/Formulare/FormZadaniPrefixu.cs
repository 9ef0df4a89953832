/*
 * Asks for a train number mask through a static ShowDialog that creates, shows and disposes a
 * fresh instance. It then returns the button choice and the text that the click handlers stored in
 * static fields.
 */
using System;
using System.Windows.Forms;

namespace KonvertorProAvv
{
	/// <summary>
	/// Zadání masky čísel vlaků, znak * zastupuje libovolnou číslici.
	/// </summary>
	public class FormZadaniPrefixu : Form
	{
		private static DialogResult dR;
		private static string maska;
		private static FormZadaniPrefixu instance;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBoxMaska;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonStorno;

		private FormZadaniPrefixu()
		{
			InitializeComponent();

			dR = DialogResult.Cancel;
		}

		/// <summary>
		/// Zobrazí dialogové okno a vrátí volbu uživatele a zadanou masku.
		/// </summary>
		public static DialogResult ShowDialog(out string prefix)
		{
			// Reset before each run, so a cancel returns an empty mask rather than the previous
			// entry.
			maska = string.Empty;
			instance = new FormZadaniPrefixu();
			instance.ShowDialog();
			instance.Dispose();
			prefix = maska;
			return dR;
		}

		private void ButtonOkClick(object sender, EventArgs e)
		{
			dR = DialogResult.OK;
			// The text is returned exactly as typed; this form does not check it against any
			// pattern.
			maska = textBoxMaska.Text;
			instance.Close();
		}

		private void ButtonStornoClick(object sender, EventArgs e)
		{
			dR = DialogResult.Cancel;
			instance.Close();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.textBoxMaska = new System.Windows.Forms.TextBox();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonStorno = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(200, 30);
			this.label1.TabIndex = 0;
			this.label1.Text = "Maska čísla vlaku (* zastupuje libovolnou číslici):";
			// 
			// textBoxMaska
			// 
			this.textBoxMaska.Location = new System.Drawing.Point(12, 42);
			this.textBoxMaska.Name = "textBoxMaska";
			this.textBoxMaska.Size = new System.Drawing.Size(200, 20);
			this.textBoxMaska.TabIndex = 1;
			// 
			// buttonOk
			// 
			this.buttonOk.Location = new System.Drawing.Point(12, 72);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(75, 23);
			this.buttonOk.TabIndex = 2;
			this.buttonOk.Text = "OK";
			this.buttonOk.UseVisualStyleBackColor = true;
			this.buttonOk.Click += new System.EventHandler(this.ButtonOkClick);
			// 
			// buttonStorno
			// 
			this.buttonStorno.Location = new System.Drawing.Point(137, 72);
			this.buttonStorno.Name = "buttonStorno";
			this.buttonStorno.Size = new System.Drawing.Size(75, 23);
			this.buttonStorno.TabIndex = 3;
			this.buttonStorno.Text = "Storno";
			this.buttonStorno.UseVisualStyleBackColor = true;
			this.buttonStorno.Click += new System.EventHandler(this.ButtonStornoClick);
			// 
			// FormZadaniPrefixu
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonStorno;
			this.ClientSize = new System.Drawing.Size(224, 104);
			this.Controls.Add(this.buttonStorno);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.textBoxMaska);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormZadaniPrefixu";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Výběr vlaků dle masky";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
