/*
 * Builds a social story in memory, puts it in the main window's story dictionary, saves it with
 * frm_guardar_hs and reads it back with CargadorHistoriaXML to check where each level and copied
 * image lands. The frm_principal singleton, its dictionary and its edition flag are shared by
 * every test. Dispose resets them and removes both the title folder and the title-2 folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using Gestor_de_Contenidos;
using Xunit;

namespace GestordeContenidos.Tests
{
    /// <summary>
    /// A story with a free choice saved by frm_guardar_hs, read back by CargadorHistoriaXML, and
    /// saved again as an edit under a new title, as "Finalizar Historia Social" and "Editar" do.
    /// </summary>
    public class HistoriasTests : IDisposable
    {
        private readonly frm_principal principal = frm_principal.getInstance();
        private readonly string titulo = "historia-" + Guid.NewGuid().ToString("N");
        /// <summary>
        /// An empty file made by GetTempFileName. Every image in the story points at it, and the
        /// tests check only where its copies go.
        /// </summary>
        private readonly string imagen = Path.GetTempFileName();

        /// <summary>
        /// Clearing the edition flag keeps the next test's save from being taken as an edit.
        /// Directory.Exists is false for a plain file, so the hang test deletes its own blocking
        /// file.
        /// </summary>
        public void Dispose()
        {
            File.Delete(imagen);
            principal.EsEdicionHistoria = false;
            principal.Dic_historia.Clear();
            foreach (string t in new[] { titulo, titulo + "-2" })
                if (Directory.Exists(principal.Path_base + "Historias/" + t)) Directory.Delete(principal.Path_base + "Historias/" + t, true);
        }

        /// <summary>
        /// Story, then an explanation, then a free choice between going by bus (a collaboration)
        /// or walking (an explanation).
        /// </summary>
        private NivelHistoriaSocial historia()
        {
            NivelHistoriaSocial hs = new NivelHistoriaSocial { Nombre = titulo, Texto = "Al cole" };
            NivelExplicacion salir = new NivelExplicacion { Nombre = "Salir", Texto = "Salimos", ColorFondo = -16711936, NivelAnterior = hs };
            NivelEleccionLibre como = new NivelEleccionLibre { Nombre = "Como", Texto = "Como vamos", Fondo = imagen, NivelAnterior = salir };
            NivelColaboracion bus = new NivelColaboracion { Nombre = "Bus", Texto = "En bus", ColorFondo = -256, NivelAnterior = como };
            ItemColaboracion billete = new ItemColaboracion("Billete", imagen, imagen, "Dame el billete");
            billete.Posicion = 1;
            bus.anyadirItem(billete);
            NivelExplicacion andando = new NivelExplicacion { Nombre = "Andando", Texto = "A pie", ColorFondo = -256, NivelAnterior = como };
            // Each branch holds its own next level, with como as its NivelAnterior. Como gets no
            // SiguienteNivel, so the tree forks only here.
            como.anyadirEleccion(new ItemEleccionLibre("En bus", "b", imagen, bus));
            como.anyadirEleccion(new ItemEleccionLibre("A pie", "p", imagen, andando));
            hs.SiguienteNivel = salir;
            salir.SiguienteNivel = como;
            // frm_guardar_hs takes no arguments, so the story reaches it through the main window's
            // dictionary. The dictionary is emptied first and then filled under a fresh node.
            principal.Dic_historia.Clear();
            principal.Dic_historia.Add(new TreeNode(), hs);
            return hs;
        }

        /// <summary>
        /// Walks from the story to Salir to Como. The loader is handed out so a test can count or
        /// reuse its dictionary.
        /// </summary>
        private NivelEleccionLibre leer(string nombre, out CargadorHistoriaXML cargador)
        {
            cargador = new CargadorHistoriaXML(nombre);
            NivelHistoriaSocial hs = (NivelHistoriaSocial)cargador.cargar();
            Assert.Equal(nombre, hs.Nombre);
            return (NivelEleccionLibre)hs.SiguienteNivel.SiguienteNivel;
        }

        [Fact]
        public void UnaHistoriaSinSitioParaSuCarpetaFallaEnVezDeQuedarseColgada()
        {
            historia();
            string ocupado = principal.Path_base + "Historias/" + titulo;
            // An empty file at the exact path of the story's folder, so the save cannot create
            // that folder.
            File.WriteAllText(ocupado, "");
            try
            {
                // A ten-second wait on a task makes a hang fail the test instead of blocking the
                // run. Record.Exception returns the thrown exception rather than letting it
                // escape.
                Task<Exception> guardado = Task.Run(() => Record.Exception(() => new frm_guardar_hs().guardar()));
                Assert.True(guardado.Wait(10000));
                Assert.IsAssignableFrom<IOException>(guardado.Result);
            }
            finally
            {
                File.Delete(ocupado);
            }
        }

        [Fact]
        public void UnaHistoriaConEleccionLibreSeGuardaConCadaRamaEnSuCarpeta()
        {
            historia();
            principal.EsEdicionHistoria = false;
            new frm_guardar_hs().guardar();

            CargadorHistoriaXML cargador;
            NivelEleccionLibre como = leer(titulo, out cargador);
            // Each level gets a folder named after it, nested under its predecessor's folder, and
            // the copied image keeps its file name.
            string carpeta = principal.Path_base + "Historias/" + titulo + "/Salir/Como/";
            Assert.Equal(carpeta + Path.GetFileName(imagen), como.Fondo);
            Assert.Equal(2, como.Elecciones.Count);
            NivelColaboracion bus = (NivelColaboracion)como.buscarEleccion("En bus").SiguienteNivel;
            Assert.Same(como, bus.NivelAnterior);
            ItemColaboracion billete = bus.buscarItem("Billete");
            Assert.Equal("Dame el billete", billete.FrasePedir);
            Assert.True(File.Exists(billete.ImagenConstruida));
            Assert.StartsWith(carpeta + "Bus/", billete.Imagen);
            Assert.IsType<NivelExplicacion>(como.buscarEleccion("A pie").SiguienteNivel);
            // One entry per loaded level: story, Salir, Como, Bus and Andando.
            Assert.Equal(5, cargador.Diccionario.Count);
        }

        [Fact]
        public void EditarUnaHistoriaLaGuardaConSuNuevoTituloSinDejarAuxiliar()
        {
            historia();
            new frm_guardar_hs().guardar();
            CargadorHistoriaXML cargador;
            leer(titulo, out cargador);
            // The loaded tree replaces the built one, keyed by the loader's own tree nodes, and
            // the root is found by type.
            principal.Dic_historia.Clear();
            NivelHistoriaSocial hs = null;
            foreach (KeyValuePair<TreeNode, Nivel> par in cargador.Diccionario)
            {
                principal.Dic_historia.Add(par.Key, par.Value);
                if (par.Value is NivelHistoriaSocial) hs = (NivelHistoriaSocial)par.Value;
            }
            // The flag and the old title make the next save an edit of the story saved as titulo.
            principal.EsEdicionHistoria = true;
            principal.Nombre_histora_antes_edicion = titulo;

            hs.Nombre = titulo + "-2";
            hs.SiguienteNivel.Texto = "Salimos de casa";
            new frm_guardar_hs().guardar();

            // The old folder is gone, yet the images checked below exist under the new title, so
            // the files behind the loaded paths were carried over.
            Assert.False(Directory.Exists(principal.Path_base + "Historias/" + titulo));
            Assert.False(Directory.Exists(principal.Path_base + "Historias/auxiliar"));
            NivelEleccionLibre como = leer(titulo + "-2", out cargador);
            Assert.Equal("Salimos de casa", como.NivelAnterior.Texto);
            Assert.True(File.Exists(como.Fondo), como.Fondo);
            Assert.StartsWith(principal.Path_base + "Historias/" + titulo + "-2/", como.Fondo);
            Assert.True(File.Exists(((NivelColaboracion)como.buscarEleccion("En bus").SiguienteNivel).buscarItem("Billete").Imagen));
        }
    }
}
