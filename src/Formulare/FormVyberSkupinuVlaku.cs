/*
 * Lists train groups as "id, name" rows built from two parallel lists and writes the chosen pair
 * into the shared DataHolder. The constructor clears both DataHolder fields first. A caller that
 * reads them after the dialog closes therefore sees null unless OK or a double-click picked an
 * entry.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace KonvertorProAvv
{
	/// <summary>
	/// Výběr skupiny vlaků z vybraného jízdního řádu.
	/// Vybrané id a jméno skupiny se uloží do DataHolder, při zrušení výběru je tam null.
	/// </summary>
	public class FormVyberSkupinuVlaku : Form
	{
		private readonly ArrayList idSkupin;
		private readonly ArrayList jmenaSkupin;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ListBox listBoxSkupiny;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonStorno;

		public FormVyberSkupinuVlaku(ArrayList id, ArrayList jmena)
		{
			InitializeComponent();

			idSkupin = id;
			jmenaSkupin = jmena;
			DataHolder.Instance.PozadIdSkupinyVlaku = null;
			DataHolder.Instance.PozadJmenoSkupinyVlaku = null;
			// Only as many rows as the shorter list holds are shown, so every row index is valid
			// in both lists.
			for (int i = 0; i < id.Count && i < jmena.Count; i++)
			{
				listBoxSkupiny.Items.Add("id: " + id[i] + ", jméno: " + jmena[i]);
			}
			listBoxSkupiny.SelectedIndex = 0;
		}

		private void ButtonOkClick(object sender, EventArgs e)
		{
			int index = listBoxSkupiny.SelectedIndex;
			if (index > -1)
			{
				// The selected row index also indexes both lists; their entries must be strings or
				// the cast throws.
				DataHolder.Instance.PozadIdSkupinyVlaku = (string)idSkupin[index];
				DataHolder.Instance.PozadJmenoSkupinyVlaku = (string)jmenaSkupin[index];
			}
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
			this.listBoxSkupiny = new System.Windows.Forms.ListBox();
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
			this.label1.Text = "Vyberte skupinu vlaků:";
			// 
			// listBoxSkupiny
			// 
			this.listBoxSkupiny.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.listBoxSkupiny.Location = new System.Drawing.Point(12, 30);
			this.listBoxSkupiny.Name = "listBoxSkupiny";
			this.listBoxSkupiny.Size = new System.Drawing.Size(360, 186);
			this.listBoxSkupiny.TabIndex = 1;
			this.listBoxSkupiny.DoubleClick += new System.EventHandler(this.ButtonOkClick);
			// 
			// buttonOk
			// 
			this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonOk.Location = new System.Drawing.Point(12, 226);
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
			this.buttonStorno.Location = new System.Drawing.Point(297, 226);
			this.buttonStorno.Name = "buttonStorno";
			this.buttonStorno.Size = new System.Drawing.Size(75, 23);
			this.buttonStorno.TabIndex = 3;
			this.buttonStorno.Text = "Storno";
			this.buttonStorno.UseVisualStyleBackColor = true;
			this.buttonStorno.Click += new System.EventHandler(this.ButtonStornoClick);
			// 
			// FormVyberSkupinuVlaku
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonStorno;
			this.ClientSize = new System.Drawing.Size(384, 257);
			this.Controls.Add(this.buttonStorno);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.listBoxSkupiny);
			this.Controls.Add(this.label1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormVyberSkupinuVlaku";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Výběr skupiny vlaků";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
