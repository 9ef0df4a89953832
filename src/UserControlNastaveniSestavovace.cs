using System;
using System.Windows.Forms;


namespace KonvertorProAvv
{
	public partial class UserControlNastaveniSestavovace : UserControl
	{

		/// <summary>
		/// Událost zaznamenávající změny zaškrtávacích políček na UserControl
		/// </summary>
		public event EventHandler CheckBoxChanged;


		public UserControlNastaveniSestavovace()
		{
			this.InitializeComponent();
		}



		/// <summary>
		/// Zda se má pokusit sestavit jízdní řády
		/// </summary>
		public bool CheckedSestavit
		{
			get => this.checkBoxSestavit.Checked;
			set => this.checkBoxSestavit.Checked = value;
		}

		/// <summary>
		/// Zda se má jízdní řád optimalizovat z hlediska taktových vlaků
		/// </summary>
		public bool CheckedOptimalizovat
		{
			get => this.checkBoxOptimalizovat.Checked;
			set => this.checkBoxOptimalizovat.Checked = value;
		}

		/// <summary>
		/// Zda se mají spustit překlady do Binární formy
		/// </summary>
		public bool CheckedPrelozit
		{
			get => this.checkBoxPreklad.Checked;
			set => this.checkBoxPreklad.Checked = value;
		}

		/// <summary>
		/// Zda se mají využít informace pro optimalizátor
		/// </summary>
		public bool CheckedInfoProOpt
		{
			get => this.checkBoxInfoProOpt.Checked;
			set => this.checkBoxInfoProOpt.Checked = value;
		}

		/// <summary>
		/// UpravKombinaci does not constrain MIB, GIB or ETCS, so any combination of these three is
		/// left as set.
		/// </summary>
		public bool CheckedMib
		{
			get => this.checkBoxMib.Checked;
			set => this.checkBoxMib.Checked = value;
		}

		public bool CheckedGib
		{
			get => this.checkBoxGib.Checked;
			set => this.checkBoxGib.Checked = value;
		}

		public bool CheckedEtcs
		{
			get => this.checkBoxEtcs.Checked;
			set => this.checkBoxEtcs.Checked = value;
		}



		// ----- PRIVÁTNÍ METODY -----

		/// <summary>
		/// Metoda upraví nemožné kombinace checkboxů
		/// </summary>
		private void UpravKombinaci()
		{
			// Only the one-way rule is enforced here. Unchecking Sestavit clears both dependent
			// boxes, but checking either of them never checks Sestavit.
			if (!this.checkBoxSestavit.Checked)
			{
				// nelze optimalizovat ani využít informace pro optimalizaci
				this.checkBoxOptimalizovat.Checked = false;
				// If these boxes' handlers are attached, this change re-enters UpravKombinaci. The
				// recursion ends because assigning an unchanged Checked value raises no
				// CheckedChanged.
				this.checkBoxInfoProOpt.Checked = false;
			}
		}



		// ----- UDÁLOSTI -----
		private void CheckBoxSestavitCheckedChanged(object sender, EventArgs e)
		{
			// The combination is corrected before the event, so subscribers read consistent values
			// through the Checked properties.
			this.UpravKombinaci();
			CheckBoxChanged?.Invoke(this, e);       // pokudu je seznam na události nenulový
		}

		private void CheckBoxInfoProOptCheckedChanged(object sender, EventArgs e)
		{
			this.UpravKombinaci();
			CheckBoxChanged?.Invoke(this, e);       // pokudu je seznam na události nenulový
		}

		private void CheckBoxOptimalizovatCheckedChanged(object sender, EventArgs e)
		{
			this.UpravKombinaci();
			CheckBoxChanged?.Invoke(this, e);       // pokudu je seznam na události nenulový
		}

		private void CheckBoxPrekladCheckedChanged(object sender, EventArgs e)
		{
			this.UpravKombinaci();
			CheckBoxChanged?.Invoke(this, e);       // pokudu je seznam na události nenulový
		}

		private void CheckBoxMibCheckedChanged(object sender, EventArgs e)
		{
			this.UpravKombinaci();
			CheckBoxChanged?.Invoke(this, e);       // pokudu je seznam na události nenulový
		}

		private void CheckBoxGibCheckedChanged(object sender, EventArgs e)
		{
			this.UpravKombinaci();
			CheckBoxChanged?.Invoke(this, e);       // pokudu je seznam na události nenulový
		}

		private void CheckBoxEtcsCheckedChanged(object sender, EventArgs e)
		{
			this.UpravKombinaci();
			CheckBoxChanged?.Invoke(this, e);       // pokudu je seznam na události nenulový
		}
	}
}
