namespace PelvoDor
{
    partial class Nastaveni
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button btnSaveSetting;
        private System.Windows.Forms.DataGridView dgwPodniky;
        private System.Windows.Forms.DataGridView dgwSkupiny;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chbNouzovyRezim;
        private System.Windows.Forms.PictureBox pbNouzovyRezim;
        private System.Windows.Forms.PictureBox pbSeznamSkupin;
        private System.Windows.Forms.PictureBox pbSeznamPodniku;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Nastaveni));
            this.btnSaveSetting = new System.Windows.Forms.Button();
            this.dgwPodniky = new System.Windows.Forms.DataGridView();
            this.dgwSkupiny = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.chbNouzovyRezim = new System.Windows.Forms.CheckBox();
            this.pbNouzovyRezim = new System.Windows.Forms.PictureBox();
            this.pbSeznamSkupin = new System.Windows.Forms.PictureBox();
            this.pbSeznamPodniku = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgwPodniky)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgwSkupiny)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbNouzovyRezim)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSeznamSkupin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSeznamPodniku)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSaveSetting
            // 
            this.btnSaveSetting.Location = new System.Drawing.Point(142, 453);
            this.btnSaveSetting.Name = "btnSaveSetting";
            this.btnSaveSetting.Size = new System.Drawing.Size(133, 28);
            this.btnSaveSetting.TabIndex = 0;
            this.btnSaveSetting.Text = "Ulož";
            this.btnSaveSetting.UseVisualStyleBackColor = true;
            this.btnSaveSetting.Click += new System.EventHandler(this.BtnSaveSettingClick);
            // 
            // dgwPodniky
            // 
            this.dgwPodniky.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgwPodniky.Location = new System.Drawing.Point(13, 93);
            this.dgwPodniky.Name = "dgwPodniky";
            this.dgwPodniky.Size = new System.Drawing.Size(395, 167);
            this.dgwPodniky.TabIndex = 1;
            // 
            // dgwSkupiny
            // 
            this.dgwSkupiny.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgwSkupiny.Location = new System.Drawing.Point(13, 299);
            this.dgwSkupiny.Name = "dgwSkupiny";
            this.dgwSkupiny.Size = new System.Drawing.Size(308, 103);
            this.dgwSkupiny.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 73);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(259, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Seznam podniků";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 277);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(258, 19);
            this.label2.TabIndex = 4;
            this.label2.Text = "Seznam skupin";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(13, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(394, 41);
            this.label3.TabIndex = 5;
            this.label3.Text = "Nastavení základních proměnných, které budou užity při načítání dat z přístroje Mi" +
    "ndray.";
            // 
            // chbNouzovyRezim
            // 
            this.chbNouzovyRezim.Location = new System.Drawing.Point(15, 417);
            this.chbNouzovyRezim.Name = "chbNouzovyRezim";
            this.chbNouzovyRezim.Size = new System.Drawing.Size(191, 26);
            this.chbNouzovyRezim.TabIndex = 6;
            this.chbNouzovyRezim.Text = "Nouzový režim";
            this.chbNouzovyRezim.UseVisualStyleBackColor = true;
            this.chbNouzovyRezim.CheckedChanged += new System.EventHandler(this.ChbNouzovyRezimCheckedChanged);
            // 
            // pbNouzovyRezim
            // 
            this.pbNouzovyRezim.Cursor = System.Windows.Forms.Cursors.Help;
            this.pbNouzovyRezim.Image = ((System.Drawing.Image)(resources.GetObject("pbNouzovyRezim.Image")));
            this.pbNouzovyRezim.Location = new System.Drawing.Point(105, 417);
            this.pbNouzovyRezim.Name = "pbNouzovyRezim";
            this.pbNouzovyRezim.Size = new System.Drawing.Size(20, 20);
            this.pbNouzovyRezim.TabIndex = 7;
            this.pbNouzovyRezim.TabStop = false;
            // 
            // pbSeznamSkupin
            // 
            this.pbSeznamSkupin.Cursor = System.Windows.Forms.Cursors.Help;
            this.pbSeznamSkupin.Image = ((System.Drawing.Image)(resources.GetObject("pbSeznamSkupin.Image")));
            this.pbSeznamSkupin.Location = new System.Drawing.Point(94, 273);
            this.pbSeznamSkupin.Name = "pbSeznamSkupin";
            this.pbSeznamSkupin.Size = new System.Drawing.Size(20, 20);
            this.pbSeznamSkupin.TabIndex = 8;
            this.pbSeznamSkupin.TabStop = false;
            // 
            // pbSeznamPodniku
            // 
            this.pbSeznamPodniku.Cursor = System.Windows.Forms.Cursors.Help;
            this.pbSeznamPodniku.Image = ((System.Drawing.Image)(resources.GetObject("pbSeznamPodniku.Image")));
            this.pbSeznamPodniku.Location = new System.Drawing.Point(105, 70);
            this.pbSeznamPodniku.Name = "pbSeznamPodniku";
            this.pbSeznamPodniku.Size = new System.Drawing.Size(20, 20);
            this.pbSeznamPodniku.TabIndex = 9;
            this.pbSeznamPodniku.TabStop = false;
            // 
            // Nastaveni
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(426, 493);
            this.Controls.Add(this.pbSeznamPodniku);
            this.Controls.Add(this.pbSeznamSkupin);
            this.Controls.Add(this.pbNouzovyRezim);
            this.Controls.Add(this.chbNouzovyRezim);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dgwSkupiny);
            this.Controls.Add(this.dgwPodniky);
            this.Controls.Add(this.btnSaveSetting);
            this.Name = "Nastaveni";
            this.Text = "Nastaveni";
            ((System.ComponentModel.ISupportInitialize)(this.dgwPodniky)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgwSkupiny)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbNouzovyRezim)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSeznamSkupin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSeznamPodniku)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
