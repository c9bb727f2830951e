/*
 * Checks the manager's data folder and the rules of the level classes. Ordering positions close up
 * on delete and repeated names are refused. The correct single choice moves on when it is deleted.
 * A story followed by a single-choice, an ordering and a classification level survives escribirXML
 * and CargadorHistoriaXML. The assembly attribute below makes every test in the assembly run one
 * after another.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Gestor_de_Contenidos;
using Xunit;

// The tests share the manager's one main window and its story tree, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GestordeContenidos.Tests
{
    /// <summary>
    /// The manager's start and the rules of the level classes it writes stories with.
    /// </summary>
    public class ModeloTests
    {
        [Fact]
        public void ElGestorUsaLaCarpetaDeDatosDelJuegoConSusCuatroSubcarpetas()
        {
            string path_base = frm_principal.getInstance().Path_base;

            // Path_base is the root of the temp folder's drive plus AutgameContenido/ with a
            // forward slash, so C:\ gives C:\AutgameContenido/. Every subfolder is expected to
            // exist once the instance is got.
            Assert.Equal(Path.GetPathRoot(Path.GetTempPath()) + "AutgameContenido/", path_base);
            foreach (string sub in new[] { "Historias", "Ordenadores", "Clasificadores", "Pacientes" })
                Assert.True(Directory.Exists(path_base + sub), sub);
        }

        [Fact]
        public void BorrarUnItemDeOrdenacionAdelantaLosQueVanDetras()
        {
            NivelOrdenacion nivel = new NivelOrdenacion();
            for (int i = 1; i <= 4; i++)
            {
                ItemOrdenacion item = new ItemOrdenacion("item" + i, "", "");
                item.Posicion = i;
                Assert.True(nivel.anyadirItem(item));
            }
            // Names are unique within the level, so a second item2 is refused whatever its
            // position.
            Assert.False(nivel.anyadirItem(new ItemOrdenacion("item2", "", "")));

            // Deleting item2 at position 2 leaves 1, 3, 4, which are renumbered to 1, 2, 3, so
            // item4 moves to position 3.
            nivel.borrarItem(nivel.buscarItem("item2"));

            Assert.Equal(new[] { 1, 2, 3 }, nivel.Items.ConvertAll(i => i.Posicion).ToArray());
            Assert.Equal("item4", nivel.buscarItem(3).Nombre);
        }

        [Fact]
        public void LaPrimeraEleccionEsLaCorrectaYAlBorrarlaPasaALaSiguiente()
        {
            NivelEleccionUnica nivel = new NivelEleccionUnica();
            ItemEleccion a = new ItemEleccion("a", "", ""), b = new ItemEleccion("b", "", "");
            nivel.anyadirEleccion(a);
            nivel.anyadirEleccion(b);
            // With no choice marked, the first one added is taken as correct.
            Assert.Same(a, nivel.ItemCorrecto);

            nivel.eliminarEleccion(a);

            Assert.Same(b, nivel.ItemCorrecto);
        }

        [Fact]
        public void UnaHistoriaEscritaSeLeeEnteraConCargadorHistoriaXML()
        {
            string titulo = "prueba-" + Guid.NewGuid().ToString("N");
            string imagen = Path.GetTempFileName();
            try
            {
                NivelHistoriaSocial hs = new NivelHistoriaSocial { Nombre = titulo, Texto = "Al colegio" };
                NivelEleccionUnica eu = new NivelEleccionUnica { Nombre = "Elegir", Texto = "t", ColorFondo = -256, NivelAnterior = hs };
                eu.anyadirEleccion(new ItemEleccion("Mochila", "m", imagen));
                eu.anyadirEleccion(new ItemEleccion("Pelota", "p", imagen));
                // The second choice is set as correct, so the round trip proves a non-first choice
                // is kept.
                eu.ItemCorrecto = eu.buscarEleccion("Pelota");
                NivelOrdenacion ord = new NivelOrdenacion { Nombre = "Ordenar", Texto = "t", Fondo = imagen, NivelAnterior = eu };
                ItemOrdenacion io = new ItemOrdenacion("Vestirse", "v", imagen);
                io.Posicion = 1;
                ord.anyadirItem(io);
                NivelClasificacion clas = new NivelClasificacion { Nombre = "Clasificar", Texto = "t", ColorFondo = -65536, NivelAnterior = ord };
                ItemCategoria cat = new ItemCategoria("Ropa", "r", imagen);
                clas.anyadirItemCategoria(cat);
                ItemClasificacion ic = new ItemClasificacion("Camisa", "c", imagen);
                ic.Categoria = cat;
                clas.anyadirItem(ic);
                hs.SiguienteNivel = eu; eu.SiguienteNivel = ord; ord.SiguienteNivel = clas;

                // Here the story is written straight from its root level rather than through
                // frm_guardar_hs, and the loader finds it by title alone.
                hs.escribirXML(false);
                CargadorHistoriaXML cargador = new CargadorHistoriaXML(titulo);
                NivelHistoriaSocial leida = (NivelHistoriaSocial)cargador.cargar();

                NivelEleccionUnica eu2 = (NivelEleccionUnica)leida.SiguienteNivel;
                Assert.Equal("Pelota", eu2.ItemCorrecto.Nombre);
                Assert.Equal(-256, eu2.ColorFondo);
                NivelOrdenacion ord2 = (NivelOrdenacion)eu2.SiguienteNivel;
                // Each level's folder nests under the one before it. The story root's folder is
                // the title itself, so Elegir sits directly in it.
                string carpetaOrd = frm_principal.getInstance().Path_base + "Historias/" + titulo + "/Elegir/Ordenar/";
                Assert.Equal(carpetaOrd + Path.GetFileName(imagen), ord2.Fondo);
                Assert.True(File.Exists(ord2.Fondo));
                Assert.Equal(1, ord2.buscarItem("Vestirse").Posicion);
                NivelClasificacion clas2 = (NivelClasificacion)ord2.SiguienteNivel;
                Assert.Same(clas2.buscarItemCategoria("Ropa"), clas2.buscarItem("Camisa").Categoria);
                // One dictionary entry per level: story, Elegir, Ordenar and Clasificar.
                Assert.Equal(4, cargador.Diccionario.Count);
            }
            finally
            {
                // Cleanup runs even when an assertion fails, removing the temp image and the story
                // folder.
                File.Delete(imagen);
                string carpeta = frm_principal.getInstance().Path_base + "Historias/" + titulo;
                if (Directory.Exists(carpeta)) Directory.Delete(carpeta, true);
            }
        }
    }
}
