namespace Gestor_de_Contenidos
{
    partial class uc_nuevo_juego
    {
        /// <summary> 
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btn_nueva_hs;
        private System.Windows.Forms.Button btn_nuevo_mo;
        private System.Windows.Forms.Button btn_nuevo_mc;
        private System.Windows.Forms.Button btn_atras;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;

        /// <summary> 
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de componentes

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_nueva_hs = new System.Windows.Forms.Button();
            this.btn_nuevo_mo = new System.Windows.Forms.Button();
            this.btn_nuevo_mc = new System.Windows.Forms.Button();
            this.btn_atras = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_nueva_hs
            // 
            this.btn_nueva_hs.Location = new System.Drawing.Point(374, 94);
            this.btn_nueva_hs.Name = "btn_nueva_hs";
            this.btn_nueva_hs.Size = new System.Drawing.Size(190, 58);
            this.btn_nueva_hs.TabIndex = 0;
            this.btn_nueva_hs.Text = "Nueva Historia Social";
            this.btn_nueva_hs.UseVisualStyleBackColor = true;
            this.btn_nueva_hs.Click += new System.EventHandler(this.btn_nueva_hs_Click);
            // 
            // btn_nuevo_mo
            // 
            this.btn_nuevo_mo.Location = new System.Drawing.Point(374, 193);
            this.btn_nuevo_mo.Name = "btn_nuevo_mo";
            this.btn_nuevo_mo.Size = new System.Drawing.Size(190, 58);
            this.btn_nuevo_mo.TabIndex = 1;
            this.btn_nuevo_mo.Text = "Nuevo Minijuego Ordenación";
            this.btn_nuevo_mo.UseVisualStyleBackColor = true;
            this.btn_nuevo_mo.Click += new System.EventHandler(this.btn_nuevo_mo_Click);
            // 
            // btn_nuevo_mc
            // 
            this.btn_nuevo_mc.Location = new System.Drawing.Point(374, 292);
            this.btn_nuevo_mc.Name = "btn_nuevo_mc";
            this.btn_nuevo_mc.Size = new System.Drawing.Size(190, 58);
            this.btn_nuevo_mc.TabIndex = 2;
            this.btn_nuevo_mc.Text = "Nuevo Minijuego Clasificación";
            this.btn_nuevo_mc.UseVisualStyleBackColor = true;
            this.btn_nuevo_mc.Click += new System.EventHandler(this.btn_nuevo_mc_Click);
            // 
            // btn_atras
            // 
            this.btn_atras.Location = new System.Drawing.Point(6, 470);
            this.btn_atras.Name = "btn_atras";
            this.btn_atras.Size = new System.Drawing.Size(112, 30);
            this.btn_atras.TabIndex = 3;
            this.btn_atras.Text = "Atrás";
            this.btn_atras.UseVisualStyleBackColor = true;
            this.btn_atras.Click += new System.EventHandler(this.btn_atras_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btn_nuevo_mc);
            this.groupBox1.Controls.Add(this.btn_atras);
            this.groupBox1.Controls.Add(this.btn_nuevo_mo);
            this.groupBox1.Controls.Add(this.btn_nueva_hs);
            this.groupBox1.Location = new System.Drawing.Point(59, 70);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(939, 506);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(396, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(147, 24);
            this.label1.TabIndex = 5;
            this.label1.Text = "NUEVO JUEGO";
            // 
            // uc_nuevo_juego
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "uc_nuevo_juego";
            this.Size = new System.Drawing.Size(1237, 932);
            this.Load += new System.EventHandler(this.uc_nuevo_juego_Load);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
