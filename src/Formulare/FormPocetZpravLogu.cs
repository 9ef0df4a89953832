/*
 * Modal dialog for the maximum number of log messages, used through the static ShowDialog. That
 * method builds a fresh instance, runs it modally, disposes it, and then returns the button choice
 * and the number that the click handlers left in static fields. The static fields therefore hold
 * the result of the most recent run.
 */
using System;
using System.Windows.Forms;

namespace KonvertorProAvv
{
	/// <summary>
	/// Zadání maximálního počtu zpráv uchovávaných v logu.
	/// </summary>
	public class FormPocetZpravLogu : Form
	{
		private static DialogResult dR;
		private static int pocetZprav;
		private static FormPocetZpravLogu instance;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown numericUpDownPocet;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonStorno;

		/// <summary>
		/// Resetting dR to Cancel here means that closing the window without pressing a button
		/// returns Cancel.
		/// </summary>
		private FormPocetZpravLogu(int pocet)
		{
			InitializeComponent();

			dR = DialogResult.Cancel;
			numericUpDownPocet.Value = pocet;
		}

		/// <summary>
		/// Zobrazí dialogové okno a vrátí volbu uživatele a zadaný počet zpráv.
		/// </summary>
		public static DialogResult ShowDialog(int pocet, out int novyPocet)
		{
			// Seeded with the input, so a cancelled dialog hands back the original count
			// unchanged.
			pocetZprav = pocet;
			instance = new FormPocetZpravLogu(pocet);
			instance.ShowDialog();
			instance.Dispose();
			novyPocet = pocetZprav;
			return dR;
		}

		private void ButtonOkClick(object sender, EventArgs e)
		{
			dR = DialogResult.OK;
			// The cast cannot overflow, because the designer caps Maximum at Int32.MaxValue and
			// Minimum keeps its default of 0.
			pocetZprav = (int)numericUpDownPocet.Value;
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
			this.numericUpDownPocet = new System.Windows.Forms.NumericUpDown();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonStorno = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPocet)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(200, 18);
			this.label1.TabIndex = 0;
			this.label1.Text = "Maximální počet zpráv v logu:";
			// 
			// numericUpDownPocet
			// 
			this.numericUpDownPocet.Location = new System.Drawing.Point(12, 30);
			this.numericUpDownPocet.Maximum = new decimal(new int[] {
			2147483647,
			0,
			0,
			0});
			this.numericUpDownPocet.Name = "numericUpDownPocet";
			this.numericUpDownPocet.Size = new System.Drawing.Size(200, 20);
			this.numericUpDownPocet.TabIndex = 1;
			// 
			// buttonOk
			// 
			this.buttonOk.Location = new System.Drawing.Point(12, 60);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(75, 23);
			this.buttonOk.TabIndex = 2;
			this.buttonOk.Text = "OK";
			this.buttonOk.UseVisualStyleBackColor = true;
			this.buttonOk.Click += new System.EventHandler(this.ButtonOkClick);
			// 
			// buttonStorno
			// 
			this.buttonStorno.Location = new System.Drawing.Point(137, 60);
			this.buttonStorno.Name = "buttonStorno";
			this.buttonStorno.Size = new System.Drawing.Size(75, 23);
			this.buttonStorno.TabIndex = 3;
			this.buttonStorno.Text = "Storno";
			this.buttonStorno.UseVisualStyleBackColor = true;
			this.buttonStorno.Click += new System.EventHandler(this.ButtonStornoClick);
			// 
			// FormPocetZpravLogu
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonStorno;
			this.ClientSize = new System.Drawing.Size(224, 92);
			this.Controls.Add(this.buttonStorno);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.numericUpDownPocet);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormPocetZpravLogu";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Počet zpráv v logu";
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPocet)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
