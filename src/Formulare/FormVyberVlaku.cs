/*
 * Modal dialog that lists the given trains and reports which one the user picked. The caller uses
 * the ShowDialog(out, out) overload, which blocks until the window closes and then copies out the
 * two fields that the button handlers set. OK, Enter or a double-click stores ok and the selected
 * train; any other way of closing keeps the initial values.
 */
using System;
using System.Windows.Forms;

namespace KonvertorProAvv
{
	/// <summary>
	/// Výběr načteného vlaku, jehož zadání se má znovu vyčíst ze souboru vlaků.
	/// </summary>
	public class FormVyberVlaku : Form
	{
		/// <summary>
		/// Stays konec unless the OK handler runs, so Storno, Escape (the CancelButton) and the
		/// title-bar close all report konec.
		/// </summary>
		private VyberVariantyResault vysledek = VyberVariantyResault.konec;
		private Vlak vybranyVlak;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ListBox listBoxVlaky;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonStorno;

		public FormVyberVlaku(ListVlaku vlaky)
		{
			InitializeComponent();

			for (int i = 0; i < vlaky.Count; i++)
			{
				// The Vlak objects themselves are the items, so the list shows their ToString and
				// the OK handler can cast SelectedItem back to Vlak.
				listBoxVlaky.Items.Add(vlaky[i]);
			}
		}

		/// <summary>
		/// Zobrazí dialogové okno a vrátí volbu uživatele a vybraný vlak.
		/// </summary>
		public void ShowDialog(out VyberVariantyResault res, out Vlak vlak)
		{
			// Returns only after a handler or the user closes the window, so the fields are read
			// once their final values are set.
			ShowDialog();
			res = vysledek;
			vlak = vybranyVlak;
		}

		private void ButtonOkClick(object sender, EventArgs e)
		{
			vysledek = VyberVariantyResault.ok;
			// With nothing selected, SelectedItem is null, so the caller gets ok together with a
			// null train.
			vybranyVlak = (Vlak)listBoxVlaky.SelectedItem;
			Close();
		}

		private void ButtonStornoClick(object sender, EventArgs e)
		{
			Close();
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
			this.listBoxVlaky = new System.Windows.Forms.ListBox();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonStorno = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(360, 18);
			this.label1.TabIndex = 0;
			this.label1.Text = "Vyberte vlak, jehož zadání se znovu načte:";
			// 
			// listBoxVlaky
			// 
			this.listBoxVlaky.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.listBoxVlaky.Location = new System.Drawing.Point(12, 30);
			this.listBoxVlaky.Name = "listBoxVlaky";
			this.listBoxVlaky.Size = new System.Drawing.Size(360, 290);
			this.listBoxVlaky.TabIndex = 1;
			this.listBoxVlaky.DoubleClick += new System.EventHandler(this.ButtonOkClick);
			// 
			// buttonOk
			// 
			this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonOk.Location = new System.Drawing.Point(12, 330);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(75, 23);
			this.buttonOk.TabIndex = 2;
			this.buttonOk.Text = "OK";
			this.buttonOk.UseVisualStyleBackColor = true;
			this.buttonOk.Click += new System.EventHandler(this.ButtonOkClick);
			// 
			// buttonStorno
			// 
			this.buttonStorno.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonStorno.Location = new System.Drawing.Point(297, 330);
			this.buttonStorno.Name = "buttonStorno";
			this.buttonStorno.Size = new System.Drawing.Size(75, 23);
			this.buttonStorno.TabIndex = 3;
			this.buttonStorno.Text = "Storno";
			this.buttonStorno.UseVisualStyleBackColor = true;
			this.buttonStorno.Click += new System.EventHandler(this.ButtonStornoClick);
			// 
			// FormVyberVlaku
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonStorno;
			this.ClientSize = new System.Drawing.Size(384, 361);
			this.Controls.Add(this.buttonStorno);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.listBoxVlaky);
			this.Controls.Add(this.label1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormVyberVlaku";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Oprava zadání vlaku";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
