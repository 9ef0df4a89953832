/*
 * Shows the generated source file and the compiled listing in two read-only tabs and refreshes
 * them when the public On… methods are called. Paths and in-memory text come from
 * DataHolder.Instance, and files are read through DataReaderWritter.ReadAsString. A read error is
 * written into the text area in place of the content. When the user closes the window, it is only
 * hidden, so the same instance can be shown again.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace KonvertorProAvv
{
	/// <summary>
	/// Okno pro zobrazení zdrojového souboru a listingu sestavených jízdních řádů.
	/// </summary>
	public class FormZobrazeniVysledku : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox textBoxListingCesta;
		private System.Windows.Forms.TextBox textBoxZdrojakCesta;
		private System.Windows.Forms.RichTextBox richTextBoxListing;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabControl tabControlVysledek;
		private System.Windows.Forms.RichTextBox richTextBoxZdrojak;
		private System.Windows.Forms.TabPage tabPageZdrojak;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public FormZobrazeniVysledku()
		{
			InitializeComponent();

			richTextBoxZdrojak.LanguageOption = RichTextBoxLanguageOptions.UIFonts;
			richTextBoxListing.LanguageOption = RichTextBoxLanguageOptions.UIFonts;
		}

		/// <summary>
		/// Nainstaluje text do okna zdrojáku
		/// </summary>
		private string Zdrojak
		{
			set
			{
				richTextBoxZdrojak.Text = value;
			}
		}

		/// <summary>
		/// Nainstaluje text do okna listingu
		/// </summary>
		private string Listing
		{
			set
			{
				this.richTextBoxListing.Text = value;
			}
		}

		/// <summary>
		/// Vymaže zdrojak
		/// </summary>
		private void ClearZdrojak()
		{
			textBoxZdrojakCesta.Text = "";
			Zdrojak = "";
		}

		/// <summary>
		/// Vymaže listing
		/// </summary>
		private void ClearListing()
		{
			this.textBoxListingCesta.Text = "";
			Listing = "";
		}

		/// <summary>
		/// Načte do patřičných okenek zdrojak z textBoxu na úvodní formě.
		/// </summary>
		private void NacistZdrojak()
		{
			string CestaZdrojak = DataHolder.Instance.CestaZdrojak;
			// An empty path means the source exists only in memory as StrZdrojak, so the path box
			// is cleared and no file is read. A null path is not equal to string.Empty and
			// therefore goes to the file read.
			if(CestaZdrojak == string.Empty)
			{
				textBoxZdrojakCesta.Text = "";
				richTextBoxZdrojak.Text = DataHolder.Instance.StrZdrojak;
				return;
			}
			try
			{
				textBoxZdrojakCesta.Text = CestaZdrojak;
				Zdrojak = DataReaderWritter.ReadAsString(CestaZdrojak);
			}
			catch(Exception ex)
			{
				// The path box keeps the failing path, and the exception message replaces the
				// content so the user sees why loading failed.
				Zdrojak = ex.Message;
			}
		}

		/// <summary>
		/// Načte do patřičných okenek listing z cesty na listing na úvodní formě
		/// </summary>
		private void NacistListing()
		{
			string CestaListing = DataHolder.Instance.CestaListing;
			// The path is shown before reading, so it stays visible even when reading fails.
			// Unlike NacistZdrojak, this method has no branch for an empty path.
			this.textBoxListingCesta.Text = CestaListing;

			try
			{
				Listing = DataReaderWritter.ReadAsString(CestaListing);
			}
			catch(Exception ex)
			{
				Listing = ex.Message;
			}
		}

		/// <summary>
		/// Reaguje na událost, že byly vygenerovány zdrojáky.
		/// </summary>
		/// <param name="stav">vygenerován?</param>
		public void OnSestavenRad(bool stav)
		{
			if(stav)
				NacistZdrojak();
			else
				ClearZdrojak();
		}

		/// <summary>
		/// Reaguje na událost, kdy byly přeloženy zdrojáky.
		/// </summary>
		/// <param name="stav">přeložen?</param>
		public void OnPrelozenRad(bool stav)
		{
			// Success reloads both tabs, because translation can follow a rebuild of the source.
			// Failure clears only the listing and leaves the source tab as it was.
			if(stav)
			{
				NacistZdrojak();
				NacistListing();
			}
			else
				ClearListing();
		}

		/// <summary>
		/// Pokud jsou načtena data, vymaže obsah ovládacích prvků pro zobrazení výsledku
		/// </summary>
		/// <param name="stav">Reakce na ev. načtení dat</param>
		public void OnNactenaData(bool stav)
		{
			// The stav argument is ignored, and the decision comes from DataHolder.IsDataNactena.
			if( DataHolder.Instance.IsDataNactena() )
			{
				ClearZdrojak();
				ClearListing();
			}
		}

		/// <summary>
		/// Při zavírání formy uživatelem okno pouze skryje.
		/// </summary>
		/// <param name="e">ClosingEventArgs</param>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// Only a close by the user is cancelled. Other reasons, such as application exit,
			// reach the base handler so the form really closes.
			if(e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				this.Hide();
			}
			else
				base.OnFormClosing (e);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// InitializeComponent never assigns components, so it stays null here and the
				// check prevents a NullReferenceException.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormZobrazeniVysledku));
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.textBoxListingCesta = new System.Windows.Forms.TextBox();
			this.richTextBoxListing = new System.Windows.Forms.RichTextBox();
			this.tabPageZdrojak = new System.Windows.Forms.TabPage();
			this.textBoxZdrojakCesta = new System.Windows.Forms.TextBox();
			this.richTextBoxZdrojak = new System.Windows.Forms.RichTextBox();
			this.tabControlVysledek = new System.Windows.Forms.TabControl();
			this.tabPage1.SuspendLayout();
			this.tabPageZdrojak.SuspendLayout();
			this.tabControlVysledek.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.textBoxListingCesta);
			this.tabPage1.Controls.Add(this.richTextBoxListing);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(578, 270);
			this.tabPage1.TabIndex = 2;
			this.tabPage1.Text = "Listing";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// textBoxListingCesta
			// 
			this.textBoxListingCesta.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxListingCesta.Location = new System.Drawing.Point(6, 6);
			this.textBoxListingCesta.Name = "textBoxListingCesta";
			this.textBoxListingCesta.Size = new System.Drawing.Size(566, 20);
			this.textBoxListingCesta.TabIndex = 1;
			// 
			// richTextBoxListing
			// 
			this.richTextBoxListing.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.richTextBoxListing.BackColor = System.Drawing.SystemColors.Window;
			this.richTextBoxListing.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.richTextBoxListing.Location = new System.Drawing.Point(6, 32);
			this.richTextBoxListing.Name = "richTextBoxListing";
			this.richTextBoxListing.ReadOnly = true;
			this.richTextBoxListing.Size = new System.Drawing.Size(566, 232);
			this.richTextBoxListing.TabIndex = 0;
			this.richTextBoxListing.Text = "";
			// 
			// tabPageZdrojak
			// 
			this.tabPageZdrojak.Controls.Add(this.textBoxZdrojakCesta);
			this.tabPageZdrojak.Controls.Add(this.richTextBoxZdrojak);
			this.tabPageZdrojak.Location = new System.Drawing.Point(4, 22);
			this.tabPageZdrojak.Name = "tabPageZdrojak";
			this.tabPageZdrojak.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageZdrojak.Size = new System.Drawing.Size(578, 270);
			this.tabPageZdrojak.TabIndex = 0;
			this.tabPageZdrojak.Text = "Zdrojový soubor k překladu";
			this.tabPageZdrojak.UseVisualStyleBackColor = true;
			// 
			// textBoxZdrojakCesta
			// 
			this.textBoxZdrojakCesta.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxZdrojakCesta.Location = new System.Drawing.Point(6, 6);
			this.textBoxZdrojakCesta.Name = "textBoxZdrojakCesta";
			this.textBoxZdrojakCesta.Size = new System.Drawing.Size(567, 20);
			this.textBoxZdrojakCesta.TabIndex = 1;
			// 
			// richTextBoxZdrojak
			// 
			this.richTextBoxZdrojak.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.richTextBoxZdrojak.BackColor = System.Drawing.SystemColors.Window;
			this.richTextBoxZdrojak.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.richTextBoxZdrojak.Location = new System.Drawing.Point(6, 32);
			this.richTextBoxZdrojak.Name = "richTextBoxZdrojak";
			this.richTextBoxZdrojak.ReadOnly = true;
			this.richTextBoxZdrojak.Size = new System.Drawing.Size(567, 232);
			this.richTextBoxZdrojak.TabIndex = 0;
			this.richTextBoxZdrojak.Text = "";
			// 
			// tabControlVysledek
			// 
			this.tabControlVysledek.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tabControlVysledek.Controls.Add(this.tabPageZdrojak);
			this.tabControlVysledek.Controls.Add(this.tabPage1);
			this.tabControlVysledek.Location = new System.Drawing.Point(0, 0);
			this.tabControlVysledek.Name = "tabControlVysledek";
			this.tabControlVysledek.SelectedIndex = 0;
			this.tabControlVysledek.Size = new System.Drawing.Size(586, 296);
			this.tabControlVysledek.TabIndex = 0;
			// 
			// FormZobrazeniVysledku
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.ClientSize = new System.Drawing.Size(583, 296);
			this.Controls.Add(this.tabControlVysledek);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(296, 221);
			this.Name = "FormZobrazeniVysledku";
			this.ShowIcon = false;
			this.Text = "Výsledek sestavení jízdních řádů";
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.tabPageZdrojak.ResumeLayout(false);
			this.tabPageZdrojak.PerformLayout();
			this.tabControlVysledek.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
    }
}
