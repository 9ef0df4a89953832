/*
 * Draws each route as one horizontal strip on a white panel inside an auto-scrolling form. The
 * constructor sizes the panel from the number of routes and the longest route, so the scrollbars
 * reach every strip. The panel's Paint handler then calls KresliTrasu once per route with that
 * strip's top edge. Each strip shows two lines of text, a coloured line with one dot per station,
 * and red dots with direction labels for entry points.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace KonvertorProAvv
{
	/// <summary>
	/// Vykreslení tras pro AVV: pro každou trasu jeden pruh s jejími stanicemi v pořadí na trase,
	/// vstupními body, příslušností k mapám MIB, GIB a ETCS a body na mapě SŽDC.
	/// </summary>
	public class FormVykresleniTras : Form
	{
		private const int VYSKA_PRUHU = 130;
		private const int ROZESTUP_STANIC = 130;
		private const int OKRAJ = 20;

		private readonly ListTras trasy;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelMapa;

		public FormVykresleniTras(ListTras trasy)
		{
			InitializeComponent();

			this.trasy = trasy;
			int maxStanic = 0;
			for (int i = 0; i < trasy.Count; i++)
			{
				maxStanic = Math.Max(maxStanic, trasy[i].Count);
			}
			// Example: 3 routes, longest with 5 stations, gives width max(600, 40 + 650) = 690 and
			// height 20 + 3·130 = 410.
			panelMapa.Size = new Size(Math.Max(600, 2 * OKRAJ + maxStanic * ROZESTUP_STANIC), OKRAJ + trasy.Count * VYSKA_PRUHU);
		}

		private void PanelMapaPaint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			for (int i = 0; i < trasy.Count; i++)
			{
				// Strip i starts at 10 + 130·i, so the third route (i = 2) starts at y = 270.
				KresliTrasu(g, trasy[i], OKRAJ / 2 + i * VYSKA_PRUHU);
			}
		}

		private void KresliTrasu(Graphics g, Trasa trasa, int y)
		{
			// typ na mapě: 0 - není na mapě, 1 - jen na této mapě, 2 - i na jiných mapách
			string mapy = "MIB: " + trasa.TypNaSZDCmapeMIB + "   GIB: " + trasa.TypNaSZDCmapeGIB + "   ETCS: " + trasa.TypNaSZDCmapeETCS;
			// The first true flag in the order MIB, GIB, ETCS sets the colour; a route with none
			// of these flags is drawn gray.
			Color barva = trasa.IsMIB ? Color.Blue : trasa.IsGIB ? Color.Green : trasa.IsETCS ? Color.DarkOrange : Color.Gray;

			// The station line sits 55 px below the strip top, leaving room for the two text rows
			// above and the entry-point label at yCary − 22.
			int yCary = y + 55;
			using (SolidBrush stetec = new SolidBrush(barva))
			using (Pen pero = new Pen(barva, 3))
			{
				g.DrawString(trasa.ToString().Replace("\n", "   "), Font, Brushes.Black, OKRAJ, y);
				g.DrawString(mapy + "   Body na mapě SŽDC: " + trasa.BodyNaSZDCmape, Font, stetec, OKRAJ, y + 16);
				// Runs from the first station's centre to the last one's, so a route with one
				// station draws a zero-length line.
				g.DrawLine(pero, OKRAJ, yCary, OKRAJ + (trasa.Count - 1) * ROZESTUP_STANIC, yCary);
				for (int j = 0; j < trasa.Count; j++)
				{
					int x = OKRAJ + j * ROZESTUP_STANIC;
					// ListVstupBodu is read at the same index as ListStanic; a null entry means
					// the station is not an entry point.
					VstupniBod bod = trasa.ListVstupBodu[j];
					g.FillEllipse(bod != null ? Brushes.Red : stetec, x - 5, yCary - 5, 10, 10);
					g.DrawString(trasa.ListStanic[j].ToString(), Font, Brushes.Black, new RectangleF(x - 10, yCary + 8, ROZESTUP_STANIC - 5, 30));
					if (bod != null)
					{
						// An arrow and number appear only for the directions in which the point is
						// an entry: → for VeSmeru, ← for VProtismeru.
						string body = (bod.IsVstupBodemVeSmeru() ? "→" + bod.VeSmeru + " " : "") + (bod.IsVstupBodemVPRotismeru() ? "←" + bod.VProtismeru : "");
						g.DrawString("vstupní bod " + body, Font, Brushes.Red, x - 10, yCary - 22);
					}
				}
			}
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
			this.panelMapa = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// panelMapa
			// 
			this.panelMapa.BackColor = System.Drawing.Color.White;
			this.panelMapa.Location = new System.Drawing.Point(0, 0);
			this.panelMapa.Name = "panelMapa";
			this.panelMapa.Size = new System.Drawing.Size(600, 400);
			this.panelMapa.TabIndex = 0;
			this.panelMapa.Paint += new System.Windows.Forms.PaintEventHandler(this.PanelMapaPaint);
			// 
			// FormVykresleniTras
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(800, 500);
			this.Controls.Add(this.panelMapa);
			this.Name = "FormVykresleniTras";
			this.ShowIcon = false;
			this.Text = "Trasy pro AVV na mapě sítě TORTATIA";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
