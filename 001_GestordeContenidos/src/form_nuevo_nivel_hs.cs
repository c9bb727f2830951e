/*
 * Modal dialog that collects a level's name, description, type and background, and builds the
 * matching Nivel subclass when accepted. Load fills the type list with six labels and prepares the
 * color preview. The two radio buttons decide whether the image controls or the color controls are
 * active. Aceptar checks the fields, creates the object and closes with OK, after which the caller
 * reads it through getNivel. setNombreNivel, called before showing, fixes the name in advance.
 */
namespace Gestor_de_Contenidos {
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Linq;
	using System.Windows.Forms;

	public class form_nuevo_nivel_hs : Form {
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox tb_nombre;
		private System.Windows.Forms.TextBox tb_descripcion;
		private System.Windows.Forms.ComboBox cb_tipos_nivel;
		private System.Windows.Forms.Button btn_selecciona_color;
		private System.Windows.Forms.Button btn_buscar_imagen;
		private System.Windows.Forms.TextBox tb_fondo;
		private System.Windows.Forms.Button btn_cancelar;
		private System.Windows.Forms.Button btn_aceptar;
		private System.Windows.Forms.ColorDialog colorDialog1;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.PictureBox pb_color;
		private System.Windows.Forms.PictureBox pb_imagen;
		private System.Windows.Forms.RadioButton rb_color;
		private System.Windows.Forms.RadioButton rb_fondo;

		/// <summary>
		/// Stays null until Aceptar passes validation, so after Cancel getNivel returns null.
		/// </summary>
		private Nivel nivel;

		protected override void Dispose(bool disposing) {
			if ( disposing && (components != null) ) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Initial state matches rb_fondo being checked: the color button is disabled and pb_color
		/// hidden. tb_fondo is disabled, so a path only arrives through the file dialog.
		/// </summary>
		private void InitializeComponent() {
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.tb_nombre = new System.Windows.Forms.TextBox();
			this.tb_descripcion = new System.Windows.Forms.TextBox();
			this.cb_tipos_nivel = new System.Windows.Forms.ComboBox();
			this.btn_selecciona_color = new System.Windows.Forms.Button();
			this.tb_fondo = new System.Windows.Forms.TextBox();
			this.btn_cancelar = new System.Windows.Forms.Button();
			this.btn_aceptar = new System.Windows.Forms.Button();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.pb_color = new System.Windows.Forms.PictureBox();
			this.pb_imagen = new System.Windows.Forms.PictureBox();
			this.rb_color = new System.Windows.Forms.RadioButton();
			this.rb_fondo = new System.Windows.Forms.RadioButton();
			this.btn_buscar_imagen = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pb_color)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pb_imagen)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(53, 48);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Nombre nivel:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(53, 87);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(91, 13);
			this.label2.TabIndex = 1;
			this.label2.Text = "Descripción nivel:";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(53, 325);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(56, 13);
			this.label4.TabIndex = 3;
			this.label4.Text = "Tipo nivel:";
			// 
			// tb_nombre
			// 
			this.tb_nombre.Location = new System.Drawing.Point(165, 45);
			this.tb_nombre.Name = "tb_nombre";
			this.tb_nombre.Size = new System.Drawing.Size(226, 20);
			this.tb_nombre.TabIndex = 1;
			this.tb_nombre.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_nombre_KeyPress);
			// 
			// tb_descripcion
			// 
			this.tb_descripcion.Location = new System.Drawing.Point(165, 87);
			this.tb_descripcion.Multiline = true;
			this.tb_descripcion.Name = "tb_descripcion";
			this.tb_descripcion.Size = new System.Drawing.Size(436, 60);
			this.tb_descripcion.TabIndex = 2;
			// 
			// cb_tipos_nivel
			// 
			this.cb_tipos_nivel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_tipos_nivel.FormattingEnabled = true;
			this.cb_tipos_nivel.Location = new System.Drawing.Point(165, 322);
			this.cb_tipos_nivel.Name = "cb_tipos_nivel";
			this.cb_tipos_nivel.Size = new System.Drawing.Size(182, 21);
			this.cb_tipos_nivel.TabIndex = 6;
			// 
			// btn_selecciona_color
			// 
			this.btn_selecciona_color.Enabled = false;
			this.btn_selecciona_color.Image = Gestor_de_Contenidos.Properties.Resources._16__Select_color_;
			this.btn_selecciona_color.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.btn_selecciona_color.Location = new System.Drawing.Point(115, 89);
			this.btn_selecciona_color.Name = "btn_selecciona_color";
			this.btn_selecciona_color.Size = new System.Drawing.Size(120, 23);
			this.btn_selecciona_color.TabIndex = 5;
			this.btn_selecciona_color.Text = "Selecciona Color";
			this.btn_selecciona_color.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btn_selecciona_color.UseVisualStyleBackColor = true;
			this.btn_selecciona_color.Click += new System.EventHandler(this.btn_selecciona_color_Click);
			// 
			// tb_fondo
			// 
			this.tb_fondo.Enabled = false;
			this.tb_fondo.Location = new System.Drawing.Point(168, 45);
			this.tb_fondo.Name = "tb_fondo";
			this.tb_fondo.Size = new System.Drawing.Size(226, 20);
			this.tb_fondo.TabIndex = 90;
			this.tb_fondo.TabStop = false;
			this.tb_fondo.TextChanged += new System.EventHandler(this.tb_fondo_TextChanged);
			// 
			// btn_cancelar
			// 
			this.btn_cancelar.Location = new System.Drawing.Point(50, 375);
			this.btn_cancelar.Name = "btn_cancelar";
			this.btn_cancelar.Size = new System.Drawing.Size(75, 23);
			this.btn_cancelar.TabIndex = 8;
			this.btn_cancelar.Text = "Cancelar";
			this.btn_cancelar.UseVisualStyleBackColor = true;
			this.btn_cancelar.Click += new System.EventHandler(this.btn_cancelar_Click);
			// 
			// btn_aceptar
			// 
			this.btn_aceptar.Location = new System.Drawing.Point(526, 375);
			this.btn_aceptar.Name = "btn_aceptar";
			this.btn_aceptar.Size = new System.Drawing.Size(75, 23);
			this.btn_aceptar.TabIndex = 7;
			this.btn_aceptar.Text = "Aceptar";
			this.btn_aceptar.UseVisualStyleBackColor = true;
			this.btn_aceptar.Click += new System.EventHandler(this.btn_aceptar_Click);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			this.openFileDialog1.Filter = "Imagen JPG|*.jpg|Imagen PNG|*.png";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.pb_color);
			this.groupBox1.Controls.Add(this.pb_imagen);
			this.groupBox1.Controls.Add(this.rb_color);
			this.groupBox1.Controls.Add(this.rb_fondo);
			this.groupBox1.Controls.Add(this.tb_fondo);
			this.groupBox1.Controls.Add(this.btn_buscar_imagen);
			this.groupBox1.Controls.Add(this.btn_selecciona_color);
			this.groupBox1.Location = new System.Drawing.Point(50, 174);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(551, 130);
			this.groupBox1.TabIndex = 23;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Fondo Nivel";
			// 
			// pb_color
			// 
			this.pb_color.Location = new System.Drawing.Point(241, 89);
			this.pb_color.Name = "pb_color";
			this.pb_color.Size = new System.Drawing.Size(153, 23);
			this.pb_color.TabIndex = 24;
			this.pb_color.TabStop = false;
			this.pb_color.Visible = false;
			// 
			// pb_imagen
			// 
			this.pb_imagen.Location = new System.Drawing.Point(428, 33);
			this.pb_imagen.Name = "pb_imagen";
			this.pb_imagen.Size = new System.Drawing.Size(100, 79);
			this.pb_imagen.TabIndex = 23;
			this.pb_imagen.TabStop = false;
			// 
			// rb_color
			// 
			this.rb_color.AutoSize = true;
			this.rb_color.Location = new System.Drawing.Point(9, 89);
			this.rb_color.Name = "rb_color";
			this.rb_color.Size = new System.Drawing.Size(49, 17);
			this.rb_color.TabIndex = 4;
			this.rb_color.Text = "Color";
			this.rb_color.UseVisualStyleBackColor = true;
			// 
			// rb_fondo
			// 
			this.rb_fondo.AutoSize = true;
			this.rb_fondo.Checked = true;
			this.rb_fondo.Location = new System.Drawing.Point(9, 45);
			this.rb_fondo.Name = "rb_fondo";
			this.rb_fondo.Size = new System.Drawing.Size(60, 17);
			this.rb_fondo.TabIndex = 15;
			this.rb_fondo.TabStop = true;
			this.rb_fondo.Text = "Imagen";
			this.rb_fondo.UseVisualStyleBackColor = true;
			this.rb_fondo.CheckedChanged += new System.EventHandler(this.rb_fondo_CheckedChanged);
			// 
			// btn_buscar_imagen
			// 
			this.btn_buscar_imagen.Image = Gestor_de_Contenidos.Properties.Resources._16__Search_;
			this.btn_buscar_imagen.Location = new System.Drawing.Point(115, 45);
			this.btn_buscar_imagen.Name = "btn_buscar_imagen";
			this.btn_buscar_imagen.Size = new System.Drawing.Size(31, 23);
			this.btn_buscar_imagen.TabIndex = 3;
			this.btn_buscar_imagen.UseVisualStyleBackColor = true;
			this.btn_buscar_imagen.Click += new System.EventHandler(this.btn_buscar_imagen_Click);
			// 
			// form_nuevo_nivel_hs
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(653, 410);
			this.Controls.Add(this.btn_aceptar);
			this.Controls.Add(this.btn_cancelar);
			this.Controls.Add(this.cb_tipos_nivel);
			this.Controls.Add(this.tb_descripcion);
			this.Controls.Add(this.tb_nombre);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.groupBox1);
			this.Name = "form_nuevo_nivel_hs";
			this.Text = "Nuevo Nivel Historia Social";
			this.Load += new System.EventHandler(this.form_nuevo_nivel_hs_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pb_color)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pb_imagen)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Nothing is added to this container here, so it stays null and Dispose skips it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public form_nuevo_nivel_hs() {
			InitializeComponent();
		}

		private void btn_cancelar_Click(object sender, EventArgs e) {
			// Cancel tells the caller that no level was built.
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void btn_buscar_imagen_Click(object sender, EventArgs e) {
			// Setting the text raises tb_fondo_TextChanged, which refreshes the preview; a
			// cancelled dialog leaves the old path.
			if ( openFileDialog1.ShowDialog() == DialogResult.OK )
				tb_fondo.Text = openFileDialog1.FileName;
		}

		private void btn_selecciona_color_Click(object sender, EventArgs e) {
			if ( colorDialog1.ShowDialog() == DialogResult.OK )
				pb_color.BackColor = colorDialog1.Color;
		}

		private void form_nuevo_nivel_hs_Load(object sender, EventArgs e) {
			cb_tipos_nivel.Items.Add("Nivel Explicación");
			cb_tipos_nivel.Items.Add("Nivel Elección Única");
			cb_tipos_nivel.Items.Add("Nivel Elección Libre");
			cb_tipos_nivel.Items.Add("Nivel Ordenación");
			cb_tipos_nivel.Items.Add("Nivel Clasificación");
			cb_tipos_nivel.Items.Add("Nivel Colaboración");
			// With this default, choosing Color without opening the color dialog stores White,
			// whose ToArgb is -1.
			pb_color.BackColor = Color.White;
			pb_color.Visible = false;
			rb_color.Select();
		}

		private void btn_aceptar_Click(object sender, EventArgs e) {
			
			// Comprobar los campos
			if ( tb_nombre.Text.Equals("") || tb_descripcion.Text.Equals("") || cb_tipos_nivel.SelectedItem == null ||
				cb_tipos_nivel.SelectedItem.ToString().Equals("") || ( tb_fondo.Text.Equals("") && rb_fondo.Checked ) ) {
				// An image path is required only in image mode; color mode always has a value in
				// pb_color.
				MessageBox.Show("Rellena todos los campos", "Información Incompleta", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			} else {

				// Set before the switch so that Close at the end returns OK to the caller.
				this.DialogResult = DialogResult.OK;

				// Each case must match a Load string exactly; any other text falls to default,
				// leaving nivel null although the result is OK.
				switch ( cb_tipos_nivel.SelectedItem.ToString() ) {
					case "Nivel Explicación":
						nivel = new NivelExplicacion();
						if ( rb_color.Checked ) {
							nivel.Fondo = "";
							// Color mode clears Fondo and stores the ARGB integer, while image
							// mode stores the path and sets ColorFondo to 0.
							nivel.ColorFondo = pb_color.BackColor.ToArgb();
						} else {
							nivel.Fondo = tb_fondo.Text;
							nivel.ColorFondo = 0;
						}
						nivel.Nombre = tb_nombre.Text;
						nivel.Texto = tb_descripcion.Text;
						break;

					case "Nivel Elección Única":
						nivel = new NivelEleccionUnica();
						if ( rb_color.Checked ) {
							nivel.Fondo = "";
							nivel.ColorFondo = pb_color.BackColor.ToArgb();
						} else {
							nivel.Fondo = tb_fondo.Text;
							nivel.ColorFondo = 0;
						}
						nivel.Nombre = tb_nombre.Text;
						nivel.Texto = tb_descripcion.Text;
						break;

					case "Nivel Elección Libre":
						nivel = new NivelEleccionLibre();
						if ( rb_color.Checked ) {
							nivel.Fondo = "";
							nivel.ColorFondo = pb_color.BackColor.ToArgb();
						} else {
							nivel.Fondo = tb_fondo.Text;
							nivel.ColorFondo = 0;
						}
						nivel.Nombre = tb_nombre.Text;
						nivel.Texto = tb_descripcion.Text;
						break;

					case "Nivel Ordenación":
						nivel = new NivelOrdenacion();
						if ( rb_color.Checked ) {
							nivel.Fondo = "";
							nivel.ColorFondo = pb_color.BackColor.ToArgb();
						} else {
							nivel.Fondo = tb_fondo.Text;
							nivel.ColorFondo = 0;
						}
						nivel.Nombre = tb_nombre.Text;
						nivel.Texto = tb_descripcion.Text;
						break;

					case "Nivel Clasificación":
						nivel = new NivelClasificacion();
						if ( rb_color.Checked ) {
							nivel.Fondo = "";
							nivel.ColorFondo = pb_color.BackColor.ToArgb();
						} else {
							nivel.Fondo = tb_fondo.Text;
							nivel.ColorFondo = 0;
						}
						nivel.Nombre = tb_nombre.Text;
						nivel.Texto = tb_descripcion.Text;
						break;

					case "Nivel Colaboración":
						nivel = new NivelColaboracion();
						if ( rb_color.Checked ) {
							nivel.Fondo = "";
							nivel.ColorFondo = pb_color.BackColor.ToArgb();
						} else {
							nivel.Fondo = tb_fondo.Text;
							nivel.ColorFondo = 0;
						}
						nivel.Nombre = tb_nombre.Text;
						nivel.Texto = tb_descripcion.Text;
						break;

					default:
						break;
				}

				this.Close();
			}
		}

		/// <summary>
		/// Meaningful only after the dialog has closed with OK.
		/// </summary>
		public Nivel getNivel() {
			return nivel;
		}

		private void tb_fondo_TextChanged(object sender, EventArgs e) {
			// An empty path hides the preview instead of loading a thumbnail.
			if ( tb_fondo.Text.Equals("") )
				pb_imagen.Visible = false;
			else {
				pb_imagen.Visible = true;
				// The preview is a thumbnail the size of pb_imagen (100x79). A path that is not a
				// readable image leaves it as it was.
				EscritorXML.cargarMiniatura(pb_imagen, tb_fondo.Text);
			}
				
		}

		private void rb_fondo_CheckedChanged(object sender, EventArgs e) {
			// Exactly one background source stays editable. A path left in tb_fondo is ignored in
			// color mode, because Aceptar branches on rb_color.Checked.
			if ( rb_fondo.Checked ) {
				pb_imagen.Visible = true;
				btn_buscar_imagen.Enabled = true;

				pb_color.Visible = false;
				btn_selecciona_color.Enabled = false;
			} else {
				pb_imagen.Visible = false;
				btn_buscar_imagen.Enabled = false;

				pb_color.Visible = true;
				btn_selecciona_color.Enabled = true;
			}
		}

		/// <summary>
		/// Call after construction and before showing the dialog. The box is then disabled, and the
		/// KeyPress filter does not apply to text set here.
		/// </summary>
		public void setNombreNivel(String p) {
			tb_nombre.Text = p;
			tb_nombre.Enabled = false;
		}

		private void tb_nombre_KeyPress(object sender, KeyPressEventArgs e) {
			// Letters, digits, separators such as space, and control keys such as Backspace pass
			// through. Any other key press is marked handled and discarded.
			if ( Char.IsLetter(e.KeyChar) )
				e.Handled = false;
			else if ( Char.IsControl(e.KeyChar) )
				e.Handled = false;
			else if ( Char.IsSeparator(e.KeyChar) )
				e.Handled = false;
			else if ( Char.IsNumber(e.KeyChar) )
				e.Handled = false;
			else
				e.Handled = true;
		}
	}
}
