/*
 * Options dialog for the game: the caller sets the properties, shows the form, and reads the
 * properties back afterwards. On Load, Init_Form copies the fields into the radio buttons, check
 * boxes, text boxes and color swatch buttons. From then on each radio button and check box handler
 * writes its state straight into its field, and each color button writes into gameColors as soon
 * as a color is picked, so these values change even if the user then presses Cancel. Time, depth
 * and piece move time are stored only when OK validates all three text boxes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MøllBitBoard
{
    public class OptionsForm : Form
    {

        #region Fields

        /// <summary>
        /// Values used: 0 two players, 1 computer, 2 computer-computer, matching the three opponent
        /// radio buttons; any other value makes Init_Form show an error box and leaves every
        /// opponent button unchecked.
        /// </summary>
        short op;   // How many opponents.
        bool tD;    // True if depth, false if time.
        bool uH;     // UseHashTable
        bool sT;    // ShowThinking
        bool saveInHash;    // Save result in the hashtable.
        /// <summary>
        /// Init_Form resets this to false, so it only reports a tick made while the form is
        /// currently shown.
        /// </summary>
        bool eraseHash;   // Erase hash table.
        double t;     // time.
        int d;      // depth.
        bool sL;    // Show lightning.
        bool mP;    // Move pieces.
        bool sPNOTB; // Show pieces not on the board
        float aPMTime; // Animated Piece Move time

        /// <summary>
        /// Edited in place by the color buttons; overwritten with defaultColors by the Default
        /// colors button.
        /// </summary>
        GameColors gameColors;  // Colors for the game.
        GameColors defaultColors; // Default colors.

        GroupBox oppenentGroupBox1;
        GroupBox levelGroupBox1;
        RadioButton computerRadioButton2;
        RadioButton player2RadioButton1;
        RadioButton computerComputerradioButton3;
        Label timeLabel1;
        TextBox depthTextBox2;
        TextBox timeTextBox1;
        RadioButton depthRadioButton2;
        RadioButton timeRadioButton1;
        Label plyLabel1;
        Button oKButton1;
        Button button2;
        CheckBox useHashTableCheckBox1;
        CheckBox SaveInHashCheckBox1;
        CheckBox showThingkingCheckBox2;
        CheckBox EraseHashcheckBox1;
         TabControl tabControl1;
        TabPage tabPage1;
        TabPage tabPage2;
        Button boardbutton1;
        Label label1;
        Label label2;
        Button linesbutton1;
        Label label3;
        ColorDialog colorDialog1;
        Label label4;
        Button whitePButton1;
        Label label5;
        Button whiteRbutton1;
        Label label6;
        Button blackPButton1;
        Label label7;
        Button blackRButton1;
        Button defaultCButton1;
        CheckBox showLightningCheckBox1;
        CheckBox movePiecesCheckBox1;
        CheckBox ShowPNOBcheckBox1;
        Label label8;
        TextBox pieceMoveTimetextBox1;
        Container components;

        #endregion

        #region Constructor

        public OptionsForm()
        {
            // Controls start with designer defaults (Time level checked, no opponent checked); the
            // caller's values reach them only at Load, so properties must be set before the form
            // is shown.
            InitializeComponent();
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose, not from the
            // finalizer path.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Properties

        /// <summary>
        /// Set-only; read only by defaultCButton1_Click, so it has to be set before that button can
        /// be pressed.
        /// </summary>
        public GameColors dfColors
        {
            set { defaultColors = value; }
        }
        public short opponents
        {
            get { return op; }
            set { op = value; }
        }

        public bool timeDepth
        {
            get { return tD; }
            set { tD = value; }
        }

        public bool useHashTable
        {
            get { return uH; }
            set { uH = value; }
        }

        public bool showThinking
        {
            get { return sT; }
            set { sT = value; }
        }

        public bool saveInHashT
        {
            get { return saveInHash; }
            set { saveInHash = value; }
        }

        /// <summary>
        /// Read-only: it can only become true through the check box while the form is open.
        /// </summary>
        public bool eraseTheHashTable
        {
            get { return eraseHash; }
        }

        /// <summary>
        /// Must be >= 0.01 ( in 1/100 second )
        /// </summary>
        public double time
        {
            // The setter stores any value; the 0.01 bound is checked only by oKButton1_Click on
            // text typed into the dialog.
            get { return t; }
            set { t = value; }
        }

        /// <summary>
        /// Must be >= 1
        /// </summary>
        public int depth
        {
            // The setter stores any value; the lower bound of 1 is checked only by
            // oKButton1_Click.
            get { return d; }
            set { d = value; }
        }


        public bool showLightning
        {
            get { return sL; }
            set { sL = value; }
        }

        public GameColors gColors
        {
            get { return gameColors; }
            set { gameColors = value; }
        }

        public bool movePieces
        {
            get { return mP; }
            set { mP = value; }
        }

        public float animatePMTime
        {
            // Kept as float; oKButton1_Click narrows the validated double to float before storing
            // it here.
            get { return aPMTime; }
            set { aPMTime = value; }
        }


        public bool showPiecesNotOnTheBoard
        {
            get { return sPNOTB; }
            set { sPNOTB = value; }
        }


        #endregion

        #region Windows.Forms design

        /// <summary>
        /// Creates every control on the Playing and Appearance tabs and wires each event to a
        /// handler in this class. Layout is suspended while controls are added and resumed at the
        /// end so positions are computed once.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsForm));
            this.oppenentGroupBox1 = new System.Windows.Forms.GroupBox();
            this.computerComputerradioButton3 = new System.Windows.Forms.RadioButton();
            this.computerRadioButton2 = new System.Windows.Forms.RadioButton();
            this.player2RadioButton1 = new System.Windows.Forms.RadioButton();
            this.levelGroupBox1 = new System.Windows.Forms.GroupBox();
            this.plyLabel1 = new System.Windows.Forms.Label();
            this.timeLabel1 = new System.Windows.Forms.Label();
            this.depthTextBox2 = new System.Windows.Forms.TextBox();
            this.timeTextBox1 = new System.Windows.Forms.TextBox();
            this.depthRadioButton2 = new System.Windows.Forms.RadioButton();
            this.timeRadioButton1 = new System.Windows.Forms.RadioButton();
            this.oKButton1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.useHashTableCheckBox1 = new System.Windows.Forms.CheckBox();
            this.SaveInHashCheckBox1 = new System.Windows.Forms.CheckBox();
            this.showThingkingCheckBox2 = new System.Windows.Forms.CheckBox();
            this.EraseHashcheckBox1 = new System.Windows.Forms.CheckBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label8 = new System.Windows.Forms.Label();
            this.pieceMoveTimetextBox1 = new System.Windows.Forms.TextBox();
            this.ShowPNOBcheckBox1 = new System.Windows.Forms.CheckBox();
            this.movePiecesCheckBox1 = new System.Windows.Forms.CheckBox();
            this.showLightningCheckBox1 = new System.Windows.Forms.CheckBox();
            this.defaultCButton1 = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.blackRButton1 = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.blackPButton1 = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.whiteRbutton1 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.whitePButton1 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.linesbutton1 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.boardbutton1 = new System.Windows.Forms.Button();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.oppenentGroupBox1.SuspendLayout();
            this.levelGroupBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // oppenentGroupBox1
            // 
            this.oppenentGroupBox1.Controls.Add(this.computerComputerradioButton3);
            this.oppenentGroupBox1.Controls.Add(this.computerRadioButton2);
            this.oppenentGroupBox1.Controls.Add(this.player2RadioButton1);
            this.oppenentGroupBox1.Location = new System.Drawing.Point(242, 6);
            this.oppenentGroupBox1.Name = "oppenentGroupBox1";
            this.oppenentGroupBox1.Size = new System.Drawing.Size(141, 93);
            this.oppenentGroupBox1.TabIndex = 0;
            this.oppenentGroupBox1.TabStop = false;
            this.oppenentGroupBox1.Text = "Opponent";
            // 
            // computerComputerradioButton3
            // 
            this.computerComputerradioButton3.AutoSize = true;
            this.computerComputerradioButton3.Location = new System.Drawing.Point(6, 65);
            this.computerComputerradioButton3.Name = "computerComputerradioButton3";
            this.computerComputerradioButton3.Size = new System.Drawing.Size(124, 17);
            this.computerComputerradioButton3.TabIndex = 2;
            this.computerComputerradioButton3.TabStop = true;
            this.computerComputerradioButton3.Text = "Computer - Computer";
            this.computerComputerradioButton3.UseVisualStyleBackColor = true;
            this.computerComputerradioButton3.CheckedChanged += new System.EventHandler(this.computerComputerradioButton3_CheckedChanged);
            // 
            // computerRadioButton2
            // 
            this.computerRadioButton2.AutoSize = true;
            this.computerRadioButton2.Location = new System.Drawing.Point(6, 42);
            this.computerRadioButton2.Name = "computerRadioButton2";
            this.computerRadioButton2.Size = new System.Drawing.Size(70, 17);
            this.computerRadioButton2.TabIndex = 1;
            this.computerRadioButton2.TabStop = true;
            this.computerRadioButton2.Text = "Computer";
            this.computerRadioButton2.UseVisualStyleBackColor = true;
            this.computerRadioButton2.CheckedChanged += new System.EventHandler(this.computerRadioButton2_CheckedChanged);
            // 
            // player2RadioButton1
            // 
            this.player2RadioButton1.AutoSize = true;
            this.player2RadioButton1.Location = new System.Drawing.Point(6, 19);
            this.player2RadioButton1.Name = "player2RadioButton1";
            this.player2RadioButton1.Size = new System.Drawing.Size(62, 17);
            this.player2RadioButton1.TabIndex = 0;
            this.player2RadioButton1.TabStop = true;
            this.player2RadioButton1.Text = "2 player";
            this.player2RadioButton1.UseVisualStyleBackColor = true;
            this.player2RadioButton1.CheckedChanged += new System.EventHandler(this.player2RadioButton1_CheckedChanged);
            // 
            // levelGroupBox1
            // 
            this.levelGroupBox1.Controls.Add(this.plyLabel1);
            this.levelGroupBox1.Controls.Add(this.timeLabel1);
            this.levelGroupBox1.Controls.Add(this.depthTextBox2);
            this.levelGroupBox1.Controls.Add(this.timeTextBox1);
            this.levelGroupBox1.Controls.Add(this.depthRadioButton2);
            this.levelGroupBox1.Controls.Add(this.timeRadioButton1);
            this.levelGroupBox1.Location = new System.Drawing.Point(6, 6);
            this.levelGroupBox1.Name = "levelGroupBox1";
            this.levelGroupBox1.Size = new System.Drawing.Size(200, 69);
            this.levelGroupBox1.TabIndex = 1;
            this.levelGroupBox1.TabStop = false;
            this.levelGroupBox1.Text = "Level";
            // 
            // plyLabel1
            // 
            this.plyLabel1.AutoSize = true;
            this.plyLabel1.Location = new System.Drawing.Point(125, 44);
            this.plyLabel1.Name = "plyLabel1";
            this.plyLabel1.Size = new System.Drawing.Size(21, 13);
            this.plyLabel1.TabIndex = 5;
            this.plyLabel1.Text = "Ply";
            // 
            // timeLabel1
            // 
            this.timeLabel1.AutoSize = true;
            this.timeLabel1.Location = new System.Drawing.Point(125, 21);
            this.timeLabel1.Name = "timeLabel1";
            this.timeLabel1.Size = new System.Drawing.Size(49, 13);
            this.timeLabel1.TabIndex = 4;
            this.timeLabel1.Text = "Seconds";
            // 
            // depthTextBox2
            // 
            this.depthTextBox2.Location = new System.Drawing.Point(66, 39);
            this.depthTextBox2.Name = "depthTextBox2";
            this.depthTextBox2.Size = new System.Drawing.Size(53, 20);
            this.depthTextBox2.TabIndex = 3;
            // 
            // timeTextBox1
            // 
            this.timeTextBox1.Location = new System.Drawing.Point(66, 16);
            this.timeTextBox1.Name = "timeTextBox1";
            this.timeTextBox1.Size = new System.Drawing.Size(53, 20);
            this.timeTextBox1.TabIndex = 2;
            this.timeTextBox1.TextChanged += new System.EventHandler(this.timeTextBox1_TextChanged);
            // 
            // depthRadioButton2
            // 
            this.depthRadioButton2.AutoSize = true;
            this.depthRadioButton2.Location = new System.Drawing.Point(6, 42);
            this.depthRadioButton2.Name = "depthRadioButton2";
            this.depthRadioButton2.Size = new System.Drawing.Size(54, 17);
            this.depthRadioButton2.TabIndex = 1;
            this.depthRadioButton2.Text = "Depth";
            this.depthRadioButton2.UseVisualStyleBackColor = true;
            this.depthRadioButton2.CheckedChanged += new System.EventHandler(this.depthRadioButton2_CheckedChanged);
            // 
            // timeRadioButton1
            // 
            this.timeRadioButton1.AutoSize = true;
            this.timeRadioButton1.Checked = true;
            this.timeRadioButton1.Location = new System.Drawing.Point(6, 19);
            this.timeRadioButton1.Name = "timeRadioButton1";
            this.timeRadioButton1.Size = new System.Drawing.Size(48, 17);
            this.timeRadioButton1.TabIndex = 0;
            this.timeRadioButton1.TabStop = true;
            this.timeRadioButton1.Text = "Time";
            this.timeRadioButton1.UseVisualStyleBackColor = true;
            this.timeRadioButton1.CheckedChanged += new System.EventHandler(this.timeRadioButton1_CheckedChanged);
            // 
            // oKButton1
            // 
            this.oKButton1.Location = new System.Drawing.Point(258, 212);
            this.oKButton1.Name = "oKButton1";
            this.oKButton1.Size = new System.Drawing.Size(75, 23);
            this.oKButton1.TabIndex = 2;
            this.oKButton1.Text = "Ok";
            this.oKButton1.UseVisualStyleBackColor = true;
            this.oKButton1.Click += new System.EventHandler(this.oKButton1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(339, 212);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 3;
            this.button2.Text = "Cancel";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // useHashTableCheckBox1
            // 
            this.useHashTableCheckBox1.AutoSize = true;
            this.useHashTableCheckBox1.Location = new System.Drawing.Point(12, 85);
            this.useHashTableCheckBox1.Name = "useHashTableCheckBox1";
            this.useHashTableCheckBox1.Size = new System.Drawing.Size(186, 17);
            this.useHashTableCheckBox1.TabIndex = 5;
            this.useHashTableCheckBox1.Text = "Use opening book and hash table";
            this.useHashTableCheckBox1.UseVisualStyleBackColor = true;
            this.useHashTableCheckBox1.CheckedChanged += new System.EventHandler(this.useHashTableCheckBox1_CheckedChanged);
            // 
            // SaveInHashCheckBox1
            // 
            this.SaveInHashCheckBox1.AutoSize = true;
            this.SaveInHashCheckBox1.Location = new System.Drawing.Point(12, 108);
            this.SaveInHashCheckBox1.Name = "SaveInHashCheckBox1";
            this.SaveInHashCheckBox1.Size = new System.Drawing.Size(254, 17);
            this.SaveInHashCheckBox1.TabIndex = 6;
            this.SaveInHashCheckBox1.Text = "Save results in the opening book and hash table";
            this.SaveInHashCheckBox1.UseVisualStyleBackColor = true;
            this.SaveInHashCheckBox1.CheckedChanged += new System.EventHandler(this.SaveInHashCheckBox1_CheckedChanged);
            // 
            // showThingkingCheckBox2
            // 
            this.showThingkingCheckBox2.AutoSize = true;
            this.showThingkingCheckBox2.Location = new System.Drawing.Point(242, 131);
            this.showThingkingCheckBox2.Name = "showThingkingCheckBox2";
            this.showThingkingCheckBox2.Size = new System.Drawing.Size(93, 17);
            this.showThingkingCheckBox2.TabIndex = 7;
            this.showThingkingCheckBox2.Text = "Show thinking";
            this.showThingkingCheckBox2.UseVisualStyleBackColor = true;
            this.showThingkingCheckBox2.CheckedChanged += new System.EventHandler(this.showThingkingCheckBox2_CheckedChanged);
            // 
            // EraseHashcheckBox1
            // 
            this.EraseHashcheckBox1.AutoSize = true;
            this.EraseHashcheckBox1.Location = new System.Drawing.Point(12, 131);
            this.EraseHashcheckBox1.Name = "EraseHashcheckBox1";
            this.EraseHashcheckBox1.Size = new System.Drawing.Size(121, 17);
            this.EraseHashcheckBox1.TabIndex = 8;
            this.EraseHashcheckBox1.Text = "Erase opening book";
            this.EraseHashcheckBox1.UseVisualStyleBackColor = true;
            this.EraseHashcheckBox1.CheckedChanged += new System.EventHandler(this.EraseHashcheckBox1_CheckedChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(423, 194);
            this.tabControl1.TabIndex = 9;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.levelGroupBox1);
            this.tabPage1.Controls.Add(this.SaveInHashCheckBox1);
            this.tabPage1.Controls.Add(this.EraseHashcheckBox1);
            this.tabPage1.Controls.Add(this.oppenentGroupBox1);
            this.tabPage1.Controls.Add(this.useHashTableCheckBox1);
            this.tabPage1.Controls.Add(this.showThingkingCheckBox2);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(415, 168);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Playing";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label8);
            this.tabPage2.Controls.Add(this.pieceMoveTimetextBox1);
            this.tabPage2.Controls.Add(this.ShowPNOBcheckBox1);
            this.tabPage2.Controls.Add(this.movePiecesCheckBox1);
            this.tabPage2.Controls.Add(this.showLightningCheckBox1);
            this.tabPage2.Controls.Add(this.defaultCButton1);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.blackRButton1);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.blackPButton1);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Controls.Add(this.whiteRbutton1);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.whitePButton1);
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.linesbutton1);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.label1);
            this.tabPage2.Controls.Add(this.boardbutton1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(415, 168);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Appearance";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(304, 101);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(85, 13);
            this.label8.TabIndex = 17;
            this.label8.Text = "Piece move time";
            // 
            // pieceMoveTimetextBox1
            // 
            this.pieceMoveTimetextBox1.Location = new System.Drawing.Point(245, 98);
            this.pieceMoveTimetextBox1.Name = "pieceMoveTimetextBox1";
            this.pieceMoveTimetextBox1.Size = new System.Drawing.Size(53, 20);
            this.pieceMoveTimetextBox1.TabIndex = 9;
            this.pieceMoveTimetextBox1.TextChanged += new System.EventHandler(this.pieceMoveTimetextBox1_TextChanged);
            // 
            // ShowPNOBcheckBox1
            // 
            this.ShowPNOBcheckBox1.AutoSize = true;
            this.ShowPNOBcheckBox1.Location = new System.Drawing.Point(149, 71);
            this.ShowPNOBcheckBox1.Name = "ShowPNOBcheckBox1";
            this.ShowPNOBcheckBox1.Size = new System.Drawing.Size(168, 17);
            this.ShowPNOBcheckBox1.TabIndex = 16;
            this.ShowPNOBcheckBox1.Text = "Show pieces not on the board";
            this.ShowPNOBcheckBox1.UseVisualStyleBackColor = true;
            this.ShowPNOBcheckBox1.CheckedChanged += new System.EventHandler(this.ShowPNOBcheckBox1_CheckedChanged);
            // 
            // movePiecesCheckBox1
            // 
            this.movePiecesCheckBox1.AutoSize = true;
            this.movePiecesCheckBox1.Location = new System.Drawing.Point(149, 100);
            this.movePiecesCheckBox1.Name = "movePiecesCheckBox1";
            this.movePiecesCheckBox1.Size = new System.Drawing.Size(87, 17);
            this.movePiecesCheckBox1.TabIndex = 15;
            this.movePiecesCheckBox1.Text = "Move pieces";
            this.movePiecesCheckBox1.UseVisualStyleBackColor = true;
            this.movePiecesCheckBox1.CheckedChanged += new System.EventHandler(this.movePiecesCheckBox1_CheckedChanged);
            // 
            // showLightningCheckBox1
            // 
            this.showLightningCheckBox1.AutoSize = true;
            this.showLightningCheckBox1.Location = new System.Drawing.Point(149, 129);
            this.showLightningCheckBox1.Name = "showLightningCheckBox1";
            this.showLightningCheckBox1.Size = new System.Drawing.Size(95, 17);
            this.showLightningCheckBox1.TabIndex = 14;
            this.showLightningCheckBox1.Text = "Show lightning";
            this.showLightningCheckBox1.UseVisualStyleBackColor = true;
            this.showLightningCheckBox1.CheckedChanged += new System.EventHandler(this.showLightningCheckBox1_CheckedChanged);
            // 
            // defaultCButton1
            // 
            this.defaultCButton1.Location = new System.Drawing.Point(314, 139);
            this.defaultCButton1.Name = "defaultCButton1";
            this.defaultCButton1.Size = new System.Drawing.Size(95, 23);
            this.defaultCButton1.TabIndex = 13;
            this.defaultCButton1.Text = "Default colors";
            this.defaultCButton1.UseVisualStyleBackColor = true;
            this.defaultCButton1.Click += new System.EventHandler(this.defaultCButton1_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(210, 47);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(55, 13);
            this.label7.TabIndex = 12;
            this.label7.Text = "Black rims";
            // 
            // blackRButton1
            // 
            this.blackRButton1.Location = new System.Drawing.Point(149, 42);
            this.blackRButton1.Name = "blackRButton1";
            this.blackRButton1.Size = new System.Drawing.Size(55, 23);
            this.blackRButton1.TabIndex = 11;
            this.blackRButton1.UseVisualStyleBackColor = true;
            this.blackRButton1.Click += new System.EventHandler(this.blackRButton1_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(210, 18);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Black pieces";
            // 
            // blackPButton1
            // 
            this.blackPButton1.Location = new System.Drawing.Point(149, 13);
            this.blackPButton1.Name = "blackPButton1";
            this.blackPButton1.Size = new System.Drawing.Size(55, 23);
            this.blackPButton1.TabIndex = 9;
            this.blackPButton1.UseVisualStyleBackColor = true;
            this.blackPButton1.Click += new System.EventHandler(this.blackPButton1_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(67, 134);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "White rims";
            // 
            // whiteRbutton1
            // 
            this.whiteRbutton1.Location = new System.Drawing.Point(6, 129);
            this.whiteRbutton1.Name = "whiteRbutton1";
            this.whiteRbutton1.Size = new System.Drawing.Size(55, 23);
            this.whiteRbutton1.TabIndex = 7;
            this.whiteRbutton1.UseVisualStyleBackColor = true;
            this.whiteRbutton1.Click += new System.EventHandler(this.whiteRbutton1_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(67, 105);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(69, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "White pieces";
            // 
            // whitePButton1
            // 
            this.whitePButton1.Location = new System.Drawing.Point(6, 100);
            this.whitePButton1.Name = "whitePButton1";
            this.whitePButton1.Size = new System.Drawing.Size(55, 23);
            this.whitePButton1.TabIndex = 5;
            this.whitePButton1.UseVisualStyleBackColor = true;
            this.whitePButton1.Click += new System.EventHandler(this.whitePButton1_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(67, 76);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Lines";
            // 
            // linesbutton1
            // 
            this.linesbutton1.Location = new System.Drawing.Point(6, 71);
            this.linesbutton1.Name = "linesbutton1";
            this.linesbutton1.Size = new System.Drawing.Size(55, 23);
            this.linesbutton1.TabIndex = 3;
            this.linesbutton1.UseVisualStyleBackColor = true;
            this.linesbutton1.Click += new System.EventHandler(this.linesbutton1_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(2, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(141, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Click on a color to choose it.";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(67, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Board";
            // 
            // boardbutton1
            // 
            this.boardbutton1.Location = new System.Drawing.Point(6, 42);
            this.boardbutton1.Name = "boardbutton1";
            this.boardbutton1.Size = new System.Drawing.Size(55, 23);
            this.boardbutton1.TabIndex = 0;
            this.boardbutton1.UseVisualStyleBackColor = true;
            this.boardbutton1.Click += new System.EventHandler(this.boardbutton1_Click);
            // 
            // OptionsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(446, 247);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.oKButton1);
            this.Controls.Add(this.button2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "OptionsForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Options";
            this.Load += new System.EventHandler(this.OptionsForm_Load);
            this.oppenentGroupBox1.ResumeLayout(false);
            this.oppenentGroupBox1.PerformLayout();
            this.levelGroupBox1.ResumeLayout(false);
            this.levelGroupBox1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.ResumeLayout(false);

        }



        #endregion

        #region Copy data to and from Form.

        /// <summary>
        /// Load fires when the form is first shown, after the caller has set the properties.
        /// </summary>
        private void OptionsForm_Load(object sender, EventArgs e)
        {
            Init_Form();
        }

        private void Init_Form()
        {
            // Setting Checked fires that button's CheckedChanged handler, which writes the same
            // value back into op; the group box unchecks the other opponent buttons.
            switch (op)
            {
                case 0:
                    player2RadioButton1.Checked = true;
                    break;
                case 1:
                    computerRadioButton2.Checked = true;
                    break;
                case 2:
                    computerComputerradioButton3.Checked = true;
                    break;
                default:
                    MessageBox.Show("Should Not Happen 1", "OptionsForm_Load");
                    break;
            }

            // timeRadioButton1 starts checked from the designer; checking depth unchecks it, and
            // its handler ignores the unchecked state, so tD is not flipped back to false.
            if (tD == false)
                timeRadioButton1.Checked = true;
            else
                depthRadioButton2.Checked = true;

            useHashTableCheckBox1.Checked = uH;
            showThingkingCheckBox2.Checked = sT;
            SaveInHashCheckBox1.Checked = saveInHash;
            // Cleared before it is copied to the box, so an erase request never carries over from
            // an earlier showing of the form.
            eraseHash = false;
            EraseHashcheckBox1.Checked = eraseHash;

            timeTextBox1.Text = t.ToString();

            depthTextBox2.Text = d.ToString();

            pieceMoveTimetextBox1.Text = aPMTime.ToString();


            // The buttons act as color swatches; they read gameColors, so after a Default colors
            // click they show the defaults.
            boardbutton1.BackColor = gameColors.boardColor;
            linesbutton1.BackColor = gameColors.linesColor;
            whitePButton1.BackColor = gameColors.whiteColor;
            whiteRbutton1.BackColor = gameColors.whiteRimColor;
            blackPButton1.BackColor = gameColors.blackColor;
            blackRButton1.BackColor = gameColors.blackRimColor;

            showLightningCheckBox1.Checked = sL;

            movePiecesCheckBox1.Checked = mP;

            ShowPNOBcheckBox1.Checked = sPNOTB;

        }
        /// <summary>
        /// Checks the fields in this order: time, then piece move time, then depth. The first
        /// failure shows a message and returns without setting DialogResult, so the dialog stays
        /// open. The values are stored only when all three pass, so a valid time with a bad depth
        /// leaves t as it was.
        /// </summary>
        private void oKButton1_Click(object sender, EventArgs e)
        {

            double temp;
            double tempPMT;
            int temp2;

            try
            {
                // Parsed with the current culture; empty or non-numeric text throws
                // FormatException, whose message is shown while the dialog stays open.
                temp = Convert.ToDouble(timeTextBox1.Text);
            }
            catch (Exception convE)
            {
                MessageBox.Show(convE.Message, "Time in seconds");
                return;
            }

            // For example 0.005 seconds is rejected, while 0.01 passes.
            if (temp < .01)
            {
                MessageBox.Show("Value can not be less than 0,01", "Time in seconds");
                return;
            }


            try
            {
                tempPMT = Convert.ToDouble(pieceMoveTimetextBox1.Text);
            }
            catch (Exception convE)
            {
                MessageBox.Show(convE.Message, "Piece move time");
                return;
            }

            if (tempPMT < .01)
            {
                MessageBox.Show("Value can not be less than 0,1", "Piece move time in seconds");
                return;
            }


            try
            {
                // Fractional text such as 2.5 throws FormatException, and a number beyond the int
                // range throws OverflowException; both are caught here.
                temp2 = Convert.ToInt32(depthTextBox2.Text);
            }
            catch (Exception convE)
            {
                MessageBox.Show(convE.Message, "Depth in ply");
                return;
            }


            // Zero or a negative depth is rejected; 1 is the smallest accepted ply count.
            if (temp2 < 1)
            {
                MessageBox.Show("Value can not be less than 1", "Depth in ply");
                return;
            }
            else
                d = temp2;

            t = temp;
            // Narrowed from double to float, so a few digits of precision can be lost.
            aPMTime = (float)tempPMT;

            // With ShowDialog, assigning DialogResult closes the form and becomes ShowDialog's
            // return value.
            DialogResult = DialogResult.OK;

        }

        private void button2_Click(object sender, EventArgs e)
        {
            // This does not undo check box, radio button or color changes already written into the
            // fields.
            DialogResult = DialogResult.Cancel;
        }

        #endregion
        #region RadioButtons, CheckBoxes.

        #region VS 2008 Designer generated.
        /// <summary>
        /// CheckedChanged fires on both the newly checked and the newly unchecked button; the
        /// Checked test lets only the newly checked one set op.
        /// </summary>
        private void player2RadioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (player2RadioButton1.Checked)
                op = 0;
        }

        private void computerRadioButton2_CheckedChanged(object sender, EventArgs e)
        {
            if (computerRadioButton2.Checked)
                op = 1;
        }



        private void computerComputerradioButton3_CheckedChanged(object sender, EventArgs e)
        {
            if (computerComputerradioButton3.Checked)
                op = 2;
        }

        private void timeRadioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (timeRadioButton1.Checked)
                tD = false;
        }

        private void depthRadioButton2_CheckedChanged(object sender, EventArgs e)
        {
            if (depthRadioButton2.Checked)
                tD = true;
        }
        #endregion
        #region More.

        /// <summary>
        /// These handlers also run when Init_Form sets Checked, writing back the same value.
        /// </summary>
        private void useHashTableCheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            uH = useHashTableCheckBox1.Checked;
        }

        private void showThingkingCheckBox2_CheckedChanged(object sender, EventArgs e)
        {
            sT = showThingkingCheckBox2.Checked;
        }

        private void SaveInHashCheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            saveInHash = SaveInHashCheckBox1.Checked;
        }

        private void EraseHashcheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            eraseHash = EraseHashcheckBox1.Checked;
        }
        #endregion

        #endregion

        #region Color designtion Forms Control

        private void boardbutton1_Click(object sender, EventArgs e)
        {
            // A fresh dialog per click, opened on the current color with the custom-color panel
            // expanded; Cancel leaves gameColors and the swatch unchanged.
            ColorDialog colorDialog1 = new ColorDialog();

            colorDialog1.AllowFullOpen = true;
            colorDialog1.FullOpen = true;
            colorDialog1.Color = gameColors.boardColor;


            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                gameColors.boardColor = colorDialog1.Color;
                boardbutton1.BackColor = gameColors.boardColor;
            }

        }

        /// <summary>
        /// Same pattern as the board button, applied to the lines color.
        /// </summary>
        private void linesbutton1_Click(object sender, EventArgs e)
        {
            ColorDialog colorDialog1 = new ColorDialog();
            
            colorDialog1.AllowFullOpen = true;
            colorDialog1.FullOpen = true;
            colorDialog1.Color = gameColors.linesColor;


            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                gameColors.linesColor = colorDialog1.Color;
                linesbutton1.BackColor = gameColors.linesColor;
            }

        }

        /// <summary>
        /// Same pattern as the board button, applied to the white piece color.
        /// </summary>
        private void whitePButton1_Click(object sender, EventArgs e)
        {
            ColorDialog colorDialog1 = new ColorDialog();
            
            colorDialog1.AllowFullOpen = true;
            colorDialog1.FullOpen = true;
            colorDialog1.Color = gameColors.whiteColor;


            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                gameColors.whiteColor = colorDialog1.Color;
                whitePButton1.BackColor = gameColors.whiteColor;
            }
        }

        /// <summary>
        /// Same pattern as the board button, applied to the white rim color.
        /// </summary>
        private void whiteRbutton1_Click(object sender, EventArgs e)
        {
            ColorDialog colorDialog1 = new ColorDialog();
            
            colorDialog1.AllowFullOpen = true;
            colorDialog1.FullOpen = true;
            colorDialog1.Color = gameColors.whiteRimColor;


            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                gameColors.whiteRimColor = colorDialog1.Color;
                whiteRbutton1.BackColor = gameColors.whiteRimColor;
            }

        }

        /// <summary>
        /// Same pattern as the board button, applied to the black piece color.
        /// </summary>
        private void blackPButton1_Click(object sender, EventArgs e)
        {
            ColorDialog colorDialog1 = new ColorDialog();
            
            colorDialog1.AllowFullOpen = true;
            colorDialog1.FullOpen = true;
            colorDialog1.Color = gameColors.blackColor;


            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                gameColors.blackColor = colorDialog1.Color;
                blackPButton1.BackColor = gameColors.blackColor;
            }
        }

        /// <summary>
        /// Same pattern as the board button, applied to the black rim color.
        /// </summary>
        private void blackRButton1_Click(object sender, EventArgs e)
        {
            ColorDialog colorDialog1 = new ColorDialog();
            
            colorDialog1.AllowFullOpen = true;
            colorDialog1.FullOpen = true;
            colorDialog1.Color = gameColors.blackRimColor;


            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                gameColors.blackRimColor = colorDialog1.Color;
                blackRButton1.BackColor = gameColors.blackRimColor;
            }
        }
        private void defaultCButton1_Click(object sender, EventArgs e)
        {
            // Init_Form then refreshes every control, not only the swatches: the time, depth and
            // piece move text boxes go back to the stored t, d and aPMTime, dropping unsaved
            // typing, and the erase box is cleared.
            gameColors = defaultColors;

            Init_Form();
        }

#endregion

        #region Controls for colors and lightning

        private void showLightningCheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Both branches simply copy the box state into sL.
            if (showLightningCheckBox1.Checked)
                sL = true;
            else
                sL = false;
        }

        private void movePiecesCheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Both branches simply copy the box state into mP.
            if (movePiecesCheckBox1.Checked)
                mP = true;
            else
                mP = false;
        }



        private void ShowPNOBcheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            sPNOTB = ShowPNOBcheckBox1.Checked;
        }

        private void pieceMoveTimetextBox1_TextChanged(object sender, EventArgs e)
        {

        }

        private void timeTextBox1_TextChanged(object sender, EventArgs e)
        {

        }


        #endregion




    }
}
