/*
 * Writes a level to disk as a folder holding index.xml and copies of its images: ordering levels
 * go under "Ordenadores/" and classification levels under "Clasificadores/", below the base path
 * from frm_principal. escribir names the folder after the level and writes straight into it.
 * editar writes into a sibling "auxiliar" folder, deletes the folder under the old name, then
 * renames "auxiliar" to the current name, so its XML already points at the final folder. The path
 * fields and esEdicion are set by these two entry points and read by the private writers.
 * moverImagen, ResizeImage and nombreArchivo copy and name each image the XML refers to.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace Gestor_de_Contenidos
{
    public class EscritorXML
    {
        /// <summary>
        /// The level being written; its runtime type picks the writer, which casts it.
        /// </summary>
        private Nivel nivel;
        /// <summary>
        /// Folder that escribir writes into; during an edit, the folder under the old name that
        /// gets deleted.
        /// </summary>
        private String path_original;
        /// <summary>
        /// Folder under the level's current name; an edit records image paths under it because
        /// "auxiliar" is renamed to it last.
        /// </summary>
        private String path_nuevo;
        /// <summary>
        /// Staging folder that an edit writes into before the rename.
        /// </summary>
        private String path_auxiliar;
        /// <summary>
        /// Sends the writers to path_auxiliar and path_nuevo instead of path_original; set only by
        /// editar.
        /// </summary>
        private bool esEdicion;

        public Nivel Nivel
        {
            get { return nivel; }
            set { nivel = value; }
        }

        public EscritorXML(Nivel nivel)
        {
            this.nivel = nivel;
            this.esEdicion = false;
		}
    
        /// <summary>
        /// Writes the level into the "auxiliar" folder, deletes the folder under nombre_anterior,
        /// then moves "auxiliar" to the folder for the current name. Returns false, writing
        /// nothing, for level types other than ordering or classification and when another level
        /// already has the new name; also false when the old folder cannot be deleted.
        /// </summary>
        public bool editar(String nombre_anterior) {
            esEdicion = true;

            // Compares exact runtime types, so a subclass of either level type takes the false
            // branch; each test builds a throwaway instance only to read its type.
            if(nivel.GetType().Equals((new NivelMJOrdenacion()).GetType()))
                return editarMJOrdenacion(nombre_anterior);
            else if(nivel.GetType().Equals((new NivelMJClasificacion()).GetType()))
                return editarMJClasificacion(nombre_anterior);
            else 
                return false;
        }

        /// <summary>
        /// Builds path_original from Path_base, the type folder and the level name, then writes
        /// there. Returns the writer's result, or false for any other level type; exceptions from
        /// creating the folder or the XML file are not caught here.
        /// </summary>
        public bool escribir()
        {
            if(nivel.GetType().Equals((new NivelMJOrdenacion()).GetType()))
            {
                path_original = frm_principal.getInstance().Path_base + "Ordenadores/" + nivel.Nombre;
                return escribirMJOrdenacion();
            }
            else if(nivel.GetType().Equals((new NivelMJClasificacion()).GetType()))
            {
                path_original = frm_principal.getInstance().Path_base + "Clasificadores/" + nivel.Nombre;
                return escribirMJClasificacion();
            }
            else
                return false;
        }

        /// <summary>
        /// Writes the level's attributes, then a clasificadores list of categories, then an items
        /// list. Each image path in the XML is also the destination of a moverImagen call, except
        /// in an edit, where the XML gets path_nuevo and the file goes to path_auxiliar.
        /// </summary>
        private bool escribirMJClasificacion()
        {
            String path;

            if(!esEdicion)
                path = path_original;
            else
                path = path_auxiliar;

            NivelMJClasificacion nivelCasteado = (NivelMJClasificacion)nivel;
            // CreateDirectory does nothing when the folder exists, and XmlTextWriter truncates an
            // existing index.xml, so writing again replaces the index in place.
            Directory.CreateDirectory(path);


            XmlTextWriter xmlW = new XmlTextWriter(path + "/index.xml", System.Text.Encoding.UTF8);
            xmlW.WriteStartDocument(false);
            xmlW.Formatting = Formatting.Indented;

            xmlW.WriteStartElement("nivel");
            xmlW.WriteAttributeString("nombre", nivelCasteado.Nombre);
            xmlW.WriteAttributeString("texto", nivelCasteado.Texto);

            // tipo_fondo tells which kind of value fondo holds: an image path, or the ColorFondo
            // value as text.
            if(!esEdicion)
            {
                if (nivelCasteado.tieneImagenFondo())
                {
                    xmlW.WriteAttributeString("tipo_fondo", "imagen");
                    xmlW.WriteAttributeString("fondo", path_original + "/" + nombreArchivo(nivelCasteado.Fondo));
                    moverImagen(nivelCasteado.Fondo, path_original + "/" + nombreArchivo(nivelCasteado.Fondo));
                }
                else
                {
                    xmlW.WriteAttributeString("tipo_fondo", "color");
                    xmlW.WriteAttributeString("fondo", nivelCasteado.ColorFondo.ToString());
                }
            }
            else
            {
                if (nivelCasteado.tieneImagenFondo())
                {
                    xmlW.WriteAttributeString("tipo_fondo", "imagen");
                    // The XML and the file disagree on the folder only until editar moves
                    // "auxiliar" to path_nuevo.
                    xmlW.WriteAttributeString("fondo", path_nuevo + "/" + nombreArchivo(nivelCasteado.Fondo));
                    moverImagen(nivelCasteado.Fondo, path_auxiliar + "/" + nombreArchivo(nivelCasteado.Fondo));
                }
                else
                {
                    xmlW.WriteAttributeString("tipo_fondo", "color");
                    xmlW.WriteAttributeString("fondo", nivelCasteado.ColorFondo.ToString());
                }
            }

            xmlW.WriteStartElement("clasificadores");
            foreach(ItemCategoria iCATemp in nivelCasteado.ItemsCategorias)
            {
                xmlW.WriteStartElement("clasificador");
                xmlW.WriteAttributeString("nombre", iCATemp.Nombre);
                if(!esEdicion)
                {
                    // Example: a new level named Animales with an image at C:\fotos\gato.png
                    // records and copies it as Path_base + "Clasificadores/Animales/gato.png".
                    xmlW.WriteAttributeString("imagen", path_original + "/" + nombreArchivo(iCATemp.Imagen));
                    moverImagen(iCATemp.Imagen, path_original + "/" + nombreArchivo(iCATemp.Imagen));
                }
                else
                {
                    xmlW.WriteAttributeString("imagen", path_nuevo + "/" + nombreArchivo(iCATemp.Imagen));
                    moverImagen(iCATemp.Imagen, path_auxiliar + "/" + nombreArchivo(iCATemp.Imagen));
                }
                xmlW.WriteAttributeString("texto", iCATemp.Texto);
                xmlW.WriteEndElement();
            }

            xmlW.WriteEndElement();

            xmlW.WriteStartElement("items");
            foreach (ItemClasificacion iTemp in nivelCasteado.Items)
            {
                xmlW.WriteStartElement("item");
                xmlW.WriteAttributeString("nombre", iTemp.Nombre);
                if (!esEdicion)
                {
                    xmlW.WriteAttributeString("imagen", path_original + "/" + nombreArchivo(iTemp.Imagen));
                    moverImagen(iTemp.Imagen, path_original + "/" + nombreArchivo(iTemp.Imagen));
                }
                else
                {
                    xmlW.WriteAttributeString("imagen", path_nuevo + "/" + nombreArchivo(iTemp.Imagen));
                    moverImagen(iTemp.Imagen, path_auxiliar + "/" + nombreArchivo(iTemp.Imagen));
                }
                xmlW.WriteAttributeString("texto", iTemp.Texto);
                // The item refers to its category only by Nombre, the same value written as a
                // clasificador's nombre above.
                xmlW.WriteAttributeString("categoria", iTemp.Categoria.Nombre);
                xmlW.WriteEndElement();
            }
            xmlW.WriteEndElement();
            xmlW.WriteEndElement();
            // Closing releases index.xml, so editar can then delete or move the folder.
            xmlW.Flush();
            xmlW.Close();

            return true;
        }

        /// <summary>
        /// Same layout as the classification writer without the categories list; each item also
        /// carries its Posicion as text.
        /// </summary>
        private bool escribirMJOrdenacion()
        {
            String path;

            if(!esEdicion)
                path = path_original;
            else
                path = path_auxiliar;

            NivelMJOrdenacion nivelCasteado = (NivelMJOrdenacion)nivel;
            Directory.CreateDirectory(path);


            XmlTextWriter xmlW = new XmlTextWriter(path + "/index.xml", System.Text.Encoding.UTF8);
            xmlW.WriteStartDocument(false);
            xmlW.Formatting = Formatting.Indented;

            xmlW.WriteStartElement("nivel");
            xmlW.WriteAttributeString("nombre", nivelCasteado.Nombre);
            xmlW.WriteAttributeString("texto", nivelCasteado.Texto);

            if(!esEdicion)
            {
                if (nivelCasteado.tieneImagenFondo())
                {
                    xmlW.WriteAttributeString("tipo_fondo", "imagen");
                    xmlW.WriteAttributeString("fondo", path_original + "/" + nombreArchivo(nivelCasteado.Fondo));
                    moverImagen(nivelCasteado.Fondo, path_original + "/" + nombreArchivo(nivelCasteado.Fondo));
                }
                else
                {
                    xmlW.WriteAttributeString("tipo_fondo", "color");
                    xmlW.WriteAttributeString("fondo", nivelCasteado.ColorFondo.ToString());
                }
            }
            else
            {
                if (nivelCasteado.tieneImagenFondo())
                {
                    xmlW.WriteAttributeString("tipo_fondo", "imagen");
                    xmlW.WriteAttributeString("fondo", path_nuevo + "/" + nombreArchivo(nivelCasteado.Fondo));
                    moverImagen(nivelCasteado.Fondo, path_auxiliar + "/" + nombreArchivo(nivelCasteado.Fondo));
                }
                else
                {
                    xmlW.WriteAttributeString("tipo_fondo", "color");
                    xmlW.WriteAttributeString("fondo", nivelCasteado.ColorFondo.ToString());
                }
            }

            xmlW.WriteStartElement("items");
            foreach(ItemOrdenacion iTemp in nivelCasteado.Items)
            {
                xmlW.WriteStartElement("item");
                xmlW.WriteAttributeString("nombre", iTemp.Nombre);
                if (!esEdicion)
                {
                    xmlW.WriteAttributeString("imagen", path_original + "/" + nombreArchivo(iTemp.Imagen));
                    moverImagen(iTemp.Imagen, path_original + "/" + nombreArchivo(iTemp.Imagen));
                }
                else
                {
                    xmlW.WriteAttributeString("imagen", path_nuevo + "/" + nombreArchivo(iTemp.Imagen));
                    moverImagen(iTemp.Imagen, path_auxiliar + "/" + nombreArchivo(iTemp.Imagen));
                }
                xmlW.WriteAttributeString("texto", iTemp.Texto);
                xmlW.WriteAttributeString("posicion", iTemp.Posicion.ToString());
                xmlW.WriteEndElement();
            }
            xmlW.WriteEndElement();
            xmlW.WriteEndElement();
            xmlW.Flush();
            xmlW.Close();

            return true;
        }

        /// <summary>
        /// Copies an image to destino, or saves a shrunk copy when it is taller than 480 or wider
        /// than 640. A failure, such as an unreadable file, is told to the user: the image is not
        /// written, while the XML still names it.
        /// </summary>
        private void moverImagen(String fuente, String destino)
        {
            System.Drawing.Image imagenTemp;
	
	        try
	        {
		        imagenTemp = System.Drawing.Image.FromFile(fuente);
		        // Only images taller than 480 or wider than 640 go through ResizeImage; smaller
		        // ones are copied byte for byte, replacing any file at destino.
		        if(imagenTemp.Height > 480 || imagenTemp.Width > 640)
		        {
                    System.Drawing.Bitmap imgRedimensiondada = ResizeImage(fuente, 640, 480);
			        // ResizeImage returns a new Bitmap owned by this method, so it is disposed
			        // once saved.
			        imgRedimensiondada.Save(destino);
                    imgRedimensiondada.Dispose();
		        }
		        else
		        {
			        // Released before File.Copy, since Image.FromFile keeps the source file locked
			        // while the image is alive.
			        imagenTemp.Dispose();
			        System.IO.File.Copy(fuente, destino, true);
		        }
		        imagenTemp.Dispose();
	        }
	        catch(Exception ex)
	        {
                MessageBox.Show("No se ha podido copiar la imagen " + fuente, "Error copiando imagen", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows in caja a thumbnail of the image at ruta, sized to the box, and frees the one it
        /// showed before. The file is released at once. A path that is missing or is not an image
        /// leaves the box as it was.
        /// </summary>
        public static void cargarMiniatura(PictureBox caja, String ruta)
        {
            try
            {
                using (System.Drawing.Image imagen = System.Drawing.Image.FromFile(ruta))
                {
                    // The old image is held until the new thumbnail is assigned, so the box never
                    // shows a disposed image.
                    System.Drawing.Image anterior = caja.Image;
                    // GetThumbnailImage stretches to exactly the box size, ignoring the aspect
                    // ratio; the thumbnail is a separate image, so disposing imagen afterwards
                    // does not affect it.
                    caja.Image = imagen.GetThumbnailImage(caja.Width, caja.Height, null, IntPtr.Zero);
                    if (anterior != null) anterior.Dispose();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Returns a new Bitmap the caller must dispose. Portrait or square images (ratio &lt;= 1)
        /// are limited only by maxWidth, landscape ones only by maxHeight, and an image that passes
        /// its check is redrawn at its own size. With 640 and 480: 1280x720 has ratio 1.78, so
        /// height becomes 480 and width round(480 * 1.78) = 853; 800x1000 has ratio 0.8, giving
        /// 640x800; 500x600 stays 500x600.
        /// </summary>
        public static System.Drawing.Bitmap ResizeImage(string filename, int maxWidth, int maxHeight)
        {
	        using (var image = System.Drawing.Image.FromFile(filename))
	        {
		        var newWidth = image.Width;
		        var newHeight = image.Height;

		        // To preserve the aspect ratio
		        var ratio = (double)image.Width / (double)image.Height;

		        if (ratio <= 1d && image.Width > maxWidth)
		        {
			        newWidth = maxWidth;
			        newHeight = (int)Math.Round(newWidth / ratio);
		        }
		        else if (ratio > 1d && image.Height > maxHeight)
		        {
			        newHeight = maxHeight;
			        newWidth = (int)Math.Round(newHeight * ratio);
		        }

		        var newImage = new System.Drawing.Bitmap(newWidth, newHeight);
		        using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(newImage))
		        {
			        graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;
			        graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
			        graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
			        graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
			        graphics.DrawImage(image, 0, 0, newImage.Width, newImage.Height);
			
			        return newImage;
		        }
	        }
        }

        /// <summary>
        /// Returns the text after the last separator, or the whole string when there is none.
        /// </summary>
        private String nombreArchivo(String p)
        {                               
            String r = p; 
	        // Splits on both separators, so "C:\img\fondo.jpg" and "img/fondo.jpg" both give
	        // "fondo.jpg"; a path ending in a separator gives an empty string.
	        String[] tokens = r.Split('\\', '/');
	        String nombre = tokens[tokens.Length - 1];

	        return nombre;
        }

        /// <summary>
        /// Example: renaming level A to B writes into Clasificadores/auxiliar, deletes
        /// Clasificadores/A, then moves auxiliar to Clasificadores/B. esEdicion is already true, so
        /// the writer uses these paths.
        /// </summary>
        private bool editarMJClasificacion(String nombre_anterior) 
        {
            NivelMJClasificacion nivelCasteado = (NivelMJClasificacion)nivel;

            path_nuevo = frm_principal.getInstance().Path_base + "Clasificadores/" + nivelCasteado.Nombre;
            path_auxiliar = frm_principal.getInstance().Path_base + "Clasificadores/auxiliar";
            path_original = frm_principal.getInstance().Path_base + "Clasificadores/" + nombre_anterior;

            // A name already used by another level is refused before anything is written.
            if (!path_nuevo.Equals(path_original) && Directory.Exists(path_nuevo))
                return false;
            escribirMJClasificacion();
            // Retries while the old folder is still there, since deletion can fail while files in
            // it are in use; after ten tries the edit is given up and the level stays in
            // "auxiliar". When the name is unchanged, path_original equals path_nuevo, so deleting
            // it first lets the move succeed.
            int intentos = 0;
            do
            {
                try
                {
                    Directory.Delete(path_original, true);
                }
                catch(Exception euex){}
            }while(Directory.Exists(path_original) && ++intentos < 10);
            if (Directory.Exists(path_original))
                return false;
            Directory.Move(path_auxiliar, path_nuevo);

            return true;
        }

        /// <summary>
        /// Same steps as editarMJClasificacion, under Ordenadores and with the ordering writer.
        /// </summary>
        private bool editarMJOrdenacion(String nombre_anterior)
        {
            NivelMJOrdenacion nivelCasteado = (NivelMJOrdenacion)nivel;

            path_nuevo = frm_principal.getInstance().Path_base + "Ordenadores/" + nivelCasteado.Nombre;
            path_auxiliar = frm_principal.getInstance().Path_base + "Ordenadores/auxiliar";
            path_original = frm_principal.getInstance().Path_base + "Ordenadores/" + nombre_anterior;

            // Refuses a rename onto an existing folder, which would also make the final
            // Directory.Move fail.
            if (!path_nuevo.Equals(path_original) && Directory.Exists(path_nuevo))
                return false;
            escribirMJOrdenacion();
            // Up to ten delete attempts; exceptions are swallowed, so a locked file only causes
            // another try.
            int intentos = 0;
            do
            {
                try
                {
                    Directory.Delete(path_original, true);
                }
                catch (Exception euex) { }
            } while (Directory.Exists(path_original) && ++intentos < 10);
            if (Directory.Exists(path_original))
                return false;
            Directory.Move(path_auxiliar, path_nuevo);

            return true;
        }
    }
}
