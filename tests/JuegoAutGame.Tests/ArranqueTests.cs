/*
 * Tests the game's start-up loading against XML files that each test writes into its own temporary
 * folder. The constructor points the shared static Principal.path_base at that folder, so every
 * later load reads from it. Each test writes the index.xml files it needs with escribir, loads a
 * patient or a mini-game level, and checks the parsed values. Dispose puts the saved path back and
 * deletes the folder. Tests in the "Principal" collection do not run in parallel, which matters
 * because they all change the same static path.
 */
using System;
using System.Globalization;
using System.IO;
using Juego_AutGame;
using Xunit;

namespace JuegoAutGame.Tests
{
    /// <summary>
    /// The game's start: its data folder, the patients of the start screen and the mini-games of
    /// its menu, read from files the tests write into a folder of their own.
    /// </summary>
    [Collection("Principal")]
    public class ArranqueTests : IDisposable
    {
        /// <summary>
        /// Ends with "/" so that paths can be built by plain concatenation, e.g. carpeta +
        /// "Pacientes/1/index.xml".
        /// </summary>
        private readonly string carpeta;
        /// <summary>
        /// Restored in Dispose and checked by the first test, which must see the game's own folder
        /// rather than the temporary one.
        /// </summary>
        private readonly string path_base_original;

        public ArranqueTests()
        {
            // Fixes the culture so that parsing which depends on the current culture, such as the
            // patient's date, gives the same result on every machine.
            CultureInfo.CurrentCulture = new CultureInfo("es-ES");
            // Runs before path_base is read, so the saved value is whatever start-up leaves there.
            Principal.getInstance();
            path_base_original = Principal.path_base;
            // The "N" format gives 32 hex digits with no hyphens, so each test instance gets a
            // fresh, unique folder name.
            carpeta = Path.Combine(Path.GetTempPath(), "autgame-" + Guid.NewGuid().ToString("N")) + "/";
            Directory.CreateDirectory(carpeta);
            Principal.path_base = carpeta;
        }

        public void Dispose()
        {
            Principal.path_base = path_base_original;
            // The recursive delete also removes every subfolder and file the test wrote.
            Directory.Delete(carpeta, true);
        }

        private void escribir(string ruta, string xml)
        {
            // File.WriteAllText does not create missing folders, so the parent folders of the
            // nested path are made first.
            Directory.CreateDirectory(Path.GetDirectoryName(carpeta + ruta));
            File.WriteAllText(carpeta + ruta, xml);
        }

        [Fact]
        public void LaCarpetaDeDatosEstaEnLaRaizConSusCuatroSubcarpetas()
        {
            // Expects the data folder at the root of the drive that holds the temp path, e.g.
            // "C:\" + "AutgameContenido/" on Windows.
            Assert.Equal(Path.GetPathRoot(Path.GetTempPath()) + "AutgameContenido/", path_base_original);
            foreach (string sub in new[] { "Historias", "Ordenadores", "Clasificadores", "Pacientes" })
                Assert.True(Directory.Exists(path_base_original + sub), sub);
        }

        [Fact]
        public void UnPacienteSeLeeDeSuCarpetaConSuFechaDiaMesAnyo()
        {
            // The date is written day/month/year, so the expected value is 25 March 2015.
            escribir("Pacientes/1/index.xml", "<paciente id=\"1\" nombre=\"Ana\" apellidos=\"Ruiz\" fecha=\"25/03/2015\"/>");

            Paciente ana = Principal.getInstance().cargarPacienteXML("1");

            Assert.Equal("Ana", ana.Nombre);
            Assert.Equal("Ruiz", ana.Apellidos);
            Assert.Equal(1, ana.Id);
            Assert.Equal(new DateTime(2015, 3, 25), ana.Fecha_nacimiento);
        }

        [Fact]
        public void UnaCarpetaDePacienteSinIndiceLanza()
        {
            // The patient folder exists but has no index.xml, and any exception type satisfies the
            // test.
            Directory.CreateDirectory(carpeta + "Pacientes/2");
            Assert.ThrowsAny<Exception>(() => Principal.getInstance().cargarPacienteXML("2"));
        }

        [Fact]
        public void UnMinijuegoDeOrdenacionSeCargaDeSuCarpeta()
        {
            escribir("Ordenadores/Rutina/index.xml",
                "<nivel nombre=\"Rutina\" texto=\"Por la manana\" tipo_fondo=\"color\" fondo=\"-16776961\"><items>" +
                "<item nombre=\"Ducha\" imagen=\"/x/ducha.png\" texto=\"t1\" posicion=\"2\"/>" +
                "<item nombre=\"Cama\" imagen=\"/x/cama.png\" texto=\"t2\" posicion=\"1\"/></items></nivel>");

            // The type "Ordenacion" is expected to read from the Ordenadores folder.
            NivelMJOrdenacion nivel = (NivelMJOrdenacion)new CargadorXML("Ordenacion", "Rutina").carga();

            Assert.Equal("Rutina", nivel.Nombre);
            Assert.False(nivel.tieneImagenFondo());
            Assert.Equal(-16776961, nivel.ColorFondo);
            Assert.Equal(2, nivel.Items.Count);
            // Cama is listed second but has posicion 1, so the position comes from the attribute,
            // not from the order in the file.
            Assert.Equal(1, nivel.buscarItem("Cama").Posicion);
        }

        [Fact]
        public void UnMinijuegoDeClasificacionEnlazaCadaItemConSuCategoria()
        {
            escribir("Clasificadores/Animales/index.xml",
                "<nivel nombre=\"Animales\" texto=\"t\" tipo_fondo=\"imagen\" fondo=\"/x/f.png\"><clasificadores>" +
                "<clasificador nombre=\"Granja\" imagen=\"/x/g.png\" texto=\"\"/><clasificador nombre=\"Mar\" imagen=\"/x/m.png\" texto=\"\"/>" +
                "</clasificadores><items><item nombre=\"Pez\" imagen=\"/x/p.png\" texto=\"\" categoria=\"Mar\"/></items></nivel>");

            // The type "Clasificador" is expected to read from the Clasificadores folder.
            NivelMJClasificacion nivel = (NivelMJClasificacion)new CargadorXML("Clasificador", "Animales").carga();

            Assert.Equal("/x/f.png", nivel.Fondo);
            // Assert.Same requires the item's category to be the same object held in the level's
            // category list, not a separate copy with the same name.
            Assert.Same(nivel.buscarItemCategoria("Mar"), nivel.buscarItem("Pez").Categoria);
        }
    }
}
