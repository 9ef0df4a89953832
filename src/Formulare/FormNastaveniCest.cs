/*
 * Dialog that edits five file paths and the train-file validation type kept in the shared
 * Nastaveni singleton. The constructor copies the current settings into the controls and gives
 * each browse button its own text box as a Tag, so one click handler serves all five. Nastaveni
 * changes only in the OK handler, which writes every value back at once. Storno, or any other way
 * of closing, leaves it untouched.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace KonvertorProAvv
{
	/// <summary>
	/// Nastavení cest k souborům tras a vlaků, k jejich definicím a k překladači AVV.
	/// OK uloží hodnoty do Nastaveni, Storno je ponechá beze změny.
	/// </summary>
	public class FormNastaveniCest : Form
	{
		//typy validace souboru vlaků v pořadí položek comboboxu
		private static readonly ValidationType[] typyValidace = { ValidationType.None, ValidationType.DTD, ValidationType.Schema };

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label labelTrasyData;
		private System.Windows.Forms.TextBox textBoxTrasyData;
		private System.Windows.Forms.Button buttonTrasyData;
		private System.Windows.Forms.Label labelTrasyDefinice;
		private System.Windows.Forms.TextBox textBoxTrasyDefinice;
		private System.Windows.Forms.Button buttonTrasyDefinice;
		private System.Windows.Forms.Label labelVlakyData;
		private System.Windows.Forms.TextBox textBoxVlakyData;
		private System.Windows.Forms.Button buttonVlakyData;
		private System.Windows.Forms.Label labelVlakyDefinice;
		private System.Windows.Forms.TextBox textBoxVlakyDefinice;
		private System.Windows.Forms.Button buttonVlakyDefinice;
		private System.Windows.Forms.Label labelPrekladac;
		private System.Windows.Forms.TextBox textBoxPrekladac;
		private System.Windows.Forms.Button buttonPrekladac;
		private System.Windows.Forms.Label labelTypValidace;
		private System.Windows.Forms.ComboBox comboBoxTypValidace;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonStorno;

		public FormNastaveniCest()
		{
			InitializeComponent();

			Nastaveni nast = Nastaveni.Instance;
			textBoxTrasyData.Text = nast.CestaTrasyData;
			textBoxTrasyDefinice.Text = nast.CestaTrasyDefinice;
			textBoxVlakyData.Text = nast.CestaVlakyData;
			textBoxVlakyDefinice.Text = nast.CestaVlakyDefinice;
			textBoxPrekladac.Text = nast.CestaPrekladac;
			// The stored index must lie in 0 to 2, the range of the three combo items added in
			// InitializeComponent. Any other value makes the SelectedIndex setter throw.
			comboBoxTypValidace.SelectedIndex = nast.VybranaPolozkaComboboxTypDefiniceVlaky;
			buttonTrasyData.Tag = textBoxTrasyData;
			buttonTrasyDefinice.Tag = textBoxTrasyDefinice;
			buttonVlakyData.Tag = textBoxVlakyData;
			buttonVlakyDefinice.Tag = textBoxVlakyDefinice;
			buttonPrekladac.Tag = textBoxPrekladac;
		}

		private void ButtonProchazetClick(object sender, EventArgs e)
		{
			// The sender's Tag, set in the constructor, names the box to fill. Only a non-empty
			// result from the file picker replaces its text, so an empty result keeps the old
			// path.
			TextBox textBox = (TextBox)((Button)sender).Tag;
			string cesta = DataReaderWritter.VyberSouborKOtevreni("Vyberte soubor");
			if (cesta != string.Empty)
			{
				textBox.Text = cesta;
			}
		}

		private void ButtonOkClick(object sender, EventArgs e)
		{
			Nastaveni nast = Nastaveni.Instance;
			nast.CestaTrasyData = textBoxTrasyData.Text;
			nast.CestaTrasyDefinice = textBoxTrasyDefinice.Text;
			nast.CestaVlakyData = textBoxVlakyData.Text;
			nast.CestaVlakyDefinice = textBoxVlakyDefinice.Text;
			nast.CestaPrekladac = textBoxPrekladac.Text;
			// Both the raw index and the ValidationType it maps to through typyValidace are saved.
			// The constructor reads the index back to restore the combo. The array order must
			// match the combo items: for example, index 2 "XSD" gives ValidationType.Schema.
			nast.VybranaPolozkaComboboxTypDefiniceVlaky = comboBoxTypValidace.SelectedIndex;
			nast.TypValidaceVlaky = typyValidace[comboBoxTypValidace.SelectedIndex];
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
		/// <summary>
		/// All five browse buttons are wired to ButtonProchazetClick. AcceptButton and CancelButton
		/// make Enter run OK and Esc run Storno.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelTrasyData = new System.Windows.Forms.Label();
			this.textBoxTrasyData = new System.Windows.Forms.TextBox();
			this.buttonTrasyData = new System.Windows.Forms.Button();
			this.labelTrasyDefinice = new System.Windows.Forms.Label();
			this.textBoxTrasyDefinice = new System.Windows.Forms.TextBox();
			this.buttonTrasyDefinice = new System.Windows.Forms.Button();
			this.labelVlakyData = new System.Windows.Forms.Label();
			this.textBoxVlakyData = new System.Windows.Forms.TextBox();
			this.buttonVlakyData = new System.Windows.Forms.Button();
			this.labelVlakyDefinice = new System.Windows.Forms.Label();
			this.textBoxVlakyDefinice = new System.Windows.Forms.TextBox();
			this.buttonVlakyDefinice = new System.Windows.Forms.Button();
			this.labelPrekladac = new System.Windows.Forms.Label();
			this.textBoxPrekladac = new System.Windows.Forms.TextBox();
			this.buttonPrekladac = new System.Windows.Forms.Button();
			this.labelTypValidace = new System.Windows.Forms.Label();
			this.comboBoxTypValidace = new System.Windows.Forms.ComboBox();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonStorno = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelTrasyData
			// 
			this.labelTrasyData.Location = new System.Drawing.Point(12, 9);
			this.labelTrasyData.Name = "labelTrasyData";
			this.labelTrasyData.Size = new System.Drawing.Size(400, 16);
			this.labelTrasyData.TabIndex = 0;
			this.labelTrasyData.Text = "Soubor tras (XML):";
			// 
			// textBoxTrasyData
			// 
			this.textBoxTrasyData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxTrasyData.Location = new System.Drawing.Point(12, 27);
			this.textBoxTrasyData.Name = "textBoxTrasyData";
			this.textBoxTrasyData.Size = new System.Drawing.Size(400, 20);
			this.textBoxTrasyData.TabIndex = 1;
			// 
			// buttonTrasyData
			// 
			this.buttonTrasyData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonTrasyData.Location = new System.Drawing.Point(418, 25);
			this.buttonTrasyData.Name = "buttonTrasyData";
			this.buttonTrasyData.Size = new System.Drawing.Size(75, 23);
			this.buttonTrasyData.TabIndex = 2;
			this.buttonTrasyData.Text = "Procházet";
			this.buttonTrasyData.UseVisualStyleBackColor = true;
			this.buttonTrasyData.Click += new System.EventHandler(this.ButtonProchazetClick);
			// 
			// labelTrasyDefinice
			// 
			this.labelTrasyDefinice.Location = new System.Drawing.Point(12, 53);
			this.labelTrasyDefinice.Name = "labelTrasyDefinice";
			this.labelTrasyDefinice.Size = new System.Drawing.Size(400, 16);
			this.labelTrasyDefinice.TabIndex = 3;
			this.labelTrasyDefinice.Text = "Definice souboru tras (XSD):";
			// 
			// textBoxTrasyDefinice
			// 
			this.textBoxTrasyDefinice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxTrasyDefinice.Location = new System.Drawing.Point(12, 71);
			this.textBoxTrasyDefinice.Name = "textBoxTrasyDefinice";
			this.textBoxTrasyDefinice.Size = new System.Drawing.Size(400, 20);
			this.textBoxTrasyDefinice.TabIndex = 4;
			// 
			// buttonTrasyDefinice
			// 
			this.buttonTrasyDefinice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonTrasyDefinice.Location = new System.Drawing.Point(418, 69);
			this.buttonTrasyDefinice.Name = "buttonTrasyDefinice";
			this.buttonTrasyDefinice.Size = new System.Drawing.Size(75, 23);
			this.buttonTrasyDefinice.TabIndex = 5;
			this.buttonTrasyDefinice.Text = "Procházet";
			this.buttonTrasyDefinice.UseVisualStyleBackColor = true;
			this.buttonTrasyDefinice.Click += new System.EventHandler(this.ButtonProchazetClick);
			// 
			// labelVlakyData
			// 
			this.labelVlakyData.Location = new System.Drawing.Point(12, 97);
			this.labelVlakyData.Name = "labelVlakyData";
			this.labelVlakyData.Size = new System.Drawing.Size(400, 16);
			this.labelVlakyData.TabIndex = 6;
			this.labelVlakyData.Text = "Soubor vlaků (XML, MAVIS2):";
			// 
			// textBoxVlakyData
			// 
			this.textBoxVlakyData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxVlakyData.Location = new System.Drawing.Point(12, 115);
			this.textBoxVlakyData.Name = "textBoxVlakyData";
			this.textBoxVlakyData.Size = new System.Drawing.Size(400, 20);
			this.textBoxVlakyData.TabIndex = 7;
			// 
			// buttonVlakyData
			// 
			this.buttonVlakyData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonVlakyData.Location = new System.Drawing.Point(418, 113);
			this.buttonVlakyData.Name = "buttonVlakyData";
			this.buttonVlakyData.Size = new System.Drawing.Size(75, 23);
			this.buttonVlakyData.TabIndex = 8;
			this.buttonVlakyData.Text = "Procházet";
			this.buttonVlakyData.UseVisualStyleBackColor = true;
			this.buttonVlakyData.Click += new System.EventHandler(this.ButtonProchazetClick);
			// 
			// labelVlakyDefinice
			// 
			this.labelVlakyDefinice.Location = new System.Drawing.Point(12, 141);
			this.labelVlakyDefinice.Name = "labelVlakyDefinice";
			this.labelVlakyDefinice.Size = new System.Drawing.Size(400, 16);
			this.labelVlakyDefinice.TabIndex = 9;
			this.labelVlakyDefinice.Text = "Definice souboru vlaků (DTD nebo XSD):";
			// 
			// textBoxVlakyDefinice
			// 
			this.textBoxVlakyDefinice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxVlakyDefinice.Location = new System.Drawing.Point(12, 159);
			this.textBoxVlakyDefinice.Name = "textBoxVlakyDefinice";
			this.textBoxVlakyDefinice.Size = new System.Drawing.Size(400, 20);
			this.textBoxVlakyDefinice.TabIndex = 10;
			// 
			// buttonVlakyDefinice
			// 
			this.buttonVlakyDefinice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonVlakyDefinice.Location = new System.Drawing.Point(418, 157);
			this.buttonVlakyDefinice.Name = "buttonVlakyDefinice";
			this.buttonVlakyDefinice.Size = new System.Drawing.Size(75, 23);
			this.buttonVlakyDefinice.TabIndex = 11;
			this.buttonVlakyDefinice.Text = "Procházet";
			this.buttonVlakyDefinice.UseVisualStyleBackColor = true;
			this.buttonVlakyDefinice.Click += new System.EventHandler(this.ButtonProchazetClick);
			// 
			// labelPrekladac
			// 
			this.labelPrekladac.Location = new System.Drawing.Point(12, 185);
			this.labelPrekladac.Name = "labelPrekladac";
			this.labelPrekladac.Size = new System.Drawing.Size(400, 16);
			this.labelPrekladac.TabIndex = 12;
			this.labelPrekladac.Text = "Překladač AVV:";
			// 
			// textBoxPrekladac
			// 
			this.textBoxPrekladac.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxPrekladac.Location = new System.Drawing.Point(12, 203);
			this.textBoxPrekladac.Name = "textBoxPrekladac";
			this.textBoxPrekladac.Size = new System.Drawing.Size(400, 20);
			this.textBoxPrekladac.TabIndex = 13;
			// 
			// buttonPrekladac
			// 
			this.buttonPrekladac.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonPrekladac.Location = new System.Drawing.Point(418, 201);
			this.buttonPrekladac.Name = "buttonPrekladac";
			this.buttonPrekladac.Size = new System.Drawing.Size(75, 23);
			this.buttonPrekladac.TabIndex = 14;
			this.buttonPrekladac.Text = "Procházet";
			this.buttonPrekladac.UseVisualStyleBackColor = true;
			this.buttonPrekladac.Click += new System.EventHandler(this.ButtonProchazetClick);
			// 
			// labelTypValidace
			// 
			this.labelTypValidace.Location = new System.Drawing.Point(12, 229);
			this.labelTypValidace.Name = "labelTypValidace";
			this.labelTypValidace.Size = new System.Drawing.Size(400, 16);
			this.labelTypValidace.TabIndex = 15;
			this.labelTypValidace.Text = "Typ validace souboru vlaků:";
			// 
			// comboBoxTypValidace
			// 
			this.comboBoxTypValidace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxTypValidace.Items.AddRange(new object[] {
			"bez validace",
			"DTD",
			"XSD"});
			this.comboBoxTypValidace.Location = new System.Drawing.Point(12, 247);
			this.comboBoxTypValidace.Name = "comboBoxTypValidace";
			this.comboBoxTypValidace.Size = new System.Drawing.Size(150, 21);
			this.comboBoxTypValidace.TabIndex = 16;
			// 
			// buttonOk
			// 
			this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonOk.Location = new System.Drawing.Point(12, 281);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(75, 23);
			this.buttonOk.TabIndex = 17;
			this.buttonOk.Text = "OK";
			this.buttonOk.UseVisualStyleBackColor = true;
			this.buttonOk.Click += new System.EventHandler(this.ButtonOkClick);
			// 
			// buttonStorno
			// 
			this.buttonStorno.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonStorno.Location = new System.Drawing.Point(418, 281);
			this.buttonStorno.Name = "buttonStorno";
			this.buttonStorno.Size = new System.Drawing.Size(75, 23);
			this.buttonStorno.TabIndex = 18;
			this.buttonStorno.Text = "Storno";
			this.buttonStorno.UseVisualStyleBackColor = true;
			this.buttonStorno.Click += new System.EventHandler(this.ButtonStornoClick);
			// 
			// FormNastaveniCest
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonStorno;
			this.ClientSize = new System.Drawing.Size(505, 313);
			this.Controls.Add(this.buttonStorno);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.comboBoxTypValidace);
			this.Controls.Add(this.labelTypValidace);
			this.Controls.Add(this.buttonTrasyData);
			this.Controls.Add(this.textBoxTrasyData);
			this.Controls.Add(this.labelTrasyData);
			this.Controls.Add(this.buttonTrasyDefinice);
			this.Controls.Add(this.textBoxTrasyDefinice);
			this.Controls.Add(this.labelTrasyDefinice);
			this.Controls.Add(this.buttonVlakyData);
			this.Controls.Add(this.textBoxVlakyData);
			this.Controls.Add(this.labelVlakyData);
			this.Controls.Add(this.buttonVlakyDefinice);
			this.Controls.Add(this.textBoxVlakyDefinice);
			this.Controls.Add(this.labelVlakyDefinice);
			this.Controls.Add(this.buttonPrekladac);
			this.Controls.Add(this.textBoxPrekladac);
			this.Controls.Add(this.labelPrekladac);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormNastaveniCest";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Cesty k souborům";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
