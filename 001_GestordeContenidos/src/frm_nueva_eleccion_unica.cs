/*
 * A dialog that collects a name, a text and an image path, and builds an ItemEleccion from them
 * when Guardar is pressed with all three fields filled. The image box is disabled, so the search
 * button and setItem are the only ways its path gets set; each change to that path shows or hides
 * the preview. The caller shows the dialog, checks for DialogResult.OK and then reads the result
 * with getItem. setItem can be called first to pre-fill the fields from an existing item.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Gestor_de_Contenidos
{
    public partial class frm_nueva_eleccion_unica : Form
    {
        /*
         * ATRIBUTOS
         */

        // ITEM
        ItemEleccion item;

        // BOOLEAN
        bool esEdicion;

        /*
         *  CONTRUCTOR
         */
        public frm_nueva_eleccion_unica()
        {
            InitializeComponent();
        }
        #region botones


        private void btn_buscar_imagen_Click(object sender, EventArgs e)
        {
            // Only an OK result copies the path, so cancelling the file dialog keeps the previous
            // image.
            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                tb_imagen.Text = openFileDialog1.FileName;
            }
        }

        private void btn_cancelar_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        private void btn_guardar_Click(object sender, EventArgs e)
        {
            // Text made only of spaces still counts as filled. On a miss the hint label appears,
            // the dialog stays open and item is left as it was.
            if (tb_imagen.Text.Equals("") || tb_text.Text.Equals("") || tb_nombre.Text.Equals(""))
                lbl_rellena.Visible = true;
            else
            {
                // A new object is built even when setItem supplied one, so after an edit getItem
                // returns this fresh item, not the one passed in.
                item = new ItemEleccion(tb_nombre.Text, tb_text.Text, tb_imagen.Text);
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
        }
        
        /*
         * GETTERS Y SETTERS
         */
        public ItemEleccion getItem()
        {
            // null until Guardar succeeds or setItem is called.
            return item;
        }

        public void setItem(ItemEleccion it)
        {
            item = it;
            // When the path differs from the current one, setting it raises tb_imagen_TextChanged,
            // so the preview loads as well.
            tb_imagen.Text = it.Imagen;
            tb_nombre.Text = it.Nombre;
            tb_text.Text = it.Texto;
        }

        /// <summary>
        /// Adds a labelled row under the image's, laid out like it, and returns its top; the item
        /// dialogs that ask for one more field use it.
        /// </summary>
        protected int anyadirFila(string etiqueta, Control control)
        {
            // The gap between the text and image boxes is repeated below the image box. With the
            // designer values 91 and 130, the row is 130 + 39 = 169. The row depends only on those
            // two boxes, so each call returns the same top.
            int fila = tb_imagen.Top + (tb_imagen.Top - tb_text.Top);
            Label lbl_fila = new Label();
            lbl_fila.AutoSize = true;
            lbl_fila.Location = new Point(label3.Left, fila);
            lbl_fila.Text = etiqueta;
            // The control takes the image box's left edge and width; its height is left unchanged.
            control.Location = new Point(tb_imagen.Left, fila);
            control.Width = tb_imagen.Width;
            this.Controls.Add(lbl_fila);
            this.Controls.Add(control);
            return fila;
        }
        #endregion

        #region eventos

        private void tb_imagen_TextChanged(object sender, EventArgs e)
        {
            // An empty path hides the preview and skips loading a thumbnail.
            if (tb_imagen.Text.Equals(""))
                pb_imagen.Visible = false;
            else
            {
                pb_imagen.Visible = true;
                // The preview is a thumbnail of exactly the picture box size, 100x79, whatever the
                // original aspect ratio.
                EscritorXML.cargarMiniatura(pb_imagen, tb_imagen.Text);
            }
        }

        #endregion

    }
}
