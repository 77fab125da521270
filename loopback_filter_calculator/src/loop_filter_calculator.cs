/*
 * Windows Forms calculator for a charge-pump PLL loop filter. btn_calc_Click turns a target
 * bandwidth, a phase margin and the PLL's Fref, R, Fout, Kvco and Icp into component values,
 * writes them to paired Ideal and User boxes, and then chains into btn_rev_plot_Click. That
 * handler sweeps 10000 frequencies from 1 kHz to 10 MHz through the complex open- and closed-loop
 * gain functions for both value sets, charts gain and phase margin, reads off the user design's
 * crossover and margin, and chains into btn_plot_noise_Click. The noise sweep sums reference,
 * phase-detector, VCO and optional sigma-delta modulator noise through the same loop transfer
 * functions and integrates the total. No design values are kept in fields: each step re-reads the
 * text boxes through string_to_number, so the boxes are the shared state, and two flags record
 * whether a gain plot exists and whether the last calculation selected the modulator curve.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
//Import PE.NET namespace
using Gigasoft.ProEssentials;
using Gigasoft.ProEssentials.Enums;
using PribeNor;
namespace loopback_filter_calculator
{
    /// <summary>
    /// The controls built by InitializeComponent also hold the model. Capacitors are in pF and
    /// resistors in ohms, frequencies are in MHz or kHz as their unit labels show, and Icp is in
    /// mA; every calculation converts from those units itself.
    /// </summary>
    public class Loop_Filter_Calculator : System.Windows.Forms.Form
    {
        /// <summary>
        /// Approximate π used in every s = j2πf term, in the radians-to-degrees step of
        /// calculate_phase and in the R2 formula. The tangent in btn_calc_Click and the sine in
        /// calculate_mod_noise use Math.PI instead.
        /// </summary>
        const double PI = 3.14159;
        /// <summary>
        /// Sample count of every sweep. Together with FREQ_STEP_SIZE it fixes the grid at 1 kHz to
        /// 10 MHz, and the array sizes, the chart point counts and find_zero's no-crossing result
        /// all follow from it.
        /// </summary>
        const int sweeping_points = 10000;
        /// <summary>
        /// Dividing a sweep frequency by this step gives the reported bandwidth in kHz, and
        /// multiplying each noise sample by it forms the integral, so a change here alters both
        /// results.
        /// </summary>
        const int FREQ_STEP_SIZE = 1000;    // in Hz
        private System.ComponentModel.IContainer components;
        private Gigasoft.ProEssentials.Pesgo plotGain;
        private System.Windows.Forms.Panel panel2;
        private Panel panel3;
        private Panel panel1;
        private Pesgo plotNoise;
        private StatusStrip statusStrip1;
        private TabControl myTabs;
        private TabPage tabPage_receiver;
        private Button btn_rev_plot;
        private Label label9;
        private Label label10;
        private TextBox tBox_Kvco;
        private Label label7;
        private Label label8;
        private TextBox tBox_Ratio;
        private Label label5;
        private Label label6;
        private TextBox tBox_fout;
        private Label label3;
        private Label label4;
        private TextBox tBox_fref;
        private Label label2;
        private Label label1;
        private TextBox tBox_BW;
        private Label label13;
        private TextBox tBox_c1_user;
        private TextBox tBox_c1_calc;
        private Label label11;
        private Label label12;
        private TextBox tBox_Icp;
        private Label label17;
        private TextBox tBox_c3_user;
        private TextBox tBox_c3_calc;
        private Label label18;
        private TextBox tBox_R3_user;
        private TextBox tBox_R3_calc;
        private Label label15;
        private TextBox tBox_c2_user;
        private TextBox tBox_c2_calc;
        private Label label14;
        private TextBox tBox_R2_user;
        private TextBox tBox_R2_calc;
        private Button btn_calc;
        private Label label19;
        private Label label16;
        private Label label22;
        private Label label20;
        private Label label21;
        private Label label24;
        private Label label23;
        private TabPage tabPage_help;
        private TextBox textBox1;
        private Label label27;
        private Label label28;
        private TextBox tBox_PM;
        private GroupBox groupBox2;
        private GroupBox groupBox1;
        private Label label25;
        private Label label26;
        private TextBox tBox_PM_actual;
        private TextBox tBox_BW_actual;
        private TabPage tabPage1;
        private PictureBox picBox_receiver;
        private Panel panel4;
        private GroupBox groupBox3;
        private Label label31;
        private Label label35;
        private Label label38;
        private TextBox tBox_ref_Q;
        private Label label39;
        private TextBox tBox_ref_noise_floor;
        private Label label40;
        private TextBox tBox_ref_f_corner;
        private GroupBox groupBox5;
        private Label label36;
        private Label label43;
        private TextBox tBox_norm_noise_floor;
        private GroupBox groupBox4;
        private Label label29;
        private Label label30;
        private Label label32;
        private TextBox tBox_vco_Q;
        private Label label33;
        private TextBox tBox_vco_noise_floor;
        private Label label34;
        private TextBox tBox_vco_f_corner;
        private Button btn_plot_noise;
        private Label label37;
        private Label label41;
        private Label label42;
        private TextBox tBox_c4_user;
        private TextBox tBox_c4_calc;
        private Label label44;
        private TextBox tBox_R4_user;
        private TextBox tBox_R4_calc;
        private Label label45;
        private GroupBox groupBox6;
        private Label label46;
        private TextBox tBox_mod_order;
        private Label label47;
        private ComboBox cmbBx_pll_type;
        private Label label48;
        private TextBox tBox_noise_integral;
        private Label label49;
        private Label label50;
        private Label label51;
        private Button btn_help_page;
        private Label label52;
        /// <summary>
        /// Created in the constructor; btn_rev_plot_Click calls create_gain_plot_data on it at the
        /// start of every gain update.
        /// </summary>
        private dataProc_receiver my_dataProc_receiver;
        private dataProc_transmitter my_dataProc_transmitter;
        /// <summary>
        /// Set by btn_rev_plot_Click once the magnitude curves are drawn. While it is false,
        /// switching back to the Analysis tab clears the charts instead of recomputing them.
        /// </summary>
        private bool m_b_rev_plot_done;
        private bool m_b_tran_plot_done;
        /// <summary>
        /// Written only by btn_calc_Click from the PLL type and read by btn_plot_noise_Click. It
        /// starts false, so until Calc and Plot has run with Fractional selected the noise chart
        /// has four curves.
        /// </summary>
        private bool b_plot_mod_noise;

        /// <summary>
        /// Disposes the component container first, then lets the base form dispose itself and its
        /// child controls.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // InitializeComponent never assigns components, so it is null here and only the
                // base dispose does any work.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        /// <summary>
        /// Builds the left panel (Analysis, Help and Diagram tabs plus the noise panel) and the
        /// right panel holding the two charts, and subscribes the button, tab, combo and empty
        /// handlers. It seeds the defaults used in this class's worked examples: BW 80 kHz, PM 60°,
        /// Fref 40 MHz, Fout 3600 MHz, R 25, Kvco 45 MHz/V, Icp 2 mA, reference floor -160 dBc with
        /// a 100 kHz corner and Q 10000, VCO floor -165 dBc with a 10 kHz corner and Q 25, a
        /// normalised floor of -224 and modulator order 3.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Loop_Filter_Calculator));
            this.plotGain = new Gigasoft.ProEssentials.Pesgo();
            this.panel2 = new System.Windows.Forms.Panel();
            this.plotNoise = new Gigasoft.ProEssentials.Pesgo();
            this.panel3 = new System.Windows.Forms.Panel();
            this.myTabs = new System.Windows.Forms.TabControl();
            this.tabPage_receiver = new System.Windows.Forms.TabPage();
            this.label47 = new System.Windows.Forms.Label();
            this.cmbBx_pll_type = new System.Windows.Forms.ComboBox();
            this.label45 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label37 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.tBox_c4_user = new System.Windows.Forms.TextBox();
            this.tBox_c4_calc = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.tBox_R4_user = new System.Windows.Forms.TextBox();
            this.tBox_R4_calc = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.tBox_c3_user = new System.Windows.Forms.TextBox();
            this.tBox_c3_calc = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.tBox_R3_user = new System.Windows.Forms.TextBox();
            this.tBox_R3_calc = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.tBox_c2_user = new System.Windows.Forms.TextBox();
            this.tBox_c2_calc = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tBox_R2_user = new System.Windows.Forms.TextBox();
            this.tBox_R2_calc = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tBox_c1_user = new System.Windows.Forms.TextBox();
            this.tBox_c1_calc = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.tBox_PM_actual = new System.Windows.Forms.TextBox();
            this.tBox_BW_actual = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.tBox_PM = new System.Windows.Forms.TextBox();
            this.btn_calc = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.tBox_Icp = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tBox_Kvco = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tBox_Ratio = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tBox_fout = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tBox_fref = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tBox_BW = new System.Windows.Forms.TextBox();
            this.btn_rev_plot = new System.Windows.Forms.Button();
            this.tabPage_help = new System.Windows.Forms.TabPage();
            this.label52 = new System.Windows.Forms.Label();
            this.btn_help_page = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.picBox_receiver = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label51 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.tBox_noise_integral = new System.Windows.Forms.TextBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label46 = new System.Windows.Forms.Label();
            this.tBox_mod_order = new System.Windows.Forms.TextBox();
            this.btn_plot_noise = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label36 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.tBox_norm_noise_floor = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.tBox_vco_Q = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.tBox_vco_noise_floor = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.tBox_vco_f_corner = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label31 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.tBox_ref_Q = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.tBox_ref_noise_floor = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.tBox_ref_f_corner = new System.Windows.Forms.TextBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.myTabs.SuspendLayout();
            this.tabPage_receiver.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage_help.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_receiver)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // plotGain
            // 
            this.plotGain.Dock = System.Windows.Forms.DockStyle.Top;
            this.plotGain.Location = new System.Drawing.Point(0, 0);
            this.plotGain.Name = "plotGain";
            this.plotGain.Size = new System.Drawing.Size(480, 327);
            this.plotGain.TabIndex = 0;
            this.plotGain.Text = "Gain";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.plotNoise);
            this.panel2.Controls.Add(this.plotGain);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(490, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(480, 649);
            this.panel2.TabIndex = 3;
            // 
            // plotNoise
            // 
            this.plotNoise.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plotNoise.Location = new System.Drawing.Point(0, 327);
            this.plotNoise.Name = "plotNoise";
            this.plotNoise.Size = new System.Drawing.Size(480, 322);
            this.plotNoise.TabIndex = 3;
            this.plotNoise.Text = "Noise";
            this.plotNoise.Click += new System.EventHandler(this.plotNoise_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.myTabs);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(463, 350);
            this.panel3.TabIndex = 4;
            // 
            // myTabs
            // 
            this.myTabs.Controls.Add(this.tabPage_receiver);
            this.myTabs.Controls.Add(this.tabPage_help);
            this.myTabs.Controls.Add(this.tabPage1);
            this.myTabs.Location = new System.Drawing.Point(0, 12);
            this.myTabs.Name = "myTabs";
            this.myTabs.SelectedIndex = 0;
            this.myTabs.Size = new System.Drawing.Size(463, 332);
            this.myTabs.TabIndex = 0;
            this.myTabs.SelectedIndexChanged += new System.EventHandler(this.myTabs_SelectedIndexChanged);
            // 
            // tabPage_receiver
            // 
            this.tabPage_receiver.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_receiver.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPage_receiver.Controls.Add(this.label47);
            this.tabPage_receiver.Controls.Add(this.cmbBx_pll_type);
            this.tabPage_receiver.Controls.Add(this.label45);
            this.tabPage_receiver.Controls.Add(this.groupBox2);
            this.tabPage_receiver.Controls.Add(this.groupBox1);
            this.tabPage_receiver.Controls.Add(this.label27);
            this.tabPage_receiver.Controls.Add(this.label28);
            this.tabPage_receiver.Controls.Add(this.tBox_PM);
            this.tabPage_receiver.Controls.Add(this.btn_calc);
            this.tabPage_receiver.Controls.Add(this.label11);
            this.tabPage_receiver.Controls.Add(this.label12);
            this.tabPage_receiver.Controls.Add(this.tBox_Icp);
            this.tabPage_receiver.Controls.Add(this.label9);
            this.tabPage_receiver.Controls.Add(this.label10);
            this.tabPage_receiver.Controls.Add(this.tBox_Kvco);
            this.tabPage_receiver.Controls.Add(this.label7);
            this.tabPage_receiver.Controls.Add(this.label8);
            this.tabPage_receiver.Controls.Add(this.tBox_Ratio);
            this.tabPage_receiver.Controls.Add(this.label5);
            this.tabPage_receiver.Controls.Add(this.label6);
            this.tabPage_receiver.Controls.Add(this.tBox_fout);
            this.tabPage_receiver.Controls.Add(this.label3);
            this.tabPage_receiver.Controls.Add(this.label4);
            this.tabPage_receiver.Controls.Add(this.tBox_fref);
            this.tabPage_receiver.Controls.Add(this.label2);
            this.tabPage_receiver.Controls.Add(this.label1);
            this.tabPage_receiver.Controls.Add(this.tBox_BW);
            this.tabPage_receiver.Controls.Add(this.btn_rev_plot);
            this.tabPage_receiver.Location = new System.Drawing.Point(4, 22);
            this.tabPage_receiver.Name = "tabPage_receiver";
            this.tabPage_receiver.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_receiver.Size = new System.Drawing.Size(455, 306);
            this.tabPage_receiver.TabIndex = 0;
            this.tabPage_receiver.Text = "Analysis";
            this.tabPage_receiver.Click += new System.EventHandler(this.tabPage_receiver_Click);
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(3, 15);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(53, 13);
            this.label47.TabIndex = 49;
            this.label47.Text = "PLL Type";
            // 
            // cmbBx_pll_type
            // 
            this.cmbBx_pll_type.FormattingEnabled = true;
            this.cmbBx_pll_type.Items.AddRange(new object[] {
            "Integer",
            "Fractional"});
            this.cmbBx_pll_type.Location = new System.Drawing.Point(60, 12);
            this.cmbBx_pll_type.Name = "cmbBx_pll_type";
            this.cmbBx_pll_type.Size = new System.Drawing.Size(77, 21);
            this.cmbBx_pll_type.TabIndex = 48;
            this.cmbBx_pll_type.SelectedIndexChanged += new System.EventHandler(this.cmbBx_pll_type_SelectedIndexChanged);
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(13, 83);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(39, 13);
            this.label45.TabIndex = 47;
            this.label45.Text = "Margin";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label37);
            this.groupBox2.Controls.Add(this.label41);
            this.groupBox2.Controls.Add(this.label42);
            this.groupBox2.Controls.Add(this.tBox_c4_user);
            this.groupBox2.Controls.Add(this.tBox_c4_calc);
            this.groupBox2.Controls.Add(this.label44);
            this.groupBox2.Controls.Add(this.tBox_R4_user);
            this.groupBox2.Controls.Add(this.tBox_R4_calc);
            this.groupBox2.Controls.Add(this.label24);
            this.groupBox2.Controls.Add(this.label23);
            this.groupBox2.Controls.Add(this.label22);
            this.groupBox2.Controls.Add(this.label20);
            this.groupBox2.Controls.Add(this.label21);
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Controls.Add(this.tBox_c3_user);
            this.groupBox2.Controls.Add(this.tBox_c3_calc);
            this.groupBox2.Controls.Add(this.label18);
            this.groupBox2.Controls.Add(this.tBox_R3_user);
            this.groupBox2.Controls.Add(this.tBox_R3_calc);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.tBox_c2_user);
            this.groupBox2.Controls.Add(this.tBox_c2_calc);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.tBox_R2_user);
            this.groupBox2.Controls.Add(this.tBox_R2_calc);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.tBox_c1_user);
            this.groupBox2.Controls.Add(this.tBox_c1_calc);
            this.groupBox2.Location = new System.Drawing.Point(206, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(229, 214);
            this.groupBox2.TabIndex = 46;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Filter Parameter Results";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(189, 187);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(19, 13);
            this.label37.TabIndex = 49;
            this.label37.Text = "pF";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(187, 165);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(29, 13);
            this.label41.TabIndex = 48;
            this.label41.Text = "Ohm";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(11, 190);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(20, 13);
            this.label42.TabIndex = 47;
            this.label42.Text = "C4";
            // 
            // tBox_c4_user
            // 
            this.tBox_c4_user.Location = new System.Drawing.Point(115, 187);
            this.tBox_c4_user.Name = "tBox_c4_user";
            this.tBox_c4_user.Size = new System.Drawing.Size(66, 20);
            this.tBox_c4_user.TabIndex = 46;
            // 
            // tBox_c4_calc
            // 
            this.tBox_c4_calc.Location = new System.Drawing.Point(43, 187);
            this.tBox_c4_calc.Name = "tBox_c4_calc";
            this.tBox_c4_calc.ReadOnly = true;
            this.tBox_c4_calc.Size = new System.Drawing.Size(66, 20);
            this.tBox_c4_calc.TabIndex = 45;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(11, 164);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(21, 13);
            this.label44.TabIndex = 44;
            this.label44.Text = "R4";
            // 
            // tBox_R4_user
            // 
            this.tBox_R4_user.Location = new System.Drawing.Point(115, 161);
            this.tBox_R4_user.Name = "tBox_R4_user";
            this.tBox_R4_user.Size = new System.Drawing.Size(66, 20);
            this.tBox_R4_user.TabIndex = 43;
            // 
            // tBox_R4_calc
            // 
            this.tBox_R4_calc.Location = new System.Drawing.Point(43, 161);
            this.tBox_R4_calc.Name = "tBox_R4_calc";
            this.tBox_R4_calc.ReadOnly = true;
            this.tBox_R4_calc.Size = new System.Drawing.Size(66, 20);
            this.tBox_R4_calc.TabIndex = 42;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(115, 16);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(69, 13);
            this.label24.TabIndex = 41;
            this.label24.Text = "User Defined";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(59, 16);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(30, 13);
            this.label23.TabIndex = 40;
            this.label23.Text = "Ideal";
            this.label23.Click += new System.EventHandler(this.label23_Click);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(189, 36);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(19, 13);
            this.label22.TabIndex = 39;
            this.label22.Text = "pF";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(189, 136);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(19, 13);
            this.label20.TabIndex = 38;
            this.label20.Text = "pF";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(187, 114);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(29, 13);
            this.label21.TabIndex = 37;
            this.label21.Text = "Ohm";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(189, 84);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(19, 13);
            this.label19.TabIndex = 36;
            this.label19.Text = "pF";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(187, 62);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(29, 13);
            this.label16.TabIndex = 35;
            this.label16.Text = "Ohm";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(11, 139);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(20, 13);
            this.label17.TabIndex = 33;
            this.label17.Text = "C3";
            // 
            // tBox_c3_user
            // 
            this.tBox_c3_user.Location = new System.Drawing.Point(115, 136);
            this.tBox_c3_user.Name = "tBox_c3_user";
            this.tBox_c3_user.Size = new System.Drawing.Size(66, 20);
            this.tBox_c3_user.TabIndex = 32;
            // 
            // tBox_c3_calc
            // 
            this.tBox_c3_calc.Location = new System.Drawing.Point(43, 136);
            this.tBox_c3_calc.Name = "tBox_c3_calc";
            this.tBox_c3_calc.ReadOnly = true;
            this.tBox_c3_calc.Size = new System.Drawing.Size(66, 20);
            this.tBox_c3_calc.TabIndex = 31;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(11, 113);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(21, 13);
            this.label18.TabIndex = 30;
            this.label18.Text = "R3";
            // 
            // tBox_R3_user
            // 
            this.tBox_R3_user.Location = new System.Drawing.Point(115, 110);
            this.tBox_R3_user.Name = "tBox_R3_user";
            this.tBox_R3_user.Size = new System.Drawing.Size(66, 20);
            this.tBox_R3_user.TabIndex = 29;
            // 
            // tBox_R3_calc
            // 
            this.tBox_R3_calc.Location = new System.Drawing.Point(43, 110);
            this.tBox_R3_calc.Name = "tBox_R3_calc";
            this.tBox_R3_calc.ReadOnly = true;
            this.tBox_R3_calc.Size = new System.Drawing.Size(66, 20);
            this.tBox_R3_calc.TabIndex = 28;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(11, 88);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(20, 13);
            this.label15.TabIndex = 27;
            this.label15.Text = "C2";
            // 
            // tBox_c2_user
            // 
            this.tBox_c2_user.Location = new System.Drawing.Point(115, 85);
            this.tBox_c2_user.Name = "tBox_c2_user";
            this.tBox_c2_user.Size = new System.Drawing.Size(66, 20);
            this.tBox_c2_user.TabIndex = 26;
            // 
            // tBox_c2_calc
            // 
            this.tBox_c2_calc.Location = new System.Drawing.Point(43, 85);
            this.tBox_c2_calc.Name = "tBox_c2_calc";
            this.tBox_c2_calc.ReadOnly = true;
            this.tBox_c2_calc.Size = new System.Drawing.Size(66, 20);
            this.tBox_c2_calc.TabIndex = 25;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(11, 62);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(21, 13);
            this.label14.TabIndex = 24;
            this.label14.Text = "R2";
            // 
            // tBox_R2_user
            // 
            this.tBox_R2_user.Location = new System.Drawing.Point(115, 59);
            this.tBox_R2_user.Name = "tBox_R2_user";
            this.tBox_R2_user.Size = new System.Drawing.Size(66, 20);
            this.tBox_R2_user.TabIndex = 23;
            // 
            // tBox_R2_calc
            // 
            this.tBox_R2_calc.Location = new System.Drawing.Point(43, 59);
            this.tBox_R2_calc.Name = "tBox_R2_calc";
            this.tBox_R2_calc.ReadOnly = true;
            this.tBox_R2_calc.Size = new System.Drawing.Size(66, 20);
            this.tBox_R2_calc.TabIndex = 22;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(11, 36);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(20, 13);
            this.label13.TabIndex = 21;
            this.label13.Text = "C1";
            this.label13.Click += new System.EventHandler(this.label13_Click);
            // 
            // tBox_c1_user
            // 
            this.tBox_c1_user.Location = new System.Drawing.Point(115, 33);
            this.tBox_c1_user.Name = "tBox_c1_user";
            this.tBox_c1_user.Size = new System.Drawing.Size(66, 20);
            this.tBox_c1_user.TabIndex = 20;
            // 
            // tBox_c1_calc
            // 
            this.tBox_c1_calc.Location = new System.Drawing.Point(43, 33);
            this.tBox_c1_calc.Name = "tBox_c1_calc";
            this.tBox_c1_calc.ReadOnly = true;
            this.tBox_c1_calc.Size = new System.Drawing.Size(66, 20);
            this.tBox_c1_calc.TabIndex = 19;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox1.Controls.Add(this.label25);
            this.groupBox1.Controls.Add(this.label26);
            this.groupBox1.Controls.Add(this.tBox_PM_actual);
            this.groupBox1.Controls.Add(this.tBox_BW_actual);
            this.groupBox1.Location = new System.Drawing.Point(206, 232);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(229, 57);
            this.groupBox1.TabIndex = 45;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Actual ";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(120, 12);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(72, 13);
            this.label25.TabIndex = 47;
            this.label25.Text = "Phase Margin";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(47, 11);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(54, 13);
            this.label26.TabIndex = 48;
            this.label26.Text = "BW (KHz)";
            // 
            // tBox_PM_actual
            // 
            this.tBox_PM_actual.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tBox_PM_actual.Location = new System.Drawing.Point(118, 29);
            this.tBox_PM_actual.Name = "tBox_PM_actual";
            this.tBox_PM_actual.ReadOnly = true;
            this.tBox_PM_actual.Size = new System.Drawing.Size(66, 20);
            this.tBox_PM_actual.TabIndex = 33;
            // 
            // tBox_BW_actual
            // 
            this.tBox_BW_actual.Location = new System.Drawing.Point(45, 29);
            this.tBox_BW_actual.Name = "tBox_BW_actual";
            this.tBox_BW_actual.ReadOnly = true;
            this.tBox_BW_actual.Size = new System.Drawing.Size(66, 20);
            this.tBox_BW_actual.TabIndex = 32;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(144, 75);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(42, 13);
            this.label27.TabIndex = 44;
            this.label27.Text = "Degree";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(13, 69);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(37, 13);
            this.label28.TabIndex = 43;
            this.label28.Text = "Phase";
            // 
            // tBox_PM
            // 
            this.tBox_PM.Location = new System.Drawing.Point(60, 71);
            this.tBox_PM.Name = "tBox_PM";
            this.tBox_PM.Size = new System.Drawing.Size(78, 20);
            this.tBox_PM.TabIndex = 42;
            this.tBox_PM.Text = "60";
            // 
            // btn_calc
            // 
            this.btn_calc.Location = new System.Drawing.Point(60, 242);
            this.btn_calc.Name = "btn_calc";
            this.btn_calc.Size = new System.Drawing.Size(93, 23);
            this.btn_calc.TabIndex = 34;
            this.btn_calc.Text = "Calc and Plot";
            this.btn_calc.UseVisualStyleBackColor = true;
            this.btn_calc.Click += new System.EventHandler(this.btn_calc_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(144, 210);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(22, 13);
            this.label11.TabIndex = 18;
            this.label11.Text = "mA";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(20, 210);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(22, 13);
            this.label12.TabIndex = 17;
            this.label12.Text = "Icp";
            // 
            // tBox_Icp
            // 
            this.tBox_Icp.Location = new System.Drawing.Point(60, 206);
            this.tBox_Icp.Name = "tBox_Icp";
            this.tBox_Icp.Size = new System.Drawing.Size(78, 20);
            this.tBox_Icp.TabIndex = 16;
            this.tBox_Icp.Text = "2";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(144, 184);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 13);
            this.label9.TabIndex = 15;
            this.label9.Text = "MHz/V";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(20, 184);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(32, 13);
            this.label10.TabIndex = 14;
            this.label10.Text = "Kvco";
            // 
            // tBox_Kvco
            // 
            this.tBox_Kvco.Location = new System.Drawing.Point(60, 180);
            this.tBox_Kvco.Name = "tBox_Kvco";
            this.tBox_Kvco.Size = new System.Drawing.Size(78, 20);
            this.tBox_Kvco.TabIndex = 13;
            this.tBox_Kvco.Text = "45";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(144, 158);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(0, 13);
            this.label7.TabIndex = 12;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(20, 158);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(15, 13);
            this.label8.TabIndex = 11;
            this.label8.Text = "R";
            // 
            // tBox_Ratio
            // 
            this.tBox_Ratio.Location = new System.Drawing.Point(60, 154);
            this.tBox_Ratio.Name = "tBox_Ratio";
            this.tBox_Ratio.Size = new System.Drawing.Size(78, 20);
            this.tBox_Ratio.TabIndex = 10;
            this.tBox_Ratio.Text = "25";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(144, 132);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "MHz";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 132);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(28, 13);
            this.label6.TabIndex = 8;
            this.label6.Text = "Fout";
            // 
            // tBox_fout
            // 
            this.tBox_fout.Location = new System.Drawing.Point(60, 128);
            this.tBox_fout.Name = "tBox_fout";
            this.tBox_fout.Size = new System.Drawing.Size(78, 20);
            this.tBox_fout.TabIndex = 7;
            this.tBox_fout.Text = "3600";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(144, 106);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "MHz";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 106);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(25, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Fref";
            // 
            // tBox_fref
            // 
            this.tBox_fref.Location = new System.Drawing.Point(60, 102);
            this.tBox_fref.Name = "tBox_fref";
            this.tBox_fref.Size = new System.Drawing.Size(78, 20);
            this.tBox_fref.TabIndex = 4;
            this.tBox_fref.Text = "40";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(144, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(27, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "KHz";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 51);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(25, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "BW";
            // 
            // tBox_BW
            // 
            this.tBox_BW.Location = new System.Drawing.Point(60, 47);
            this.tBox_BW.Name = "tBox_BW";
            this.tBox_BW.Size = new System.Drawing.Size(78, 20);
            this.tBox_BW.TabIndex = 1;
            this.tBox_BW.Text = "80";
            // 
            // btn_rev_plot
            // 
            this.btn_rev_plot.Location = new System.Drawing.Point(60, 271);
            this.btn_rev_plot.Name = "btn_rev_plot";
            this.btn_rev_plot.Size = new System.Drawing.Size(93, 23);
            this.btn_rev_plot.TabIndex = 0;
            this.btn_rev_plot.Text = " Update Plots";
            this.btn_rev_plot.UseVisualStyleBackColor = true;
            this.btn_rev_plot.Click += new System.EventHandler(this.btn_rev_plot_Click);
            // 
            // tabPage_help
            // 
            this.tabPage_help.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_help.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPage_help.Controls.Add(this.label52);
            this.tabPage_help.Controls.Add(this.btn_help_page);
            this.tabPage_help.Controls.Add(this.textBox1);
            this.tabPage_help.Location = new System.Drawing.Point(4, 22);
            this.tabPage_help.Name = "tabPage_help";
            this.tabPage_help.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_help.Size = new System.Drawing.Size(455, 306);
            this.tabPage_help.TabIndex = 1;
            this.tabPage_help.Text = "Help";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label52.Location = new System.Drawing.Point(16, 14);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(84, 16);
            this.label52.TabIndex = 50;
            this.label52.Text = "Terminology";
            // 
            // btn_help_page
            // 
            this.btn_help_page.Location = new System.Drawing.Point(86, 234);
            this.btn_help_page.Name = "btn_help_page";
            this.btn_help_page.Size = new System.Drawing.Size(75, 23);
            this.btn_help_page.TabIndex = 1;
            this.btn_help_page.Text = "Help Page";
            this.btn_help_page.UseVisualStyleBackColor = true;
            this.btn_help_page.Click += new System.EventHandler(this.btn_help_page_Click);
            // 
            // textBox1
            // 
            this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.Location = new System.Drawing.Point(16, 37);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(402, 172);
            this.textBox1.TabIndex = 0;
            this.textBox1.Text = resources.GetString("textBox1.Text");
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.picBox_receiver);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(455, 306);
            this.tabPage1.TabIndex = 2;
            this.tabPage1.Text = "Diagram";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // picBox_receiver
            // 
            this.picBox_receiver.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picBox_receiver.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picBox_receiver.Image = global::loopback_filter_calculator.Properties.Resources.loop_filter_diagram;
            this.picBox_receiver.Location = new System.Drawing.Point(3, 3);
            this.picBox_receiver.Name = "picBox_receiver";
            this.picBox_receiver.Size = new System.Drawing.Size(449, 300);
            this.picBox_receiver.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picBox_receiver.TabIndex = 6;
            this.picBox_receiver.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.statusStrip1);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(463, 649);
            this.panel1.TabIndex = 5;
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel4.Controls.Add(this.label51);
            this.panel4.Controls.Add(this.label50);
            this.panel4.Controls.Add(this.label49);
            this.panel4.Controls.Add(this.label48);
            this.panel4.Controls.Add(this.tBox_noise_integral);
            this.panel4.Controls.Add(this.groupBox6);
            this.panel4.Controls.Add(this.btn_plot_noise);
            this.panel4.Controls.Add(this.groupBox5);
            this.panel4.Controls.Add(this.groupBox4);
            this.panel4.Controls.Add(this.groupBox3);
            this.panel4.Location = new System.Drawing.Point(4, 358);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(453, 247);
            this.panel4.TabIndex = 7;
            this.panel4.Tag = "Noise";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(226, 219);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(86, 13);
            this.label51.TabIndex = 56;
            this.label51.Text = "(1KHz to 10Mhz)";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(235, 204);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(67, 13);
            this.label50.TabIndex = 55;
            this.label50.Text = "Phase Noise";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(374, 196);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(20, 13);
            this.label49.TabIndex = 54;
            this.label49.Text = "dB";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(240, 189);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(55, 13);
            this.label48.TabIndex = 53;
            this.label48.Text = "Integrated";
            // 
            // tBox_noise_integral
            // 
            this.tBox_noise_integral.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tBox_noise_integral.Location = new System.Drawing.Point(305, 193);
            this.tBox_noise_integral.Name = "tBox_noise_integral";
            this.tBox_noise_integral.ReadOnly = true;
            this.tBox_noise_integral.Size = new System.Drawing.Size(66, 20);
            this.tBox_noise_integral.TabIndex = 52;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label46);
            this.groupBox6.Controls.Add(this.tBox_mod_order);
            this.groupBox6.Location = new System.Drawing.Point(228, 123);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(190, 46);
            this.groupBox6.TabIndex = 51;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Modulator";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(25, 21);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(33, 13);
            this.label46.TabIndex = 28;
            this.label46.Text = "Order";
            // 
            // tBox_mod_order
            // 
            this.tBox_mod_order.Location = new System.Drawing.Point(77, 18);
            this.tBox_mod_order.Name = "tBox_mod_order";
            this.tBox_mod_order.Size = new System.Drawing.Size(66, 20);
            this.tBox_mod_order.TabIndex = 27;
            this.tBox_mod_order.Text = "3";
            // 
            // btn_plot_noise
            // 
            this.btn_plot_noise.Location = new System.Drawing.Point(73, 200);
            this.btn_plot_noise.Name = "btn_plot_noise";
            this.btn_plot_noise.Size = new System.Drawing.Size(93, 23);
            this.btn_plot_noise.TabIndex = 50;
            this.btn_plot_noise.Text = "Update Noise";
            this.btn_plot_noise.UseVisualStyleBackColor = true;
            this.btn_plot_noise.Click += new System.EventHandler(this.btn_plot_noise_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label36);
            this.groupBox5.Controls.Add(this.label43);
            this.groupBox5.Controls.Add(this.tBox_norm_noise_floor);
            this.groupBox5.Location = new System.Drawing.Point(15, 121);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(190, 68);
            this.groupBox5.TabIndex = 49;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Phase Detector";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(150, 40);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(27, 13);
            this.label36.TabIndex = 39;
            this.label36.Text = "KHz";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(44, 20);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(88, 13);
            this.label43.TabIndex = 21;
            this.label43.Text = "Norm Noise Floor";
            // 
            // tBox_norm_noise_floor
            // 
            this.tBox_norm_noise_floor.Location = new System.Drawing.Point(74, 37);
            this.tBox_norm_noise_floor.Name = "tBox_norm_noise_floor";
            this.tBox_norm_noise_floor.Size = new System.Drawing.Size(66, 20);
            this.tBox_norm_noise_floor.TabIndex = 20;
            this.tBox_norm_noise_floor.Text = "-224";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label29);
            this.groupBox4.Controls.Add(this.label30);
            this.groupBox4.Controls.Add(this.label32);
            this.groupBox4.Controls.Add(this.tBox_vco_Q);
            this.groupBox4.Controls.Add(this.label33);
            this.groupBox4.Controls.Add(this.tBox_vco_noise_floor);
            this.groupBox4.Controls.Add(this.label34);
            this.groupBox4.Controls.Add(this.tBox_vco_f_corner);
            this.groupBox4.Location = new System.Drawing.Point(228, 10);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(190, 101);
            this.groupBox4.TabIndex = 48;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "VCO";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(149, 20);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(27, 13);
            this.label29.TabIndex = 39;
            this.label29.Text = "KHz";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(150, 46);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(26, 13);
            this.label30.TabIndex = 35;
            this.label30.Text = "dBc";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(14, 69);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(15, 13);
            this.label32.TabIndex = 27;
            this.label32.Text = "Q";
            // 
            // tBox_vco_Q
            // 
            this.tBox_vco_Q.Location = new System.Drawing.Point(78, 66);
            this.tBox_vco_Q.Name = "tBox_vco_Q";
            this.tBox_vco_Q.Size = new System.Drawing.Size(66, 20);
            this.tBox_vco_Q.TabIndex = 26;
            this.tBox_vco_Q.Text = "25";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(14, 43);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(60, 13);
            this.label33.TabIndex = 24;
            this.label33.Text = "Noise Floor";
            // 
            // tBox_vco_noise_floor
            // 
            this.tBox_vco_noise_floor.Location = new System.Drawing.Point(78, 40);
            this.tBox_vco_noise_floor.Name = "tBox_vco_noise_floor";
            this.tBox_vco_noise_floor.Size = new System.Drawing.Size(66, 20);
            this.tBox_vco_noise_floor.TabIndex = 23;
            this.tBox_vco_noise_floor.Text = "-165";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(14, 18);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(55, 13);
            this.label34.TabIndex = 21;
            this.label34.Text = "1/f Corner";
            // 
            // tBox_vco_f_corner
            // 
            this.tBox_vco_f_corner.Location = new System.Drawing.Point(77, 14);
            this.tBox_vco_f_corner.Name = "tBox_vco_f_corner";
            this.tBox_vco_f_corner.Size = new System.Drawing.Size(66, 20);
            this.tBox_vco_f_corner.TabIndex = 20;
            this.tBox_vco_f_corner.Text = "10";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label31);
            this.groupBox3.Controls.Add(this.label35);
            this.groupBox3.Controls.Add(this.label38);
            this.groupBox3.Controls.Add(this.tBox_ref_Q);
            this.groupBox3.Controls.Add(this.label39);
            this.groupBox3.Controls.Add(this.tBox_ref_noise_floor);
            this.groupBox3.Controls.Add(this.label40);
            this.groupBox3.Controls.Add(this.tBox_ref_f_corner);
            this.groupBox3.Location = new System.Drawing.Point(15, 10);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(190, 101);
            this.groupBox3.TabIndex = 47;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Ref Osc";
            this.groupBox3.Enter += new System.EventHandler(this.groupBox3_Enter);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(146, 22);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(27, 13);
            this.label31.TabIndex = 39;
            this.label31.Text = "KHz";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(146, 49);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(26, 13);
            this.label35.TabIndex = 35;
            this.label35.Text = "dBc";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(11, 72);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(15, 13);
            this.label38.TabIndex = 27;
            this.label38.Text = "Q";
            // 
            // tBox_ref_Q
            // 
            this.tBox_ref_Q.Location = new System.Drawing.Point(74, 69);
            this.tBox_ref_Q.Name = "tBox_ref_Q";
            this.tBox_ref_Q.Size = new System.Drawing.Size(66, 20);
            this.tBox_ref_Q.TabIndex = 26;
            this.tBox_ref_Q.Text = "10000";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(11, 46);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(60, 13);
            this.label39.TabIndex = 24;
            this.label39.Text = "Noise Floor";
            // 
            // tBox_ref_noise_floor
            // 
            this.tBox_ref_noise_floor.Location = new System.Drawing.Point(74, 43);
            this.tBox_ref_noise_floor.Name = "tBox_ref_noise_floor";
            this.tBox_ref_noise_floor.Size = new System.Drawing.Size(66, 20);
            this.tBox_ref_noise_floor.TabIndex = 23;
            this.tBox_ref_noise_floor.Text = "-160";
            this.tBox_ref_noise_floor.TextChanged += new System.EventHandler(this.tBox_noise_floor_TextChanged);
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(11, 20);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(55, 13);
            this.label40.TabIndex = 21;
            this.label40.Text = "1/f Corner";
            // 
            // tBox_ref_f_corner
            // 
            this.tBox_ref_f_corner.Location = new System.Drawing.Point(74, 17);
            this.tBox_ref_f_corner.Name = "tBox_ref_f_corner";
            this.tBox_ref_f_corner.Size = new System.Drawing.Size(66, 20);
            this.tBox_ref_f_corner.TabIndex = 20;
            this.tBox_ref_f_corner.Text = "100";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 627);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(463, 22);
            this.statusStrip1.TabIndex = 6;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // Loop_Filter_Calculator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(970, 649);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Loop_Filter_Calculator";
            this.Text = "CalteZa Loop Filter Calculator v1.3.0";
            this.Load += new System.EventHandler(this.loopback_filter_calculator_Load);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.myTabs.ResumeLayout(false);
            this.tabPage_receiver.ResumeLayout(false);
            this.tabPage_receiver.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage_help.ResumeLayout(false);
            this.tabPage_help.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_receiver)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// InitializeComponent must run first because every control field is null until it does.
        /// Selecting the first combo item makes the PLL type read "Integer" before any "Fractional"
        /// text check runs, and init_plots leaves both charts empty until a calculation is made.
        /// </summary>
        public Loop_Filter_Calculator()
        {
            this.InitializeComponent();
            cmbBx_pll_type.Text = cmbBx_pll_type.Items[0].ToString();
            init_plots();
            my_dataProc_receiver = new dataProc_receiver();
            my_dataProc_transmitter = new dataProc_transmitter();
        }
        /// <summary>
        /// Resets both charts to an empty, zoomable state with titles and axis labels. It is called
        /// by the constructor and whenever the Analysis tab is shown before any gain plot exists.
        /// </summary>
        private void init_plots()
        {
            
            plotGain.PeUserInterface.Allow.Zooming = AllowZooming.HorzAndVert;
            plotGain.PeUserInterface.Allow.CoordinatePrompting = true;

            // Clears any zoom left over from an earlier plot, so the reset chart starts at full
            // extent.
            plotGain.PeFunction.UndoZoom();
            plotGain.PeUserInterface.Scrollbar.ScrollingHorzZoom = true;
            plotGain.PeUserInterface.Scrollbar.ScrollingVertZoom = true;
            plotGain.PeString.MainTitle = "Gain/Phase Plot";
            plotGain.PeString.SubTitle = "";
            plotGain.PeString.YAxisLabel = "Gain (dB) /Phase(Degree)";
            plotGain.PeString.XAxisLabel = "Frequency (Hz)";
			plotGain.PePlot.Method = SGraphPlottingMethod.Line;
			plotGain.PeLegend.Style = LegendStyle.OneLine;
			// Points equal to double.MinValue are treated by the chart as null data rather than as
			// values.
			plotGain.PeData.NullDataValue = double.MinValue;
			// A point count of zero empties the chart; btn_rev_plot_Click and btn_plot_noise_Click
			// set it back to sweeping_points before filling data.
			plotGain.PeData.Points = 0;
            plotGain.Refresh();

            plotNoise.PeUserInterface.Allow.Zooming = AllowZooming.HorzAndVert;
            plotNoise.PeUserInterface.Allow.CoordinatePrompting = true;

            plotNoise.PeFunction.UndoZoom();
            plotNoise.PeUserInterface.Scrollbar.ScrollingHorzZoom = true;
            plotNoise.PeUserInterface.Scrollbar.ScrollingVertZoom = true;
            plotNoise.PeString.MainTitle   = "Phase Noise Plot";
            plotNoise.PeString.SubTitle = "";
            plotNoise.PeString.YAxisLabel  = "Noise (dB)";
            plotNoise.PeString.XAxisLabel  = "Frequency (Hz)";
			plotNoise.PePlot.Method = SGraphPlottingMethod.Line;
			plotNoise.PeLegend.Style = LegendStyle.OneLine;
			plotNoise.PeData.NullDataValue = double.MinValue;
			plotNoise.PeData.Points = 0;
            plotNoise.Refresh();
        }
        /// <summary>
        /// Returns true on error, the reverse of the usual convention. Callers OR the result into
        /// an error flag and stop on true. When the input is rejected a message box has already
        /// been shown and number is 0.
        /// </summary>
        private bool string_to_number(string text, out double number)
        {
            bool ret = false;
            number = 0;
            // Stays 10 unless the hex branch changes it. It affects only the Int32 path, because
            // the double path has no base argument.
            int base_var = 10;
            // Hex is recognised only with an uppercase "0X" prefix and uppercase digits. "0x1f"
            // falls through to the decimal check and is rejected.
            if (text.Length > 2 && text[0].Equals('0') && text[1].Equals('X'))      // if hex, 
            {                                                               // then remove the "0x" at the beginning
                text = text.Remove(0, 2);
                if (!Regex.IsMatch(text, @"^[\dABCDEF]+$"))
                {
                    ret = true;
                    MessageBox.Show("Check the input value(s). It is not a hex or decimal number.",
                                   "Bad input data", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // This is set even when the hex regex failed; ret then blocks the conversion
                // below, so the base is never used in that case.
                base_var = 16;
            }
            else if (!Regex.IsMatch(text, @"^[\d\-]+$") &&
                    !Regex.IsMatch(text, @"^[\d\-]+\.\d+$"))
            {
                // Decimal input is digits and '-' in any order, optionally followed by '.' and at
                // least one digit. An empty string, '+5', '1.', '.5', '1e3', ' 5' and '1,5' are
                // all rejected here, while '5-3' or '--' pass and are caught by the conversion
                // below.
                ret = true;
                MessageBox.Show("Check the input value(s). It is not a number.",
                                "Bad input data", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            
            if (!ret)
            {
                // In hex, Convert.ToInt32 with base 16 reads the digits as a 32-bit
                // two's-complement pattern, so '0XFFFFFFFF' gives -1 rather than an overflow.
                try
                {
                    // A '.' selects double parsing, with '.' as the decimal point whatever the
                    // culture. Anything else is parsed as a 32-bit integer, so whole numbers outside
                    // the Int32 range, or a lone '-', pass the regex and are rejected here.
                    if (text.Contains(".")) number = Convert.ToDouble(text, CultureInfo.InvariantCulture);
                    else number = Convert.ToInt32(text, base_var);           // convert to int
                }
                catch (System.Exception e) when (e is System.FormatException || e is System.OverflowException)
                {
                    // Reached for text that passed the regex but not the parser; number keeps the
                    // 0 assigned at the top.
                    ret = true;
                    MessageBox.Show("Please enter a valid integer number (-2147483648 to 2147483647)",
                                    "Bad input data", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            return ret;
        }
        /// <summary>
        /// Filter impedance divided by s: (1 + sR2C2) / (sC2 (1 + sR2C1)(1 + sR3C3)) / s. Resistors
        /// are in ohms and capacitors in pF, hence the 1e-12 on every capacitor term. freq is in Hz
        /// and is turned into s = j2πf.
        /// </summary>
        private Complex loopback_filter_transfer_func_over_s(int freq, double C1_val, double C2_val,
                                                           double C3_val, double R2_val, double R3_val)
        {
            // Same zero, C2 term and first two poles as open_loop_gain_complex, but with no fourth
            // pole and no charge-pump or VCO scaling. The product sC2·(1+sR2C1) is the denominator
            // of the filter impedance.
            Complex numerator_2nd_order = new Complex(1, 2 * PI * freq * R2_val * C2_val * 1e-12);
            Complex numerator_3rd_order = new Complex(0, 2 * PI * freq * C2_val * 1e-12);

            Complex denominator_2nd_order = new Complex(1, 2 * PI * freq * R2_val * C1_val * 1e-12);
            Complex denominator_3rd_order = new Complex(1, 2 * PI * freq * R3_val * C3_val * 1e-12);

            Complex my_freq = new Complex(0, 2 * PI * freq);
            Complex complex_rtn = (numerator_2nd_order / (numerator_3rd_order *
                 denominator_2nd_order * denominator_3rd_order)) / my_freq;
            return complex_rtn;
        }
        /// <summary>
        /// Open-loop gain G(s) = Icp·Kvco/N · Z(s)/s for the filter with up to four poles. Icp is
        /// entered in mA (×0.001) and Kvco in MHz/V (×1e6), so the result is dimensionless. The 2π
        /// factors cancel. Setting R4 or C4 to 0 makes the fourth-pole term 1 and leaves a
        /// third-order filter.
        /// </summary>
        private Complex open_loop_gain_complex(int freq, double Icp, double Kvco, double div_N, 
                                                double C1_val, double C2_val, double C3_val, double C4_val,
                                                double R2_val, double R3_val, double R4_val)
        {
            // With the default design the zero 1/(2πR2C2) lies near 18.4 kHz, the R2·C1 pole near
            // 335 kHz and the R3·C3 pole near 1.37 MHz, so the 80 kHz target sits between the zero
            // and the first pole.
            Complex numerator_2nd_order = new Complex(1, 2 * PI * freq * R2_val * C2_val * 1e-12);
            // This is j2πf·C2 in farads and supplies the 1/s of the filter impedance, so C2 = 0
            // makes this factor zero.
            Complex numerator_3rd_order = new Complex(0, 2 * PI * freq * C2_val * 1e-12);

            Complex denominator_2nd_order = new Complex(1, 2 * PI * freq * R2_val * C1_val * 1e-12);
            Complex denominator_3rd_order = new Complex(1, 2 * PI * freq * R3_val * C3_val * 1e-12);
            Complex denominator_4th_order = new Complex(1, 2 * PI * freq * R4_val * C4_val * 1e-12);

            // s in rad/s. Dividing by it once more gives the VCO integration, so the open-loop
            // gain has two integrations and falls steeply at low offsets.
            Complex my_freq = new Complex(0, 2 * PI * freq);
            Complex complex_rtn_0 = numerator_2nd_order / (numerator_3rd_order *
                     denominator_2nd_order * denominator_3rd_order * denominator_4th_order);
            // Keep the unit scaling here in step with the R2 formula in btn_calc_Click. Both
            // assume mA and MHz/V.
            Complex complex_rtn_1 = (2 * PI) * ((Icp * 0.001 * Kvco * 1e6) / (2 * PI * div_N)) 
                                        * complex_rtn_0 / my_freq;
            return complex_rtn_1;
        }
        private Complex close_loop_gain_complex(int freq, double Icp, double Kvco, double div_N,
                                                double C1_val, double C2_val, double C3_val, double C4_val,
                                                double R2_val, double R3_val, double R4_val)
        {
            // div_N here is the feedback divide ratio, which callers pass as Fout_div_N, so in
            // band the result approaches 2250 with the defaults.
            Complex  open_loop_complex_rtn = open_loop_gain_complex(freq, Icp, Kvco, div_N,
                                            C1_val, C2_val, C3_val, C4_val,
                                                            R2_val, R3_val, R4_val);
            // Closed loop N·G/(1+G). Well inside the bandwidth G is large and the result tends to
            // N. Far outside it, the result falls with G.
            Complex complex_rtn = div_N * (open_loop_complex_rtn / (1 + open_loop_complex_rtn));
            return complex_rtn;
        }
        private double calculate_openLoop_gain(int freq, double unit_scale_gain, double Icp, double Kvco, double div_N,
                                               double C1_val, double C2_val, double C3_val, double C4_val,
                                               double R2_val, double R3_val, double R4_val)
        {
            // Only the magnitude is returned. The sweep converts it to dB, and the frequency where
            // it passes 1 (0 dB) becomes the reported bandwidth.
            Complex gain_complex =  open_loop_gain_complex(freq, Icp, Kvco, div_N,
                                                            C1_val, C2_val, C3_val, C4_val,
                                                            R2_val, R3_val, R4_val);
            return Complex.Abs(gain_complex);
        }
        private double calculate_phase(int freq, double Icp, double Kvco, double div_N,
                                               double C1_val, double C2_val, double C3_val, double C4_val,
                                               double R2_val, double R3_val, double R4_val)
        {
            Complex gain_complex = open_loop_gain_complex(freq, Icp, Kvco, div_N,
                                                         C1_val, C2_val, C3_val, C4_val,
                                                          R2_val, R3_val, R4_val);
            // Converts radians to degrees with the class PI constant, so the output stays within
            // about ±180°; btn_rev_plot_Click unwraps it afterwards.
            return Complex.Arg(gain_complex) * 180 / PI;
        }
        private double calculate_closeLoop_gain(int freq, double unit_scale_gain, double Icp, double Kvco, double div_N,
                                               double C1_val, double C2_val, double C3_val, double C4_val,
                                               double R2_val, double R3_val, double R4_val)
        {
            Complex close_loop_gain_complex_rtn= close_loop_gain_complex(freq, Icp, Kvco, div_N,
                                            C1_val, C2_val, C3_val, C4_val,
                                                            R2_val, R3_val, R4_val);
            return Complex.Abs(close_loop_gain_complex_rtn);
        }
        /// <summary>
        /// Returns the first index whose sign differs from element 0. A product of exactly 0 does
        /// not count as a crossing. If the sign never changes, the result is the array length.
        /// </summary>
        private int find_zero(double[] my_points)
        {
            // Element 0 is read unconditionally, so an empty array throws on the next line.
            int size = my_points.Length;
            double last = my_points[0];
            int i = 0;
            for (; i < size; i++)
            {
               
                // Each element is compared with element 0, not with its neighbour: for [12.0, 3.1,
                // -0.4, 5.0] the result is 2. If element 0 is exactly 0, every product is 0 and
                // the length is returned.
                if( (last * my_points[i]) < 0 )
                    return i;
            }
            return i;
        }
        /// <summary>
        /// Parses the system inputs and both component sets, sweeps open- and closed-loop magnitude
        /// and phase margin for the Ideal and User values, reports the user design's crossover and
        /// margin, then redraws the noise chart. All component boxes start empty, so before
        /// btn_calc_Click has filled them the first component parse stops the update with a message
        /// and the charts stay unchanged.
        /// </summary>
        private void btn_rev_plot_Click(object sender, EventArgs e)
        {
            bool error = false;
            
            double fref =0, fout = 0;
            double ratio = 0, kvco = 0, icp = 0;
            double c1_user = 0, c2_user = 0, c3_user = 0, c4_user =0;
            double r2_user = 0, r3_user = 0, r4_user = 0;
            double c1_calc = 0, c2_calc = 0, c3_calc = 0, c4_calc= 0;
            double r2_calc = 0, r3_calc = 0, r4_calc = 0;
            //-------------------------------
            // PLOT 1 (reference frequency)
            //-------------------------------
           
            double my_unit_scale_gain = 1e15;
            int line_id = 1;
            int chart_id = 1;
            bool b_plot_gain = true;
            // This call runs before any input is parsed, so it happens even on updates that later
            // stop at a bad value.
            my_dataProc_receiver.create_gain_plot_data(line_id, chart_id, b_plot_gain);
            // Sweep frequencies are held in Hz as ints, the type every gain and noise function
            // takes.
            int[] my_points = new int[sweeping_points];
            double[] my_points_log_freq = new double[sweeping_points];
            int[] num_points = new int[sweeping_points];
            double[] ideal_gain = new double[sweeping_points];
            double[] user_gain = new double[sweeping_points];
            double[] user_gain_dB = new double[sweeping_points];
            double[] closedLoop_ideal_gain = new double[sweeping_points];  // for close loop
            double[] closedLoop_user_gain = new double[sweeping_points];  // for close loop

            error |= string_to_number(tBox_fref.Text, out fref);
            if (error) return;
            error |= string_to_number(tBox_Ratio.Text, out ratio);
            if (error) return;
            error |= string_to_number(tBox_Kvco.Text, out kvco);
            if (error) return;
            error |= string_to_number(tBox_Icp.Text, out icp);
            if (error) return;
            error |= string_to_number(tBox_fout.Text, out fout);
            if (error) return;
            // Phase-detector frequency in MHz, for example 40 / 25 = 1.6. The feedback divide
            // ratio then follows as 3600 / 1.6 = 2250.
            double div_N =  fref / ratio;
            // Fout_div_N is the feedback divide ratio, and it is what the gain functions receive
            // as their div_N argument.
            double Fout_div_N = fout / div_N;
            error |= string_to_number(tBox_c1_user.Text, out c1_user);
            if (error) return;
            error |= string_to_number(tBox_R2_user.Text, out r2_user);
            if (error) return;
            error |= string_to_number(tBox_c2_user.Text, out c2_user);
            if (error) return;
            error |= string_to_number(tBox_R3_user.Text, out r3_user);
            if (error) return;
            error |= string_to_number(tBox_c3_user.Text, out c3_user);
            if (error) return;

            error |= string_to_number(tBox_R4_user.Text, out r4_user);
            if (error) return;
            error |= string_to_number(tBox_c4_user.Text, out c4_user);
            if (error) return;
            // The read-only Ideal boxes can be filled only by btn_calc_Click, so user edits never
            // reach the Ideal curves.
            error |= string_to_number(tBox_c1_calc.Text, out c1_calc);
            if (error) return;
            error |= string_to_number(tBox_R2_calc.Text, out r2_calc);
            if (error) return;
            error |= string_to_number(tBox_c2_calc.Text, out c2_calc);
            if (error) return;
            error |= string_to_number(tBox_R3_calc.Text, out r3_calc);
            if (error) return;
            error |= string_to_number(tBox_c3_calc.Text, out c3_calc);
            if (error) return;
            error |= string_to_number(tBox_R4_calc.Text, out r4_calc);
            if (error) return;
            error |= string_to_number(tBox_c4_calc.Text, out c4_calc);
            if (error) return;

            // 10000 linear steps of 1 kHz, from 1 kHz to 10 MHz. The plot shows them on a log
            // axis. The noise sweep uses the same grid, so the two plots line up.
            for (int i = 0; i < sweeping_points; i++)
            {
                num_points[i] = i + 1;
                // The grid starts at 1 kHz rather than 0, because the gain functions divide by s.
                my_points[i] = (i+1) * FREQ_STEP_SIZE;
                my_points_log_freq[i] = Math.Log10(my_points[i]);   // make log scale
                // "Ideal" curves use the calculated values. "User" curves use the editable ones.
                // Both sets must parse, or the whole update stops.
                ideal_gain[i] = calculate_openLoop_gain(my_points[i], my_unit_scale_gain,
                                                    icp, kvco, Fout_div_N, c1_calc, c2_calc, c3_calc, c4_calc,
                                                    r2_calc, r3_calc, r4_calc);
                user_gain[i] = calculate_openLoop_gain(my_points[i], my_unit_scale_gain, 
                                                   icp, kvco,  Fout_div_N, c1_user, c2_user, c3_user, c4_user,
                                                   r2_user, r3_user, r4_user);
                closedLoop_ideal_gain[i] = calculate_closeLoop_gain(my_points[i], my_unit_scale_gain,
                                                    icp, kvco, Fout_div_N, c1_calc, c2_calc, c3_calc, c4_calc,
                                                    r2_calc, r3_calc, r4_calc);
                closedLoop_user_gain[i] = calculate_closeLoop_gain(my_points[i], my_unit_scale_gain,
                                                   icp, kvco,  Fout_div_N, c1_user, c2_user, c3_user, c4_user,
                                                   r2_user, r3_user, r4_user);

            }
            // Subsets 0–3 hold gain in dB and subsets 4–5 hold phase margin in degrees on the same
            // Y axis. Subsets 4 and 5 are filled only after the phase sweep below.
            plotGain.PeData.Subsets = 6;               // 6 line (2nd chart)
            plotGain.PeData.Points = sweeping_points;   // N points
            plotGain.PeString.SubsetLabels[0] = "openloop (Ideal)";
            plotGain.PeString.SubsetLabels[1] = "openloop (User Defined)";
            plotGain.PeString.SubsetLabels[2] = "closeloop (Ideal)";
            plotGain.PeString.SubsetLabels[3] = "closeloop (User Defined)";
            plotGain.PeString.SubsetLabels[4] = "Phase Margin(Ideal)";
            plotGain.PeString.SubsetLabels[5] = "Phase Margin(User Defined)";
            // These are written only when a crossover is found.
            int bw = 0;
            double pm = 0;

            for (int j = 0; j < sweeping_points; j++)
            {
                plotGain.PeData.X[0, j] = my_points[j];
                // Magnitude in dB (20·log10). Sign changes in this array mark the unity-gain
                // crossing that find_zero looks for.
                plotGain.PeData.Y[0, j] = (float)(20 * Math.Log10(ideal_gain[j]));
                plotGain.PeData.X[1, j] = my_points[j];
                plotGain.PeData.Y[1, j] = (float)(20 * Math.Log10(user_gain[j]));

                // The value is read back from the chart, so find_zero works on the float-rounded
                // dB values of the User curve.
                user_gain_dB[j] = plotGain.PeData.Y[1, j];

                plotGain.PeData.X[2, j] = my_points[j];
                plotGain.PeData.Y[2, j] = (float)(20 * Math.Log10(closedLoop_ideal_gain[j]));
                plotGain.PeData.X[3, j] = my_points[j];
                plotGain.PeData.Y[3, j] = (float)(20 * Math.Log10(closedLoop_user_gain[j]));
            }
            // X values are plain Hz; the chart's log scale control, not the data, makes the axis
            // logarithmic.
            plotGain.PeGrid.Configure.XAxisScaleControl = Gigasoft.ProEssentials.Enums.ScaleControl.Log;
            plotGain.Refresh();
            // Set right after the magnitude curves are drawn, so a later missing crossover still
            // lets tab switches recompute.
            m_b_rev_plot_done = true;

            double[] ideal_phase   = new double[sweeping_points];
            double[] user_phase    = new double[sweeping_points];
            double[] pm_ideal_phase = new double[sweeping_points];
            double[] pm_user_phase = new double[sweeping_points];

            // Each flag latches once its own curve has wrapped; both start false on every update.
            bool ideal_overshoot = false, user_overshoot = false;

            for (int i = 0; i < sweeping_points; i++)
            {
                num_points[i] = i + 1;
                my_points[i] = (i + 1) * FREQ_STEP_SIZE;
                my_points_log_freq[i] = Math.Log10(my_points[i]);   // make log scale
                user_phase[i] = calculate_phase(my_points[i], icp, kvco, Fout_div_N, c1_user, c2_user, c3_user, c4_user,
                                                 r2_user, r3_user, r4_user);
                ideal_phase[i] = calculate_phase(my_points[i], icp, kvco, Fout_div_N, 
                                               c1_calc, c2_calc, c3_calc, c4_calc, r2_calc, r3_calc, r4_calc);
                // Complex.Arg wraps into (-180°, 180°]. When the phase passes -180° it jumps by
                // about +360°. After the first jump larger than 350°, every later sample is
                // lowered by 360° so the curve stays continuous. Only one wrap per curve is
                // corrected.
                if(user_overshoot==false &&(i>0) &&
                    ( user_phase[i] - user_phase[i-1] )>350) 
                {
                    
                    user_overshoot = true;
                }
                if (user_overshoot)
                    user_phase[i] = user_phase[i] - 360;

               if(ideal_overshoot == false && (i>0) &&
                   (ideal_phase[i] - ideal_phase[i-1]>350)) 
                {
                    ideal_overshoot = true;
                } 
                if(ideal_overshoot)
                    ideal_phase[i] = ideal_phase[i] - 360;

                // Phase margin = 180° + loop phase at each frequency.
                pm_ideal_phase[i] = 180 + ideal_phase[i];
                pm_user_phase[i]  = 180 + user_phase[i];
            }

            for (int j = 0; j < sweeping_points; j++)
            {
                plotGain.PeData.X[4, j] = my_points[j];
                plotGain.PeData.Y[4, j] = (float)pm_ideal_phase[j];
            }
            // This relabels subset 1 of the noise chart; btn_plot_noise_Click, called at the end,
            // sets that label again to "ref noise".
            plotNoise.PeString.SubsetLabels[1] = "User Defined";
            for (int j = 0; j < sweeping_points; j++)
            {
                plotGain.PeData.X[5, j] = my_points[j];
                plotGain.PeData.Y[5, j] = (float)pm_user_phase[j];
            }
            plotGain.Refresh();
            // The first sign change of the open-loop gain in dB is the 0 dB crossover. Dividing
            // its frequency by the 1 kHz step reports the bandwidth in kHz, for example index 79 →
            // 80000 Hz → 80.
            // With no crossing inside the sweep there is no bandwidth or phase margin to show.
            int bw_index = find_zero(user_gain_dB);
            // find_zero returns sweeping_points when there is no sign change, which is the failure
            // case handled below.
            if (bw_index < sweeping_points)
            {
                // Integer division. The reported value is the first 1 kHz sample past the
                // crossover, not an interpolated frequency.
                bw = my_points[bw_index] / FREQ_STEP_SIZE;
                // Uses the unwrapped user phase at the same index, so the margin is read at that
                // sample without interpolation.
                pm = 180 + user_phase[bw_index];
                // Truncates toward zero to two decimals rather than rounding, for example 52.678 →
                // 52.67.
                pm = (int)(pm * 100) / 100.0;
                tBox_BW_actual.Text = bw.ToString();
                tBox_PM_actual.Text = pm.ToString(CultureInfo.InvariantCulture);
            }
            else
            {
                tBox_BW_actual.Text = "";
                tBox_PM_actual.Text = "";
                MessageBox.Show("The open loop gain does not cross 0 dB between 1 kHz and 10 MHz.",
                                "Bad input data", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Applied in both branches, so the fields stay highlighted even when they have been
            // cleared.
            tBox_BW_actual.BackColor = Color.Yellow;
            tBox_PM_actual.BackColor = Color.Yellow;

            // The noise plot depends on the same filter values, so it is recomputed every time the
            // gain plot is.
            btn_plot_noise_Click(sender, e);

        }
        /// <summary>
        /// Runs on every tab change but acts only when the Analysis tab becomes the selected one.
        /// </summary>
        private void myTabs_SelectedIndexChanged(object sender, EventArgs e)
        {
            TabPage cur_tab = myTabs.SelectedTab;
            // Returning to the analysis tab redraws the plot only if a plot was already produced.
            // Otherwise both charts are reset to empty.
            if (cur_tab == tabPage_receiver)
            {
                // Set before the branch. The recompute path keeps this title, while init_plots
                // replaces it with "Gain/Phase Plot".
                plotGain.PeString.MainTitle   = "Receiver Gain Plot";
                // Recomputing re-parses every box and also redraws the noise chart, so an invalid
                // edit raises its message box on switching back.
                if (m_b_rev_plot_done == true)
                    btn_rev_plot_Click(sender, e);
                else
                    init_plots();
            }
            sender.ToString();
            e.ToString();
        }

        private void Control_Enter(object sender, EventArgs e)
        {

        }

	    /// <summary>
	    /// Subscribed to the form's Load event in InitializeComponent; start-up work happens in the
	    /// constructor.
	    /// </summary>
	    private void loopback_filter_calculator_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Subscribed to label13.Click in InitializeComponent; removing this method means removing
        /// that subscription too.
        /// </summary>
        private void label13_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Derives the component values from the target bandwidth and phase margin, writes each to
        /// both its Ideal and its User box, then runs btn_rev_plot_Click, which reads them back. It
        /// also decides from the PLL type whether the noise chart gets a modulator curve.
        /// </summary>
        private void btn_calc_Click(object sender, EventArgs e)
        {
            bool error = false;
            
            double BW = 0, fref = 0, fout = 0;
            double N = 0, kvco=0, icp =0;
            double PM =0;


            error |= string_to_number(tBox_BW.Text, out BW);
            if (error) return;
            error |= string_to_number(tBox_fref.Text, out fref);
            if (error) return;
            error |= string_to_number(tBox_fout.Text, out fout);
            if (error) return;
            error |= string_to_number(tBox_Ratio.Text, out N);
            if (error) return;
            error |= string_to_number(tBox_Kvco.Text, out kvco);
            if (error) return;
            error |= string_to_number(tBox_Icp.Text, out icp);
            if (error) return;
            error |= string_to_number(tBox_PM.Text, out PM);
            if (error) return;
            // div_N, Fout_div_N and R2 divide by these inputs, so zero values are refused before
            // any arithmetic.
            if (fref == 0 || N == 0 || BW == 0 || fout == 0 || kvco == 0 || icp == 0)
            {
                // Negative values pass this check, and PM is not range-checked. Above 90° tan(PM)
                // turns negative, which makes C2 negative and makes Math.Pow in the C1 formula
                // return NaN.
                MessageBox.Show("Input parameters can not be zero.",
                                    "Bad input data", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Fout_div_N, the feedback divide ratio, is the N that the R2 formula multiplies by.
            double div_N = fref / N;
            
            double Fout_div_N = fout / div_N;
            double R2, C1, C2, R3, C3, R4, C4;
            int mod_order = 0;
            // The fractional setting uses a C2/C1 ratio factor of 10 instead of 8 and turns on the
            // modulator-noise curve.
            if(cmbBx_pll_type.Text == "Fractional")
            {
                b_plot_mod_noise = true;
                mod_order = 10;
            }
            else
            {
                b_plot_mod_noise = false;
                mod_order = 8;
            }

            // R2 = 2π·BW·N / (Kvco·Icp). With BW in kHz, Kvco in MHz/V and Icp in mA, the unit
            // factors cancel and R2 comes out in ohms. With the defaults: 2π·80·2250 / (45·2) ≈
            // 12566 Ω after truncation.
            R2 = (int)(BW * Fout_div_N / (kvco * icp) * 2 * PI);
            // Written with the default ToString. R2 is a whole number, so no decimal separator
            // appears and string_to_number can read it back.
            tBox_R2_calc.Text = R2.ToString();
            // Writing the User box as well discards any earlier user edit of this component; every
            // component below does the same.
            tBox_R2_user.Text = R2.ToString();

            // C2 = 0.4·tan(PM) / (BW·1000·R2), converted to pF. With the defaults: 0.4·1.732 /
            // (80000·12566) ≈ 689.18 pF.
            C2 = 0.4 * (Math.Tan(PM * (Math.PI / 180)) / (BW * R2 * 1000)) * 1e12;
            // Truncates to two decimals. This matches the precision the text boxes are expected to
            // carry.
            C2 = (int)(C2 * 100) / 100.0;
            // InvariantCulture keeps '.' as the separator, the only one string_to_number accepts.
            tBox_c2_calc.Text = C2.ToString(CultureInfo.InvariantCulture);
            tBox_c2_user.Text = C2.ToString(CultureInfo.InvariantCulture);


            // C1 = C2 / (factor · tan(PM)^1.5). With the defaults: 689.18 / (8·2.2795) ≈ 37.79 pF.
            C1 = C2 / (mod_order * Math.Pow(Math.Tan(PM * (Math.PI / 180)), 1.5));
            // Truncated to two decimals as for C2, for example 37.792 becomes 37.79.
            C1 = (int)(C1 * 100) / 100.0;
            tBox_c1_calc.Text = C1.ToString(CultureInfo.InvariantCulture);
            tBox_c1_user.Text = C1.ToString(CultureInfo.InvariantCulture);

            // R3 is set equal to R2.
            R3 = R2;
            // R3 is a whole number like R2, so the default ToString is readable by
            // string_to_number.
            tBox_R3_calc.Text = R3.ToString();
            tBox_R3_user.Text = R3.ToString();

            // C1 is truncated to an integer before dividing by 4, for example 37.79 → 37 / 4 =
            // 9.25 pF.
            C3 = (int)C1 / 4.0;
            tBox_c3_calc.Text = C3.ToString(CultureInfo.InvariantCulture);
            tBox_c3_user.Text = C3.ToString(CultureInfo.InvariantCulture);
			// The fractional setting adds a fourth pole identical to the third. The integer
			// setting writes zeros so that open_loop_gain_complex drops the fourth pole.
			if(cmbBx_pll_type.Text == "Fractional")
			{
				R4 = R3;
				C4 = C3;
			}
			else
			{
				R4 = 0;
				C4 = 0;
			}
            tBox_R4_calc.Text = R4.ToString();
            tBox_R4_user.Text = R4.ToString();
            tBox_c4_calc.Text = C4.ToString(CultureInfo.InvariantCulture);
            tBox_c4_user.Text = C4.ToString(CultureInfo.InvariantCulture);

            // The plot handler re-parses the boxes just written and then redraws the noise chart,
            // so one click updates both charts and the actual BW and PM.
            btn_rev_plot_Click( sender, e);
        }

        /// <summary>
        /// Subscribed to label23.Click in InitializeComponent; it does nothing.
        /// </summary>
        private void label23_Click(object sender, EventArgs e)
        {

        }

        private void label25_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Subscribed to the Analysis tab page's Click event in InitializeComponent; it does
        /// nothing.
        /// </summary>
        private void tabPage_receiver_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Subscribed to groupBox3.Enter in InitializeComponent; it does nothing.
        /// </summary>
        private void groupBox3_Enter(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Subscribed to tBox_ref_noise_floor.TextChanged; it does nothing, so edits take effect
        /// only on the next noise update.
        /// </summary>
        private void tBox_noise_floor_TextChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Reference noise at the output. Leeson-style shaping is applied to the reference floor
        /// and then multiplied by |closed loop / R|². All filter values are read from the user text
        /// boxes, so the noise always reflects the user-defined design.
        /// </summary>
        private double calculate_ref_noise(int freq, double f_corner, double Q, double noise_floor, out double ref_noise_debug_rtn)
        {
            // Every call re-parses twelve boxes. A bad value returns 0 after a message box, which
            // btn_plot_noise_Click's pre-check prevents during a sweep.
            bool error = false;
            double all_noise;
            double fout = 0;      double fref = 0;
            // The out value stays 0 on every path.
            ref_noise_debug_rtn = 0;
                        
            // read user parameters
            double C1_val;
            error |= string_to_number(tBox_c1_user.Text, out C1_val);
            if (error) return 0;
            double R2_val;      
            error |= string_to_number(tBox_R2_user.Text, out R2_val);
            if (error) return 0;
            double C2_val;      
            error |= string_to_number(tBox_c2_user.Text, out C2_val);
            if (error) return 0;
            double R3_val;      
            error |= string_to_number(tBox_R3_user.Text, out R3_val);
            if (error) return 0;
            double C3_val;
            error |= string_to_number(tBox_c3_user.Text, out C3_val);
            if (error) return 0;
            double R4_val, C4_val;
            error |= string_to_number(tBox_R4_user.Text, out R4_val);
            if (error) return 0;
            error |= string_to_number(tBox_c4_user.Text, out C4_val);
            if (error) return 0;

            double Icp = 0, ratio = 0, kvco = 0;
            error |= string_to_number(tBox_Icp.Text, out Icp);
            if (error) return 0;
            error |= string_to_number(tBox_Ratio.Text, out ratio);
            if (error) return 0;
            error |= string_to_number(tBox_Kvco.Text, out kvco);
            if (error) return 0;
            error |= string_to_number(tBox_fout.Text, out fout);
            if (error) return 0;
            error |= string_to_number(tBox_fref.Text, out fref);
            if (error) return 0;

            // The noise routines work in Hz and convert MHz and kHz inputs here. Fout_div_N keeps
            // the same value as in the gain plot because both frequencies are scaled alike.
            fref = fref * 1e6;
            fout = fout * 1e6;
            f_corner = f_corner * 1000;
            double div_N = fref / ratio;
            double Fout_div_N = fout / div_N;
             
            // Converts the floor from dB to a linear power ratio, for example -160 → 1e-16.
            noise_floor = Math.Pow(10, noise_floor / 10);
             // floor · (1 + (f0 / (2fQ))²) · (1 + fc/f). The resonator term rises as 1/f² below
             // f0/(2Q), and the flicker term takes over below the corner frequency.
             all_noise = (1 + Math.Pow(fref / (2*freq*Q),2))* (1 + f_corner/freq)* noise_floor;


             // With the defaults at 1 kHz, the resonator factor is 1 + (40e6 / (2·1000·10000))² =
             // 5 (+7.0 dB) and the flicker factor is 1 + 100 = 101 (+20.0 dB), so the -160 dB
             // floor becomes about -133 dB before the loop transfer.
             Complex comp_rtn = close_loop_gain_complex(freq, Icp, kvco, Fout_div_N,
                                            C1_val, C2_val, C3_val, C4_val,
                                                            R2_val, R3_val, R4_val);
            // Dividing by R leaves fout/fref in band: 2250 / 25 = 90, so in-band reference noise
            // rises by 20·log10(90) ≈ 39 dB, to about -94 dB at 1 kHz with the defaults.
            comp_rtn = comp_rtn / ratio;
            double abs_rtn = Complex.Abs(comp_rtn);
            return (Math.Pow(abs_rtn, 2)) * all_noise;
        }
        private double calculate_vco_noise(int freq, double f_corner, double Q, double noise_floor)
        {
            // Parses the same twelve boxes as calculate_ref_noise, but the resonator term uses
            // fout as its centre frequency. With the defaults at 1 kHz, (3.6e9 / (2·1000·25))² ≈
            // 5.2e9 (+97.1 dB) and 1 + 10 = 11 (+10.4 dB), so the -165 dB floor becomes about -57
            // dB before loop suppression.
            bool error = false;
            double all_noise, fout = 0, fref = 0;


            // read user parameters
            double C1_val;
            error |= string_to_number(tBox_c1_user.Text, out C1_val);
            if (error) return 0;
            double R2_val;
            error |= string_to_number(tBox_R2_user.Text, out R2_val);
            if (error) return 0;
            double C2_val;
            error |= string_to_number(tBox_c2_user.Text, out C2_val);
            if (error) return 0;
            double R3_val;
            error |= string_to_number(tBox_R3_user.Text, out R3_val);
            if (error) return 0;
            double C3_val;
            error |= string_to_number(tBox_c3_user.Text, out C3_val);
            if (error) return 0;
            double R4_val, C4_val;
            error |= string_to_number(tBox_R4_user.Text, out R4_val);
            if (error) return 0;
            error |= string_to_number(tBox_c4_user.Text, out C4_val);
            if (error) return 0;

            double Icp = 0, ratio = 0, kvco = 0;
            error |= string_to_number(tBox_Icp.Text, out Icp);
            if (error) return 0;
            error |= string_to_number(tBox_Ratio.Text, out ratio);
            if (error) return 0;
            error |= string_to_number(tBox_Kvco.Text, out kvco);
            if (error) return 0;
            error |= string_to_number(tBox_fout.Text, out fout);
            if (error) return 0;
            error |= string_to_number(tBox_fref.Text, out fref);
            if (error) return 0;

            fref = fref * 1e6;
            fout = fout * 1e6;
            f_corner = f_corner * 1000;
            double div_N = fref / ratio;
            double Fout_div_N = fout / div_N;

            noise_floor = Math.Pow(10, noise_floor / 10);
            all_noise = (1 + Math.Pow(fout / (2 * freq * Q), 2)) * (1 + f_corner / freq) * noise_floor;


            // VCO noise is high-passed by the loop: 1/(1+G) suppresses it inside the bandwidth and
            // lets it through above.
            Complex comp_rtn = 1/(1 + open_loop_gain_complex(freq, Icp, kvco, Fout_div_N,
                                           C1_val, C2_val, C3_val, C4_val,
                                                           R2_val, R3_val, R4_val));
            
            // At 1 kHz the open-loop gain is large, so |1/(1+G)|² removes most of the free-running
            // noise. Well above the bandwidth it tends to 1, and the curve meets the unsuppressed
            // VCO noise.
            double abs_rtn = Complex.Abs(comp_rtn);
            return (Math.Pow(abs_rtn, 2)) * all_noise;
        }
        private double calculate_pfd_noise(int freq, double norm_noise_floor)
        {
            // Parses the same twelve boxes as the other noise routines. There is no corner or Q
            // input because this floor is flat before the loop shapes it.
            bool error = false;
            double all_noise, fout = 0, fref = 0;


            // read user parameters
            double C1_val;
            error |= string_to_number(tBox_c1_user.Text, out C1_val);
            if (error) return 0;
            double R2_val;
            error |= string_to_number(tBox_R2_user.Text, out R2_val);
            if (error) return 0;
            double C2_val;
            error |= string_to_number(tBox_c2_user.Text, out C2_val);
            if (error) return 0;
            double R3_val;
            error |= string_to_number(tBox_R3_user.Text, out R3_val);
            if (error) return 0;
            double C3_val;
            error |= string_to_number(tBox_c3_user.Text, out C3_val);
            if (error) return 0;
            double R4_val, C4_val;
            error |= string_to_number(tBox_R4_user.Text, out R4_val);
            if (error) return 0;
            error |= string_to_number(tBox_c4_user.Text, out C4_val);
            if (error) return 0;

            double Icp = 0, ratio = 0, kvco = 0;
            error |= string_to_number(tBox_Icp.Text, out Icp);
            if (error) return 0;
            error |= string_to_number(tBox_Ratio.Text, out ratio);
            if (error) return 0;
            error |= string_to_number(tBox_Kvco.Text, out kvco);
            if (error) return 0;
            error |= string_to_number(tBox_fout.Text, out fout);
            if (error) return 0;
            error |= string_to_number(tBox_fref.Text, out fref);
            if (error) return 0;

            fref = fref * 1e6;
            fout = fout * 1e6;
            // In Hz here, so 40e6 / 25 = 1.6e6 feeds the floor scaling below.
            double div_N = fref / ratio;
            double Fout_div_N = fout / div_N;
            // The phase-detector floor scales with the comparison frequency: normalised floor +
            // 10·log10(fpd). For example, -224 + 10·log10(1.6e6) ≈ -162 dB.
            all_noise = norm_noise_floor + 10 * Math.Log10(div_N);

            Complex comp_rtn = close_loop_gain_complex(freq, Icp, kvco, Fout_div_N,
                                                        C1_val, C2_val,  C3_val, C4_val,
                                                            R2_val, R3_val, R4_val);

            // Converts to linear only after the dB addition above.
            all_noise = Math.Pow(10, all_noise / 10);
            double abs_rtn = Complex.Abs(comp_rtn);
            // In band |closed loop|² ≈ 2250², adding about 67 dB, so the default floor of about
            // -162 dB appears near -95 dB at the output.
            return (Math.Pow(abs_rtn, 2)) * all_noise;
        }
        private double calculate_mod_noise(int freq, double mod_order)
        {
            // Uses the same box parsing. mod_order comes from the Modulator Order box as a double,
            // not from the 8/10 factor in btn_calc_Click.
            bool error = false;
            double all_noise, ratio = 0, fout = 0, fref = 0;


            // read user parameters
            double C1_val;
            error |= string_to_number(tBox_c1_user.Text, out C1_val);
            if (error) return 0;
            double R2_val;
            error |= string_to_number(tBox_R2_user.Text, out R2_val);
            if (error) return 0;
            double C2_val;
            error |= string_to_number(tBox_c2_user.Text, out C2_val);
            if (error) return 0;
            double R3_val;
            error |= string_to_number(tBox_R3_user.Text, out R3_val);
            if (error) return 0;
            double C3_val;
            error |= string_to_number(tBox_c3_user.Text, out C3_val);
            if (error) return 0;
            double R4_val, C4_val;
            error |= string_to_number(tBox_R4_user.Text, out R4_val);
            if (error) return 0;
            error |= string_to_number(tBox_c4_user.Text, out C4_val);
            if (error) return 0;

            double Icp = 0, kvco = 0;
            error |= string_to_number(tBox_Icp.Text, out Icp);
            if (error) return 0;
            error |= string_to_number(tBox_Ratio.Text, out ratio);
            if (error) return 0;
            error |= string_to_number(tBox_Kvco.Text, out kvco);
            if (error) return 0;
            error |= string_to_number(tBox_fout.Text, out fout);
            if (error) return 0;
            error |= string_to_number(tBox_fref.Text, out fref);
            if (error) return 0;

            fref = fref * 1e6;
            fout = fout * 1e6;
            double div_N = fref / ratio;
            // The same divide ratio as in the gain sweep. It is both the loop argument and the
            // divisor applied to the closed-loop result below.
            double Fout_div_N = fout / div_N;

                // Sigma-delta quantisation noise: (2π)² / (12·fpd) · (2·sin(πf/fpd))^(2(order−1)).
                // Higher order pushes more noise to high offsets.
                all_noise = (2*Math.PI) * (2*Math.PI) / (12 * div_N) * Math.Pow(2*Math.Sin(Math.PI*freq / div_N), 2 * (mod_order - 1));
             
             // Order 3 gives exponent 4. With R = 1 (fpd = 40 MHz) at 10 MHz, 2·sin(π/4) ≈ 1.414
             // and 1.414⁴ = 4, about +6 dB over the (2π)²/(12·fpd) term of about -70.8 dB. Where
             // freq is a whole multiple of fpd, the sine is 0 and so is this noise.
             Complex comp_rtn = close_loop_gain_complex(freq, Icp, kvco, Fout_div_N,
                                                        C1_val, C2_val, C3_val, C4_val,
                                                            R2_val, R3_val, R4_val);
             // Divides out N so the noise is referred from the divider to the output through the
             // closed loop.
             comp_rtn = comp_rtn / Fout_div_N;
             double abs_rtn = Complex.Abs(comp_rtn);
             return (Math.Pow(abs_rtn, 2)) * all_noise;
        }
        private void btn_plot_noise_Click(object sender, EventArgs e)
        {
            // The sweep evaluates four models at 10000 points and re-parses every text box at each
            // point, so a wait cursor is shown.
            Cursor.Current = Cursors.WaitCursor;

            // Parses the noise inputs and validates every box the per-point routines read. It then
            // sweeps the reference, phase-detector, VCO and, for Fractional, modulator
            // contributions on the 1 kHz grid, plots each in dB along with their power sum, and
            // reports the integrated total. It runs from the Update Noise button and at the end of
            // every gain update.
            int[] my_points = new int[sweeping_points];
            double[] my_points_log_freq = new double[sweeping_points];
            int[] num_points = new int[sweeping_points];


            bool error = false;
            double fref = 0, fout = 0, ref_f_corner = 0, ref_noise_floor = 0, ref_Q = 0;
            double vco_f_corner = 0, vco_noise_floor = 0, vco_Q = 0, norm_noise_floor = 0;
            double mod_order = 0;
            

            // Fref and Fout are validated here; the per-point routines parse them again.
            error |= string_to_number(tBox_fref.Text, out fref);
            if (error) return;
            error |= string_to_number(tBox_fout.Text, out fout); 
            if (error) return;
            
            error |= string_to_number(tBox_ref_f_corner.Text, out ref_f_corner);
            if (error) return;
            error |= string_to_number(tBox_ref_noise_floor.Text, out ref_noise_floor);
            if (error) return;
            error |= string_to_number(tBox_ref_Q.Text, out ref_Q);
            if (error) return;

            error |= string_to_number(tBox_vco_f_corner.Text, out vco_f_corner);
            if (error) return;
            error |= string_to_number(tBox_vco_noise_floor.Text, out vco_noise_floor);
            if (error) return;
            error |= string_to_number(tBox_vco_Q.Text, out vco_Q);
            if (error) return;

            error |= string_to_number(tBox_norm_noise_floor.Text, out norm_noise_floor);
            if (error) return;
            error |= string_to_number(tBox_mod_order.Text, out mod_order);
            if (error) return;
            // The noise routines parse these boxes again at every sweep point; one bad value would
            // show its message box at each of them.
            double user_value;
            foreach (TextBox tBox in new TextBox[] { tBox_c1_user, tBox_R2_user, tBox_c2_user, tBox_R3_user,
                                    tBox_c3_user, tBox_R4_user, tBox_c4_user, tBox_Icp, tBox_Ratio, tBox_Kvco })
            {
                error |= string_to_number(tBox.Text, out user_value);
                if (error) return;
            }
            
            plotNoise.PeString.SubTitle = "";
            // The modulator curve is present only for the fractional setting. Its subset index 4
            // must exist only when the subset count is 5.
            if(b_plot_mod_noise)
                plotNoise.PeData.Subsets = 5;  // total 5 line (2nd chart)
            else
                plotNoise.PeData.Subsets = 4;  // total 4 line (2nd chart)
            // The point count is set on every update because init_plots sets it to 0.
            plotNoise.PeData.Points = sweeping_points;   // N points
            plotNoise.PeString.SubsetLabels[0] = "Total Phase Noise";
            plotNoise.PeString.SubsetLabels[1] = "ref noise";
            plotNoise.PeString.SubsetLabels[2] = "pfd noise";
            plotNoise.PeString.SubsetLabels[3] = "vco noise";
            if(b_plot_mod_noise)
                plotNoise.PeString.SubsetLabels[4] = "Mod noise";
         

            double[] ref_noise = new double[sweeping_points];
            double[] ref_noise_debug_rtn = new double[sweeping_points];
            double[] pfd_noise = new double[sweeping_points];
            double[] vco_noise = new double[sweeping_points];
            double[] mod_noise = new double[sweeping_points];
            double total_noise;
            double integrated_noise = 0;

            for (int i = 0; i < sweeping_points; i++)
            {
                num_points[i] = i + 1;
                my_points[i] = (i + 1) * FREQ_STEP_SIZE;
                my_points_log_freq[i] = Math.Log10(my_points[i]);   // make log scale
                ref_noise[i] = calculate_ref_noise(my_points[i], ref_f_corner, ref_Q, ref_noise_floor,
                                                                out ref_noise_debug_rtn[i]);
                vco_noise[i] = calculate_vco_noise(my_points[i], vco_f_corner, vco_Q, vco_noise_floor);
                pfd_noise[i] = calculate_pfd_noise(my_points[i], norm_noise_floor);
                // A zero keeps the total unchanged when the modulator curve is off.
                if(b_plot_mod_noise)
                    mod_noise[i] = calculate_mod_noise(my_points[i], mod_order);
                else
                    mod_noise[i] = 0;
                
            }
            for (int j = 0; j < sweeping_points; j++)
            {
                plotNoise.PeData.X[1, j] = my_points[j];
                // 10·log10 because these are power ratios, unlike the 20·log10 used for gain
                // magnitudes.
                plotNoise.PeData.Y[1, j] = (float)(10 * Math.Log10(ref_noise[j]));
                plotNoise.PeData.X[2, j] = my_points[j];
                plotNoise.PeData.Y[2, j] = (float)(10 * Math.Log10(pfd_noise[j]));
                plotNoise.PeData.X[3, j] = my_points[j];
                plotNoise.PeData.Y[3, j] = (float)(10 * Math.Log10(vco_noise[j]));
                if(b_plot_mod_noise)
                {
                    plotNoise.PeData.X[4, j] = my_points[j];
                    plotNoise.PeData.Y[4, j] = (float)(10 * Math.Log10(mod_noise[j]));
                }

                plotNoise.PeData.X[0,j] = my_points[j];
                // Components are added in linear power before converting to dB. Adding the dB
                // values instead would give the wrong total.
                total_noise = ref_noise[j] + vco_noise[j] + pfd_noise[j] + mod_noise[j];
                plotNoise.PeData.Y[0, j] = (float)(10 * Math.Log10(total_noise));
                // Rectangle-rule integral with the 1 kHz step as width, covering 1 kHz to 10 MHz
                // as shown in the label.
                integrated_noise += (total_noise * FREQ_STEP_SIZE );
            }
            plotNoise.PeGrid.Configure.XAxisScaleControl = Gigasoft.ProEssentials.Enums.ScaleControl.Log;
            plotNoise.Refresh();
            // Converted to dB and truncated to two decimals.
            integrated_noise = 10 * Math.Log10(integrated_noise);
            // Truncation is toward zero, so -40.126 becomes -40.12.
            integrated_noise = (int)(integrated_noise * 100) / 100.0;
            tBox_noise_integral.Text = integrated_noise.ToString(CultureInfo.InvariantCulture);
            // Highlighted on every successful update, matching the actual BW and PM fields.
            tBox_noise_integral.BackColor = Color.Yellow;
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Subscribed to the help text box's TextChanged event in InitializeComponent; that box is
        /// read-only and this handler does nothing.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }

        private void cmbBx_pll_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the PLL type resets R to the default for that type: 1 for fractional, 25
            // for integer.
            if(cmbBx_pll_type.Text == "Fractional")
            {
                // Only R changes here. The 8/10 factor, the fourth pole and the modulator curve
                // follow the new type only after Calc and Plot is pressed, because btn_calc_Click
                // is where they are set.
                tBox_Ratio.Text = "1";
            }
            else
            {
                tBox_Ratio.Text = "25";
            }
        }

        /// <summary>
        /// Subscribed to plotNoise.Click in InitializeComponent; it does nothing.
        /// </summary>
        private void plotNoise_Click(object sender, EventArgs e)
        {

        }

        private void btn_help_page_Click(object sender, EventArgs e)
        {
            //Show a help file located on application directory
            string HelpFileToRun = System.AppDomain.CurrentDomain.BaseDirectory + "loop_filter_help.html";
            // The help file is looked for in the application's base directory, next to the
            // executable.
            System.Diagnostics.ProcessStartInfo MyInfo = new System.Diagnostics.ProcessStartInfo(HelpFileToRun);

            //execute the application in a normal window
            MyInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;

            MyInfo.WorkingDirectory ="";

            //make sure the file exists
            if (System.IO.File.Exists(MyInfo.FileName) == false)
            {
                // Shown in place of starting the process, so a missing file produces a message
                // rather than an exception from Process.Start.
                MessageBox.Show("System Could Not Find the User's Manual Contents File", "Couldn't Find File");
            }
            else
            {
                System.Diagnostics.Process.Start(MyInfo);
            }
        }
    }
}
