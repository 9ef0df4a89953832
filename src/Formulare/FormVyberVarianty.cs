/*
 * Modal dialog that resolves one train whose stops come in several variants, each id in idVariant
 * paired by index with a ListZastaveniVlaku. Every action button ends in Ukoncit, which records a
 * VyberVariantyResault and the resulting trains and then closes the form. The ShowDialog overload
 * hands both back through out parameters. A button whose input fails its checks only shows a
 * message in labelInfo and keeps the dialog open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace KonvertorProAvv
{
	/// <summary>
	/// Rozhodnutí uživatele o vlaku s různými variantami: použít jednu variantu, sloučit varianty,
	/// vytvořit z každé varianty samostatný vlak, vlak ignorovat, nebo ukončit načítání.
	/// </summary>
	public class FormVyberVarianty : Form
	{
		private readonly Vlak vlak;
		private readonly IList<string> idVariant;
		private readonly List<ListZastaveniVlaku> listyZastaveni;
		private readonly CasovaPlatnost platnost;
		/// <summary>
		/// Closing the window without any button, such as from the title bar, leaves this default
		/// konec as the result.
		/// </summary>
		private VyberVariantyResault vysledek = VyberVariantyResault.konec;
		private IList<Vlak> vysledneVlaky = new List<Vlak>(4);

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label labelVlak;
		private System.Windows.Forms.ListBox listBoxVarianty;
		private System.Windows.Forms.RichTextBox richTextBoxZastaveni;
		private System.Windows.Forms.Button buttonPouzitVariantu;
		private System.Windows.Forms.Button buttonSloucit;
		private System.Windows.Forms.CheckBox checkBoxSlucovatAutomaticky;
		private System.Windows.Forms.Label labelPricteni;
		private System.Windows.Forms.TextBox textBoxPricteni;
		private System.Windows.Forms.Button buttonNoveVlaky;
		private System.Windows.Forms.Button buttonIgnorovat;
		private System.Windows.Forms.Button buttonKonec;
		private System.Windows.Forms.Label labelInfo;

		public FormVyberVarianty(Vlak vlak, IList<string> idVariant, List<ListZastaveniVlaku> listyZastaveni, CasovaPlatnost platnost)
		{
			InitializeComponent();

			this.vlak = vlak;
			this.idVariant = idVariant;
			this.listyZastaveni = listyZastaveni;
			this.platnost = platnost;
			labelVlak.Text = vlak.ToString();
			for (int i = 0; i < idVariant.Count; i++)
			{
				listBoxVarianty.Items.Add("Varianta " + idVariant[i]);
			}
			// Prefills the distinct offsets 0 to n-1, for example "0 1 2" for three variants,
			// which already pass the checks in ButtonNoveVlakyClick.
			textBoxPricteni.Text = string.Join(" ", Enumerable.Range(0, idVariant.Count));
			// Setting the index fires ListBoxVariantySelectedIndexChanged, so the first variant's
			// stops show at once. This requires idVariant to be non-empty.
			listBoxVarianty.SelectedIndex = 0;
		}

		/// <summary>
		/// Zobrazí dialogové okno a vrátí volbu uživatele a výsledné vlaky.
		/// </summary>
		public void ShowDialog(out VyberVariantyResault vysledek, out IList<Vlak> vlaky)
		{
			ShowDialog();
			vysledek = this.vysledek;
			vlaky = vysledneVlaky;
		}

		private void ListBoxVariantySelectedIndexChanged(object sender, EventArgs e)
		{
			int index = listBoxVarianty.SelectedIndex;
			richTextBoxZastaveni.Text = listyZastaveni[index].ToString(vlak, idVariant[index]);
		}

		private void ButtonPouzitVariantuClick(object sender, EventArgs e)
		{
			int index = listBoxVarianty.SelectedIndex;
			vlak.ListZastaveni = listyZastaveni[index];
			Logovani.Instance.PridejInfoVyberVarianty(vlak, idVariant[index]);
			Ukoncit(VyberVariantyResault.ok, vlak);
		}

		private void ButtonSloucitClick(object sender, EventArgs e)
		{
			string logInfo;
			// Merging counts only when SlouceniVariant yields exactly one list. Otherwise its log
			// text explains why, and the user can pick another action.
			List<ListZastaveniVlaku> sloucene = ListZastaveniVlaku.SlouceniVariant(listyZastaveni, vlak, out logInfo);
			if (sloucene.Count != 1)
			{
				labelInfo.Text = logInfo;
				return;
			}
			vlak.ListZastaveni = sloucene[0];
			Logovani.Instance.PridejInfoSlouceniVariant(vlak);
			// A ticked checkbox returns okNadaleSlucovat instead of ok. In both cases the train
			// keeps the merged stop list.
			Ukoncit(checkBoxSlucovatAutomaticky.Checked ? VyberVariantyResault.okNadaleSlucovat : VyberVariantyResault.ok, vlak);
		}

		private void ButtonNoveVlakyClick(object sender, EventArgs e)
		{
			List<int> pricteni = new List<int>(idVariant.Count);
			// Offsets may be separated by spaces, semicolons or commas, so "0;5, 7" parses to 0, 5
			// and 7. A non-integer or negative entry stops with a message.
			foreach (string cislo in textBoxPricteni.Text.Split(new char[] { ' ', ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
			{
				int k;
				if (!int.TryParse(cislo, out k) || k < 0)
				{
					labelInfo.Text = "Nekorektní číslo: " + cislo;
					return;
				}
				pricteni.Add(k);
			}
			// There must be exactly one offset per variant and no repeats, so "0 0" for two
			// variants is rejected.
			if (pricteni.Count != idVariant.Count || pricteni.Distinct().Count() != pricteni.Count)
			{
				labelInfo.Text = "Pro každou variantu je třeba zadat jiné číslo";
				return;
			}

			List<string> komentare = new List<string>(idVariant.Count);
			Vlak[] noveVlaky = new Vlak[idVariant.Count];
			for (int i = 0; i < idVariant.Count; i++)
			{
				// Variant i becomes a new train built from vlak.Cislo and offset i, with the
				// dialog's platnost and the original name. The original vlak itself is not
				// returned.
				noveVlaky[i] = new Vlak(vlak.Cislo + pricteni[i], platnost, vlak.Nazev);
				noveVlaky[i].ListZastaveni = listyZastaveni[i];
				komentare.Add("vytvořen z varianty " + idVariant[i]);
			}
			Logovani.Instance.PridejFiktivniVlak(vlak, pricteni, komentare);
			Ukoncit(VyberVariantyResault.ok, noveVlaky);
		}

		private void ButtonIgnorovatClick(object sender, EventArgs e)
		{
			Ukoncit(VyberVariantyResault.ignorovaVlak);
		}

		private void ButtonKonecClick(object sender, EventArgs e)
		{
			Ukoncit(VyberVariantyResault.konec);
		}

		private void Ukoncit(VyberVariantyResault vysledek, params Vlak[] vlaky)
		{
			this.vysledek = vysledek;
			// Ignorovat and Konec pass no trains, so params supplies an empty array and the caller
			// gets an empty array, not null.
			vysledneVlaky = vlaky;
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
			this.labelVlak = new System.Windows.Forms.Label();
			this.listBoxVarianty = new System.Windows.Forms.ListBox();
			this.richTextBoxZastaveni = new System.Windows.Forms.RichTextBox();
			this.buttonPouzitVariantu = new System.Windows.Forms.Button();
			this.buttonSloucit = new System.Windows.Forms.Button();
			this.checkBoxSlucovatAutomaticky = new System.Windows.Forms.CheckBox();
			this.labelPricteni = new System.Windows.Forms.Label();
			this.textBoxPricteni = new System.Windows.Forms.TextBox();
			this.buttonNoveVlaky = new System.Windows.Forms.Button();
			this.buttonIgnorovat = new System.Windows.Forms.Button();
			this.buttonKonec = new System.Windows.Forms.Button();
			this.labelInfo = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// labelVlak
			// 
			this.labelVlak.Location = new System.Drawing.Point(12, 9);
			this.labelVlak.Name = "labelVlak";
			this.labelVlak.Size = new System.Drawing.Size(660, 18);
			this.labelVlak.TabIndex = 0;
			// 
			// listBoxVarianty
			// 
			this.listBoxVarianty.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)));
			this.listBoxVarianty.Location = new System.Drawing.Point(12, 30);
			this.listBoxVarianty.Name = "listBoxVarianty";
			this.listBoxVarianty.Size = new System.Drawing.Size(120, 238);
			this.listBoxVarianty.TabIndex = 1;
			this.listBoxVarianty.SelectedIndexChanged += new System.EventHandler(this.ListBoxVariantySelectedIndexChanged);
			// 
			// richTextBoxZastaveni
			// 
			this.richTextBoxZastaveni.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.richTextBoxZastaveni.Font = new System.Drawing.Font("Courier New", 8.25F);
			this.richTextBoxZastaveni.Location = new System.Drawing.Point(138, 30);
			this.richTextBoxZastaveni.Name = "richTextBoxZastaveni";
			this.richTextBoxZastaveni.ReadOnly = true;
			this.richTextBoxZastaveni.Size = new System.Drawing.Size(534, 238);
			this.richTextBoxZastaveni.TabIndex = 2;
			this.richTextBoxZastaveni.Text = "";
			this.richTextBoxZastaveni.WordWrap = false;
			// 
			// buttonPouzitVariantu
			// 
			this.buttonPouzitVariantu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonPouzitVariantu.Location = new System.Drawing.Point(12, 278);
			this.buttonPouzitVariantu.Name = "buttonPouzitVariantu";
			this.buttonPouzitVariantu.Size = new System.Drawing.Size(220, 23);
			this.buttonPouzitVariantu.TabIndex = 3;
			this.buttonPouzitVariantu.Text = "Použít vybranou variantu";
			this.buttonPouzitVariantu.UseVisualStyleBackColor = true;
			this.buttonPouzitVariantu.Click += new System.EventHandler(this.ButtonPouzitVariantuClick);
			// 
			// buttonSloucit
			// 
			this.buttonSloucit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonSloucit.Location = new System.Drawing.Point(12, 307);
			this.buttonSloucit.Name = "buttonSloucit";
			this.buttonSloucit.Size = new System.Drawing.Size(220, 23);
			this.buttonSloucit.TabIndex = 4;
			this.buttonSloucit.Text = "Sloučit varianty";
			this.buttonSloucit.UseVisualStyleBackColor = true;
			this.buttonSloucit.Click += new System.EventHandler(this.ButtonSloucitClick);
			// 
			// checkBoxSlucovatAutomaticky
			// 
			this.checkBoxSlucovatAutomaticky.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.checkBoxSlucovatAutomaticky.Location = new System.Drawing.Point(238, 307);
			this.checkBoxSlucovatAutomaticky.Name = "checkBoxSlucovatAutomaticky";
			this.checkBoxSlucovatAutomaticky.Size = new System.Drawing.Size(300, 23);
			this.checkBoxSlucovatAutomaticky.TabIndex = 5;
			this.checkBoxSlucovatAutomaticky.Text = "slučovat automaticky i u dalších vlaků";
			this.checkBoxSlucovatAutomaticky.UseVisualStyleBackColor = true;
			// 
			// labelPricteni
			// 
			this.labelPricteni.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelPricteni.Location = new System.Drawing.Point(12, 338);
			this.labelPricteni.Name = "labelPricteni";
			this.labelPricteni.Size = new System.Drawing.Size(520, 16);
			this.labelPricteni.TabIndex = 6;
			this.labelPricteni.Text = "Přičíst k číslu vlaku, pro každou variantu jiné číslo (0 ponechá číslo vlaku):";
			// 
			// textBoxPricteni
			// 
			this.textBoxPricteni.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.textBoxPricteni.Location = new System.Drawing.Point(238, 357);
			this.textBoxPricteni.Name = "textBoxPricteni";
			this.textBoxPricteni.Size = new System.Drawing.Size(200, 20);
			this.textBoxPricteni.TabIndex = 8;
			// 
			// buttonNoveVlaky
			// 
			this.buttonNoveVlaky.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonNoveVlaky.Location = new System.Drawing.Point(12, 355);
			this.buttonNoveVlaky.Name = "buttonNoveVlaky";
			this.buttonNoveVlaky.Size = new System.Drawing.Size(220, 23);
			this.buttonNoveVlaky.TabIndex = 7;
			this.buttonNoveVlaky.Text = "Každou variantu jako samostatný vlak";
			this.buttonNoveVlaky.UseVisualStyleBackColor = true;
			this.buttonNoveVlaky.Click += new System.EventHandler(this.ButtonNoveVlakyClick);
			// 
			// buttonIgnorovat
			// 
			this.buttonIgnorovat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonIgnorovat.Location = new System.Drawing.Point(12, 384);
			this.buttonIgnorovat.Name = "buttonIgnorovat";
			this.buttonIgnorovat.Size = new System.Drawing.Size(220, 23);
			this.buttonIgnorovat.TabIndex = 9;
			this.buttonIgnorovat.Text = "Ignorovat tento vlak";
			this.buttonIgnorovat.UseVisualStyleBackColor = true;
			this.buttonIgnorovat.Click += new System.EventHandler(this.ButtonIgnorovatClick);
			// 
			// buttonKonec
			// 
			this.buttonKonec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonKonec.Location = new System.Drawing.Point(532, 384);
			this.buttonKonec.Name = "buttonKonec";
			this.buttonKonec.Size = new System.Drawing.Size(140, 23);
			this.buttonKonec.TabIndex = 10;
			this.buttonKonec.Text = "Ukončit načítání";
			this.buttonKonec.UseVisualStyleBackColor = true;
			this.buttonKonec.Click += new System.EventHandler(this.ButtonKonecClick);
			// 
			// labelInfo
			// 
			this.labelInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.labelInfo.ForeColor = System.Drawing.Color.DarkRed;
			this.labelInfo.Location = new System.Drawing.Point(12, 413);
			this.labelInfo.Name = "labelInfo";
			this.labelInfo.Size = new System.Drawing.Size(660, 40);
			this.labelInfo.TabIndex = 11;
			// 
			// FormVyberVarianty
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonKonec;
			this.ClientSize = new System.Drawing.Size(684, 461);
			this.Controls.Add(this.labelInfo);
			this.Controls.Add(this.buttonKonec);
			this.Controls.Add(this.buttonIgnorovat);
			this.Controls.Add(this.buttonNoveVlaky);
			this.Controls.Add(this.textBoxPricteni);
			this.Controls.Add(this.labelPricteni);
			this.Controls.Add(this.checkBoxSlucovatAutomaticky);
			this.Controls.Add(this.buttonSloucit);
			this.Controls.Add(this.buttonPouzitVariantu);
			this.Controls.Add(this.richTextBoxZastaveni);
			this.Controls.Add(this.listBoxVarianty);
			this.Controls.Add(this.labelVlak);
			this.MinimizeBox = false;
			this.Name = "FormVyberVarianty";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Výběr varianty vlaku";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
