/*
 * Shows a modal dialog saying the train's timetable could not be built, and returns the user's
 * choice. The static ShowDialog creates the form and waits until a button handler stores OK, Abort
 * or Ignore in the shared static field and closes the form. It then disposes the form and returns
 * that field.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace KonvertorProAvv
{
	/// <summary>
	/// Hlásí chybu při sestavování j. řádu vlaku.
	/// </summary>
	public class FormChybaSestaveniVlaku : Form
	{
		/// <summary>
		/// Static so the choice is still readable after the form instance has been disposed.
		/// </summary>
		private static DialogResult dR;
		private static FormChybaSestaveniVlaku instance;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button buttonIgnorovat;
		private System.Windows.Forms.Button buttonStorno;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.RichTextBox richTextBox1;
		private System.Windows.Forms.Label label1;

		private FormChybaSestaveniVlaku(Vlak vlak)
		{
			InitializeComponent();

			// Reset on each construction so a choice left by an earlier dialog is not returned,
			// and closing the window without a button reports Abort.
			dR = DialogResult.Abort;
			this.Text = vlak.ToString();
			richTextBox1.Text = "Chyba při sestavování jízdního řádu vlaku, pokračovat?";
		}

		/// <summary>
		/// Zobrazí dialogové okno a vrátí volbu uživatele.
		/// </summary>
		public static DialogResult ShowDialog(Vlak vlak)
		{
			instance = new FormChybaSestaveniVlaku(vlak);
			instance.ShowDialog();
			// A form shown modally is only hidden by Close, so it is disposed here explicitly.
			instance.Dispose();
			return dR;
		}

		private void ButtonOkClick(object sender, EventArgs e)
		{
			dR = DialogResult.OK;
			instance.Close();
		}

		private void ButtonStornoClick(object sender, EventArgs e)
		{
			dR = DialogResult.Abort;
			instance.Close();
		}

		private void ButtonIgnorovatClick(object sender, EventArgs e)
		{
			dR = DialogResult.Ignore;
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormChybaSestaveniVlaku));
			this.label1 = new System.Windows.Forms.Label();
			this.richTextBox1 = new System.Windows.Forms.RichTextBox();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonStorno = new System.Windows.Forms.Button();
			this.buttonIgnorovat = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(163, 38);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(177, 65);
			this.label1.TabIndex = 0;
			// 
			// richTextBox1
			// 
			this.richTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.richTextBox1.BackColor = System.Drawing.SystemColors.Control;
			this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.richTextBox1.Location = new System.Drawing.Point(12, 12);
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.Size = new System.Drawing.Size(283, 41);
			this.richTextBox1.TabIndex = 1;
			this.richTextBox1.Text = "";
			// 
			// buttonOk
			// 
			this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonOk.Location = new System.Drawing.Point(12, 59);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(44, 23);
			this.buttonOk.TabIndex = 2;
			this.buttonOk.Text = "Ano";
			this.buttonOk.UseVisualStyleBackColor = true;
			this.buttonOk.Click += new System.EventHandler(this.ButtonOkClick);
			// 
			// buttonStorno
			// 
			this.buttonStorno.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonStorno.Location = new System.Drawing.Point(62, 59);
			this.buttonStorno.Name = "buttonStorno";
			this.buttonStorno.Size = new System.Drawing.Size(44, 23);
			this.buttonStorno.TabIndex = 3;
			this.buttonStorno.Text = "Ne";
			this.buttonStorno.UseVisualStyleBackColor = true;
			this.buttonStorno.Click += new System.EventHandler(this.ButtonStornoClick);
			// 
			// buttonIgnorovat
			// 
			this.buttonIgnorovat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonIgnorovat.Location = new System.Drawing.Point(112, 59);
			this.buttonIgnorovat.Name = "buttonIgnorovat";
			this.buttonIgnorovat.Size = new System.Drawing.Size(183, 23);
			this.buttonIgnorovat.TabIndex = 4;
			this.buttonIgnorovat.Text = "Pokračovat a ignorovat další chyby";
			this.buttonIgnorovat.UseVisualStyleBackColor = true;
			this.buttonIgnorovat.Click += new System.EventHandler(this.ButtonIgnorovatClick);
			// 
			// FormChybaSestaveniVlaku
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(302, 86);
			this.Controls.Add(this.buttonIgnorovat);
			this.Controls.Add(this.buttonStorno);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.richTextBox1);
			this.Controls.Add(this.label1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(310, 120);
			this.Name = "FormChybaSestaveniVlaku";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);

		}
		#endregion
	}
}
