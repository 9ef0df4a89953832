using System.Windows.Forms;

namespace KonvertorProAvv
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ToolStripMenuItem prelozitToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItemUlozit;
        private ToolStripMenuItem toolStripMenuVratit;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem prekladMenuItem;
        private ToolStripMenuItem raditTrasyToolStripMenuItem;
        public event PredOperaciHandler PredNactenimTras;
        public event PredOperaciHandler PredNactenimVlaku;
        public event PredOperaciHandler PredSestavenim;
        public event ProvedeniOperaceHandler NactenaDataTras;
        public event ProvedeniOperaceHandler NactenaDataVlaku;
        public event ProgresBarInitHandler progresBarSestaveniInit;
        public event ProgresBarKrokHandler progresBarSestaveniKrok;
        public event ProvedeniOperaceHandler SestavenRad;
        public event ProvedeniOperaceHandler OptimalizovanRad;
        public event ProvedeniOperaceHandler PrelozenRad;
        public event ProvedeniOperaceHandler PridanVlak;
        private ToolStripMenuItem trasyProAVVNaMape;
        private Button buttonSmazatLog;
        private ToolStripMenuItem maxPocetZpravVLoguMenuItem;
        private ToolStripMenuItem otevriToolStripMenuItem;
        private ToolTip toolTipTrasy;
        private ToolTip toolTipVlaky;
        private RichTextBox richTextBoxSjednoceneVar;
        private RichTextBox richTextBoxVybraneVar;
        private TabPage tabPageVybraneVarianty;
        private TabPage tabPageSjednoceneVarianty;
        private TabPage tabPageNoveVlaky;
        private RichTextBox richTextBoxFiktivniVlaky;
        private ToolStripMenuItem pridatSkupinuVlakuToolStripMenuItem;
        private ToolStripMenuItem zobrazovatSouborVlakuToolStripMenuItem;
        private ToolStripMenuItem nacistKonkretniVlakToolStripMenuItem;
        private ToolStripMenuItem nacistPouzeSouborVlakuToolStripMenuItem;
        private ToolStripMenuItem nacistPouzeSoborTrasToolStripMenuItem;
        private ToolStripMenuItem slucovaniVariantMenuItem;
        private UserControlVyberVlaku userControlVyberVlaku1;
        private Button buttonSestav;
        private UserControlInfo userControlInfo1;
        private ToolStripMenuItem menuItemNacistSoubory;
        private UserControlNastaveniSestavovace userControlNastaveniSestavovace;
        private GroupBox groupBox2;
        private GroupBox groupBox1;
        private RichTextBox richTextBoxSouborTrasy;
        private TabPage tabPageSouborTrasy;
        private RichTextBox richTextBoxSouborVlaky;
        private TabPage tabPageSouborVlaky;
        private ToolStripMenuItem cestyKSouborůmToolStripMenuItem;
        private TabControl tabControlDiagnostika;
        private ToolStripMenuItem diagnostikaToolStripMenuItem;
        private ToolStripMenuItem zobrazeníToolStripMenuItem;
        private RichTextBox richTextBoxVysledek;
        private TabPage tabPageVysledek;
        private RichTextBox richTextBoxVyjimky;
        private TabPage tabPanelVyjimky;
        private RichTextBox richTextBoxVlaky;
        private TabPage tabPageVlaky;
        private TabPage tabPageTrasy;
        private RichTextBox richTextBoxTrasy;
        private RichTextBox richTextBoxLog;
        private TabPage tabPageLog;
        private RichTextBox richTextBoxSpojeniTras;
        private TabPage tabPageSpojeniTras;
        private ToolStripMenuItem nastaveníToolStripMenuItem;
        private MenuStrip menuStrip1;

        private FormZobrazeniVysledku formVysledky = new FormZobrazeniVysledku();
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.tabPageSpojeniTras = new System.Windows.Forms.TabPage();
            this.richTextBoxSpojeniTras = new System.Windows.Forms.RichTextBox();
            this.richTextBoxVlaky = new System.Windows.Forms.RichTextBox();
            this.otevriToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemNacistSoubory = new System.Windows.Forms.ToolStripMenuItem();
            this.nacistPouzeSoborTrasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nacistPouzeSouborVlakuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pridatSkupinuVlakuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nacistKonkretniVlakToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.prekladMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nastaveníToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cestyKSouborůmToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.slucovaniVariantMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.maxPocetZpravVLoguMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.raditTrasyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.zobrazeníToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.diagnostikaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zobrazovatSouborVlakuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trasyProAVVNaMape = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControlDiagnostika = new System.Windows.Forms.TabControl();
            this.tabPageSouborVlaky = new System.Windows.Forms.TabPage();
            this.richTextBoxSouborVlaky = new System.Windows.Forms.RichTextBox();
            this.tabPageSouborTrasy = new System.Windows.Forms.TabPage();
            this.richTextBoxSouborTrasy = new System.Windows.Forms.RichTextBox();
            this.tabPageVlaky = new System.Windows.Forms.TabPage();
            this.tabPageNoveVlaky = new System.Windows.Forms.TabPage();
            this.richTextBoxFiktivniVlaky = new System.Windows.Forms.RichTextBox();
            this.tabPageSjednoceneVarianty = new System.Windows.Forms.TabPage();
            this.richTextBoxSjednoceneVar = new System.Windows.Forms.RichTextBox();
            this.tabPageVybraneVarianty = new System.Windows.Forms.TabPage();
            this.richTextBoxVybraneVar = new System.Windows.Forms.RichTextBox();
            this.tabPageTrasy = new System.Windows.Forms.TabPage();
            this.richTextBoxTrasy = new System.Windows.Forms.RichTextBox();
            this.tabPageVysledek = new System.Windows.Forms.TabPage();
            this.richTextBoxVysledek = new System.Windows.Forms.RichTextBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuVratit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemUlozit = new System.Windows.Forms.ToolStripMenuItem();
            this.prelozitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPageLog = new System.Windows.Forms.TabPage();
            this.buttonSmazatLog = new System.Windows.Forms.Button();
            this.richTextBoxLog = new System.Windows.Forms.RichTextBox();
            this.tabPanelVyjimky = new System.Windows.Forms.TabPage();
            this.richTextBoxVyjimky = new System.Windows.Forms.RichTextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.userControlVyberVlaku1 = new KonvertorProAvv.UserControlVyberVlaku();
            this.buttonSestav = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.userControlNastaveniSestavovace = new KonvertorProAvv.UserControlNastaveniSestavovace();
            this.toolTipVlaky = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipTrasy = new System.Windows.Forms.ToolTip(this.components);
            this.userControlInfo1 = new KonvertorProAvv.UserControlInfo();
            this.tabPageSpojeniTras.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.tabControlDiagnostika.SuspendLayout();
            this.tabPageSouborVlaky.SuspendLayout();
            this.tabPageSouborTrasy.SuspendLayout();
            this.tabPageVlaky.SuspendLayout();
            this.tabPageNoveVlaky.SuspendLayout();
            this.tabPageSjednoceneVarianty.SuspendLayout();
            this.tabPageVybraneVarianty.SuspendLayout();
            this.tabPageTrasy.SuspendLayout();
            this.tabPageVysledek.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.tabPageLog.SuspendLayout();
            this.tabPanelVyjimky.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPageSpojeniTras
            // 
            this.tabPageSpojeniTras.Controls.Add(this.richTextBoxSpojeniTras);
            this.tabPageSpojeniTras.Location = new System.Drawing.Point(4, 58);
            this.tabPageSpojeniTras.Margin = new System.Windows.Forms.Padding(2);
            this.tabPageSpojeniTras.Name = "tabPageSpojeniTras";
            this.tabPageSpojeniTras.Padding = new System.Windows.Forms.Padding(2);
            this.tabPageSpojeniTras.Size = new System.Drawing.Size(389, 439);
            this.tabPageSpojeniTras.TabIndex = 2;
            this.tabPageSpojeniTras.Text = "Spojení tras";
            this.tabPageSpojeniTras.UseVisualStyleBackColor = true;
            // 
            // richTextBoxSpojeniTras
            // 
            this.richTextBoxSpojeniTras.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.richTextBoxSpojeniTras.BackColor = System.Drawing.SystemColors.Window;
            this.richTextBoxSpojeniTras.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.richTextBoxSpojeniTras.Location = new System.Drawing.Point(4, 4);
            this.richTextBoxSpojeniTras.Margin = new System.Windows.Forms.Padding(2);
            this.richTextBoxSpojeniTras.Name = "richTextBoxSpojeniTras";
            this.richTextBoxSpojeniTras.ReadOnly = true;
            this.richTextBoxSpojeniTras.Size = new System.Drawing.Size(378, 449);
            this.richTextBoxSpojeniTras.TabIndex = 0;
            this.richTextBoxSpojeniTras.Text = "";
            // 
            // richTextBoxVlaky
            // 
            this.richTextBoxVlaky.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.richTextBoxVlaky.BackColor = System.Drawing.SystemColors.Window;
            this.richTextBoxVlaky.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.richTextBoxVlaky.Location = new System.Drawing.Point(4, 4);
            this.richTextBoxVlaky.Margin = new System.Windows.Forms.Padding(2);
            this.richTextBoxVlaky.Name = "richTextBoxVlaky";
            this.richTextBoxVlaky.ReadOnly = true;
            this.richTextBoxVlaky.Size = new System.Drawing.Size(378, 467);
            this.richTextBoxVlaky.TabIndex = 2;
            this.richTextBoxVlaky.Text = "";
            this.richTextBoxVlaky.MouseClick += new System.Windows.Forms.MouseEventHandler(this.RichTextBoxVlakyMouseClick);
            // 
            // otevriToolStripMenuItem
            // 
            this.otevriToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemNacistSoubory,
            this.nacistPouzeSoborTrasToolStripMenuItem,
            this.nacistPouzeSouborVlakuToolStripMenuItem,
            this.pridatSkupinuVlakuToolStripMenuItem,
            this.nacistKonkretniVlakToolStripMenuItem,
            this.prekladMenuItem});
            this.otevriToolStripMenuItem.Name = "otevriToolStripMenuItem";
            this.otevriToolStripMenuItem.Size = new System.Drawing.Size(51, 20);
            this.otevriToolStripMenuItem.Text = "Otevři";
            // 
            // menuItemNacistSoubory
            // 
            this.menuItemNacistSoubory.Name = "menuItemNacistSoubory";
            this.menuItemNacistSoubory.Size = new System.Drawing.Size(315, 22);
            this.menuItemNacistSoubory.Text = "Nové načtení souborů vlaků a tras";
            // 
            // nacistPouzeSoborTrasToolStripMenuItem
            // 
            this.nacistPouzeSoborTrasToolStripMenuItem.Name = "nacistPouzeSoborTrasToolStripMenuItem";
            this.nacistPouzeSoborTrasToolStripMenuItem.Size = new System.Drawing.Size(315, 22);
            this.nacistPouzeSoborTrasToolStripMenuItem.Text = "Nové načtení soboru tras";
            // 
            // nacistPouzeSouborVlakuToolStripMenuItem
            // 
            this.nacistPouzeSouborVlakuToolStripMenuItem.Name = "nacistPouzeSouborVlakuToolStripMenuItem";
            this.nacistPouzeSouborVlakuToolStripMenuItem.Size = new System.Drawing.Size(315, 22);
            this.nacistPouzeSouborVlakuToolStripMenuItem.Text = "Nové načtení souboru vlaků";
            // 
            // pridatSkupinuVlakuToolStripMenuItem
            // 
            this.pridatSkupinuVlakuToolStripMenuItem.Enabled = false;
            this.pridatSkupinuVlakuToolStripMenuItem.Name = "pridatSkupinuVlakuToolStripMenuItem";
            this.pridatSkupinuVlakuToolStripMenuItem.Size = new System.Drawing.Size(315, 22);
            this.pridatSkupinuVlakuToolStripMenuItem.Text = "Přidat k načteným vlakům další skupinu vlaků";
            this.pridatSkupinuVlakuToolStripMenuItem.Click += new System.EventHandler(this.PridatSkupinuVlakuToolStripMenuItemClick);
            // 
            // nacistKonkretniVlakToolStripMenuItem
            // 
            this.nacistKonkretniVlakToolStripMenuItem.Enabled = false;
            this.nacistKonkretniVlakToolStripMenuItem.Name = "nacistKonkretniVlakToolStripMenuItem";
            this.nacistKonkretniVlakToolStripMenuItem.Size = new System.Drawing.Size(315, 22);
            this.nacistKonkretniVlakToolStripMenuItem.Text = "Opravit zadání vlaku";
            // 
            // prekladMenuItem
            // 
            this.prekladMenuItem.Name = "prekladMenuItem";
            this.prekladMenuItem.Size = new System.Drawing.Size(315, 22);
            this.prekladMenuItem.Text = "Přeložit pop soubor do binární formy";
            this.prekladMenuItem.Click += new System.EventHandler(this.PrekladMenuItemClick);
            // 
            // nastaveníToolStripMenuItem
            // 
            this.nastaveníToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cestyKSouborůmToolStripMenuItem,
            this.slucovaniVariantMenuItem,
            this.maxPocetZpravVLoguMenuItem,
            this.raditTrasyToolStripMenuItem});
            this.nastaveníToolStripMenuItem.Name = "nastaveníToolStripMenuItem";
            this.nastaveníToolStripMenuItem.Size = new System.Drawing.Size(71, 20);
            this.nastaveníToolStripMenuItem.Text = "Nastavení";
            // 
            // cestyKSouborůmToolStripMenuItem
            // 
            this.cestyKSouborůmToolStripMenuItem.Name = "cestyKSouborůmToolStripMenuItem";
            this.cestyKSouborůmToolStripMenuItem.Size = new System.Drawing.Size(332, 22);
            this.cestyKSouborůmToolStripMenuItem.Text = "Cesty k souborům";
            // 
            // slucovaniVariantMenuItem
            // 
            this.slucovaniVariantMenuItem.Name = "slucovaniVariantMenuItem";
            this.slucovaniVariantMenuItem.Size = new System.Drawing.Size(332, 22);
            this.slucovaniVariantMenuItem.Text = "Automatické slučování variant vlaků";
            this.slucovaniVariantMenuItem.Click += new System.EventHandler(this.OnSlucovaniVariantMenuItemClick);
            // 
            // maxPocetZpravVLoguMenuItem
            // 
            this.maxPocetZpravVLoguMenuItem.Name = "maxPocetZpravVLoguMenuItem";
            this.maxPocetZpravVLoguMenuItem.Size = new System.Drawing.Size(332, 22);
            this.maxPocetZpravVLoguMenuItem.Text = "Maximální počet zpráv v logu";
            this.maxPocetZpravVLoguMenuItem.Click += new System.EventHandler(this.MaxPocetZpravVLoguMenuItemClick);
            // 
            // raditTrasyToolStripMenuItem
            // 
            this.raditTrasyToolStripMenuItem.Name = "raditTrasyToolStripMenuItem";
            this.raditTrasyToolStripMenuItem.Size = new System.Drawing.Size(332, 22);
            this.raditTrasyToolStripMenuItem.Text = "Trasy po načtení ze souboru setřídit dle čísla tratě";
            this.raditTrasyToolStripMenuItem.Click += new System.EventHandler(this.RaditTrasyToolStripMenuItemClick);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.otevriToolStripMenuItem,
            this.nastaveníToolStripMenuItem,
            this.zobrazeníToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(4, 2, 0, 2);
            this.menuStrip1.Size = new System.Drawing.Size(818, 24);
            this.menuStrip1.TabIndex = 3;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // zobrazeníToolStripMenuItem
            // 
            this.zobrazeníToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.diagnostikaToolStripMenuItem,
            this.zobrazovatSouborVlakuToolStripMenuItem,
            this.trasyProAVVNaMape});
            this.zobrazeníToolStripMenuItem.Name = "zobrazeníToolStripMenuItem";
            this.zobrazeníToolStripMenuItem.Size = new System.Drawing.Size(71, 20);
            this.zobrazeníToolStripMenuItem.Text = "Zobrazení";
            // 
            // diagnostikaToolStripMenuItem
            // 
            this.diagnostikaToolStripMenuItem.Name = "diagnostikaToolStripMenuItem";
            this.diagnostikaToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.diagnostikaToolStripMenuItem.Text = "Diagnostika";
            // 
            // zobrazovatSouborVlakuToolStripMenuItem
            // 
            this.zobrazovatSouborVlakuToolStripMenuItem.Name = "zobrazovatSouborVlakuToolStripMenuItem";
            this.zobrazovatSouborVlakuToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.zobrazovatSouborVlakuToolStripMenuItem.Text = "Zobrazovat soubor vlaků";
            this.zobrazovatSouborVlakuToolStripMenuItem.Click += new System.EventHandler(this.ZobrazovatSouborVlakuToolStripMenuItemClick);
            // 
            // trasyProAVVNaMape
            // 
            this.trasyProAVVNaMape.Enabled = false;
            this.trasyProAVVNaMape.Name = "trasyProAVVNaMape";
            this.trasyProAVVNaMape.Size = new System.Drawing.Size(248, 22);
            this.trasyProAVVNaMape.Text = "Trasy pro AVV na mapě sítě TORTATIA";
            this.trasyProAVVNaMape.Click += new System.EventHandler(this.TrasyProAVVNaMapeClick);
            // 
            // tabControlDiagnostika
            // 
            this.tabControlDiagnostika.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlDiagnostika.Controls.Add(this.tabPageSouborVlaky);
            this.tabControlDiagnostika.Controls.Add(this.tabPageSouborTrasy);
            this.tabControlDiagnostika.Controls.Add(this.tabPageVlaky);
            this.tabControlDiagnostika.Controls.Add(this.tabPageNoveVlaky);
            this.tabControlDiagnostika.Controls.Add(this.tabPageSjednoceneVarianty);
            this.tabControlDiagnostika.Controls.Add(this.tabPageVybraneVarianty);
            this.tabControlDiagnostika.Controls.Add(this.tabPageTrasy);
            this.tabControlDiagnostika.Controls.Add(this.tabPageSpojeniTras);
            this.tabControlDiagnostika.Controls.Add(this.tabPageVysledek);
            this.tabControlDiagnostika.Controls.Add(this.tabPageLog);
            this.tabControlDiagnostika.Controls.Add(this.tabPanelVyjimky);
            this.tabControlDiagnostika.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tabControlDiagnostika.Location = new System.Drawing.Point(431, 37);
            this.tabControlDiagnostika.Margin = new System.Windows.Forms.Padding(2);
            this.tabControlDiagnostika.Multiline = true;
            this.tabControlDiagnostika.Name = "tabControlDiagnostika";
            this.tabControlDiagnostika.SelectedIndex = 0;
            this.tabControlDiagnostika.Size = new System.Drawing.Size(397, 501);
            this.tabControlDiagnostika.TabIndex = 1;
            // 
            // tabPageSouborVlaky
            // 
            this.tabPageSouborVlaky.Controls.Add(this.richTextBoxSouborVlaky);
            this.tabPageSouborVlaky.Location = new System.Drawing.Point(4, 58);
            this.tabPageSouborVlaky.Margin = new System.Windows.Forms.Padding(2);
            this.tabPageSouborVlaky.Name = "tabPageSouborVlaky";
            this.tabPageSouborVlaky.Padding = new System.Windows.Forms.Padding(2);
            this.tabPageSouborVlaky.Size = new System.Drawing.Size(389, 439);
            this.tabPageSouborVlaky.TabIndex = 6;
            this.tabPageSouborVlaky.Text = "Soubor s vlaky";
            this.tabPageSouborVlaky.UseVisualStyleBackColor = true;
            // 
            // richTextBoxSouborVlaky
            // 
            this.richTextBoxSouborVlaky.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.richTextBoxSouborVlaky.BackColor = System.Drawing.SystemColors.Window;
            this.richTextBoxSouborVlaky.DetectUrls = false;
            this.richTextBoxSouborVlaky.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.richTextBoxSouborVlaky.Location = new System.Drawing.Point(4, 4);
            this.richTextBoxSouborVlaky.Margin = new System.Windows.Forms.Padding(2);
            this.richTextBoxSouborVlaky.Name = "richTextBoxSouborVlaky";
            this.richTextBoxSouborVlaky.ReadOnly = true;
            this.richTextBoxSouborVlaky.Size = new System.Drawing.Size(378, 431);
            this.richTextBoxSouborVlaky.TabIndex = 0;
            this.richTextBoxSouborVlaky.Text = "";
            this.richTextBoxSouborVlaky.Click += new System.EventHandler(this.RichTextBoxSouborVlakyClick);
            // 
            // tabPageSouborTrasy
            // 
            this.tabPageSouborTrasy.Controls.Add(this.richTextBoxSouborTrasy);
            this.tabPageSouborTrasy.Location = new System.Drawing.Point(4, 58);
            this.tabPageSouborTrasy.Margin = new System.Windows.Forms.Padding(2);
            this.tabPageSouborTrasy.Name = "tabPageSouborTrasy";
            this.tabPageSouborTrasy.Padding = new System.Windows.Forms.Padding(2);
            this.tabPageSouborTrasy.Size = new System.Drawing.Size(389, 439);
            this.tabPageSouborTrasy.TabIndex = 7;
            this.tabPageSouborTrasy.Text = "Soubor s trasami";
            this.tabPageSouborTrasy.UseVisualStyleBackColor = true;
            // 
            // richTextBoxSouborTrasy
            // 
            this.richTextBoxSouborTrasy.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.richTextBoxSouborTrasy.BackColor = System.Drawing.SystemColors.Window;
            this.richTextBoxSouborTrasy.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.richTextBoxSouborTrasy.Location = new System.Drawing.Point(4, 4);
            this.richTextBoxSouborTrasy.Margin = new System.Windows.Forms.Padding(2);
            this.richTextBoxSouborTrasy.Name = "richTextBoxSouborTrasy";
            this.richTextBoxSouborTrasy.ReadOnly = true;
            this.richTextBoxSouborTrasy.Size = new System.Drawing.Size(378, 467);
            this.richTextBoxSouborTrasy.TabIndex = 0;
            this.richTextBoxSouborTrasy.Text = "";
            // 
            // tabPageVlaky
            // 
            this.tabPageVlaky.Controls.Add(this.richTextBoxVlaky);
            this.tabPageVlaky.Location = new System.Drawing.Point(4, 58);
            this.tabPageVlaky.Margin = new System.Windows.Forms.Padding(2);
            this.tabPageVlaky.Name = "tabPageVlaky";
            this.tabPageVlaky.Padding = new System.Windows.Forms.Padding(2);
            this.tabPageVlaky.Size = new System.Drawing.Size(389, 439);
            this.tabPageVlaky.TabIndex = 0;
            this.tabPageVlaky.Text = "Vlaky";
            this.tabPageVlaky.UseVisualStyleBackColor = true;
            // 
            // tabPageNoveVlaky
            // 
            this.tabPageNoveVlaky.Controls.Add(this.richTextBoxFiktivniVlaky);
            this.tabPageNoveVlaky.Location = new System.Drawing.Point(4, 58);
            this.tabPageNoveVlaky.Name = "tabPageNoveVlaky";
            this.tabPageNoveVlaky.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageNoveVlaky.Size = new System.Drawing.Size(389, 439);
            this.tabPageNoveVlaky.TabIndex = 8;
            this.tabPageNoveVlaky.Text = "Fiktivní č. vlaků";
            this.tabPageNoveVlaky.UseVisualStyleBackColor = true;
            // 
            // richTextBoxFiktivniVlaky
            // 
            this.richTextBoxFiktivniVlaky.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.richTextBoxFiktivniVlaky.BackColor = System.Drawing.SystemColors.Window;
            this.richTextBoxFiktivniVlaky.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.richTextBoxFiktivniVlaky.Location = new System.Drawing.Point(4, 4);
            this.richTextBoxFiktivniVlaky.Margin = new System.Windows.Forms.Padding(2);
            this.richTextBoxFiktivniVlaky.Name = "richTextBoxFiktivniVlaky";
            this.richTextBoxFiktivniVlaky.ReadOnly = true;
            this.richTextBoxFiktivniVlaky.Size = new System.Drawing.Size(378, 467);
            this.richTextBoxFiktivniVlaky.TabIndex = 1;
            this.richTextBoxFiktivniVlaky.Text = "";
            // 
            // tabPageSjednoceneVarianty
            // 
            this.tabPageSjednoceneVarianty.Controls.Add(this.richTextBoxSjednoceneVar);
            this.tabPageSjednoceneVarianty.Location = new System.Drawing.Point(4, 58);
            this.tabPageSjednoceneVarianty.Margin = new System.Windows.Forms.Padding(2);
            this.tabPageSjednoceneVarianty.Name = "tabPageSjednoceneVarianty";
            this.tabPageSjednoceneVarianty.Size = new System.Drawing.Size(389, 439);
            this.tabPageSjednoceneVarianty.TabIndex = 9;
            this.tabPageSjednoceneVarianty.Text = "Sjednocené varianty vlaků";
            this.tabPageSjednoceneVarianty.UseVisualStyleBackColor = true;
            // 
            // richTextBoxSjednoceneVar
            // 
            this.richTextBoxSjednoceneVar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.richTextBoxSjednoceneVar.BackColor = System.Drawing.SystemColors.Window;
            this.richTextBoxSjednoceneVar.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.richTextBoxSjednoceneVar.Location = new System.Drawing.Point(4, 4);
            this.richTextBoxSjednoceneVar.Margin = new System.Windows.Forms.Padding(2);
            this.richTextBoxSjednoceneVar.Name = "richTextBoxSjednoceneVar";
            this.richTextBoxSjednoceneVar.ReadOnly = true;
            this.richTextBoxSjednoceneVar.Size = new System.Drawing.Size(378, 449);
            this.richTextBoxSjednoceneVar.TabIndex = 0;
            this.richTextBoxSjednoceneVar.Text = "";
            // 
            // tabPageVybraneVarianty
            // 
            this.tabPageVybraneVarianty.Controls.Add(this.richTextBoxVybraneVar);
            this.tabPageVybraneVarianty.Location = new System.Drawing.Point(4, 58);
            this.tabPageVybraneVarianty.Name = "tabPageVybraneVarianty";
            this.tabPageVybraneVarianty.Size = new System.Drawing.Size(389, 439);
            this.tabPageVybraneVarianty.TabIndex = 10;
            this.tabPageVybraneVarianty.Text = "Vybrané varianty vlaků";
            this.tabPageVybraneVarianty.UseVisualStyleBackColor = true;
            // 
            // richTextBoxVybraneVar
            // 
            this.richTextBoxVybraneVar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.richTextBoxVybraneVar.BackColor = System.Drawing.SystemColors.Window;
            this.richTextBoxVybraneVar.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.richTextBoxVybraneVar.Location = new System.Drawing.Point(4, 4);
            this.richTextBoxVybraneVar.Margin = new System.Windows.Forms.Padding(2);
            this.richTextBoxVybraneVar.Name = "richTextBoxVybraneVar";
            this.richTextBoxVybraneVar.ReadOnly = true;
            this.richTextBoxVybraneVar.Size = new System.Drawing.Size(378, 449);
            this.richTextBoxVybraneVar.TabIndex = 0;
            this.richTextBoxVybraneVar.Text = "";
            // 
            // tabPageTrasy
            // 
            this.tabPageTrasy.Controls.Add(this.richTextBoxTrasy);
            this.tabPageTrasy.Location = new System.Drawing.Point(4, 58);
            this.tabPageTrasy.Margin = new System.Windows.Forms.Padding(2);
            this.tabPageTrasy.Name = "tabPageTrasy";
            this.tabPageTrasy.Padding = new System.Windows.Forms.Padding(2);
            this.tabPageTrasy.Size = new System.Drawing.Size(389, 439);
            this.tabPageTrasy.TabIndex = 1;
            this.tabPageTrasy.Text = "Trasy";
            this.tabPageTrasy.UseVisualStyleBackColor = true;
            // 
            // richTextBoxTrasy
            // 
            this.richTextBoxTrasy.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.richTextBoxTrasy.BackColor = System.Drawing.SystemColors.Window;
            this.richTextBoxTrasy.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.richTextBoxTrasy.Location = new System.Drawing.Point(4, 4);
            this.richTextBoxTrasy.Margin = new System.Windows.Forms.Padding(2);
            this.richTextBoxTrasy.Name = "richTextBoxTrasy";
            this.richTextBoxTrasy.ReadOnly = true;
            this.richTextBoxTrasy.Size = new System.Drawing.Size(378, 449);
            this.richTextBoxTrasy.TabIndex = 0;
            this.richTextBoxTrasy.Text = "";
            this.richTextBoxTrasy.MouseClick += new System.Windows.Forms.MouseEventHandler(this.RichTextBoxTrasyMouseClick);
            // 
            // tabPageVysledek
            // 
            this.tabPageVysledek.Controls.Add(this.richTextBoxVysledek);
            this.tabPageVysledek.Location = new System.Drawing.Point(4, 58);
            this.tabPageVysledek.Margin = new System.Windows.Forms.Padding(2);
            this.tabPageVysledek.Name = "tabPageVysledek";
            this.tabPageVysledek.Padding = new System.Windows.Forms.Padding(2);
            this.tabPageVysledek.Size = new System.Drawing.Size(389, 439);
            this.tabPageVysledek.TabIndex = 5;
            this.tabPageVysledek.Text = "Výsledek";
            this.tabPageVysledek.UseVisualStyleBackColor = true;
            // 
            // richTextBoxVysledek
            // 
            this.richTextBoxVysledek.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.richTextBoxVysledek.BackColor = System.Drawing.SystemColors.Window;
            this.richTextBoxVysledek.ContextMenuStrip = this.contextMenuStrip1;
            this.richTextBoxVysledek.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.richTextBoxVysledek.Location = new System.Drawing.Point(4, 4);
            this.richTextBoxVysledek.Margin = new System.Windows.Forms.Padding(2);
            this.richTextBoxVysledek.Name = "richTextBoxVysledek";
            this.richTextBoxVysledek.Size = new System.Drawing.Size(378, 431);
            this.richTextBoxVysledek.TabIndex = 0;
            this.richTextBoxVysledek.Text = "";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuVratit,
            this.toolStripMenuItemUlozit,
            this.prelozitToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(245, 70);
            // 
            // toolStripMenuVratit
            // 
            this.toolStripMenuVratit.Name = "toolStripMenuVratit";
            this.toolStripMenuVratit.Size = new System.Drawing.Size(244, 22);
            this.toolStripMenuVratit.Text = "Vrtátit změny (stav po sestavení)";
            this.toolStripMenuVratit.Click += new System.EventHandler(this.ToolStripMenuVratitClick);
            // 
            // toolStripMenuItemUlozit
            // 
            this.toolStripMenuItemUlozit.Name = "toolStripMenuItemUlozit";
            this.toolStripMenuItemUlozit.Size = new System.Drawing.Size(244, 22);
            this.toolStripMenuItemUlozit.Text = "Uložit provedené změny";
            this.toolStripMenuItemUlozit.Click += new System.EventHandler(this.ToolStripMenuItemUlozitClick);
            // 
            // prelozitToolStripMenuItem
            // 
            this.prelozitToolStripMenuItem.Name = "prelozitToolStripMenuItem";
            this.prelozitToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.prelozitToolStripMenuItem.Text = "Přeložit";
            this.prelozitToolStripMenuItem.Click += new System.EventHandler(this.PrelozitToolStripMenuItemClick);
            // 
            // tabPageLog
            // 
            this.tabPageLog.Controls.Add(this.buttonSmazatLog);
            this.tabPageLog.Controls.Add(this.richTextBoxLog);
            this.tabPageLog.Location = new System.Drawing.Point(4, 58);
            this.tabPageLog.Margin = new System.Windows.Forms.Padding(2);
            this.tabPageLog.Name = "tabPageLog";
            this.tabPageLog.Padding = new System.Windows.Forms.Padding(2);
            this.tabPageLog.Size = new System.Drawing.Size(389, 439);
            this.tabPageLog.TabIndex = 3;
            this.tabPageLog.Text = "Log";
            this.tabPageLog.UseVisualStyleBackColor = true;
            // 
            // buttonSmazatLog
            // 
            this.buttonSmazatLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonSmazatLog.Location = new System.Drawing.Point(5, 411);
            this.buttonSmazatLog.Name = "buttonSmazatLog";
            this.buttonSmazatLog.Size = new System.Drawing.Size(75, 23);
            this.buttonSmazatLog.TabIndex = 1;
            this.buttonSmazatLog.Text = "smazat log";
            this.buttonSmazatLog.UseVisualStyleBackColor = true;
            this.buttonSmazatLog.Click += new System.EventHandler(this.ButtonSmazatLogClick);
            // 
            // richTextBoxLog
            // 
            this.richTextBoxLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBoxLog.BackColor = System.Drawing.SystemColors.Window;
            this.richTextBoxLog.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.richTextBoxLog.Location = new System.Drawing.Point(4, 4);
            this.richTextBoxLog.Margin = new System.Windows.Forms.Padding(2);
            this.richTextBoxLog.Name = "richTextBoxLog";
            this.richTextBoxLog.ReadOnly = true;
            this.richTextBoxLog.Size = new System.Drawing.Size(378, 403);
            this.richTextBoxLog.TabIndex = 0;
            this.richTextBoxLog.Text = "";
            // 
            // tabPanelVyjimky
            // 
            this.tabPanelVyjimky.Controls.Add(this.richTextBoxVyjimky);
            this.tabPanelVyjimky.Location = new System.Drawing.Point(4, 58);
            this.tabPanelVyjimky.Margin = new System.Windows.Forms.Padding(2);
            this.tabPanelVyjimky.Name = "tabPanelVyjimky";
            this.tabPanelVyjimky.Padding = new System.Windows.Forms.Padding(2);
            this.tabPanelVyjimky.Size = new System.Drawing.Size(389, 439);
            this.tabPanelVyjimky.TabIndex = 4;
            this.tabPanelVyjimky.Text = "Výjimky";
            this.tabPanelVyjimky.UseVisualStyleBackColor = true;
            // 
            // richTextBoxVyjimky
            // 
            this.richTextBoxVyjimky.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.richTextBoxVyjimky.BackColor = System.Drawing.SystemColors.Window;
            this.richTextBoxVyjimky.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.richTextBoxVyjimky.Location = new System.Drawing.Point(4, 4);
            this.richTextBoxVyjimky.Margin = new System.Windows.Forms.Padding(2);
            this.richTextBoxVyjimky.Name = "richTextBoxVyjimky";
            this.richTextBoxVyjimky.ReadOnly = true;
            this.richTextBoxVyjimky.Size = new System.Drawing.Size(378, 431);
            this.richTextBoxVyjimky.TabIndex = 0;
            this.richTextBoxVyjimky.Text = "";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox1.Controls.Add(this.userControlVyberVlaku1);
            this.groupBox1.Controls.Add(this.buttonSestav);
            this.groupBox1.Location = new System.Drawing.Point(9, 32);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox1.Size = new System.Drawing.Size(250, 501);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Sestavování jízdních řádů";
            // 
            // userControlVyberVlaku1
            // 
            this.userControlVyberVlaku1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.userControlVyberVlaku1.CheckBoxProVsechnyChecked = false;
            this.userControlVyberVlaku1.Location = new System.Drawing.Point(5, 18);
            this.userControlVyberVlaku1.MinimumSize = new System.Drawing.Size(85, 200);
            this.userControlVyberVlaku1.Name = "userControlVyberVlaku1";
            this.userControlVyberVlaku1.Size = new System.Drawing.Size(239, 447);
            this.userControlVyberVlaku1.TabIndex = 7;
            // 
            // buttonSestav
            // 
            this.buttonSestav.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonSestav.Enabled = false;
            this.buttonSestav.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.buttonSestav.Location = new System.Drawing.Point(5, 470);
            this.buttonSestav.Margin = new System.Windows.Forms.Padding(2);
            this.buttonSestav.Name = "buttonSestav";
            this.buttonSestav.Size = new System.Drawing.Size(239, 27);
            this.buttonSestav.TabIndex = 6;
            this.buttonSestav.Text = "Proveď";
            this.buttonSestav.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.userControlNastaveniSestavovace);
            this.groupBox2.Location = new System.Drawing.Point(263, 32);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox2.Size = new System.Drawing.Size(154, 257);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Nastavení sestavovače";
            // 
            // userControlNastaveniSestavovace
            // 
            this.userControlNastaveniSestavovace.CheckedEtcs = false;
            this.userControlNastaveniSestavovace.CheckedGib = false;
            this.userControlNastaveniSestavovace.CheckedInfoProOpt = false;
            this.userControlNastaveniSestavovace.CheckedMib = false;
            this.userControlNastaveniSestavovace.CheckedOptimalizovat = false;
            this.userControlNastaveniSestavovace.CheckedPrelozit = false;
            this.userControlNastaveniSestavovace.CheckedSestavit = false;
            this.userControlNastaveniSestavovace.Location = new System.Drawing.Point(4, 17);
            this.userControlNastaveniSestavovace.Margin = new System.Windows.Forms.Padding(2);
            this.userControlNastaveniSestavovace.MinimumSize = new System.Drawing.Size(147, 91);
            this.userControlNastaveniSestavovace.Name = "userControlNastaveniSestavovace";
            this.userControlNastaveniSestavovace.Size = new System.Drawing.Size(147, 236);
            this.userControlNastaveniSestavovace.TabIndex = 6;
            // 
            // toolTipVlaky
            // 
            this.toolTipVlaky.Active = false;
            this.toolTipVlaky.AutoPopDelay = 5000;
            this.toolTipVlaky.InitialDelay = 100;
            this.toolTipVlaky.IsBalloon = true;
            this.toolTipVlaky.ReshowDelay = 100;
            this.toolTipVlaky.Tag = "richTextBoxVlaky";
            this.toolTipVlaky.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTipVlaky.ToolTipTitle = "Význam:";
            this.toolTipVlaky.UseAnimation = false;
            this.toolTipVlaky.UseFading = false;
            // 
            // toolTipTrasy
            // 
            this.toolTipTrasy.AutoPopDelay = 5000;
            this.toolTipTrasy.InitialDelay = 500;
            this.toolTipTrasy.IsBalloon = true;
            this.toolTipTrasy.ReshowDelay = 100;
            this.toolTipTrasy.Tag = "richTextBoxTrasy";
            this.toolTipTrasy.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTipTrasy.ToolTipTitle = "Význam:";
            // 
            // userControlInfo1
            // 
            this.userControlInfo1.Location = new System.Drawing.Point(263, 291);
            this.userControlInfo1.Margin = new System.Windows.Forms.Padding(0);
            this.userControlInfo1.MinimumSize = new System.Drawing.Size(141, 93);
            this.userControlInfo1.Name = "userControlInfo1";
            this.userControlInfo1.Size = new System.Drawing.Size(154, 247);
            this.userControlInfo1.TabIndex = 6;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(818, 536);
            this.Controls.Add(this.userControlInfo1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.tabControlDiagnostika);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MinimumSize = new System.Drawing.Size(430, 570);
            this.Name = "MainForm";
            this.Text = "Konvertor pro AVV 2.24 DEV - QX";
            this.tabPageSpojeniTras.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tabControlDiagnostika.ResumeLayout(false);
            this.tabPageSouborVlaky.ResumeLayout(false);
            this.tabPageSouborTrasy.ResumeLayout(false);
            this.tabPageVlaky.ResumeLayout(false);
            this.tabPageNoveVlaky.ResumeLayout(false);
            this.tabPageSjednoceneVarianty.ResumeLayout(false);
            this.tabPageVybraneVarianty.ResumeLayout(false);
            this.tabPageTrasy.ResumeLayout(false);
            this.tabPageVysledek.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.tabPageLog.ResumeLayout(false);
            this.tabPanelVyjimky.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
