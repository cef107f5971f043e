/*
 * Main window of a statics editor, with three areas: a 2D drawing panel driven by a shared Graf2D,
 * a 3D view built by Graf3D, and an analysis area filled by Rozbor. Menu, toolbar, status-strip
 * and mouse handlers mostly set a mode or a value on graf2D. They then read its change flags
 * ZmenaProfilu and ZmenaSil back and refresh the toolbar through AktualizaceProfilu and
 * AktualizaceSily. The constructor creates graf2D through the New 2D handler before anything else
 * uses it, since most handlers dereference it without a check. Graf3D and Rozbor are built from
 * graf2D.GetCurve() only when their buttons are pressed, and graf3DActiv and rozborActiv stop the
 * paint handlers from using them before that or after a new drawing starts. The 2D/3D choice in
 * soucastJe2D decides the visible planes, the Mk force item, the file filters and the size of the
 * analysis output.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ClassLibraryStatika;


namespace Statika
{
    //Hlavni trida cele aplikace Forma
    public class Statika : Form
    {

        /// <summary>
        /// Builds the form in a fixed order. Controls come first, then a fresh 2D drawing through
        /// the New 2D handler, which creates graf2D. Only then comes AktualizaceProfilu, which
        /// reads graf2D.Profil and would fail on a null graf2D if called earlier.
        /// </summary>
        public Statika()
        {
            InitializeComponent();
            new2DToolStripMenuItem_Click(this, new EventArgs());
            AktualizaceProfilu();
        }

        /// <summary>
        /// True while the drawing is 2D. It is set by the New and Dimension handlers and passed
        /// into Graf2D, Graf3D and Rozbor. It also picks 3 or 6 reaction rows and 6 or 12 analysis
        /// plots in buttonRozbor_Click.
        /// </summary>
        private bool soucastJe2D = true;

        //DOCASNA SDILENA 2D ROVINA
        private ClassLibraryStatika.Graf2D graf2D;

        //GRAF 3D
        private ClassLibraryStatika.Graf3D graf3D;

        //ROZBOR STATIKY
        private ClassLibraryStatika.Rozbor rozbor;

        /// <summary>
        /// Set only after graf3D has been built in buttonGraf3D_Click, and cleared by New 2D and
        /// New 3D, so panelSt3D_Paint never calls Paint on a null graf3D or one from an earlier
        /// drawing.
        /// </summary>
        private bool graf3DActiv;
        /// <summary>
        /// Set only after a statically determinate analysis has gone through all its steps. It is
        /// cleared before each new Rozbor is built and by New 2D and New 3D; otherwise
        /// panelStRozbor_Paint does nothing.
        /// </summary>
        private bool rozborActiv;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelSt2D;
        private System.Windows.Forms.Panel panelSt3D;
        private System.Windows.Forms.Button buttonGraf3D;
        private System.Windows.Forms.Button buttonRozbor;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton tSB1Bod;
        private System.Windows.Forms.ToolStripButton tSB2Usecka;
        private System.Windows.Forms.ToolStripSeparator tSSeparator1;
        private System.Windows.Forms.ToolStripButton tSB4KotaXYZ;
        private System.Windows.Forms.ToolStripButton tSB5KotaD;
        private System.Windows.Forms.ToolStripSeparator tSSeparator2;
        private System.Windows.Forms.ToolStripDropDownButton tSDDBTvar;
        private System.Windows.Forms.ToolStripMenuItem tSMITvarKruh;
        private System.Windows.Forms.ToolStripMenuItem tSMITvarCtverec;
        private System.Windows.Forms.ToolStripMenuItem tSMITvarObdelnik;
        /// <summary>
        /// LP1/TP1 and LP3/TP3 hold graf2D.Profil.a1 and a2, and LP2/TP2 and LP4/TP4 hold b1 and
        /// b2. AktualizaceProfilu finds these items through toolStrip.Items by their Name strings,
        /// so renaming them breaks that lookup.
        /// </summary>
        private System.Windows.Forms.ToolStripLabel LP1;
        private System.Windows.Forms.ToolStripTextBox TP1;
        private System.Windows.Forms.ToolStripDropDownButton tSDDBRovnost;
        private System.Windows.Forms.ToolStripMenuItem tSMIKonstantni;
        private System.Windows.Forms.ToolStripMenuItem tSMINekonstantni;
        private System.Windows.Forms.ToolStripLabel LP2;
        private System.Windows.Forms.ToolStripTextBox TP2;
        private System.Windows.Forms.ToolStripLabel LP3;
        private System.Windows.Forms.ToolStripTextBox TP3;
        private System.Windows.Forms.ToolStripLabel LP4;
        private System.Windows.Forms.ToolStripTextBox TP4;
        private System.Windows.Forms.ToolStripSeparator tSSeparator3;
        private System.Windows.Forms.StatusStrip statusStrip;
        /// <summary>
        /// The Krok and Orto labels act as toggles for graf2D.Status.Krok and Orto. The Rovina
        /// labels select the drawing plane, and the Dimenze label switches between 2D and 3D.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelKrok;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelOrto;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem new3DToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel LJednotky;
        private System.Windows.Forms.ToolStripTextBox TSily;
        private System.Windows.Forms.ToolStripDropDownButton tSDDBKolme;
        private System.Windows.Forms.ToolStripDropDownButton tSDDBVazby;
        private System.Windows.Forms.ToolStripMenuItem tSMIPodpora;
        private System.Windows.Forms.ToolStripMenuItem tSMIRotacni;
        private System.Windows.Forms.ToolStripMenuItem tSMIPosuvna;
        private System.Windows.Forms.ToolStripMenuItem tSMIPosuvnaRotacni;
        private System.Windows.Forms.ToolStripMenuItem tSMIVetknuti;
        private System.Windows.Forms.ToolStripDropDownButton tSDDBSily;
        private System.Windows.Forms.ToolStripMenuItem tSMIF;
        private System.Windows.Forms.ToolStripMenuItem tSMIMo;
        private System.Windows.Forms.ToolStripMenuItem tSMIMk;
        private System.Windows.Forms.ToolStripMenuItem tSMIKolme;
        private System.Windows.Forms.ToolStripMenuItem tSMINekolme;
        private System.Windows.Forms.Panel panelStRozbor;
        private System.Windows.Forms.RichTextBox rTBRozbor;
        private System.Windows.Forms.ToolStripMenuItem new2DToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dimensionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dimension2DToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dimension3DToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel tSSLDimenze;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        /// <summary>
        /// Pop-up box for typing a dimension value. It is shown by the Kota buttons and by
        /// panelSt2D_MouseDown while graf2D.NactiHodnotuKoty is set, and hidden again by
        /// gBBOK_Click.
        /// </summary>
        private System.Windows.Forms.GroupBox gBKota;
        private System.Windows.Forms.Label gBLabel;
        private System.Windows.Forms.TextBox gBTBDelka;
        private System.Windows.Forms.Button gBBOK;
        private System.Windows.Forms.ToolStripStatusLabel tSSLRovinaXY;
        private System.Windows.Forms.ToolStripStatusLabel tSSLRovinaXZ;
        private System.Windows.Forms.ToolStripStatusLabel tSSLRovinaYZ;
        private System.Windows.Forms.ToolStripButton tSBLupaPlus;
        private System.Windows.Forms.ToolStripButton tSBLupaMinus;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    
        
        /// <summary>
        /// Standard designer disposal: the components container is disposed only on an explicit
        /// Dispose (disposing true), and the Form base then releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Resource manager for this form's embedded images. As a field initializer it runs before
        /// the constructor body, so it is ready when InitializeComponent and the Aktualizace
        /// methods load icons by resource name.
        /// </summary>
        private System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Statika));

        /// <summary>
        /// Creates and lays out all controls and wires their events. TP1 to TP4 and TSily get their
        /// starting text before their TextChanged handlers are attached, so those handlers don't
        /// run here while graf2D is still null. KeyPreview is switched on so Statika_KeyDown sees
        /// Escape and Delete whichever control has focus.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.new2DToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.new3DToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dimensionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dimension2DToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dimension3DToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelSt2D = new System.Windows.Forms.Panel();
            this.gBKota = new System.Windows.Forms.GroupBox();
            this.gBLabel = new System.Windows.Forms.Label();
            this.gBTBDelka = new System.Windows.Forms.TextBox();
            this.gBBOK = new System.Windows.Forms.Button();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tSB1Bod = new System.Windows.Forms.ToolStripButton();
            this.tSB2Usecka = new System.Windows.Forms.ToolStripButton();
            this.tSSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tSB4KotaXYZ = new System.Windows.Forms.ToolStripButton();
            this.tSB5KotaD = new System.Windows.Forms.ToolStripButton();
            this.tSSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tSDDBTvar = new System.Windows.Forms.ToolStripDropDownButton();
            this.tSMITvarKruh = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMITvarCtverec = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMITvarObdelnik = new System.Windows.Forms.ToolStripMenuItem();
            this.LP1 = new System.Windows.Forms.ToolStripLabel();
            this.TP1 = new System.Windows.Forms.ToolStripTextBox();
            this.tSDDBRovnost = new System.Windows.Forms.ToolStripDropDownButton();
            this.tSMIKonstantni = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMINekonstantni = new System.Windows.Forms.ToolStripMenuItem();
            this.LP2 = new System.Windows.Forms.ToolStripLabel();
            this.TP2 = new System.Windows.Forms.ToolStripTextBox();
            this.LP3 = new System.Windows.Forms.ToolStripLabel();
            this.TP3 = new System.Windows.Forms.ToolStripTextBox();
            this.LP4 = new System.Windows.Forms.ToolStripLabel();
            this.TP4 = new System.Windows.Forms.ToolStripTextBox();
            this.tSSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tSDDBVazby = new System.Windows.Forms.ToolStripDropDownButton();
            this.tSMIPodpora = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMIRotacni = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMIPosuvna = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMIPosuvnaRotacni = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMIVetknuti = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tSDDBSily = new System.Windows.Forms.ToolStripDropDownButton();
            this.tSMIF = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMIMo = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMIMk = new System.Windows.Forms.ToolStripMenuItem();
            this.TSily = new System.Windows.Forms.ToolStripTextBox();
            this.LJednotky = new System.Windows.Forms.ToolStripLabel();
            this.tSDDBKolme = new System.Windows.Forms.ToolStripDropDownButton();
            this.tSMIKolme = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMINekolme = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tSBLupaPlus = new System.Windows.Forms.ToolStripButton();
            this.tSBLupaMinus = new System.Windows.Forms.ToolStripButton();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelKrok = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelOrto = new System.Windows.Forms.ToolStripStatusLabel();
            this.tSSLDimenze = new System.Windows.Forms.ToolStripStatusLabel();
            this.tSSLRovinaXY = new System.Windows.Forms.ToolStripStatusLabel();
            this.tSSLRovinaXZ = new System.Windows.Forms.ToolStripStatusLabel();
            this.tSSLRovinaYZ = new System.Windows.Forms.ToolStripStatusLabel();
            this.panelSt3D = new System.Windows.Forms.Panel();
            this.buttonGraf3D = new System.Windows.Forms.Button();
            this.buttonRozbor = new System.Windows.Forms.Button();
            this.panelStRozbor = new System.Windows.Forms.Panel();
            this.rTBRozbor = new System.Windows.Forms.RichTextBox();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.menuStrip.SuspendLayout();
            this.panelSt2D.SuspendLayout();
            this.gBKota.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.optionsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(1309, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.new2DToolStripMenuItem,
            this.new3DToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.loadToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // new2DToolStripMenuItem
            // 
            this.new2DToolStripMenuItem.Name = "new2DToolStripMenuItem";
            this.new2DToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.new2DToolStripMenuItem.Text = "New 2D";
            this.new2DToolStripMenuItem.Click += new System.EventHandler(this.new2DToolStripMenuItem_Click);
            // 
            // new3DToolStripMenuItem
            // 
            this.new3DToolStripMenuItem.Name = "new3DToolStripMenuItem";
            this.new3DToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.new3DToolStripMenuItem.Text = "New 3D";
            this.new3DToolStripMenuItem.Click += new System.EventHandler(this.new3DToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // loadToolStripMenuItem
            // 
            this.loadToolStripMenuItem.Name = "loadToolStripMenuItem";
            this.loadToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.loadToolStripMenuItem.Text = "Load";
            this.loadToolStripMenuItem.Click += new System.EventHandler(this.loadToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dimensionToolStripMenuItem});
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
            this.optionsToolStripMenuItem.Text = "Options";
            // 
            // dimensionToolStripMenuItem
            // 
            this.dimensionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dimension2DToolStripMenuItem,
            this.dimension3DToolStripMenuItem});
            this.dimensionToolStripMenuItem.Name = "dimensionToolStripMenuItem";
            this.dimensionToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.dimensionToolStripMenuItem.Text = "Dimension";
            this.dimensionToolStripMenuItem.Click += new System.EventHandler(this.dimensionToolStripMenuItem_Click);
            // 
            // dimension2DToolStripMenuItem
            // 
            this.dimension2DToolStripMenuItem.Checked = true;
            this.dimension2DToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.dimension2DToolStripMenuItem.Name = "dimension2DToolStripMenuItem";
            this.dimension2DToolStripMenuItem.Size = new System.Drawing.Size(98, 22);
            this.dimension2DToolStripMenuItem.Text = "2D";
            this.dimension2DToolStripMenuItem.Click += new System.EventHandler(this.dimension2DToolStripMenuItem_Click);
            // 
            // dimension3DToolStripMenuItem
            // 
            this.dimension3DToolStripMenuItem.Name = "dimension3DToolStripMenuItem";
            this.dimension3DToolStripMenuItem.Size = new System.Drawing.Size(98, 22);
            this.dimension3DToolStripMenuItem.Text = "3D";
            this.dimension3DToolStripMenuItem.Click += new System.EventHandler(this.dimension3DToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.aboutToolStripMenuItem.Text = "About";
            // 
            // panelSt2D
            // 
            this.panelSt2D.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panelSt2D.Controls.Add(this.gBKota);
            this.panelSt2D.Controls.Add(this.toolStrip);
            this.panelSt2D.Controls.Add(this.statusStrip);
            this.panelSt2D.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelSt2D.Location = new System.Drawing.Point(0, 27);
            this.panelSt2D.Name = "panelSt2D";
            this.panelSt2D.Size = new System.Drawing.Size(1200, 350);
            this.panelSt2D.TabIndex = 1;
            this.panelSt2D.Visible = false;
            this.panelSt2D.Paint += new System.Windows.Forms.PaintEventHandler(this.panelSt2D_Paint);
            this.panelSt2D.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelSt2D_MouseMove);
            this.panelSt2D.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelSt2D_MouseDown);
            this.panelSt2D.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelSt2D_MouseUp);
            // 
            // gBKota
            // 
            this.gBKota.BackColor = System.Drawing.SystemColors.Control;
            this.gBKota.Controls.Add(this.gBLabel);
            this.gBKota.Controls.Add(this.gBTBDelka);
            this.gBKota.Controls.Add(this.gBBOK);
            this.gBKota.Location = new System.Drawing.Point(391, 91);
            this.gBKota.Name = "gBKota";
            this.gBKota.Size = new System.Drawing.Size(169, 99);
            this.gBKota.TabIndex = 6;
            this.gBKota.TabStop = false;
            this.gBKota.Text = "Kóta";
            this.gBKota.Visible = false;
            // 
            // gBLabel
            // 
            this.gBLabel.AutoSize = true;
            this.gBLabel.Location = new System.Drawing.Point(36, 16);
            this.gBLabel.Name = "gBLabel";
            this.gBLabel.Size = new System.Drawing.Size(58, 13);
            this.gBLabel.TabIndex = 2;
            this.gBLabel.Text = "Délka kóty";
            // 
            // gBTBDelka
            // 
            this.gBTBDelka.Location = new System.Drawing.Point(39, 32);
            this.gBTBDelka.Name = "gBTBDelka";
            this.gBTBDelka.Size = new System.Drawing.Size(100, 20);
            this.gBTBDelka.TabIndex = 1;
            this.gBTBDelka.Text = "50";
            // 
            // gBBOK
            // 
            this.gBBOK.Location = new System.Drawing.Point(39, 58);
            this.gBBOK.Name = "gBBOK";
            this.gBBOK.Size = new System.Drawing.Size(75, 23);
            this.gBBOK.TabIndex = 0;
            this.gBBOK.Text = "OK";
            this.gBBOK.UseVisualStyleBackColor = true;
            this.gBBOK.Click += new System.EventHandler(this.gBBOK_Click);
            // 
            // toolStrip
            // 
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSB1Bod,
            this.tSB2Usecka,
            this.tSSeparator1,
            this.tSB4KotaXYZ,
            this.tSB5KotaD,
            this.tSSeparator2,
            this.tSDDBTvar,
            this.LP1,
            this.TP1,
            this.tSDDBRovnost,
            this.LP2,
            this.TP2,
            this.LP3,
            this.TP3,
            this.LP4,
            this.TP4,
            this.tSSeparator3,
            this.tSDDBVazby,
            this.toolStripSeparator1,
            this.tSDDBSily,
            this.TSily,
            this.LJednotky,
            this.tSDDBKolme,
            this.toolStripSeparator2,
            this.tSBLupaPlus,
            this.tSBLupaMinus});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(1200, 31);
            this.toolStrip.TabIndex = 1;
            this.toolStrip.Text = "toolStrip1";
            // 
            // tSB1Bod
            // 
            this.tSB1Bod.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSB1Bod.Image = ((System.Drawing.Image)(resources.GetObject("tSB1Bod.Image")));
            this.tSB1Bod.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSB1Bod.Name = "tSB1Bod";
            this.tSB1Bod.Size = new System.Drawing.Size(28, 28);
            this.tSB1Bod.Click += new System.EventHandler(this.tSB1Bod_Click);
            // 
            // tSB2Usecka
            // 
            this.tSB2Usecka.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSB2Usecka.Image = ((System.Drawing.Image)(resources.GetObject("tSB2Usecka.Image")));
            this.tSB2Usecka.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSB2Usecka.Name = "tSB2Usecka";
            this.tSB2Usecka.Size = new System.Drawing.Size(28, 28);
            this.tSB2Usecka.Click += new System.EventHandler(this.tSB2Usecka_Click);
            // 
            // tSSeparator1
            // 
            this.tSSeparator1.Name = "tSSeparator1";
            this.tSSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // tSB4KotaXYZ
            // 
            this.tSB4KotaXYZ.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSB4KotaXYZ.Image = ((System.Drawing.Image)(resources.GetObject("tSB4KotaXYZ.Image")));
            this.tSB4KotaXYZ.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSB4KotaXYZ.Name = "tSB4KotaXYZ";
            this.tSB4KotaXYZ.Size = new System.Drawing.Size(28, 28);
            this.tSB4KotaXYZ.Click += new System.EventHandler(this.tSB4KotaXYZ_Click);
            // 
            // tSB5KotaD
            // 
            this.tSB5KotaD.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSB5KotaD.Image = ((System.Drawing.Image)(resources.GetObject("tSB5KotaD.Image")));
            this.tSB5KotaD.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSB5KotaD.Name = "tSB5KotaD";
            this.tSB5KotaD.Size = new System.Drawing.Size(28, 28);
            this.tSB5KotaD.Click += new System.EventHandler(this.tSB5KotaD_Click);
            // 
            // tSSeparator2
            // 
            this.tSSeparator2.Name = "tSSeparator2";
            this.tSSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // tSDDBTvar
            // 
            this.tSDDBTvar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSDDBTvar.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSMITvarKruh,
            this.tSMITvarCtverec,
            this.tSMITvarObdelnik});
            this.tSDDBTvar.Image = ((System.Drawing.Image)(resources.GetObject("tSDDBTvar.Image")));
            this.tSDDBTvar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSDDBTvar.Name = "tSDDBTvar";
            this.tSDDBTvar.Size = new System.Drawing.Size(37, 28);
            this.tSDDBTvar.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tSDDBTvar_DropDownItemClicked);
            // 
            // tSMITvarKruh
            // 
            this.tSMITvarKruh.Image = ((System.Drawing.Image)(resources.GetObject("tSMITvarKruh.Image")));
            this.tSMITvarKruh.Name = "tSMITvarKruh";
            this.tSMITvarKruh.Size = new System.Drawing.Size(126, 22);
            this.tSMITvarKruh.Text = "Kruh";
            // 
            // tSMITvarCtverec
            // 
            this.tSMITvarCtverec.Image = ((System.Drawing.Image)(resources.GetObject("tSMITvarCtverec.Image")));
            this.tSMITvarCtverec.Name = "tSMITvarCtverec";
            this.tSMITvarCtverec.Size = new System.Drawing.Size(126, 22);
            this.tSMITvarCtverec.Text = "Čtverec";
            // 
            // tSMITvarObdelnik
            // 
            this.tSMITvarObdelnik.Image = ((System.Drawing.Image)(resources.GetObject("tSMITvarObdelnik.Image")));
            this.tSMITvarObdelnik.Name = "tSMITvarObdelnik";
            this.tSMITvarObdelnik.Size = new System.Drawing.Size(126, 22);
            this.tSMITvarObdelnik.Text = "Obdelník";
            // 
            // LP1
            // 
            this.LP1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LP1.Name = "LP1";
            this.LP1.Size = new System.Drawing.Size(21, 28);
            this.LP1.Text = "a=";
            // 
            // TP1
            // 
            this.TP1.Name = "TP1";
            this.TP1.Size = new System.Drawing.Size(50, 31);
            // Mono sizes a ToolStripTextBox to its text, so an empty size box would vanish.
            this.TP1.TextBox.MinimumSize = new System.Drawing.Size(50, 0);
            this.TP1.Text = "10";
            this.TP1.TextChanged += new System.EventHandler(this.TP1_TextChanged);
            // 
            // tSDDBRovnost
            // 
            this.tSDDBRovnost.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSDDBRovnost.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSMIKonstantni,
            this.tSMINekonstantni});
            this.tSDDBRovnost.Image = ((System.Drawing.Image)(resources.GetObject("tSDDBRovnost.Image")));
            this.tSDDBRovnost.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSDDBRovnost.Name = "tSDDBRovnost";
            this.tSDDBRovnost.Size = new System.Drawing.Size(37, 28);
            this.tSDDBRovnost.Text = "toolStripDropDownButton1";
            this.tSDDBRovnost.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tSDDBRovnost_DropDownItemClicked);
            // 
            // tSMIKonstantni
            // 
            this.tSMIKonstantni.Image = ((System.Drawing.Image)(resources.GetObject("tSMIKonstantni.Image")));
            this.tSMIKonstantni.Name = "tSMIKonstantni";
            this.tSMIKonstantni.Size = new System.Drawing.Size(185, 22);
            this.tSMIKonstantni.Text = "Konstantní průměr";
            // 
            // tSMINekonstantni
            // 
            this.tSMINekonstantni.Image = ((System.Drawing.Image)(resources.GetObject("tSMINekonstantni.Image")));
            this.tSMINekonstantni.Name = "tSMINekonstantni";
            this.tSMINekonstantni.Size = new System.Drawing.Size(185, 22);
            this.tSMINekonstantni.Text = "Nekonstantní průměr";
            // 
            // LP2
            // 
            this.LP2.Name = "LP2";
            this.LP2.Size = new System.Drawing.Size(21, 28);
            this.LP2.Text = "b=";
            this.LP2.Visible = false;
            // 
            // TP2
            // 
            this.TP2.Name = "TP2";
            this.TP2.Size = new System.Drawing.Size(50, 31);
            this.TP2.TextBox.MinimumSize = new System.Drawing.Size(50, 0);
            this.TP2.Text = "10";
            this.TP2.Visible = false;
            this.TP2.TextChanged += new System.EventHandler(this.TP2_TextChanged);
            // 
            // LP3
            // 
            this.LP3.AccessibleName = "";
            this.LP3.AccessibleRole = System.Windows.Forms.AccessibleRole.HelpBalloon;
            this.LP3.Name = "LP3";
            this.LP3.Size = new System.Drawing.Size(21, 28);
            this.LP3.Text = "a=";
            // 
            // TP3
            // 
            this.TP3.Name = "TP3";
            this.TP3.Size = new System.Drawing.Size(50, 31);
            this.TP3.TextBox.MinimumSize = new System.Drawing.Size(50, 0);
            this.TP3.Text = "10";
            this.TP3.TextChanged += new System.EventHandler(this.TP3_TextChanged);
            // 
            // LP4
            // 
            this.LP4.Name = "LP4";
            this.LP4.Size = new System.Drawing.Size(21, 28);
            this.LP4.Text = "b=";
            this.LP4.Visible = false;
            // 
            // TP4
            // 
            this.TP4.Name = "TP4";
            this.TP4.Size = new System.Drawing.Size(50, 31);
            this.TP4.TextBox.MinimumSize = new System.Drawing.Size(50, 0);
            this.TP4.Text = "10";
            this.TP4.Visible = false;
            this.TP4.TextChanged += new System.EventHandler(this.TP4_TextChanged);
            // 
            // tSSeparator3
            // 
            this.tSSeparator3.Name = "tSSeparator3";
            this.tSSeparator3.Size = new System.Drawing.Size(6, 31);
            // 
            // tSDDBVazby
            // 
            this.tSDDBVazby.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSDDBVazby.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSMIPodpora,
            this.tSMIRotacni,
            this.tSMIPosuvna,
            this.tSMIPosuvnaRotacni,
            this.tSMIVetknuti});
            this.tSDDBVazby.Image = ((System.Drawing.Image)(resources.GetObject("tSDDBVazby.Image")));
            this.tSDDBVazby.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSDDBVazby.Name = "tSDDBVazby";
            this.tSDDBVazby.Size = new System.Drawing.Size(37, 28);
            this.tSDDBVazby.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tSDDBVazby_DropDownItemClicked);
            // 
            // tSMIPodpora
            // 
            this.tSMIPodpora.Image = ((System.Drawing.Image)(resources.GetObject("tSMIPodpora.Image")));
            this.tSMIPodpora.Name = "tSMIPodpora";
            this.tSMIPodpora.Size = new System.Drawing.Size(163, 22);
            this.tSMIPodpora.Text = "Podpora";
            // 
            // tSMIRotacni
            // 
            this.tSMIRotacni.Image = ((System.Drawing.Image)(resources.GetObject("tSMIRotacni.Image")));
            this.tSMIRotacni.Name = "tSMIRotacni";
            this.tSMIRotacni.Size = new System.Drawing.Size(163, 22);
            this.tSMIRotacni.Text = "Rotační/Sférická";
            // 
            // tSMIPosuvna
            // 
            this.tSMIPosuvna.Image = ((System.Drawing.Image)(resources.GetObject("tSMIPosuvna.Image")));
            this.tSMIPosuvna.Name = "tSMIPosuvna";
            this.tSMIPosuvna.Size = new System.Drawing.Size(163, 22);
            this.tSMIPosuvna.Text = "Posuvná";
            // 
            // tSMIPosuvnaRotacni
            // 
            this.tSMIPosuvnaRotacni.Image = ((System.Drawing.Image)(resources.GetObject("tSMIPosuvnaRotacni.Image")));
            this.tSMIPosuvnaRotacni.Name = "tSMIPosuvnaRotacni";
            this.tSMIPosuvnaRotacni.Size = new System.Drawing.Size(163, 22);
            this.tSMIPosuvnaRotacni.Text = "Posuvná rotační";
            this.tSMIPosuvnaRotacni.Visible = false;
            // 
            // tSMIVetknuti
            // 
            this.tSMIVetknuti.Image = ((System.Drawing.Image)(resources.GetObject("tSMIVetknuti.Image")));
            this.tSMIVetknuti.Name = "tSMIVetknuti";
            this.tSMIVetknuti.Size = new System.Drawing.Size(163, 22);
            this.tSMIVetknuti.Text = "Vetknutí";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // tSDDBSily
            // 
            this.tSDDBSily.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSDDBSily.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSMIF,
            this.tSMIMo,
            this.tSMIMk});
            this.tSDDBSily.Image = ((System.Drawing.Image)(resources.GetObject("tSDDBSily.Image")));
            this.tSDDBSily.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSDDBSily.Name = "tSDDBSily";
            this.tSDDBSily.Size = new System.Drawing.Size(37, 28);
            this.tSDDBSily.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tSDDBSily_DropDownItemClicked);
            // 
            // tSMIF
            // 
            this.tSMIF.Image = ((System.Drawing.Image)(resources.GetObject("tSMIF.Image")));
            this.tSMIF.Name = "tSMIF";
            this.tSMIF.Size = new System.Drawing.Size(99, 22);
            this.tSMIF.Text = "F";
            // 
            // tSMIMo
            // 
            this.tSMIMo.Image = ((System.Drawing.Image)(resources.GetObject("tSMIMo.Image")));
            this.tSMIMo.Name = "tSMIMo";
            this.tSMIMo.Size = new System.Drawing.Size(99, 22);
            this.tSMIMo.Text = "Mo";
            // 
            // tSMIMk
            // 
            this.tSMIMk.Image = ((System.Drawing.Image)(resources.GetObject("tSMIMk.Image")));
            this.tSMIMk.Name = "tSMIMk";
            this.tSMIMk.Size = new System.Drawing.Size(99, 22);
            this.tSMIMk.Text = "Mk";
            // 
            // TSily
            // 
            this.TSily.Name = "TSily";
            this.TSily.Size = new System.Drawing.Size(50, 31);
            this.TSily.Text = "100";
            this.TSily.TextChanged += new System.EventHandler(this.TSily_TextChanged);
            // 
            // LJednotky
            // 
            this.LJednotky.Name = "LJednotky";
            this.LJednotky.Size = new System.Drawing.Size(14, 28);
            this.LJednotky.Text = "N";
            // 
            // tSDDBKolme
            // 
            this.tSDDBKolme.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSDDBKolme.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSMIKolme,
            this.tSMINekolme});
            this.tSDDBKolme.Image = ((System.Drawing.Image)(resources.GetObject("tSDDBKolme.Image")));
            this.tSDDBKolme.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSDDBKolme.Name = "tSDDBKolme";
            this.tSDDBKolme.Size = new System.Drawing.Size(37, 28);
            this.tSDDBKolme.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tSDDBKolme_DropDownItemClicked);
            // 
            // tSMIKolme
            // 
            this.tSMIKolme.Image = ((System.Drawing.Image)(resources.GetObject("tSMIKolme.Image")));
            this.tSMIKolme.Name = "tSMIKolme";
            this.tSMIKolme.Size = new System.Drawing.Size(125, 22);
            this.tSMIKolme.Text = "Kolmé";
            // 
            // tSMINekolme
            // 
            this.tSMINekolme.Image = ((System.Drawing.Image)(resources.GetObject("tSMINekolme.Image")));
            this.tSMINekolme.Name = "tSMINekolme";
            this.tSMINekolme.Size = new System.Drawing.Size(125, 22);
            this.tSMINekolme.Text = "Nekolmé";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // tSBLupaPlus
            // 
            this.tSBLupaPlus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSBLupaPlus.Image = ((System.Drawing.Image)(resources.GetObject("tSBLupaPlus.Image")));
            this.tSBLupaPlus.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSBLupaPlus.Name = "tSBLupaPlus";
            this.tSBLupaPlus.Size = new System.Drawing.Size(28, 28);
            this.tSBLupaPlus.Click += new System.EventHandler(this.tSBLupaPlus_Click);
            // 
            // tSBLupaMinus
            // 
            this.tSBLupaMinus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSBLupaMinus.Image = ((System.Drawing.Image)(resources.GetObject("tSBLupaMinus.Image")));
            this.tSBLupaMinus.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSBLupaMinus.Name = "tSBLupaMinus";
            this.tSBLupaMinus.Size = new System.Drawing.Size(28, 28);
            this.tSBLupaMinus.Click += new System.EventHandler(this.tSBLupaMinus_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelKrok,
            this.toolStripStatusLabelOrto,
            this.tSSLDimenze,
            this.tSSLRovinaXY,
            this.tSSLRovinaXZ,
            this.tSSLRovinaYZ});
            this.statusStrip.Location = new System.Drawing.Point(0, 328);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(1200, 22);
            this.statusStrip.TabIndex = 0;
            this.statusStrip.Text = "statusStrip1";
            // 
            // toolStripStatusLabelKrok
            // 
            this.toolStripStatusLabelKrok.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatusLabelKrok.Name = "toolStripStatusLabelKrok";
            this.toolStripStatusLabelKrok.Size = new System.Drawing.Size(34, 17);
            this.toolStripStatusLabelKrok.Text = "KROK";
            this.toolStripStatusLabelKrok.Visible = false;
            this.toolStripStatusLabelKrok.Click += new System.EventHandler(this.toolStripStatusLabelKrok_Click);
            // 
            // toolStripStatusLabelOrto
            // 
            this.toolStripStatusLabelOrto.Name = "toolStripStatusLabelOrto";
            this.toolStripStatusLabelOrto.Size = new System.Drawing.Size(36, 17);
            this.toolStripStatusLabelOrto.Text = "ORTO";
            this.toolStripStatusLabelOrto.Visible = false;
            this.toolStripStatusLabelOrto.Click += new System.EventHandler(this.toolStripStatusLabelOrto_Click);
            // 
            // tSSLDimenze
            // 
            this.tSSLDimenze.Name = "tSSLDimenze";
            this.tSSLDimenze.Size = new System.Drawing.Size(20, 17);
            this.tSSLDimenze.Text = "2D";
            this.tSSLDimenze.Click += new System.EventHandler(this.tSSLDimenze_Click);
            // 
            // tSSLRovinaXY
            // 
            this.tSSLRovinaXY.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.tSSLRovinaXY.Name = "tSSLRovinaXY";
            this.tSSLRovinaXY.Size = new System.Drawing.Size(19, 17);
            this.tSSLRovinaXY.Text = "XY";
            this.tSSLRovinaXY.Click += new System.EventHandler(this.tSSLRovinaXY_Click);
            // 
            // tSSLRovinaXZ
            // 
            this.tSSLRovinaXZ.Name = "tSSLRovinaXZ";
            this.tSSLRovinaXZ.Size = new System.Drawing.Size(19, 17);
            this.tSSLRovinaXZ.Text = "XZ";
            this.tSSLRovinaXZ.Click += new System.EventHandler(this.tSSLRovinaXZ_Click);
            // 
            // tSSLRovinaYZ
            // 
            this.tSSLRovinaYZ.Name = "tSSLRovinaYZ";
            this.tSSLRovinaYZ.Size = new System.Drawing.Size(19, 17);
            this.tSSLRovinaYZ.Text = "YZ";
            this.tSSLRovinaYZ.Click += new System.EventHandler(this.tSSLRovinaYZ_Click);
            // 
            // panelSt3D
            // 
            this.panelSt3D.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.panelSt3D.Location = new System.Drawing.Point(0, 409);
            this.panelSt3D.Name = "panelSt3D";
            this.panelSt3D.Size = new System.Drawing.Size(1200, 250);
            this.panelSt3D.TabIndex = 2;
            this.panelSt3D.Paint += new System.Windows.Forms.PaintEventHandler(this.panelSt3D_Paint);
            // 
            // buttonGraf3D
            // 
            this.buttonGraf3D.Location = new System.Drawing.Point(499, 380);
            this.buttonGraf3D.Name = "buttonGraf3D";
            this.buttonGraf3D.Size = new System.Drawing.Size(75, 23);
            this.buttonGraf3D.TabIndex = 3;
            this.buttonGraf3D.Text = "Graf 3D";
            this.buttonGraf3D.UseVisualStyleBackColor = true;
            this.buttonGraf3D.Click += new System.EventHandler(this.buttonGraf3D_Click);
            // 
            // buttonRozbor
            // 
            this.buttonRozbor.Location = new System.Drawing.Point(36, 774);
            this.buttonRozbor.Name = "buttonRozbor";
            this.buttonRozbor.Size = new System.Drawing.Size(75, 23);
            this.buttonRozbor.TabIndex = 4;
            this.buttonRozbor.Text = "Rozbor";
            this.buttonRozbor.UseVisualStyleBackColor = true;
            this.buttonRozbor.Click += new System.EventHandler(this.buttonRozbor_Click);
            // 
            // panelStRozbor
            // 
            this.panelStRozbor.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panelStRozbor.Location = new System.Drawing.Point(0, 880);
            this.panelStRozbor.Name = "panelStRozbor";
            this.panelStRozbor.Size = new System.Drawing.Size(1200, 300);
            this.panelStRozbor.TabIndex = 5;
            this.panelStRozbor.Paint += new System.Windows.Forms.PaintEventHandler(this.panelStRozbor_Paint);
            // 
            // rTBRozbor
            // 
            this.rTBRozbor.Font = new System.Drawing.Font("Courier New", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rTBRozbor.Location = new System.Drawing.Point(150, 710);
            this.rTBRozbor.Name = "rTBRozbor";
            this.rTBRozbor.ReadOnly = true;
            this.rTBRozbor.Size = new System.Drawing.Size(800, 150);
            this.rTBRozbor.TabIndex = 0;
            this.rTBRozbor.TabStop = false;
            this.rTBRozbor.Text = "";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "2D files (*.2D)|*.2D|All files (*.*)|*.*";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "2D files (*.2D)|*.2D|All files (*.*)|*.*";
            // 
            // Statika
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1326, 566);
            this.Controls.Add(this.rTBRozbor);
            this.Controls.Add(this.panelStRozbor);
            this.Controls.Add(this.buttonRozbor);
            this.Controls.Add(this.panelSt3D);
            this.Controls.Add(this.buttonGraf3D);
            this.Controls.Add(this.panelSt2D);
            this.Controls.Add(this.menuStrip);
            this.KeyPreview = true;
            this.Name = "Statika";
            this.Text = "Statika";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Statika_KeyDown);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.panelSt2D.ResumeLayout(false);
            this.panelSt2D.PerformLayout();
            this.gBKota.ResumeLayout(false);
            this.gBKota.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Starts a new 3D drawing. With the designer size of panelSt2D, velikost is (1200, 350)
        /// and start, half of it, is (600, 175); both go to Graf2D. The new Graf2D draws through a
        /// Graphics created from the panel.
        /// </summary>
        private void new3DToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Vec2D velikost, start;
            velikost = new Vec2D(panelSt2D.Size.Width, panelSt2D.Size.Height);
            start = 0.5f * velikost;
            soucastJe2D = false;
            // graf2D must be assigned before dimension3DToolStripMenuItem_Click, because that
            // handler goes through tSSLRovinaXY_Click and sets graf2D.Rovina.
            graf2D = new Graf2D(velikost, start, panelSt2D.CreateGraphics(), soucastJe2D);
            panelSt2D.Visible = true;
            // Switches the menu checks, the status strip and the file filters to 3D, and selects
            // the XY plane on the new graf2D.
            dimension3DToolStripMenuItem_Click(sender, e);
            // Any earlier 3D view or analysis belongs to the old drawing. Clearing the flags stops
            // their panels from repainting it, while the objects stay in their fields until
            // rebuilt.
            graf3DActiv = false;
            rozborActiv = false;
        }

        /// <summary>
        /// Same as the New 3D handler but for a 2D drawing. The constructor also calls it, with the
        /// form as sender, to set up the first drawing.
        /// </summary>
        private void new2DToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Vec2D velikost, start;
            velikost = new Vec2D(panelSt2D.Size.Width, panelSt2D.Size.Height);
            start = 0.5f * velikost;
            soucastJe2D = true;
            // graf2D must be assigned before dimension2DToolStripMenuItem_Click, because that
            // handler goes through tSSLRovinaXY_Click and sets graf2D.Rovina.
            graf2D = new Graf2D(velikost, start, panelSt2D.CreateGraphics(), soucastJe2D);
            panelSt2D.Visible = true;
            // Puts the UI into 2D mode: XY plane selected, XZ and YZ labels and the Mk item
            // hidden, and the *.2D file filter set.
            dimension2DToolStripMenuItem_Click(sender, e);            
            // As in New 3D, this stops the old 3D view and analysis from being repainted.
            graf3DActiv = false;
            rozborActiv = false;
        }

        /// <summary>
        /// The filter offered (*.2D or *.3D) was set by the last Dimension handler; the writing
        /// itself is done by graf2D.Save.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // On Cancel nothing is written.
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                graf2D.Save(saveFileDialog1.FileName);
            }
        }

        /// <summary>
        /// Loads into the existing graf2D. The 2D/3D mode of the UI is not changed here, so it
        /// stays as the Dimension handlers last set it.
        /// </summary>
        private void loadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // On Cancel graf2D is left as it is.
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                graf2D.Load(openFileDialog1.FileName);
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Ends the application's message loop, closing all of its windows and not just this
            // form.
            System.Windows.Forms.Application.Exit();
        }

        //DIMENZE 2D - MENU
        private void dimension2DToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Keeps the two Dimension items mutually exclusive, and the Dimenze status label
            // mirrors the choice.
            dimension2DToolStripMenuItem.Checked = true;
            dimension3DToolStripMenuItem.Checked = false;
            tSSLDimenze.Text = "2D";
            soucastJe2D = true;
            // Forces the XY plane, the only one offered in 2D, before the XZ and YZ labels are
            // hidden. This dereferences graf2D, so graf2D must already exist.
            tSSLRovinaXY_Click(sender, e);
            tSSLRovinaXZ.Visible = false;        
            tSSLRovinaYZ.Visible = false;
            // Mk is a force type (see AktualizaceSily) that is offered only in 3D.
            tSMIMk.Visible = false;

            saveFileDialog1.Filter = "2D files (*.2D)|*.2D|All files (*.*)|*.*";
            openFileDialog1.Filter = "2D files (*.2D)|*.2D|All files (*.*)|*.*";

        }

        //DIMENZE 3D - MENU
        private void dimension3DToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Mirror of the 2D handler: XY plane selected by default, XZ and YZ labels and the Mk
            // item shown, and file filters switched to *.3D.
            dimension2DToolStripMenuItem.Checked = false;
            dimension3DToolStripMenuItem.Checked = true;
            tSSLDimenze.Text = "3D";
            soucastJe2D = false;
            tSSLRovinaXY_Click(sender, e);
            tSSLRovinaXZ.Visible = true;
            tSSLRovinaYZ.Visible = true;
            tSMIMk.Visible = true;


            saveFileDialog1.Filter = "3D files (*.3D)|*.3D|All files (*.*)|*.*";
            openFileDialog1.Filter = "3D files (*.3D)|*.3D|All files (*.*)|*.*";
        }
        
        //VYTVORENI BODU
        private void tSB1Bod_Click(object sender, EventArgs e)
        {
           // The tool buttons only set graf2D's mode; drawing happens later in graf2D.Click and
           // the mouse handlers.
           graf2D.SetStav = Graf2D.Stav.Bod;
        }

        //VYTVORENI USECKY
        private void tSB2Usecka_Click(object sender, EventArgs e)
        {
            graf2D.SetStav = Graf2D.Stav.Usecka;
        }


        //KOTOVANI
        private void tSB4KotaXYZ_Click(object sender, EventArgs e)
        {
            // Puts graf2D into dimensioning mode. If graf2D is already waiting for a value, the
            // input box is shown at the fixed point (200, 200) and focus is moved to its text box
            // so the user can type at once. HodnotaKoty holds 20 until gBBOK_Click replaces it
            // with the typed value.
            graf2D.SetStav = Graf2D.Stav.Kota;
            if (graf2D.NactiHodnotuKoty) {
                gBKota.Visible = true;
                gBKota.Location = new System.Drawing.Point(200, 200);
                gBKota.Focus();
                gBTBDelka.Focus();
                graf2D.HodnotaKoty = 20;
            }            
        }

        private void tSB5KotaD_Click(object sender, EventArgs e)
        {
            // Same as tSB4KotaXYZ_Click, but for the KotaD mode.
            graf2D.SetStav = Graf2D.Stav.KotaD;
            if (graf2D.NactiHodnotuKoty)
            {
                gBKota.Visible = true;
                gBKota.Location = new System.Drawing.Point(200, 200);
                gBKota.Focus();
                gBTBDelka.Focus();
                graf2D.HodnotaKoty = 20;
            }
        }


        //VYBER PROFILU
        private void tSDDBTvar_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Clears the change flag first, so a shape change made from here is not handled again
            // by panelSt2D_MouseDown.
            graf2D.ZmenaProfilu = false;
            // Matches on the visible item Text, unlike the other drop-downs, which match on Name.
            // These labels must therefore stay exactly as set in InitializeComponent; an unmatched
            // item changes nothing.
            switch (e.ClickedItem.Text)
            {
                case "Kruh":                    
                    {
                        graf2D.Profil.tvar = Profile.Tvar.kruh;
                        // Each case sets the shape, applies the profile in graf2D and then
                        // rebuilds the size fields for that shape.
                        graf2D.AplikujProfil();
                        AktualizaceProfilu();
                        break;
                    }
                case "Čtverec":
                    {
                        graf2D.Profil.tvar = Profile.Tvar.ctverec;
                        graf2D.AplikujProfil();
                        AktualizaceProfilu();
                        break;
                    }
                case "Obdelník":
                    {
                        graf2D.Profil.tvar = Profile.Tvar.obdelnik;
                        graf2D.AplikujProfil();
                        AktualizaceProfilu();
                        break;
                    }
             }

        }


        //VYBER PROFILU UPRAVA HODNOT       
        private void TP1_TextChanged(object sender, EventArgs e)
        {
            // Example: "12.5" is parsed, stored as a1 and applied at once, while empty or
            // unparsable text leaves a1 unchanged. float.TryParse uses the current culture, so the
            // decimal separator follows the system settings.
            float promenna = 0;   
            if ((TP1.Text != "") && (float.TryParse(TP1.Text, out promenna)))
            {
                graf2D.Profil.a1 = promenna;                       
                graf2D.AplikujProfil();
            } 
        }

        /// <summary>
        /// Stores b1 under the same parsing rules as TP1_TextChanged.
        /// </summary>
        private void TP2_TextChanged(object sender, EventArgs e)
        {
            float promenna = 0;
            if ((TP2.Text != "") && (float.TryParse(TP2.Text, out promenna)))
            {
                graf2D.Profil.b1 = promenna;
                graf2D.AplikujProfil();
            }            
        }

        /// <summary>
        /// Choosing "Konstantní průměr" sets Rovnost, and any other item clears it. Both branches
        /// clear NeurcitaRovnost, which AktualizaceProfilu otherwise treats like Rovnost by hiding
        /// the end fields.
        /// </summary>
        private void tSDDBRovnost_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Name == "tSMIKonstantni")
            {
                graf2D.Profil.Rovnost = true;                
                graf2D.Profil.NeurcitaRovnost = false;                               
            }
            else
            {
                graf2D.Profil.Rovnost = false;                
                graf2D.Profil.NeurcitaRovnost = false;
            }

            // Re-applies the profile and refreshes the toolbar, which shows or hides TP3 and TP4
            // according to the new flags.
            graf2D.AplikujProfil();
            AktualizaceProfilu();
        }

        private void TP3_TextChanged(object sender, EventArgs e)
        {
            // Stores a2, which is shown only while Rovnost and NeurcitaRovnost are both false.
            float promenna = 0;
            if ((TP3.Text != "") && (float.TryParse(TP3.Text, out promenna)))
            {
                graf2D.Profil.a2 = promenna;
                graf2D.AplikujProfil();
            }
        }

        private void TP4_TextChanged(object sender, EventArgs e)
        {
            // Stores b2, which is shown only for shape 2 with Rovnost and NeurcitaRovnost both
            // false.
            float promenna = 0;
            if ((TP4.Text != "") && (float.TryParse(TP4.Text, out promenna)))
            {
                graf2D.Profil.b2 = promenna;                       
                graf2D.AplikujProfil();
            } 
        }

        /// <summary>
        /// Each support item picks a Vazba.Typ and then switches graf2D into Vazba mode. The
        /// Rotační/Sférická item maps to Kloub and Posuvná maps to PosuvnaKonst. The PosuvnaRotacni
        /// item is hidden in the designer, so its case is reached only if that item is made
        /// visible.
        /// </summary>
        private void tSDDBVazby_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name) {
                case "tSMIPodpora":
                    graf2D.SetStavVazby(ClassLibraryStatika.Vazba.Typ.Podpora);
                    graf2D.SetStav = Graf2D.Stav.Vazba;
                    break;
                case "tSMIRotacni":
                    graf2D.SetStavVazby(ClassLibraryStatika.Vazba.Typ.Kloub);
                    graf2D.SetStav = Graf2D.Stav.Vazba;
                    break;
                case "tSMIPosuvna":
                    graf2D.SetStavVazby(ClassLibraryStatika.Vazba.Typ.PosuvnaKonst);
                    graf2D.SetStav = Graf2D.Stav.Vazba;
                    break;
                case "tSMIPosuvnaRotacni":
                    graf2D.SetStavVazby(ClassLibraryStatika.Vazba.Typ.PosuvnaRotacni);
                    graf2D.SetStav = Graf2D.Stav.Vazba;
                    break;
                case "tSMIVetknuti":
                    graf2D.SetStavVazby(ClassLibraryStatika.Vazba.Typ.Vetknuti);
                    graf2D.SetStav = Graf2D.Stav.Vazba;
                    break;
            }
        }

        /// <summary>
        /// Picks the force type and enters Sila mode. The toolbar is refreshed afterwards even when
        /// no case matched.
        /// </summary>
        private void tSDDBSily_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "tSMIF":
                    graf2D.SetStavSily(ClassLibraryStatika.Sila.Typ.F);
                    graf2D.SetStav = Graf2D.Stav.Sila;                    
                    break;
                case "tSMIMo":
                    graf2D.SetStavSily(ClassLibraryStatika.Sila.Typ.Mo);
                    graf2D.SetStav = Graf2D.Stav.Sila;
                    break;
                case "tSMIMk":
                    graf2D.SetStavSily(ClassLibraryStatika.Sila.Typ.Mk);
                    graf2D.SetStav = Graf2D.Stav.Sila;
                    break;
            }
            AktualizaceSily();
        }

        /// <summary>
        /// TryParse rejects empty or unparsable text and leaves the stored value as it was. Passing
        /// a float picks the float overload of SetStavSily, while the drop-downs use the Typ and
        /// bool overloads.
        /// </summary>
        private void TSily_TextChanged(object sender, EventArgs e)
        {
            float hod = 0;
            if (float.TryParse(TSily.Text, out hod))
            {
                graf2D.SetStavSily(hod);                
                AktualizaceSily();
            }
        }

        /// <summary>
        /// Passes true for Kolmé and false for Nekolmé. AktualizaceSily then reads Kolma back to
        /// choose the icon.
        /// </summary>
        private void tSDDBKolme_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "tSMIKolme":
                    graf2D.SetStavSily(true);
                    break;
                case "tSMINekolme":
                    graf2D.SetStavSily(false);
                    break;
            }
            AktualizaceSily();
        }


        /// <summary>
        /// Shrinks graf2D.Size by a factor of 0.8 while Size.x is above 100. Example: 1200 → 960 →
        /// 768. From 101, one more step gives 80.8, the smallest width this can reach.
        /// </summary>
        private void tSBLupaPlus_Click(object sender, EventArgs e)
        {
            if ((graf2D.Size.x > 100))
            {
                graf2D.Size = 0.8f*graf2D.Size;
            }
        }

        /// <summary>
        /// Grows graf2D.Size by 1.25 while Size.x is below 20000. Since 0.8 × 1.25 = 1, one step of
        /// each returns to the starting size. From 19999, a step reaches 24998.75, the largest
        /// width this can produce.
        /// </summary>
        private void tSBLupaMinus_Click(object sender, EventArgs e)
        {
            if (graf2D.Size.x < 20000)
            {
                graf2D.Size = 1.25f * graf2D.Size;
            }
        }


        /// <summary>
        /// With KeyPreview on, Escape and Delete reach graf2D even when a toolbar text box has
        /// focus, so pressing Delete in TP1 also calls graf2D.Delete. All other keys pass through
        /// untouched.
        /// </summary>
        private void Statika_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    graf2D.Escape();
                    break;
                case Keys.Delete:
                    graf2D.Delete();
                    break;
            }
        }


        //GRAF 3D
        private void buttonGraf3D_Click(object sender, EventArgs e)
        {
            // Builds a fresh 3D view from graf2D's current curve each time the button is pressed.
            Vec2D velikost;
            Baze bazeOriginal;
            Vec2D scale;

            velikost = new Vec2D(panelSt3D.Size.Width, panelSt3D.Size.Height);        
            // Takes graf2D's size at the moment of pressing as the scale, so later 2D size changes
            // don't reach this view until it is rebuilt.
            scale=new Vec2D(graf2D.Size);

            bazeOriginal = new Baze(new Vec3D(10f, 0f, -5f));

            graf3D = new Graf3D(velikost, scale, bazeOriginal, panelSt3D.CreateGraphics(), graf2D.GetCurve(), soucastJe2D);
            panelSt3D.Visible = true;

            // Set before the first paint so that later Paint events on panelSt3D redraw this
            // graf3D.
            graf3DActiv = true;

            graf3D.Paint();
        }

        private void panelSt3D_Paint(object sender, PaintEventArgs e)
        {

            // Before the first Graf3D press graf3D is null and the flag is false, so nothing is
            // drawn.
            if (graf3DActiv)
            {
                graf3D.Paint();                
            }
        }

        /// <summary>
        /// Runs the static analysis. It builds a Rozbor from graf2D's curve and plane and, if
        /// StatickyUrcite holds, prints the reaction system to rTBRozbor, then prepares and paints
        /// the plots in panelStRozbor.
        /// </summary>
        private void buttonRozbor_Click(object sender, EventArgs e)
        {
            Vec2D velikost;
            int pocetVypisu;

            // 6 plots in 2D and 12 in 3D, each given 300 pixels of panel height.
            if (soucastJe2D)
            {
                pocetVypisu = 6;
            }
            else {
                pocetVypisu = 12;
            }

            // Example: 2D gives 6 × 300 = 1800 pixels and 3D gives 12 × 300 = 3600. The form has
            // AutoScroll on, so the tall panel is reached by scrolling.
            panelStRozbor.Height = pocetVypisu * 300;

            velikost = new Vec2D(panelStRozbor.Size.Width, panelStRozbor.Size.Height);
            Vec2D scale;
            scale = new Vec2D(graf2D.Size);

            // Cleared before the new Rozbor exists, so a repaint in between cannot paint the
            // previous one.
            rozborActiv = false;
            rozbor = new Rozbor(velikost, scale, panelStRozbor.CreateGraphics(),
                graf2D.GetCurve(), soucastJe2D, graf2D.Rovina, pocetVypisu);
            
            panelStRozbor.Visible = true;

            // Cleared even when the analysis stops below, so old results never remain next to a
            // new drawing.
            rTBRozbor.Clear();
            
            
            // If StatickyUrcite is false, nothing is printed or drawn and rozborActiv stays false.
            if (rozbor.StatickyUrcite())
            {
                int pocet = 0;
                float[,] reakce;
                string sReakce="";

                // Number of rows and of matrix columns in the printed system: 3 in 2D, 6 in 3D.
                if (soucastJe2D)
                {
                    pocet = 3;
                }
                else {
                    pocet = 6;
                }

                // reakce is read with pocet rows and pocet + 2 columns. The first pocet columns
                // are printed as A, column pocet as X and column pocet + 1 as b.
                reakce = rozbor.VazboveReakce();

                rTBRozbor.AppendText("\n");

                for (int i = 0; i < pocet; i++) {
                    // Only the middle row carries the labels. With integer division this is row 1
                    // of 3, or row 2 of 6 (5 / 2 = 2). Other rows get blank padding of the same
                    // width, so the columns line up in the Courier New box.
                    if (i != ((pocet - 1) / 2))
                    {
                        sReakce = "    | ";
                    
                        for (int j = 0; j < pocet+2; j++)
                        {
                            if (j < pocet)
                            {
                                // "{0,7:0.0}" prints one decimal, right-aligned in 7 characters:
                                // 12.345 becomes "   12.3" and -5 becomes "   -5.0".
                                sReakce = sReakce + String.Format("{0,7:0.0}", reakce[i, j]) + " | ";
                            }
                            if (j == pocet)
                            {
                                // The newline is added only after b at column pocet + 1, so each
                                // matrix row ends up as one text line.
                                sReakce = sReakce + "      | " + String.Format("{0,7:0.0}", reakce[i, j]);
                            }
                            if (j == pocet + 1)
                            {
                                sReakce = sReakce + "      | " + String.Format("{0,7:0.0}", reakce[i, j]) + "\n";
                            }
                        }
                    }
                    else {
                        // Label row layout: "A = | ", the pocet matrix values each followed by " |
                        // ", then "; X = | " with X and "; b = | " with b.
                        sReakce = "A = | ";

                        for (int j = 0; j < pocet + 2; j++)
                        {
                            if (j < pocet)
                            {
                                sReakce = sReakce + String.Format("{0,7:0.0}", reakce[i, j]) + " | ";
                            }
                            if (j == pocet)
                            {
                                sReakce = sReakce + "; X = | " + String.Format("{0,7:0.0}", reakce[i, j]);
                            }
                            if (j == pocet + 1)
                            {
                                sReakce = sReakce + "; b = | " + String.Format("{0,7:0.0}", reakce[i, j]) + "\n";
                            }
                        }
                    }
                    rTBRozbor.AppendText(sReakce);
                }
                
                // The plots are prepared in this order (division, then courses, then scales)
                // before rozborActiv allows any painting.
                rozbor.VytvorDeleni();
                rozbor.SpoctiPrubehy();
                rozbor.NastavMeritka();

                // Only from here on may panelStRozbor_Paint draw this Rozbor.
                rozborActiv = true;
                rozbor.Paint();
            }           
        }
        
        private void panelStRozbor_Paint(object sender, PaintEventArgs e)
        {
            // Draws only after a completed analysis; in every other case the handler does nothing.
            if (rozborActiv)
            {
                rozbor.Paint();
            }
        }


        private void toolStripStatusLabelKrok_Click(object sender, EventArgs e)
        {           
            // Toggles graf2D.Status.Krok, and the label turns dark when it is on and light when it
            // is off. The label is hidden in the designer, so this runs only if the label is made
            // visible.
            if (graf2D.Status.Krok)
            {
                graf2D.Status.Krok = false;
                toolStripStatusLabelKrok.BackColor = System.Drawing.SystemColors.ControlLightLight;
            }
            else{
                graf2D.Status.Krok = true;
                toolStripStatusLabelKrok.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            }

        }

        private void toolStripStatusLabelOrto_Click(object sender, EventArgs e)
        {
            // Same toggle and colouring for graf2D.Status.Orto.
            if (graf2D.Status.Orto)
            {
                graf2D.Status.Orto = false;
                toolStripStatusLabelOrto.BackColor = System.Drawing.SystemColors.ControlLightLight;
            }
            else
            {
                graf2D.Status.Orto = true;
                toolStripStatusLabelOrto.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            }
        }


        //DIMENZE 2D/3D
        private void tSSLDimenze_Click(object sender, EventArgs e)
        {
            // Flips the mode through the same handlers the menu uses, so the menu checks, the
            // label text and the file filters stay in step.
            if (soucastJe2D)
            {
                dimension3DToolStripMenuItem_Click(sender, e);
            }
            else
            {
                dimension2DToolStripMenuItem_Click(sender, e);
            }       
        }

        //ROVINY 2D/3D
        private void tSSLRovinaXY_Click(object sender, EventArgs e)
        {
            // Plane codes are YZ = 1, XZ = 2 and XY = 3, which equals the position of the axis (X,
            // Y, Z) left out of the label. Rozbor later receives this value through graf2D.Rovina.
            // The chosen label turns dark and the other two light.
            graf2D.Rovina = 3;
            tSSLRovinaXY.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            tSSLRovinaXZ.BackColor = System.Drawing.SystemColors.ControlLightLight;
            tSSLRovinaYZ.BackColor = System.Drawing.SystemColors.ControlLightLight;

        }

        private void tSSLRovinaXZ_Click(object sender, EventArgs e)
        {
            // XZ leaves out Y, the second axis, hence 2.
            graf2D.Rovina = 2;
            tSSLRovinaXY.BackColor = System.Drawing.SystemColors.ControlLightLight;
            tSSLRovinaXZ.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            tSSLRovinaYZ.BackColor = System.Drawing.SystemColors.ControlLightLight;

        }

        private void tSSLRovinaYZ_Click(object sender, EventArgs e)
        {
            // YZ leaves out X, the first axis, hence 1.
            graf2D.Rovina = 1;
            tSSLRovinaXY.BackColor = System.Drawing.SystemColors.ControlLightLight;
            tSSLRovinaXZ.BackColor = System.Drawing.SystemColors.ControlLightLight;
            tSSLRovinaYZ.BackColor = System.Drawing.SystemColors.ControlDarkDark;

        }
                        

        private void panelSt2D_Paint(object sender, PaintEventArgs e)
        {
            // No flag is checked here: graf2D is created before the panel is first made visible,
            // and each New handler assigns a new one before showing the panel.
            graf2D.Paint();
        }


        //METODY

        //Aktualizace zobrazení Profilu v ToolStripu
        public void AktualizaceProfilu() {
            // Rebuilds the profile fields of the toolbar from graf2D.Profil and clears
            // ZmenaProfilu so the same change is not handled twice. The layout is chosen by
            // GetTvar of a Profile built from graf2D.Profil: -1, 0, 1 or 2. Setting a TP box's
            // Text raises its TextChanged handler when the text differs, which writes the number
            // back into graf2D.Profil; the empty text used for unset values is skipped there.
            graf2D.ZmenaProfilu = false;
            ClassLibraryStatika.Profile profil = new ClassLibraryStatika.Profile(graf2D.Profil);
            
            switch (profil.GetTvar())
            {
                case -1:
                    {
                        // For -1 all four fields are shown empty with grey labels, and the
                        // drop-down gets the tSMITvar icon.
                        this.toolStrip.Items["LP1"].ForeColor = System.Drawing.SystemColors.ControlDarkDark;
                        this.toolStrip.Items["LP1"].Visible = true;
                        this.toolStrip.Items["TP1"].Text = "";
                        this.toolStrip.Items["TP1"].Visible = true;

                        this.toolStrip.Items["LP2"].ForeColor = System.Drawing.SystemColors.ControlDarkDark;
                        this.toolStrip.Items["LP2"].Visible = true;
                        this.toolStrip.Items["TP2"].Text = "";
                        this.toolStrip.Items["TP2"].Visible = true;

                        this.toolStrip.Items["LP3"].ForeColor = System.Drawing.SystemColors.ControlDarkDark;
                        this.toolStrip.Items["LP3"].Visible = true;
                        this.toolStrip.Items["TP3"].Text = "";
                        this.toolStrip.Items["TP3"].Visible = true;

                        this.toolStrip.Items["LP4"].ForeColor = System.Drawing.SystemColors.ControlDarkDark;
                        this.toolStrip.Items["LP4"].Visible = true;
                        this.toolStrip.Items["TP4"].Text = "";
                        this.toolStrip.Items["TP4"].Visible = true;

                        tSDDBTvar.DisplayStyle = ToolStripItemDisplayStyle.Image;
                        tSDDBTvar.Image = ((System.Drawing.Image)(resources.GetObject("tSMITvar.Image")));
                        break;
                    }
                case 0:                    
                    {
                        this.toolStrip.Items["LP1"].Text = "r=";
                        // A value of -1 marks an unset size, shown as a grey label and an empty
                        // box. Otherwise the number is shown in the normal text colour, for
                        // example a1 = 10 as "10".
                        if (profil.a1 == -1)
                        {
                            this.toolStrip.Items["LP1"].ForeColor = System.Drawing.SystemColors.ControlDarkDark;
                            this.toolStrip.Items["TP1"].Text = "";
                        }
                        else
                        {
                            this.toolStrip.Items["LP1"].ForeColor = System.Drawing.SystemColors.ControlText;
                            this.toolStrip.Items["TP1"].Text = Convert.ToString(profil.a1);
                        }                        
                        this.toolStrip.Items["LP1"].Visible = true;
                        this.toolStrip.Items["TP1"].Visible = true;
  

                        // Shape 0 uses only one value per end, so the b fields stay hidden.
                        this.toolStrip.Items["LP2"].Visible = false;
                        this.toolStrip.Items["TP2"].Visible = false;

                        //Prumer konce
                        if ((!profil.Rovnost) && (!profil.NeurcitaRovnost))
                        {
                            // Reached only when Rovnost and NeurcitaRovnost are both false. Then
                            // the end value a2 is shown with the same -1 rule, and the Rovnost
                            // button gets the Nekonstantní icon.
                            this.toolStrip.Items["LP3"].Text = "r=";
                            if (profil.a2 == -1)
                            {
                                this.toolStrip.Items["LP3"].ForeColor = System.Drawing.SystemColors.ControlDarkDark;
                                this.toolStrip.Items["TP3"].Text = "";
                            }
                            else
                            {
                                this.toolStrip.Items["LP3"].ForeColor = System.Drawing.SystemColors.ControlText;
                                this.toolStrip.Items["TP3"].Text = Convert.ToString(profil.a2);
                            }                                        
                            this.toolStrip.Items["LP3"].Visible = true;
                            this.toolStrip.Items["TP3"].Visible = true;

                            this.toolStrip.Items["LP4"].Visible = false;
                            this.toolStrip.Items["TP4"].Visible = false;

                            tSDDBRovnost.DisplayStyle = ToolStripItemDisplayStyle.Image;
                            tSDDBRovnost.Image = ((System.Drawing.Image)(resources.GetObject("tSMINekonstantni.Image")));
                        }
                        else
                        {
                            this.toolStrip.Items["LP3"].Visible = false;
                            this.toolStrip.Items["TP3"].Visible = false;
                            this.toolStrip.Items["LP4"].Visible = false;
                            this.toolStrip.Items["TP4"].Visible = false;

                            // With the end fields hidden, the Rovnost button shows its own default
                            // icon for NeurcitaRovnost and the Konstantní icon for Rovnost.
                            if ((profil.NeurcitaRovnost))
                            {
                                tSDDBRovnost.DisplayStyle = ToolStripItemDisplayStyle.Image;
                                tSDDBRovnost.Image = ((System.Drawing.Image)(resources.GetObject("tSDDBRovnost.Image")));
                            }
                            else
                            {
                                tSDDBRovnost.DisplayStyle = ToolStripItemDisplayStyle.Image;
                                tSDDBRovnost.Image = ((System.Drawing.Image)(resources.GetObject("tSMIKonstantni.Image")));
                            }
                        }
                        // The shape drop-down shows the icon of the chosen shape.
                        tSDDBTvar.DisplayStyle = ToolStripItemDisplayStyle.Image;
                        tSDDBTvar.Image = ((System.Drawing.Image)(resources.GetObject("tSMITvarKruh.Image")));
                        break;
                    }
                 case 1:
                    {
                        // Shape 1 uses only a, at the start (TP1) and, if the end fields are
                        // shown, at the end (TP3).
                        this.toolStrip.Items["LP1"].Text = "a=";
                        if (profil.a1 == -1)
                        {
                            this.toolStrip.Items["LP1"].ForeColor = System.Drawing.SystemColors.ControlDarkDark;
                            this.toolStrip.Items["TP1"].Text = "";
                        }
                        else
                        {
                            this.toolStrip.Items["LP1"].ForeColor = System.Drawing.SystemColors.ControlText;
                            this.toolStrip.Items["TP1"].Text = Convert.ToString(profil.a1);
                        }
                        this.toolStrip.Items["LP1"].Visible = true;
                        this.toolStrip.Items["TP1"].Visible = true;


                        this.toolStrip.Items["LP2"].Visible = false;
                        this.toolStrip.Items["TP2"].Visible = false;
                        this.toolStrip.Items["LP4"].Visible = false;
                        this.toolStrip.Items["TP4"].Visible = false;

                        //Prumer konce
                        if ((!profil.Rovnost) && (!profil.NeurcitaRovnost))
                        {
                            this.toolStrip.Items["LP3"].Text = "a=";
                            if (profil.a2 == -1)
                            {
                                this.toolStrip.Items["LP3"].ForeColor = System.Drawing.SystemColors.ControlDarkDark;
                                this.toolStrip.Items["TP3"].Text = "";
                            }
                            else
                            {
                                this.toolStrip.Items["LP3"].ForeColor = System.Drawing.SystemColors.ControlText;
                                this.toolStrip.Items["TP3"].Text = Convert.ToString(profil.a2);
                            }
                            this.toolStrip.Items["LP3"].Visible = true;
                            this.toolStrip.Items["TP3"].Visible = true;                            
                        }
                        else
                        {
                            this.toolStrip.Items["LP3"].Visible = false;
                            this.toolStrip.Items["TP3"].Visible = false;                            
                        }
                        tSDDBTvar.DisplayStyle = ToolStripItemDisplayStyle.Image;
                        tSDDBTvar.Image = ((System.Drawing.Image)(resources.GetObject("tSMITvarCtverec.Image")));
                        break;
                    }
                 case 2:
                    {
                        // Shape 2 uses a and b at both ends: TP1/TP2 at the start and TP3/TP4 at
                        // the end, each with the same -1 rule.
                        this.toolStrip.Items["LP1"].Text = "a=";
                        if (profil.a1 == -1)
                        {
                            this.toolStrip.Items["LP1"].ForeColor = System.Drawing.SystemColors.ControlDarkDark;
                            this.toolStrip.Items["TP1"].Text = "";
                        }
                        else
                        {
                            this.toolStrip.Items["LP1"].ForeColor = System.Drawing.SystemColors.ControlText;
                            this.toolStrip.Items["TP1"].Text = Convert.ToString(profil.a1);
                        }
                        this.toolStrip.Items["LP1"].Visible = true;
                        this.toolStrip.Items["TP1"].Visible = true;

                        //Stranova delka
                        this.toolStrip.Items["LP2"].Text = "b=";
                        if (profil.b1 == -1)
                        {
                            this.toolStrip.Items["LP2"].ForeColor = System.Drawing.SystemColors.ControlDarkDark;
                            this.toolStrip.Items["TP2"].Text = "";
                        }
                        else
                        {
                            this.toolStrip.Items["LP2"].ForeColor = System.Drawing.SystemColors.ControlText;
                            this.toolStrip.Items["TP2"].Text = Convert.ToString(profil.b1);
                        }
                        this.toolStrip.Items["LP2"].Visible = true;
                        this.toolStrip.Items["TP2"].Visible = true;

                        //Prumer konce
                        if ((!profil.Rovnost) && (!profil.NeurcitaRovnost))
                        {
                            this.toolStrip.Items["LP3"].Text = "a=";
                            if (profil.a2 == -1)
                            {
                                this.toolStrip.Items["LP3"].ForeColor = System.Drawing.SystemColors.ControlDarkDark;
                                this.toolStrip.Items["TP3"].Text = "";
                            }
                            else
                            {
                                this.toolStrip.Items["LP3"].ForeColor = System.Drawing.SystemColors.ControlText;
                                this.toolStrip.Items["TP3"].Text = Convert.ToString(profil.a2);
                            }
                            this.toolStrip.Items["LP3"].Visible = true;
                            this.toolStrip.Items["TP3"].Visible = true;

                            this.toolStrip.Items["LP4"].Text = "b=";
                            if (profil.b2 == -1)
                            {
                                this.toolStrip.Items["LP4"].ForeColor = System.Drawing.SystemColors.ControlDarkDark;
                                this.toolStrip.Items["TP4"].Text = "";
                            }
                            else
                            {
                                this.toolStrip.Items["LP4"].ForeColor = System.Drawing.SystemColors.ControlText;
                                this.toolStrip.Items["TP4"].Text = Convert.ToString(profil.b2);
                            }
                            this.toolStrip.Items["LP4"].Visible = true;
                            this.toolStrip.Items["TP4"].Visible = true;
                        }
                        else
                        {
                            this.toolStrip.Items["LP3"].Visible = false;
                            this.toolStrip.Items["TP3"].Visible = false;
                            this.toolStrip.Items["LP4"].Visible = false;
                            this.toolStrip.Items["TP4"].Visible = false;
                        }
                        tSDDBTvar.DisplayStyle = ToolStripItemDisplayStyle.Image;
                        tSDDBTvar.Image = ((System.Drawing.Image)(resources.GetObject("tSMITvarObdelnik.Image")));
                        break;
                    }
            }            
        }

        //Aktualizace zobrazení u síly v ToolStripu
        public void AktualizaceSily() {

            // Mirrors graf2D's current force state into the toolbar: value box, perpendicular
            // icon, type icon and unit label. Clearing ZmenaSil first stops the mouse handlers
            // from refreshing again for the same change.
            graf2D.ZmenaSil = false;

            ClassLibraryStatika.Sila curSila = graf2D.GetStavSil();

            // Writing TSily.Text raises TSily_TextChanged when the text differs, which parses the
            // value back into graf2D.
            this.toolStrip.Items["TSily"].Text = Convert.ToString(curSila.Hodnota);

            // Kolma selects the Kolmé or the Nekolmé icon for tSDDBKolme.
            if (curSila.Kolma == true)
            {
                tSDDBKolme.DisplayStyle = ToolStripItemDisplayStyle.Image;
                tSDDBKolme.Image = ((System.Drawing.Image)(resources.GetObject("tSMIKolme.Image")));
            }
            else
            {
                tSDDBKolme.DisplayStyle = ToolStripItemDisplayStyle.Image;
                tSDDBKolme.Image = ((System.Drawing.Image)(resources.GetObject("tSMINekolme.Image")));
            }
            // The unit label follows the type: N for F, Nm for Mo and Mk, and N/A for any other
            // type.
            switch (curSila.typ) { 
                case Sila.Typ.F:
                    {                        
                        this.toolStrip.Items["TSily"].Text = Convert.ToString(curSila.Hodnota);
                        this.toolStrip.Items["LJednotky"].Text = "N";
                        this.toolStrip.Items["LJednotky"].Visible = true;

                        tSDDBSily.DisplayStyle = ToolStripItemDisplayStyle.Image;
                        tSDDBSily.Image = ((System.Drawing.Image)(resources.GetObject("tSMIF.Image")));
                        break;
                    }
                 case Sila.Typ.Mo :
                    {
                        this.toolStrip.Items["LJednotky"].Text = "Nm";
                        this.toolStrip.Items["LJednotky"].Visible = true;
                        tSDDBSily.DisplayStyle = ToolStripItemDisplayStyle.Image;
                        tSDDBSily.Image = ((System.Drawing.Image)(resources.GetObject("tSMIMo.Image")));
                        break;
                    }
                 case Sila.Typ.Mk:
                    {
                        this.toolStrip.Items["LJednotky"].Text = "Nm";
                        this.toolStrip.Items["LJednotky"].Visible = true;
                        tSDDBSily.DisplayStyle = ToolStripItemDisplayStyle.Image;
                        tSDDBSily.Image = ((System.Drawing.Image)(resources.GetObject("tSMIMk.Image")));
                        break;
                    }

                default:
                    {
                        this.toolStrip.Items["LJednotky"].Text = "N/A";
                        this.toolStrip.Items["LJednotky"].Visible = true;
                        tSDDBSily.DisplayStyle = ToolStripItemDisplayStyle.Image;
                        tSDDBSily.Image = ((System.Drawing.Image)(resources.GetObject("tSMIMk.Image")));
                        break;
                    }
            }
        }

        private void panelSt2D_MouseDown(object sender, MouseEventArgs e)
        {
            // Passes the click to graf2D and then reacts to what graf2D flagged: the value box
            // while dimensioning, and toolbar refreshes for profile or force changes. Finally it
            // records the press point for the drag logic in panelSt2D_MouseMove.
            Point d = new Point(e.X, e.Y);
            graf2D.Click(d);
            if ((graf2D.GetStav == Graf2D.Stav.Kota) || (graf2D.GetStav == Graf2D.Stav.KotaD))
            {
                if (graf2D.NactiHodnotuKoty)
                {
                    gBKota.Visible = true;
                    gBKota.Location = new System.Drawing.Point(200, 200);
                    gBKota.Focus();
                    gBTBDelka.Focus();
                    graf2D.HodnotaKoty = 20;
                }
            }
            if (graf2D.ZmenaProfilu)
            {
                AktualizaceProfilu();
            }

            if (graf2D.ZmenaSil)
            {
                AktualizaceSily();
            }

           
            // StartDock and StartDockPoint are read by panelSt2D_MouseMove, which starts a drag in
            // graf2D only once the pointer has moved away from this point.
            graf2D.StartDock = true;
            graf2D.StartDockPoint = new Vec2D(d.X, d.Y);
        }

        private void panelSt2D_MouseUp(object sender, MouseEventArgs e)
        {
            // Ends the mouse action in graf2D and refreshes the force fields if the action changed
            // the force state.
            Point d = new Point(e.X, e.Y);
            graf2D.MouseUp(d);

            if (graf2D.ZmenaSil)
            {
                AktualizaceSily();
            }
        }

        private void panelSt2D_MouseMove(object sender, MouseEventArgs e)
        {
            Point d = new Point(e.X, e.Y);
            // Moves are ignored until the Vec2D built from StartDockPoint and the cursor has a
            // Norm above 1, so a plain click with a tiny jitter is not turned into a drag.
            if (new Vec2D(graf2D.StartDockPoint, (new Vec2D(d.X, d.Y))).Norm() > 1)
            {
                // While StartDock is set, graf2D.MouseDown gets the current point before
                // MouseMove. Starting the drag is thus put off until the pointer has really moved.
                if (graf2D.StartDock)
                {
                    this.graf2D.MouseDown(d);
                }
                graf2D.MouseMove(d);
            }
        }

        private void gBBOK_Click(object sender, EventArgs e)
        {
            // The box is hidden and focus returned to the panel before parsing. On empty or
            // non-numeric text HodnotaKoty keeps its previous value and NactiHodnotuKoty stays true.
            float hodnota;
            gBKota.Visible = false;
            panelSt2D.Focus();
            if (float.TryParse(gBTBDelka.Text, out hodnota))
            {
                graf2D.HodnotaKoty = hodnota;
                graf2D.NactiHodnotuKoty = false;
            }
        }

        private void dimensionToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
    } 
}
