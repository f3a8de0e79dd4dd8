namespace PelvoDor
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbPodnik;
        private System.Windows.Forms.Button btnNastaveni;
        private System.Windows.Forms.Button btnNacist;
        private System.Windows.Forms.Button btnZpracovat;
        private System.Windows.Forms.Button btnVysledky;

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
            this.label1 = new System.Windows.Forms.Label();
            this.cbPodnik = new System.Windows.Forms.ComboBox();
            this.btnNastaveni = new System.Windows.Forms.Button();
            this.btnNacist = new System.Windows.Forms.Button();
            this.btnZpracovat = new System.Windows.Forms.Button();
            this.btnVysledky = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "Podnik";
            // 
            // cbPodnik
            // 
            this.cbPodnik.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPodnik.Location = new System.Drawing.Point(82, 15);
            this.cbPodnik.Name = "cbPodnik";
            this.cbPodnik.Size = new System.Drawing.Size(190, 21);
            this.cbPodnik.TabIndex = 1;
            this.cbPodnik.SelectedIndexChanged += new System.EventHandler(this.CbPodnikSelectedIndexChanged);
            // 
            // btnNastaveni
            // 
            this.btnNastaveni.Location = new System.Drawing.Point(16, 52);
            this.btnNastaveni.Name = "btnNastaveni";
            this.btnNastaveni.Size = new System.Drawing.Size(256, 34);
            this.btnNastaveni.TabIndex = 2;
            this.btnNastaveni.Text = "Nastavení";
            this.btnNastaveni.UseVisualStyleBackColor = true;
            this.btnNastaveni.Click += new System.EventHandler(this.BtnNastaveniClick);
            // 
            // btnNacist
            // 
            this.btnNacist.Location = new System.Drawing.Point(16, 96);
            this.btnNacist.Name = "btnNacist";
            this.btnNacist.Size = new System.Drawing.Size(256, 34);
            this.btnNacist.TabIndex = 3;
            this.btnNacist.Text = "Načíst měření";
            this.btnNacist.UseVisualStyleBackColor = true;
            this.btnNacist.Click += new System.EventHandler(this.BtnNacistClick);
            // 
            // btnZpracovat
            // 
            this.btnZpracovat.Location = new System.Drawing.Point(16, 140);
            this.btnZpracovat.Name = "btnZpracovat";
            this.btnZpracovat.Size = new System.Drawing.Size(256, 34);
            this.btnZpracovat.TabIndex = 4;
            this.btnZpracovat.Text = "Zpracovat";
            this.btnZpracovat.UseVisualStyleBackColor = true;
            this.btnZpracovat.Click += new System.EventHandler(this.BtnZpracovatClick);
            // 
            // btnVysledky
            // 
            this.btnVysledky.Location = new System.Drawing.Point(16, 184);
            this.btnVysledky.Name = "btnVysledky";
            this.btnVysledky.Size = new System.Drawing.Size(256, 34);
            this.btnVysledky.TabIndex = 5;
            this.btnVysledky.Text = "Výsledky";
            this.btnVysledky.UseVisualStyleBackColor = true;
            this.btnVysledky.Click += new System.EventHandler(this.BtnVysledkyClick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(288, 234);
            this.Controls.Add(this.btnVysledky);
            this.Controls.Add(this.btnZpracovat);
            this.Controls.Add(this.btnNacist);
            this.Controls.Add(this.btnNastaveni);
            this.Controls.Add(this.cbPodnik);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Text = "Hodnocení jatečných těl prasat";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
