/*
 * Builds ordering and classification levels whose images are blank PNGs generated in a private
 * temp folder. It writes them with EscritorXML and loads them with CargadorXML to check copied
 * paths, positions, categories and the scaled background. Other tests cover renaming through
 * editar, the background preview on uc_nuevo_mc, and the in-memory rules for deleting categories
 * and items. Level folders go under Ordenadores/ or Clasificadores/ in Path_base with a GUID name.
 * Dispose deletes name and name-2 in both places, plus the temp folder.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Gestor_de_Contenidos;
using Xunit;

namespace GestordeContenidos.Tests
{
    /// <summary>
    /// Ordering and classification mini-games saved by EscritorXML and read back by CargadorXML,
    /// as the manager's screens and the game do, in folders named for each test.
    /// </summary>
    public class MinijuegosTests : IDisposable
    {
        /// <summary>
        /// Each test gets a folder of its own, so same-named images such as fondo.png do not clash.
        /// The folder is created in the constructor.
        /// </summary>
        private readonly string imagenes = Path.Combine(Path.GetTempPath(), "imagenes-" + Guid.NewGuid().ToString("N"));
        private readonly string nombre = "prueba-" + Guid.NewGuid().ToString("N");
        private readonly string path_base = frm_principal.getInstance().Path_base;

        public MinijuegosTests()
        {
            Directory.CreateDirectory(imagenes);
        }

        public void Dispose()
        {
            Directory.Delete(imagenes, true);
            foreach (string carpeta in new[] { "Ordenadores/", "Clasificadores/" })
                foreach (string n in new[] { nombre, nombre + "-2" })
                    if (Directory.Exists(path_base + carpeta + n)) Directory.Delete(path_base + carpeta + n, true);
        }

        /// <summary>
        /// Saves a blank bitmap of the given size as PNG and returns its path. The size matters
        /// only for backgrounds.
        /// </summary>
        private string imagen(string nombreArchivo, int ancho, int alto)
        {
            string ruta = Path.Combine(imagenes, nombreArchivo);
            using (Bitmap b = new Bitmap(ancho, alto)) b.Save(ruta, ImageFormat.Png);
            return ruta;
        }

        private NivelMJOrdenacion rutina()
        {
            // 1280x960 is larger than 640x480 in both directions, so the first test can see the
            // background shrunk on save. The ratio is the same 4:3.
            NivelMJOrdenacion nivel = new NivelMJOrdenacion { Nombre = nombre, Texto = "Por la mañana", Fondo = imagen("fondo.png", 1280, 960) };
            string[] pasos = { "Despertarse", "Ducharse", "Desayunar" };
            for (int i = 0; i < pasos.Length; i++)
            {
                ItemOrdenacion item = new ItemOrdenacion(pasos[i], "t" + i, imagen(pasos[i] + ".png", 50, 50));
                // Positions run from 1 to 3 in the order of the steps.
                item.Posicion = i + 1;
                nivel.anyadirItem(item);
            }
            return nivel;
        }

        [Fact]
        public void UnaOrdenacionSeGuardaConSusImagenesEnSuCarpeta()
        {
            Assert.True(new EscritorXML(rutina()).escribir());

            // CargadorXML takes the type as "Ordenacion", while the folder written is Ordenadores,
            // as the next line checks.
            NivelMJOrdenacion leido = (NivelMJOrdenacion)new CargadorXML("Ordenacion", nombre).carga();
            string carpeta = path_base + "Ordenadores/" + nombre + "/";
            Assert.Equal(carpeta + "fondo.png", leido.Fondo);
            // The using releases the file so Dispose can delete it. The saved background fits
            // within 640x480, so the 1280x960 source was scaled down.
            using (Image fondo = Image.FromFile(leido.Fondo))
                Assert.True(fondo.Width <= 640 && fondo.Height <= 480);
            Assert.Equal(3, leido.Items.Count);
            Assert.Equal(2, leido.buscarItem("Ducharse").Posicion);
            foreach (ItemOrdenacion item in leido.Items)
            {
                Assert.StartsWith(carpeta, item.Imagen);
                Assert.True(File.Exists(item.Imagen), item.Imagen);
            }
        }

        [Fact]
        public void EditarUnaOrdenacionLaGuardaConSuNuevoNombreSinDejarAuxiliar()
        {
            new EscritorXML(rutina()).escribir();
            NivelMJOrdenacion nivel = (NivelMJOrdenacion)new CargadorXML("Ordenacion", nombre).carga();

            nivel.Nombre = nombre + "-2";
            nivel.buscarItem("Desayunar").Texto = "Leche";
            // editar takes the old name. On success the level ends up only under the new name,
            // with no auxiliar folder left.
            Assert.True(new EscritorXML(nivel).editar(nombre));

            Assert.False(Directory.Exists(path_base + "Ordenadores/" + nombre));
            Assert.False(Directory.Exists(path_base + "Ordenadores/auxiliar"));
            NivelMJOrdenacion editado = (NivelMJOrdenacion)new CargadorXML("Ordenacion", nombre + "-2").carga();
            Assert.Equal("Leche", editado.buscarItem("Desayunar").Texto);
            Assert.True(File.Exists(editado.Fondo), editado.Fondo);
            Assert.True(File.Exists(editado.buscarItem("Desayunar").Imagen));
        }

        [Fact]
        public void EditarUnaOrdenacionConElNombreDeOtraNoTocaNingunaDeLasDos()
        {
            new EscritorXML(rutina()).escribir();
            NivelMJOrdenacion otra = rutina();
            otra.Nombre = nombre + "-2";
            new EscritorXML(otra).escribir();

            NivelMJOrdenacion nivel = (NivelMJOrdenacion)new CargadorXML("Ordenacion", nombre).carga();
            nivel.Nombre = nombre + "-2";
            // Renaming onto a name already in use fails, and both levels stay as they were. The
            // first still loads with three items, and the second keeps its index.xml.
            Assert.False(new EscritorXML(nivel).editar(nombre));

            Assert.Equal(3, ((NivelMJOrdenacion)new CargadorXML("Ordenacion", nombre).carga()).Items.Count);
            Assert.True(File.Exists(path_base + "Ordenadores/" + nombre + "-2/index.xml"));
        }

        [Fact]
        public void UnFondoTecleadoLetraALetraSoloSeMuestraCuandoLaRutaEsUnaImagen()
        {
            string ruta = imagen("fondo.png", 300, 200);
            uc_nuevo_mc pantalla = new uc_nuevo_mc();
            TextBox fondo = PacientesTests.campo<TextBox>(pantalla, "tb_fondo");
            PictureBox vista = PacientesTests.campo<PictureBox>(pantalla, "pb_imagen");

            // The text box is filled as if typed. Its first character alone names no image, so no
            // preview appears; the full path shows the picture scaled to the box's size.
            fondo.Text = ruta.Substring(0, 1);
            Assert.Null(vista.Image);
            fondo.Text = ruta;
            Assert.Equal(vista.Size, vista.Image.Size);
            File.Delete(ruta);
        }

        [Fact]
        public void UnaClasificacionSeGuardaConCadaItemEnSuCategoria()
        {
            NivelMJClasificacion nivel = new NivelMJClasificacion { Nombre = nombre, Texto = "Animales", ColorFondo = Color.Yellow.ToArgb() };
            nivel.anyadirItemCategoria(new ItemCategoria("Granja", "g", imagen("granja.png", 40, 40)));
            nivel.anyadirItemCategoria(new ItemCategoria("Mar", "m", imagen("mar.png", 40, 40)));
            foreach (string[] animal in new[] { new[] { "Vaca", "Granja" }, new[] { "Cerdo", "Granja" }, new[] { "Pez", "Mar" }, new[] { "Pulpo", "Mar" } })
            {
                ItemClasificacion item = new ItemClasificacion(animal[0], "", imagen(animal[0] + ".png", 40, 40));
                // The category is looked up in the level, so the item refers to the same
                // ItemCategoria object that the level holds.
                item.Categoria = nivel.buscarItemCategoria(animal[1]);
                nivel.anyadirItem(item);
            }

            Assert.True(new EscritorXML(nivel).escribir());

            NivelMJClasificacion leido = (NivelMJClasificacion)new CargadorXML("Clasificador", nombre).carga();
            Assert.Equal(Color.Yellow.ToArgb(), leido.ColorFondo);
            Assert.Equal(4, leido.Items.Count);
            // Same checks identity: the loader relinks each item to the loaded category, not to a
            // copy.
            Assert.Same(leido.buscarItemCategoria("Mar"), leido.buscarItem("Pulpo").Categoria);
            Assert.True(File.Exists(leido.buscarItemCategoria("Granja").Imagen));
            Assert.True(File.Exists(leido.buscarItem("Vaca").Imagen));
        }

        [Fact]
        public void BorrarUnaCategoriaPasaSusItemsALaPrimeraYNuncaBorraLaUltimaConItems()
        {
            NivelMJClasificacion nivel = new NivelMJClasificacion();
            ItemCategoria granja = new ItemCategoria("Granja", "", ""), mar = new ItemCategoria("Mar", "", "");
            nivel.anyadirItemCategoria(granja);
            nivel.anyadirItemCategoria(mar);
            ItemClasificacion pez = new ItemClasificacion("Pez", "", "");
            pez.Categoria = mar;
            nivel.anyadirItem(pez);

            // Deleting Mar succeeds and moves Pez to Granja, the first category left. Deleting
            // Granja, now the only category and holding Pez, is refused, so one category remains.
            Assert.True(nivel.borrarItemCategoria(mar));
            Assert.Same(granja, pez.Categoria);
            Assert.False(nivel.borrarItemCategoria(granja));
            Assert.Single(nivel.ItemsCategorias);
        }

        [Fact]
        public void BorrarUnItemDeUnaOrdenacionAdelantaLosQueVanDetras()
        {
            NivelMJOrdenacion nivel = rutina();
            // Removing Despertarse at position 1 moves Ducharse from 2 to 1 and Desayunar from 3
            // to 2. buscarItem(int) finds an item by position.
            nivel.borrarItem(nivel.buscarItem("Despertarse"));
            Assert.Equal(1, nivel.buscarItem("Ducharse").Posicion);
            Assert.Equal("Desayunar", nivel.buscarItem(2).Nombre);
        }
    }
}
