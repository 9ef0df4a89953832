/*
 * Keeps a checked list of the trains from the loaded data and tracks which list indices are
 * selected, for other code to read. A selection reaches outside code only through
 * CheckedListBox1ItemCheck, which keeps seznamVybranychProVenek in step with each check or uncheck
 * and then raises VyberVlakuChanged. The bulk actions ("pro všechny", "zruš výběr" and the two
 * mask boxes) only call SetItemChecked and rely on that same handler. The labels show the total
 * count and the net change since the last click.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace KonvertorProAvv
{
    public partial class UserControlVyberVlaku : UserControl
    {
        /// <summary>
        /// Raised by Clear, by the CheckBoxProVsechnyChecked setter, by every
        /// CheckedListBox1ItemCheck call, by CheckBox1Click and by the mask actions after a
        /// confirmed dialog.
        /// </summary>
        public event EventHandler VyberVlakuChanged;
        /// <summary>
        /// Raised with the checked train itself as sender, and only while palitVyberVlaku is true,
        /// so bulk checking does not raise it once per train.
        /// </summary>
        public event EventHandler VyberVlaku;

        /// <summary>
        /// Selection count seen by the previous PoctyVybranych call, used to tell whether the
        /// latest check grew or shrank the selection.
        /// </summary>
        private int vybranych = 0;
        private int diference = 0;
        /// <summary>
        /// When true, the next PoctyVybranych call starts the difference from zero.
        /// </summary>
        private bool novyKlik = true;
        private bool palitVyberVlaku;
        private ListVlaku listVlaku;
        /// <summary>
        /// Indices checked just before "pro všechny" was ticked, so that unticking it can restore
        /// them.
        /// </summary>
        private ArrayList seznamVybranych;
        /// <summary>
        /// Indices exposed through VybranePolozky. ArrayList boxes each int and compares by value,
        /// so Contains and Remove with e.Index find the earlier entry.
        /// </summary>
        private ArrayList seznamVybranychProVenek;
        /// <summary>
        /// Indices that CheckedListBox1ItemCheck keeps out of the selection and that Timer1Tick
        /// unchecks again.
        /// </summary>
        private ArrayList seznamZakazanych;
        
        public UserControlVyberVlaku()
        {
            InitializeComponent();

            seznamVybranych = new ArrayList(2048);
            seznamZakazanych = new ArrayList(2048);
            seznamVybranychProVenek = new ArrayList(2048);
        }

        private ListVlaku ListVlaku 
        { 
            set
            {
                // Items and index lists are positional, so the old ones are dropped before the new
                // trains are added. Clear leaves checkBox1 as it is.
                Clear();
                listVlaku = value;
                for (int i = 0; i < listVlaku.Count; i++)
                {
                    checkedListBox1.Items.Add(listVlaku[i], false);
                }
                // Re-applies the current "pro všechny" state to the fresh, all-unchecked list.
                // When it is ticked, every item that is not forbidden gets checked.
                CheckBox1Click(this, null);
            }                
        }

        public bool CheckBoxProVsechnyChecked
        {
            get { return checkBox1.Checked; }
            // Setting Checked from code does not raise Click, so CheckBox1Click does not run and
            // the item checks stay unchanged. Only the event is raised.
            set
            {
                checkBox1.Checked = value;
                if (VyberVlakuChanged != null)
                    VyberVlakuChanged(this, new EventArgs());
            }
        }

        public ArrayList VybranePolozky
        {
            // Returns the live list rather than a copy, so a caller sees later changes to the
            // selection.
            get { return seznamVybranychProVenek; }          
        }

        public bool IsVybranyNejakyVlak()
        {
            return seznamVybranychProVenek.Count != 0;
        }
        
        public void Clear()
        {
            checkedListBox1.Items.Clear();
            labelPoslVyber.Text = "0";
            labelCelkVl.Text = "0";
            vybranych = 0;
            diference = 0;
            novyKlik = true;
            listVlaku = null;
            seznamVybranych.Clear();
            seznamVybranychProVenek.Clear();
            seznamZakazanych.Clear();
            if (VyberVlakuChanged != null)
                VyberVlakuChanged(this, new EventArgs());
        }

        private void CheckedListBox1Click(object sender, EventArgs e)
        {
            novyKlik = true;

            // Manual clicks re-enable the VyberVlaku event. "Pro všechny" is unticked because the
            // list no longer reflects a bulk choice.
            palitVyberVlaku = true;
            checkBox1.Checked = false;
            if (seznamZakazanych.Count > 0)
            {
                timer1.Enabled = true;
                timer1.Start();
            }
        }

        private void CheckedListBox1ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // e.NewValue is the state about to be applied, and the item itself has not changed
            // yet. A forbidden index falls into the else branch and is removed even though its box
            // shows checked until the timer clears it. Remove on an absent index does nothing.
            if (e.NewValue == CheckState.Checked &&
                !IsZakazany(e.Index) &&
                !seznamVybranychProVenek.Contains(e.Index))
            {
                seznamVybranychProVenek.Add(e.Index);
            }
            else
            {
                seznamVybranychProVenek.Remove(e.Index);
            }
            if (VyberVlakuChanged != null)
                VyberVlakuChanged(this, new EventArgs());
            if (e.NewValue == CheckState.Checked && palitVyberVlaku && VyberVlaku != null)
                VyberVlaku(checkedListBox1.Items[e.Index], new EventArgs());
            PoctyVybranych();
        }

        private void SliznoutVybraneChboxy()
        {
            // Snapshot taken before "pro všechny" overwrites the checks.
            seznamVybranych.Clear();
            for (int i = 0; i < checkedListBox1.Items.Count; i++)
            {
                if (!IsZakazany(i) && checkedListBox1.GetItemChecked(i))
                    seznamVybranych.Add(i);
            }
        }

        private bool IsZakazany(int index)
        {
            return seznamZakazanych.Contains(index);
        }

        public void OnZmenaNacteniDat(bool nacteno)
        {
            if (nacteno)
            {
                ListVlaku = DataHolder.Instance.ListVlaku;
            }
			else
			{
				Clear();
			}
        }

        private void CheckBox1Click(object sender, EventArgs e)
        {
            novyKlik = true;
            labelPoslVyber.Text = "0";
            palitVyberVlaku = false;
            if (checkBox1.Checked)
            {
                // Example: with items 0 to 3 and only 1 checked, ticking saves [1] and checks all
                // four. Unticking later leaves only 1 checked.
                SliznoutVybraneChboxy();
                for (int i = 0; i < checkedListBox1.Items.Count; i++)
                {
                    if (!IsZakazany(i))
                        checkedListBox1.SetItemChecked(i, true);
                    else
                        checkedListBox1.SetItemChecked(i, false);
                }
            }
            else
            {
                for (int i = 0; i < checkedListBox1.Items.Count; i++)
                {
                    if (seznamVybranych.Contains(i) && !IsZakazany(i))
                        checkedListBox1.SetItemChecked(i, true);
                    else
                        checkedListBox1.SetItemChecked(i, false);
                }
            }
            if (VyberVlakuChanged != null)
                VyberVlakuChanged(this, new EventArgs());
        }

        private void CheckBox2Click(object sender, EventArgs e)
        {
            novyKlik = true;
            labelPoslVyber.Text = "0";
            palitVyberVlaku = false;
            // Used as a button: it unchecks itself at once. The lists are cleared after the loop
            // so that both end empty.
            checkBox2.Checked = false;
            checkBox1.Checked = false;
            for (int i = 0; i < checkedListBox1.Items.Count; i++)
            {
                checkedListBox1.SetItemChecked(i, false);
            }
            seznamVybranych.Clear();
            seznamVybranychProVenek.Clear();
        }

        private void CheckBoxVyberPrefixClick(object sender, EventArgs e)
        {
            novyKlik = true;
            labelPoslVyber.Text = "0";
            checkBoxVyberPrefix.Checked = false;
            palitVyberVlaku = false;
            string prefix;
            if (FormZadaniPrefixu.ShowDialog(out prefix) == DialogResult.OK)
            {
                for (int i = 0; i < checkedListBox1.Items.Count; i++)
                {
                    if (!IsZakazany(i))
                    {
                        Vlak vlak = (Vlak)checkedListBox1.Items[i];
                        // This only adds checks, skips forbidden items, and leaves earlier checks
                        // in place.
                        if (OdpovidaMasce(vlak, prefix))
                            checkedListBox1.SetItemChecked(i, true);
                    }
                }
                if (VyberVlakuChanged != null)
                    VyberVlakuChanged(this, new EventArgs());
            }
        }

        private void CheckBoxOdeberPrefixClick(object sender, EventArgs e)
        {
            novyKlik = true;
            labelPoslVyber.Text = "0";
            checkBoxOdeberPrefix.Checked = false;
            palitVyberVlaku = false;
            string prefix;
            if (FormZadaniPrefixu.ShowDialog(out prefix) == DialogResult.OK)
            {
                // Unlike the select mask, this also unchecks forbidden items that match.
                checkBox1.Checked = false;
                for (int i = 0; i < checkedListBox1.Items.Count; i++)
                {
                    Vlak vlak = (Vlak)checkedListBox1.Items[i];
                    if (OdpovidaMasce(vlak, prefix))
                        checkedListBox1.SetItemChecked(i, false);
                }
                if (VyberVlakuChanged != null)
                    VyberVlakuChanged(this, new EventArgs());
            }
        }

        private bool OdpovidaMasce(Vlak vlak, string maska)
        {
            string cisloStr = vlak.Cislo.ToString();
            bool ret;

            // A mask matches only numbers of the same length, with '*' matching any one digit.
            // With train 1234, "12**" matches, "1**" fails on length and "13**" fails at the
            // second character. An empty mask never matches, because Vlak requires a number of at
            // least 1.
            if (cisloStr.Length != maska.Length)
                ret = false;
            else
            {
                for (int i = 0; i < cisloStr.Length; i++)
                {
                    if (maska[i] != '*' &&
                        cisloStr[i] != maska[i])
                        return false;
                }
                ret = true;
            }
            return ret;
        }

        private void Timer1Tick(object sender, EventArgs e)
        {
            for (int i = 0; i < seznamZakazanych.Count; i++)
            {
                // Each uncheck goes through CheckedListBox1ItemCheck, which drops the index from
                // the outside list again.
                checkedListBox1.SetItemChecked((int)seznamZakazanych[i], false);
            }
        }

        private void PoctyVybranych()
        {
            if (novyKlik)
            {
                novyKlik = false;
                diference = 0;
            }
            // Each ItemCheck counts +1 when the selection grew and −1 otherwise, including when
            // the count did not change. Example: after a new click with 5 selected, checking one
            // gives 6 and "+1". A following uncheck gives 5 and "0". Ticking "pro všechny" over 10
            // unchecked items shows "+10".
            if (seznamVybranychProVenek.Count > vybranych)
                diference++;
            else
                diference--;
            vybranych = seznamVybranychProVenek.Count;
            labelCelkVl.Text = vybranych.ToString();
            if (diference > 0)
                labelPoslVyber.Text = "+" + diference.ToString();
            else
                labelPoslVyber.Text = diference.ToString();
        }

    }

}
