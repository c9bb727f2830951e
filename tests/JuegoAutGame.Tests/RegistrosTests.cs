/*
 * Tests reading a social story from nested folders and writing the log files for patient 0. The
 * constructor redirects path_base as in the start-up tests, turns logging on, and selects patient
 * index 0. Dispose restores the path and turns logging back on, because one test switches it off.
 * Each log test first calls crearFicheroRegistro to get the file's path. It then passes that path
 * to every registrar call and reads the result back with XmlDocument, checking element order and
 * attributes.
 */
using System;
using System.Globalization;
using System.IO;
using System.Xml;
using Juego_AutGame;
using Xunit;

namespace JuegoAutGame.Tests
{
    /// <summary>
    /// What the game plays and what it leaves for the manager: a story read from the manager's
    /// folders, and the logs of a mini-game and a story in the patient's folder.
    /// </summary>
    [Collection("Principal")]
    public class RegistrosTests : IDisposable
    {
        private readonly string carpeta;
        private readonly string path_base_original;

        public RegistrosTests()
        {
            CultureInfo.CurrentCulture = new CultureInfo("es-ES");
            Principal.getInstance();
            path_base_original = Principal.path_base;
            carpeta = Path.Combine(Path.GetTempPath(), "autgame-" + Guid.NewGuid().ToString("N")) + "/";
            // Only Pacientes is created here, and the patient's own folder is left out; the last
            // test checks that it stays absent when logging is off.
            Directory.CreateDirectory(carpeta + "Pacientes");
            Principal.path_base = carpeta;
            Principal.REGISTRO_ACTIVADO = true;
            Principal.indice_paciente = 0;
        }

        public void Dispose()
        {
            Principal.path_base = path_base_original;
            // Set back to true rather than to a saved value.
            Principal.REGISTRO_ACTIVADO = true;
            Directory.Delete(carpeta, true);
        }

        private void nivel(string ruta, string xml)
        {
            // Creates every folder along the nested path, so each level's index.xml can sit inside
            // its parent level's folder.
            Directory.CreateDirectory(carpeta + ruta);
            File.WriteAllText(carpeta + ruta + "/index.xml", xml);
        }

        [Fact]
        public void UnaHistoriaSeCargaDeSuCarpetaAunqueSuTituloSeaOtro()
        {
            // The folder name differs from the title "Ir al colegio", so the test shows the story
            // is found by its folder, not by its title.
            string hs = "Historias/ir-al-cole";
            nivel(hs, "<nivel tipo=\"historia\" nombre=\"Ir al colegio\" texto=\"Un dia\"/>");
            // Each choice's rutaSiguiente is an absolute path built from carpeta and points at its
            // own child folder, which holds an explanation level.
            nivel(hs + "/Como", "<nivel tipo=\"eleccion libre\" nombre=\"Como\" texto=\"t\" tipo_fondo=\"color\" fondo=\"-256\"><items>" +
                "<eleccion nombre=\"Bus\" imagen=\"/x/b.png\" texto=\"b\" rutaSiguiente=\"" + carpeta + hs + "/Como/Bus/\"/>" +
                "<eleccion nombre=\"Andando\" imagen=\"/x/a.png\" texto=\"a\" rutaSiguiente=\"" + carpeta + hs + "/Como/Andando/\"/></items></nivel>");
            nivel(hs + "/Como/Bus", "<nivel tipo=\"explicacion\" nombre=\"Bus\" texto=\"En bus\" tipo_fondo=\"color\" fondo=\"-256\"/>");
            nivel(hs + "/Como/Andando", "<nivel tipo=\"explicacion\" nombre=\"Andando\" texto=\"A pie\" tipo_fondo=\"color\" fondo=\"-256\"/>");

            NivelHistoriaSocial historia = (NivelHistoriaSocial)new CargadorHistoriaXML("ir-al-cole").cargar();

            Assert.Equal("Ir al colegio", historia.Nombre);
            // The story's first level is expected to be the free-choice level found in the Como
            // subfolder.
            NivelEleccionLibre como = (NivelEleccionLibre)historia.SiguienteNivel;
            // The type is a display name, accent included.
            Assert.Equal("Elección Libre", como.getTipo());
            Assert.Equal(2, como.Elecciones.Count);
            // The choice is found by name, so the assertion does not depend on the order of the
            // choices; the following of rutaSiguiente is checked through the child level's text.
            Assert.Equal("A pie", como.Elecciones.Find(e => e.Nombre == "Andando").SiguienteNivel.Texto);
        }

        [Fact]
        public void UnMinijuegoDejaSuRegistroEnLaCarpetaDelPacienteConSusAciertosYFallos()
        {
            NivelMJOrdenacion rutina = new NivelMJOrdenacion { Nombre = "Rutina" };

            // Creates the log file for this level in the patient's folder and returns its path,
            // which every later record call must receive.
            string ruta = Principal.getInstance().crearFicheroRegistro(rutina);
            // The two arrays are matched by position: attribute name, then its value.
            rutina.RegistrarMJ(new[] { "tiempo", "tipo", "mano", "itemJuego" }, new[] { "1200", "fallo", "Mano Derecha", "Ducha" }, ruta);
            rutina.RegistrarMJ(new[] { "tiempo", "tipo", "mano", "itemJuego" }, new[] { "2400", "acierto", "Mano Izquierda", "Cama" }, ruta);

            // The folder is Pacientes/ followed by indice_paciente, here 0.
            Assert.Equal(carpeta + "Pacientes/0/", Path.GetDirectoryName(ruta) + "/");
            // Split on '-', the file name's second part is a dotted date and its third is
            // hour.minutes, e.g. "25.3.2015" and "9.05".
            string[] partes = Path.GetFileName(ruta).Split('-');
            Assert.Matches(@"^\d{1,2}\.\d{1,2}\.\d{4}$", partes[1]);
            Assert.Matches(@"^\d{1,2}\.\d{2}$", partes[2]);
            // The name continues with the level's full type name, a hyphen, and the level's name.
            Assert.Contains("Juego_AutGame.NivelMJOrdenacion-Rutina.xml", ruta);
            XmlDocument doc = new XmlDocument();
            doc.Load(ruta);
            Assert.Equal("Rutina", doc.DocumentElement.GetAttribute("nombre"));
            XmlNodeList registros = doc.GetElementsByTagName("registro");
            // Each RegistrarMJ call adds one registro element, in call order.
            Assert.Equal(2, registros.Count);
            Assert.Equal("fallo", ((XmlElement)registros[0]).GetAttribute("tipo"));
            Assert.Equal("Cama", ((XmlElement)registros[1]).GetAttribute("itemJuego"));
        }

        [Fact]
        public void LosRegistrosDeUnaHistoriaVanBajoSuNivel()
        {
            NivelHistoriaSocial historia = new NivelHistoriaSocial { Nombre = "Ir al colegio" };
            NivelExplicacion llegada = new NivelExplicacion { Nombre = "Llegada" };
            NivelEleccionUnica mochila = new NivelEleccionUnica { Nombre = "Mochila" };

            // A story gets a single log file, and the records of all its levels go into it.
            string ruta = Principal.getInstance().crearFicheroRegistro(historia);
            // Each level first gets its own nivel element, which its later records go under.
            llegada.registrarNivelHS(llegada, ruta);
            mochila.registrarNivelHS(mochila, ruta);
            // The level's name and type are passed so that the record lands under the matching
            // nivel element.
            llegada.RegistrarHS(new[] { "tiempo", "tipo", "mano" }, new[] { "900", "tocar flecha", "Mano Derecha" }, ruta, "Llegada", llegada.getTipo());
            mochila.RegistrarHS(new[] { "tiempo", "tipo", "mano", "eleccionSeleccionada" }, new[] { "1500", "acierto", "Mano Derecha", "Libros" }, ruta, "Mochila", mochila.getTipo());

            XmlDocument doc = new XmlDocument();
            doc.Load(ruta);
            XmlNodeList niveles = doc.GetElementsByTagName("nivel");
            // In document order, the second nivel element is Mochila's.
            Assert.Equal("Elección Única", ((XmlElement)niveles[1]).GetAttribute("tipo_nivel"));
            Assert.Equal("Libros", ((XmlElement)((XmlElement)niveles[1]).GetElementsByTagName("registro")[0]).GetAttribute("eleccionSeleccionada"));
            // Llegada holds exactly one record, so Mochila's record did not land under it.
            Assert.Single(((XmlElement)niveles[0]).GetElementsByTagName("registro"));
        }

        [Fact]
        public void SinRegistroActivadoNoSeEscribeNada()
        {
            Principal.REGISTRO_ACTIVADO = false;

            // With logging off, an empty path is returned and the patient's folder is not created.
            Assert.Equal("", Principal.getInstance().crearFicheroRegistro(new NivelMJOrdenacion { Nombre = "Rutina" }));
            Assert.False(Directory.Exists(carpeta + "Pacientes/0"));
        }
    }
}
