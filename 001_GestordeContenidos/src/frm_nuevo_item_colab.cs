using System;
using System.Drawing;
using System.Windows.Forms;

namespace Gestor_de_Contenidos
{
    /// <summary>
    /// Dialog for an item of a collaboration: a name, its image, the phrase that asks for it, and
    /// the image of what is built once it is handed over.
    /// </summary>
    public class frm_nuevo_item_colab : frm_nueva_eleccion_unica
    {
        private TextBox tb_imagen_construida;

        public frm_nuevo_item_colab()
        {
            this.Text = "Nuevo Item";
            label3.Text = "Frase:";
            tb_imagen_construida = new TextBox();
            tb_imagen_construida.Enabled = false;
            int fila = anyadirFila("Imagen construida:", tb_imagen_construida);
            Button btn_buscar_construida = new Button();
            btn_buscar_construida.Image = global::Gestor_de_Contenidos.Properties.Resources._16__Search_;
            btn_buscar_construida.Location = new Point(tb_imagen.Right + 18, fila - 2);
            btn_buscar_construida.Size = new Size(40, tb_imagen.Height + 4);
            btn_buscar_construida.Click += new EventHandler(btn_buscar_construida_Click);
            this.Controls.Add(btn_buscar_construida);
            this.FormClosing += new FormClosingEventHandler(frm_nuevo_item_colab_FormClosing);
        }

        private void btn_buscar_construida_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
                tb_imagen_construida.Text = openFileDialog1.FileName;
        }

        /// <summary>
        /// The built image is required as well as the other fields.
        /// </summary>
        private void frm_nuevo_item_colab_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK && tb_imagen_construida.Text.Equals(""))
            {
                lbl_rellena.Visible = true;
                e.Cancel = true;
            }
        }

        public new ItemColaboracion getItem()
        {
            ItemEleccion item = base.getItem();
            return item == null ? null : new ItemColaboracion(item.Nombre, item.Imagen, tb_imagen_construida.Text, item.Texto);
        }

        public void setItem(ItemColaboracion item)
        {
            base.setItem(new ItemEleccion(item.Nombre, item.FrasePedir, item.Imagen));
            tb_imagen_construida.Text = item.ImagenConstruida;
        }
    }
}
