/*
 * Dialog that lists the given CasovaPlatnost objects and returns the user's pick through
 * DataHolder.Instance.DatumPlatnostiDat instead of a return value. The field is cleared on
 * construction and set only by OK or by a double-click on the list.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace KonvertorProAvv
{
	/// <summary>
	/// Výběr jízdního řádu (časové platnosti) ze souboru vlaků.
	/// Vybraná platnost se uloží do DataHolder, při zrušení výběru je tam null.
	/// </summary>
	public class FormVyberCasPlatnost : Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ListBox listBoxPlatnosti;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonStorno;

		public FormVyberCasPlatnost(ArrayList platnosti)
		{
			InitializeComponent();

			DataHolder.Instance.DatumPlatnostiDat = null;
			foreach (CasovaPlatnost platnost in platnosti)
			{
				listBoxPlatnosti.Items.Add(platnost);
			}
			// The list must hold at least one item, or selecting index 0 throws. Preselecting it
			// gives OK an item to return even without a click.
			listBoxPlatnosti.SelectedIndex = 0;
		}

		private void ButtonOkClick(object sender, EventArgs e)
		{
			DataHolder.Instance.DatumPlatnostiDat = (CasovaPlatnost)listBoxPlatnosti.SelectedItem;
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
			this.listBoxPlatnosti = new System.Windows.Forms.ListBox();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonStorno = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(260, 18);
			this.label1.TabIndex = 0;
			this.label1.Text = "Vyberte jízdní řád:";
			// 
			// listBoxPlatnosti
			// 
			this.listBoxPlatnosti.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.listBoxPlatnosti.Location = new System.Drawing.Point(12, 30);
			this.listBoxPlatnosti.Name = "listBoxPlatnosti";
			this.listBoxPlatnosti.Size = new System.Drawing.Size(260, 95);
			this.listBoxPlatnosti.TabIndex = 1;
			this.listBoxPlatnosti.DoubleClick += new System.EventHandler(this.ButtonOkClick);
			// 
			// buttonOk
			// 
			this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonOk.Location = new System.Drawing.Point(12, 135);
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
			this.buttonStorno.Location = new System.Drawing.Point(197, 135);
			this.buttonStorno.Name = "buttonStorno";
			this.buttonStorno.Size = new System.Drawing.Size(75, 23);
			this.buttonStorno.TabIndex = 3;
			this.buttonStorno.Text = "Storno";
			this.buttonStorno.UseVisualStyleBackColor = true;
			this.buttonStorno.Click += new System.EventHandler(this.ButtonStornoClick);
			// 
			// FormVyberCasPlatnost
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonStorno;
			this.ClientSize = new System.Drawing.Size(284, 166);
			this.Controls.Add(this.buttonStorno);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.listBoxPlatnosti);
			this.Controls.Add(this.label1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormVyberCasPlatnost";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Výběr jízdního řádu";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
