namespace SyreMex.Gateway
{
    partial class frmPATRIoT_AGA_GasCompositions
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPATRIoT_AGA_GasCompositions));
            this.btnApply = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.tbMethane = new System.Windows.Forms.TextBox();
            this.lblMethane = new System.Windows.Forms.Label();
            this.tbNitrogen = new System.Windows.Forms.TextBox();
            this.lblNitrogen = new System.Windows.Forms.Label();
            this.tbCarbonDioxide = new System.Windows.Forms.TextBox();
            this.lblCarbonDioxide = new System.Windows.Forms.Label();
            this.tbEthane = new System.Windows.Forms.TextBox();
            this.lblEthane = new System.Windows.Forms.Label();
            this.tbPropane = new System.Windows.Forms.TextBox();
            this.lblPropane = new System.Windows.Forms.Label();
            this.tbWater = new System.Windows.Forms.TextBox();
            this.lblWater = new System.Windows.Forms.Label();
            this.tbHydrogenSulfide = new System.Windows.Forms.TextBox();
            this.lblHydrogenSulfide = new System.Windows.Forms.Label();
            this.tbHydrogen = new System.Windows.Forms.TextBox();
            this.lblHydrogen = new System.Windows.Forms.Label();
            this.tbCarbonMonoxide = new System.Windows.Forms.TextBox();
            this.lblCarbonMonoxide = new System.Windows.Forms.Label();
            this.tbOxygen = new System.Windows.Forms.TextBox();
            this.lblOxygen = new System.Windows.Forms.Label();
            this.tbArgon = new System.Windows.Forms.TextBox();
            this.lblArgon = new System.Windows.Forms.Label();
            this.tbIButane = new System.Windows.Forms.TextBox();
            this.lblIButane = new System.Windows.Forms.Label();
            this.tbNButane = new System.Windows.Forms.TextBox();
            this.lblNButane = new System.Windows.Forms.Label();
            this.tbIPentane = new System.Windows.Forms.TextBox();
            this.lblIPentane = new System.Windows.Forms.Label();
            this.tbNPentane = new System.Windows.Forms.TextBox();
            this.lblNPentane = new System.Windows.Forms.Label();
            this.tbNHexane = new System.Windows.Forms.TextBox();
            this.lblNHexane = new System.Windows.Forms.Label();
            this.tbNHeptane = new System.Windows.Forms.TextBox();
            this.lblNHeptane = new System.Windows.Forms.Label();
            this.tbNOctane = new System.Windows.Forms.TextBox();
            this.lblNOctane = new System.Windows.Forms.Label();
            this.tbNNonane = new System.Windows.Forms.TextBox();
            this.lblNNonane = new System.Windows.Forms.Label();
            this.tbNDecane = new System.Windows.Forms.TextBox();
            this.lblNDecane = new System.Windows.Forms.Label();
            this.tbHelium = new System.Windows.Forms.TextBox();
            this.lblHelium = new System.Windows.Forms.Label();
            this.lblTotalPercent = new System.Windows.Forms.Label();
            this.total = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApply.Location = new System.Drawing.Point(350, 301);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(100, 23);
            this.btnApply.TabIndex = 8;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.Location = new System.Drawing.Point(244, 301);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(100, 23);
            this.btnRefresh.TabIndex = 7;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // tbMethane
            // 
            this.tbMethane.Location = new System.Drawing.Point(135, 12);
            this.tbMethane.Name = "tbMethane";
            this.tbMethane.Size = new System.Drawing.Size(81, 20);
            this.tbMethane.TabIndex = 12;
            this.tbMethane.TextChanged += new System.EventHandler(this.tbMethane_TextChanged);
            // 
            // lblMethane
            // 
            this.lblMethane.AutoSize = true;
            this.lblMethane.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMethane.Location = new System.Drawing.Point(12, 14);
            this.lblMethane.Name = "lblMethane";
            this.lblMethane.Size = new System.Drawing.Size(67, 15);
            this.lblMethane.TabIndex = 11;
            this.lblMethane.Text = "Methane %";
            // 
            // tbNitrogen
            // 
            this.tbNitrogen.Location = new System.Drawing.Point(135, 38);
            this.tbNitrogen.Name = "tbNitrogen";
            this.tbNitrogen.Size = new System.Drawing.Size(81, 20);
            this.tbNitrogen.TabIndex = 14;
            this.tbNitrogen.TextChanged += new System.EventHandler(this.tbNitrogen_TextChanged);
            // 
            // lblNitrogen
            // 
            this.lblNitrogen.AutoSize = true;
            this.lblNitrogen.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNitrogen.Location = new System.Drawing.Point(12, 40);
            this.lblNitrogen.Name = "lblNitrogen";
            this.lblNitrogen.Size = new System.Drawing.Size(67, 15);
            this.lblNitrogen.TabIndex = 13;
            this.lblNitrogen.Text = "Nitrogen %";
            // 
            // tbCarbonDioxide
            // 
            this.tbCarbonDioxide.Location = new System.Drawing.Point(135, 64);
            this.tbCarbonDioxide.Name = "tbCarbonDioxide";
            this.tbCarbonDioxide.Size = new System.Drawing.Size(81, 20);
            this.tbCarbonDioxide.TabIndex = 16;
            this.tbCarbonDioxide.TextChanged += new System.EventHandler(this.tbCarbonDioxide_TextChanged);
            // 
            // lblCarbonDioxide
            // 
            this.lblCarbonDioxide.AutoSize = true;
            this.lblCarbonDioxide.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCarbonDioxide.Location = new System.Drawing.Point(12, 66);
            this.lblCarbonDioxide.Name = "lblCarbonDioxide";
            this.lblCarbonDioxide.Size = new System.Drawing.Size(101, 15);
            this.lblCarbonDioxide.TabIndex = 15;
            this.lblCarbonDioxide.Text = "Carbon Dioxide %";
            // 
            // tbEthane
            // 
            this.tbEthane.Location = new System.Drawing.Point(135, 90);
            this.tbEthane.Name = "tbEthane";
            this.tbEthane.Size = new System.Drawing.Size(81, 20);
            this.tbEthane.TabIndex = 18;
            this.tbEthane.TextChanged += new System.EventHandler(this.tbEthane_TextChanged);
            // 
            // lblEthane
            // 
            this.lblEthane.AutoSize = true;
            this.lblEthane.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEthane.Location = new System.Drawing.Point(12, 92);
            this.lblEthane.Name = "lblEthane";
            this.lblEthane.Size = new System.Drawing.Size(56, 15);
            this.lblEthane.TabIndex = 17;
            this.lblEthane.Text = "Ethane %";
            // 
            // tbPropane
            // 
            this.tbPropane.Location = new System.Drawing.Point(135, 116);
            this.tbPropane.Name = "tbPropane";
            this.tbPropane.Size = new System.Drawing.Size(81, 20);
            this.tbPropane.TabIndex = 20;
            this.tbPropane.TextChanged += new System.EventHandler(this.tbPropane_TextChanged);
            // 
            // lblPropane
            // 
            this.lblPropane.AutoSize = true;
            this.lblPropane.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPropane.Location = new System.Drawing.Point(12, 118);
            this.lblPropane.Name = "lblPropane";
            this.lblPropane.Size = new System.Drawing.Size(64, 15);
            this.lblPropane.TabIndex = 19;
            this.lblPropane.Text = "Propane %";
            // 
            // tbWater
            // 
            this.tbWater.Location = new System.Drawing.Point(135, 142);
            this.tbWater.Name = "tbWater";
            this.tbWater.Size = new System.Drawing.Size(81, 20);
            this.tbWater.TabIndex = 22;
            this.tbWater.TextChanged += new System.EventHandler(this.tbWater_TextChanged);
            // 
            // lblWater
            // 
            this.lblWater.AutoSize = true;
            this.lblWater.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWater.Location = new System.Drawing.Point(12, 144);
            this.lblWater.Name = "lblWater";
            this.lblWater.Size = new System.Drawing.Size(51, 15);
            this.lblWater.TabIndex = 21;
            this.lblWater.Text = "Water %";
            // 
            // tbHydrogenSulfide
            // 
            this.tbHydrogenSulfide.Location = new System.Drawing.Point(135, 168);
            this.tbHydrogenSulfide.Name = "tbHydrogenSulfide";
            this.tbHydrogenSulfide.Size = new System.Drawing.Size(81, 20);
            this.tbHydrogenSulfide.TabIndex = 24;
            this.tbHydrogenSulfide.TextChanged += new System.EventHandler(this.tbHydrogenSulfide_TextChanged);
            // 
            // lblHydrogenSulfide
            // 
            this.lblHydrogenSulfide.AutoSize = true;
            this.lblHydrogenSulfide.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHydrogenSulfide.Location = new System.Drawing.Point(12, 170);
            this.lblHydrogenSulfide.Name = "lblHydrogenSulfide";
            this.lblHydrogenSulfide.Size = new System.Drawing.Size(112, 15);
            this.lblHydrogenSulfide.TabIndex = 23;
            this.lblHydrogenSulfide.Text = "Hydrogen Sulfide %";
            // 
            // tbHydrogen
            // 
            this.tbHydrogen.Location = new System.Drawing.Point(135, 194);
            this.tbHydrogen.Name = "tbHydrogen";
            this.tbHydrogen.Size = new System.Drawing.Size(81, 20);
            this.tbHydrogen.TabIndex = 26;
            this.tbHydrogen.TextChanged += new System.EventHandler(this.tbHydrogen_TextChanged);
            // 
            // lblHydrogen
            // 
            this.lblHydrogen.AutoSize = true;
            this.lblHydrogen.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHydrogen.Location = new System.Drawing.Point(12, 196);
            this.lblHydrogen.Name = "lblHydrogen";
            this.lblHydrogen.Size = new System.Drawing.Size(73, 15);
            this.lblHydrogen.TabIndex = 25;
            this.lblHydrogen.Text = "Hydrogen %";
            // 
            // tbCarbonMonoxide
            // 
            this.tbCarbonMonoxide.Location = new System.Drawing.Point(135, 220);
            this.tbCarbonMonoxide.Name = "tbCarbonMonoxide";
            this.tbCarbonMonoxide.Size = new System.Drawing.Size(81, 20);
            this.tbCarbonMonoxide.TabIndex = 28;
            this.tbCarbonMonoxide.TextChanged += new System.EventHandler(this.tbCarbonMonoxide_TextChanged);
            // 
            // lblCarbonMonoxide
            // 
            this.lblCarbonMonoxide.AutoSize = true;
            this.lblCarbonMonoxide.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCarbonMonoxide.Location = new System.Drawing.Point(12, 222);
            this.lblCarbonMonoxide.Name = "lblCarbonMonoxide";
            this.lblCarbonMonoxide.Size = new System.Drawing.Size(115, 15);
            this.lblCarbonMonoxide.TabIndex = 27;
            this.lblCarbonMonoxide.Text = "Carbon Monoxide %";
            // 
            // tbOxygen
            // 
            this.tbOxygen.Location = new System.Drawing.Point(135, 246);
            this.tbOxygen.Name = "tbOxygen";
            this.tbOxygen.Size = new System.Drawing.Size(81, 20);
            this.tbOxygen.TabIndex = 30;
            this.tbOxygen.TextChanged += new System.EventHandler(this.tbOxygen_TextChanged);
            // 
            // lblOxygen
            // 
            this.lblOxygen.AutoSize = true;
            this.lblOxygen.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOxygen.Location = new System.Drawing.Point(12, 248);
            this.lblOxygen.Name = "lblOxygen";
            this.lblOxygen.Size = new System.Drawing.Size(60, 15);
            this.lblOxygen.TabIndex = 29;
            this.lblOxygen.Text = "Oxygen %";
            // 
            // tbArgon
            // 
            this.tbArgon.Location = new System.Drawing.Point(135, 272);
            this.tbArgon.Name = "tbArgon";
            this.tbArgon.Size = new System.Drawing.Size(81, 20);
            this.tbArgon.TabIndex = 32;
            this.tbArgon.TextChanged += new System.EventHandler(this.tbArgon_TextChanged);
            // 
            // lblArgon
            // 
            this.lblArgon.AutoSize = true;
            this.lblArgon.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblArgon.Location = new System.Drawing.Point(12, 274);
            this.lblArgon.Name = "lblArgon";
            this.lblArgon.Size = new System.Drawing.Size(53, 15);
            this.lblArgon.TabIndex = 31;
            this.lblArgon.Text = "Argon %";
            // 
            // tbIButane
            // 
            this.tbIButane.Location = new System.Drawing.Point(369, 14);
            this.tbIButane.Name = "tbIButane";
            this.tbIButane.Size = new System.Drawing.Size(81, 20);
            this.tbIButane.TabIndex = 34;
            this.tbIButane.TextChanged += new System.EventHandler(this.tbIButane_TextChanged);
            // 
            // lblIButane
            // 
            this.lblIButane.AutoSize = true;
            this.lblIButane.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIButane.Location = new System.Drawing.Point(246, 16);
            this.lblIButane.Name = "lblIButane";
            this.lblIButane.Size = new System.Drawing.Size(65, 15);
            this.lblIButane.TabIndex = 33;
            this.lblIButane.Text = "i-Butane %";
            // 
            // tbNButane
            // 
            this.tbNButane.Location = new System.Drawing.Point(369, 40);
            this.tbNButane.Name = "tbNButane";
            this.tbNButane.Size = new System.Drawing.Size(81, 20);
            this.tbNButane.TabIndex = 36;
            this.tbNButane.TextChanged += new System.EventHandler(this.tbNButane_TextChanged);
            // 
            // lblNButane
            // 
            this.lblNButane.AutoSize = true;
            this.lblNButane.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNButane.Location = new System.Drawing.Point(246, 42);
            this.lblNButane.Name = "lblNButane";
            this.lblNButane.Size = new System.Drawing.Size(69, 15);
            this.lblNButane.TabIndex = 35;
            this.lblNButane.Text = "n-Butane %";
            // 
            // tbIPentane
            // 
            this.tbIPentane.Location = new System.Drawing.Point(369, 66);
            this.tbIPentane.Name = "tbIPentane";
            this.tbIPentane.Size = new System.Drawing.Size(81, 20);
            this.tbIPentane.TabIndex = 38;
            this.tbIPentane.TextChanged += new System.EventHandler(this.tbIPentane_TextChanged);
            // 
            // lblIPentane
            // 
            this.lblIPentane.AutoSize = true;
            this.lblIPentane.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIPentane.Location = new System.Drawing.Point(246, 68);
            this.lblIPentane.Name = "lblIPentane";
            this.lblIPentane.Size = new System.Drawing.Size(71, 15);
            this.lblIPentane.TabIndex = 37;
            this.lblIPentane.Text = "i-Pentane %";
            // 
            // tbNPentane
            // 
            this.tbNPentane.Location = new System.Drawing.Point(369, 92);
            this.tbNPentane.Name = "tbNPentane";
            this.tbNPentane.Size = new System.Drawing.Size(81, 20);
            this.tbNPentane.TabIndex = 40;
            this.tbNPentane.TextChanged += new System.EventHandler(this.tbNPentane_TextChanged);
            // 
            // lblNPentane
            // 
            this.lblNPentane.AutoSize = true;
            this.lblNPentane.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNPentane.Location = new System.Drawing.Point(246, 94);
            this.lblNPentane.Name = "lblNPentane";
            this.lblNPentane.Size = new System.Drawing.Size(75, 15);
            this.lblNPentane.TabIndex = 39;
            this.lblNPentane.Text = "n-Pentane %";
            // 
            // tbNHexane
            // 
            this.tbNHexane.Location = new System.Drawing.Point(369, 118);
            this.tbNHexane.Name = "tbNHexane";
            this.tbNHexane.Size = new System.Drawing.Size(81, 20);
            this.tbNHexane.TabIndex = 42;
            this.tbNHexane.TextChanged += new System.EventHandler(this.tbNHexane_TextChanged);
            // 
            // lblNHexane
            // 
            this.lblNHexane.AutoSize = true;
            this.lblNHexane.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNHexane.Location = new System.Drawing.Point(246, 120);
            this.lblNHexane.Name = "lblNHexane";
            this.lblNHexane.Size = new System.Drawing.Size(71, 15);
            this.lblNHexane.TabIndex = 41;
            this.lblNHexane.Text = "n-Hexane %";
            // 
            // tbNHeptane
            // 
            this.tbNHeptane.Location = new System.Drawing.Point(369, 144);
            this.tbNHeptane.Name = "tbNHeptane";
            this.tbNHeptane.Size = new System.Drawing.Size(81, 20);
            this.tbNHeptane.TabIndex = 44;
            this.tbNHeptane.TextChanged += new System.EventHandler(this.tbNHeptane_TextChanged);
            // 
            // lblNHeptane
            // 
            this.lblNHeptane.AutoSize = true;
            this.lblNHeptane.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNHeptane.Location = new System.Drawing.Point(246, 146);
            this.lblNHeptane.Name = "lblNHeptane";
            this.lblNHeptane.Size = new System.Drawing.Size(77, 15);
            this.lblNHeptane.TabIndex = 43;
            this.lblNHeptane.Text = "n-Heptane %";
            // 
            // tbNOctane
            // 
            this.tbNOctane.Location = new System.Drawing.Point(369, 170);
            this.tbNOctane.Name = "tbNOctane";
            this.tbNOctane.Size = new System.Drawing.Size(81, 20);
            this.tbNOctane.TabIndex = 46;
            this.tbNOctane.TextChanged += new System.EventHandler(this.tbNOctane_TextChanged);
            // 
            // lblNOctane
            // 
            this.lblNOctane.AutoSize = true;
            this.lblNOctane.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNOctane.Location = new System.Drawing.Point(246, 172);
            this.lblNOctane.Name = "lblNOctane";
            this.lblNOctane.Size = new System.Drawing.Size(70, 15);
            this.lblNOctane.TabIndex = 45;
            this.lblNOctane.Text = "n-Octane %";
            // 
            // tbNNonane
            // 
            this.tbNNonane.Location = new System.Drawing.Point(369, 196);
            this.tbNNonane.Name = "tbNNonane";
            this.tbNNonane.Size = new System.Drawing.Size(81, 20);
            this.tbNNonane.TabIndex = 48;
            this.tbNNonane.TextChanged += new System.EventHandler(this.tbNNonane_TextChanged);
            // 
            // lblNNonane
            // 
            this.lblNNonane.AutoSize = true;
            this.lblNNonane.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNNonane.Location = new System.Drawing.Point(246, 198);
            this.lblNNonane.Name = "lblNNonane";
            this.lblNNonane.Size = new System.Drawing.Size(74, 15);
            this.lblNNonane.TabIndex = 47;
            this.lblNNonane.Text = "n-Nonane %";
            // 
            // tbNDecane
            // 
            this.tbNDecane.Location = new System.Drawing.Point(369, 222);
            this.tbNDecane.Name = "tbNDecane";
            this.tbNDecane.Size = new System.Drawing.Size(81, 20);
            this.tbNDecane.TabIndex = 50;
            this.tbNDecane.TextChanged += new System.EventHandler(this.tbNDecane_TextChanged);
            // 
            // lblNDecane
            // 
            this.lblNDecane.AutoSize = true;
            this.lblNDecane.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNDecane.Location = new System.Drawing.Point(246, 224);
            this.lblNDecane.Name = "lblNDecane";
            this.lblNDecane.Size = new System.Drawing.Size(71, 15);
            this.lblNDecane.TabIndex = 49;
            this.lblNDecane.Text = "n-Decane %";
            // 
            // tbHelium
            // 
            this.tbHelium.Location = new System.Drawing.Point(369, 248);
            this.tbHelium.Name = "tbHelium";
            this.tbHelium.Size = new System.Drawing.Size(81, 20);
            this.tbHelium.TabIndex = 52;
            this.tbHelium.TextChanged += new System.EventHandler(this.tbHelium_TextChanged);
            // 
            // lblHelium
            // 
            this.lblHelium.AutoSize = true;
            this.lblHelium.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHelium.Location = new System.Drawing.Point(246, 250);
            this.lblHelium.Name = "lblHelium";
            this.lblHelium.Size = new System.Drawing.Size(59, 15);
            this.lblHelium.TabIndex = 51;
            this.lblHelium.Text = "Helium %";
            // 
            // lblTotalPercent
            // 
            this.lblTotalPercent.AutoSize = true;
            this.lblTotalPercent.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalPercent.Location = new System.Drawing.Point(246, 274);
            this.lblTotalPercent.Name = "lblTotalPercent";
            this.lblTotalPercent.Size = new System.Drawing.Size(33, 15);
            this.lblTotalPercent.TabIndex = 53;
            this.lblTotalPercent.Text = "Total";
            // 
            // total
            // 
            this.total.AutoSize = true;
            this.total.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.total.Location = new System.Drawing.Point(366, 277);
            this.total.Name = "total";
            this.total.Size = new System.Drawing.Size(24, 15);
            this.total.TabIndex = 54;
            this.total.Text = "NA";
            // 
            // frmPATRIoT_AGA_GasCompositions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(457, 336);
            this.Controls.Add(this.total);
            this.Controls.Add(this.lblTotalPercent);
            this.Controls.Add(this.tbHelium);
            this.Controls.Add(this.lblHelium);
            this.Controls.Add(this.tbNDecane);
            this.Controls.Add(this.lblNDecane);
            this.Controls.Add(this.tbNNonane);
            this.Controls.Add(this.lblNNonane);
            this.Controls.Add(this.tbNOctane);
            this.Controls.Add(this.lblNOctane);
            this.Controls.Add(this.tbNHeptane);
            this.Controls.Add(this.lblNHeptane);
            this.Controls.Add(this.tbNHexane);
            this.Controls.Add(this.lblNHexane);
            this.Controls.Add(this.tbNPentane);
            this.Controls.Add(this.lblNPentane);
            this.Controls.Add(this.tbIPentane);
            this.Controls.Add(this.lblIPentane);
            this.Controls.Add(this.tbNButane);
            this.Controls.Add(this.lblNButane);
            this.Controls.Add(this.tbIButane);
            this.Controls.Add(this.lblIButane);
            this.Controls.Add(this.tbArgon);
            this.Controls.Add(this.lblArgon);
            this.Controls.Add(this.tbOxygen);
            this.Controls.Add(this.lblOxygen);
            this.Controls.Add(this.tbCarbonMonoxide);
            this.Controls.Add(this.lblCarbonMonoxide);
            this.Controls.Add(this.tbHydrogen);
            this.Controls.Add(this.lblHydrogen);
            this.Controls.Add(this.tbHydrogenSulfide);
            this.Controls.Add(this.lblHydrogenSulfide);
            this.Controls.Add(this.tbWater);
            this.Controls.Add(this.lblWater);
            this.Controls.Add(this.tbPropane);
            this.Controls.Add(this.lblPropane);
            this.Controls.Add(this.tbEthane);
            this.Controls.Add(this.lblEthane);
            this.Controls.Add(this.tbCarbonDioxide);
            this.Controls.Add(this.lblCarbonDioxide);
            this.Controls.Add(this.tbNitrogen);
            this.Controls.Add(this.lblNitrogen);
            this.Controls.Add(this.tbMethane);
            this.Controls.Add(this.lblMethane);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnRefresh);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPATRIoT_AGA_GasCompositions";
            this.Text = "Gas Compositions";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPATRIoT_AGA_GasCompositions_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPATRIoT_AGA_GasCompositions_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnRefresh;
        public System.Windows.Forms.TextBox tbMethane;
        private System.Windows.Forms.Label lblMethane;
        public System.Windows.Forms.TextBox tbNitrogen;
        private System.Windows.Forms.Label lblNitrogen;
        public System.Windows.Forms.TextBox tbCarbonDioxide;
        private System.Windows.Forms.Label lblCarbonDioxide;
        public System.Windows.Forms.TextBox tbEthane;
        private System.Windows.Forms.Label lblEthane;
        public System.Windows.Forms.TextBox tbPropane;
        private System.Windows.Forms.Label lblPropane;
        public System.Windows.Forms.TextBox tbWater;
        private System.Windows.Forms.Label lblWater;
        public System.Windows.Forms.TextBox tbHydrogenSulfide;
        private System.Windows.Forms.Label lblHydrogenSulfide;
        public System.Windows.Forms.TextBox tbHydrogen;
        private System.Windows.Forms.Label lblHydrogen;
        public System.Windows.Forms.TextBox tbCarbonMonoxide;
        private System.Windows.Forms.Label lblCarbonMonoxide;
        public System.Windows.Forms.TextBox tbOxygen;
        private System.Windows.Forms.Label lblOxygen;
        public System.Windows.Forms.TextBox tbArgon;
        private System.Windows.Forms.Label lblArgon;
        public System.Windows.Forms.TextBox tbIButane;
        private System.Windows.Forms.Label lblIButane;
        public System.Windows.Forms.TextBox tbNButane;
        private System.Windows.Forms.Label lblNButane;
        public System.Windows.Forms.TextBox tbIPentane;
        private System.Windows.Forms.Label lblIPentane;
        public System.Windows.Forms.TextBox tbNPentane;
        private System.Windows.Forms.Label lblNPentane;
        public System.Windows.Forms.TextBox tbNHexane;
        private System.Windows.Forms.Label lblNHexane;
        public System.Windows.Forms.TextBox tbNHeptane;
        private System.Windows.Forms.Label lblNHeptane;
        public System.Windows.Forms.TextBox tbNOctane;
        private System.Windows.Forms.Label lblNOctane;
        public System.Windows.Forms.TextBox tbNNonane;
        private System.Windows.Forms.Label lblNNonane;
        public System.Windows.Forms.TextBox tbNDecane;
        private System.Windows.Forms.Label lblNDecane;
        public System.Windows.Forms.TextBox tbHelium;
        private System.Windows.Forms.Label lblHelium;
        private System.Windows.Forms.Label lblTotalPercent;
        private System.Windows.Forms.Label total;
    }
}
