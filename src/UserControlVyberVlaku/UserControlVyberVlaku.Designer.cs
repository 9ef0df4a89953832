namespace KonvertorProAvv
{
    partial class UserControlVyberVlaku
    {
        /// <summary> 
        /// Vyžaduje se proměnná návrháře.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Uvolněte všechny používané prostředky.
        /// </summary>
        /// <param name="disposing">hodnota true, když by se měly spravované prostředky odstranit; jinak false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kód vygenerovaný pomocí Návrháře komponent

        /// <summary> 
        /// Obsluha událostí – ruční editace není vhodné, není-li to vyžadováno
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            label1 = new System.Windows.Forms.Label();
            checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            checkBox1 = new System.Windows.Forms.CheckBox();
            timer1 = new System.Windows.Forms.Timer(components);
            checkBox2 = new System.Windows.Forms.CheckBox();
            checkBoxVyberPrefix = new System.Windows.Forms.CheckBox();
            checkBoxOdeberPrefix = new System.Windows.Forms.CheckBox();
            label2 = new System.Windows.Forms.Label();
            labelCelkVl = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            labelPoslVyber = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // label1
            // 
            label1.Location = new System.Drawing.Point(0, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(85, 14);
            label1.TabIndex = 0;
            label1.Text = "Vybrané vlaky:";
            // 
            // checkedListBox1
            // 
            checkedListBox1.Anchor =  System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            checkedListBox1.CheckOnClick = true;
            checkedListBox1.FormattingEnabled = true;
            checkedListBox1.HorizontalScrollbar = true;
            checkedListBox1.Location = new System.Drawing.Point(0, 17);
            checkedListBox1.Name = "checkedListBox1";
            checkedListBox1.Size = new System.Drawing.Size(201, 109);
            checkedListBox1.TabIndex = 1;
            checkedListBox1.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(CheckedListBox1ItemCheck);
            checkedListBox1.Click += new System.EventHandler(CheckedListBox1Click);
            // 
            // checkBox1
            // 
            checkBox1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            checkBox1.Location = new System.Drawing.Point(0, 160);
            checkBox1.Name = "checkBox1";
            checkBox1.Size = new System.Drawing.Size(85, 18);
            checkBox1.TabIndex = 2;
            checkBox1.Text = "pro všechny";
            checkBox1.UseVisualStyleBackColor = true;
            checkBox1.Click += new System.EventHandler(CheckBox1Click);
            // 
            // timer1
            // 
            timer1.Interval = 500;
            timer1.Tick += new System.EventHandler(Timer1Tick);
            // 
            // checkBox2
            // 
            checkBox2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            checkBox2.Location = new System.Drawing.Point(0, 181);
            checkBox2.Name = "checkBox2";
            checkBox2.Size = new System.Drawing.Size(104, 16);
            checkBox2.TabIndex = 3;
            checkBox2.Text = "zruš výběr";
            checkBox2.UseVisualStyleBackColor = true;
            checkBox2.Click += new System.EventHandler(CheckBox2Click);
            // 
            // checkBoxVyberPrefix
            // 
            checkBoxVyberPrefix.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            checkBoxVyberPrefix.Location = new System.Drawing.Point(91, 157);
            checkBoxVyberPrefix.Name = "checkBoxVyberPrefix";
            checkBoxVyberPrefix.Size = new System.Drawing.Size(110, 24);
            checkBoxVyberPrefix.TabIndex = 4;
            checkBoxVyberPrefix.Text = "vyber dle masky";
            checkBoxVyberPrefix.UseVisualStyleBackColor = true;
            checkBoxVyberPrefix.Click += new System.EventHandler(CheckBoxVyberPrefixClick);
            // 
            // checkBoxOdeberPrefix
            // 
            checkBoxOdeberPrefix.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            checkBoxOdeberPrefix.Location = new System.Drawing.Point(91, 177);
            checkBoxOdeberPrefix.Name = "checkBoxOdeberPrefix";
            checkBoxOdeberPrefix.Size = new System.Drawing.Size(110, 24);
            checkBoxOdeberPrefix.TabIndex = 5;
            checkBoxOdeberPrefix.Text = "odeber dle masky";
            checkBoxOdeberPrefix.UseVisualStyleBackColor = true;
            checkBoxOdeberPrefix.Click += new System.EventHandler(CheckBoxOdeberPrefixClick);
            // 
            // label2
            // 
            label2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            label2.Location = new System.Drawing.Point(0, 134);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(44, 23);
            label2.TabIndex = 6;
            label2.Text = "celkem:";
            // 
            // labelCelkVl
            // 
            labelCelkVl.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            labelCelkVl.Location = new System.Drawing.Point(50, 134);
            labelCelkVl.Name = "labelCelkVl";
            labelCelkVl.Size = new System.Drawing.Size(35, 23);
            labelCelkVl.TabIndex = 7;
            labelCelkVl.Text = "0";
            // 
            // label4
            // 
            label4.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            label4.Location = new System.Drawing.Point(100, 134);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(64, 23);
            label4.TabIndex = 8;
            label4.Text = "posl. výběr:";
            // 
            // labelPoslVyber
            // 
            labelPoslVyber.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            labelPoslVyber.Location = new System.Drawing.Point(160, 134);
            labelPoslVyber.Name = "labelPoslVyber";
            labelPoslVyber.Size = new System.Drawing.Size(38, 23);
            labelPoslVyber.TabIndex = 9;
            labelPoslVyber.Text = "0";
            // 
            // UserControlVyberVlaku
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(labelPoslVyber);
            Controls.Add(label4);
            Controls.Add(labelCelkVl);
            Controls.Add(label2);
            Controls.Add(checkBoxOdeberPrefix);
            Controls.Add(checkBoxVyberPrefix);
            Controls.Add(checkBox2);
            Controls.Add(checkBox1);
            Controls.Add(checkedListBox1);
            Controls.Add(label1);
            MinimumSize = new System.Drawing.Size(139, 200);
            Name = "UserControlVyberVlaku";
            Size = new System.Drawing.Size(201, 200);
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label labelPoslVyber;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label labelCelkVl;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox checkBoxOdeberPrefix;
        private System.Windows.Forms.CheckBox checkBoxVyberPrefix;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckedListBox checkedListBox1;
        private System.Windows.Forms.Label label1;
    }
}
