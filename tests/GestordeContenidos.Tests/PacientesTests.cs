/*
 * Tests patients and the game's result logs. A patient is saved with guardarXML and read back
 * through uc_pacientes. Id assignment and the new-patient dialog are driven through their private
 * members, reached by llamar and campo, which MinijuegosTests also uses. Log files are written by
 * hand into the patient's folder, loaded by the three private loaders of uc_ver_resultados and
 * counted by the viewer forms. Each test instance uses a random Id whose Pacientes folder Dispose
 * deletes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Gestor_de_Contenidos;
using Xunit;

namespace GestordeContenidos.Tests
{
    /// <summary>
    /// Patients saved and read back by the patients screen, and the game's logs of a patient read
    /// by the results screen and counted by its viewers. The screens' own private steps are
    /// reached by reflection; every test works on a patient Id of its own.
    /// </summary>
    public class PacientesTests : IDisposable
    {
        /// <summary>
        /// Random.Next excludes the upper bound, so the Id runs from 100000 to 899999.
        /// </summary>
        private readonly int id = new Random().Next(100000, 900000);
        private readonly string carpeta;

        public PacientesTests()
        {
            // Sets Spanish culture on the thread that builds the test, so culture-dependent date
            // text puts the day before the month.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES");
            carpeta = frm_principal.getInstance().Path_base + "Pacientes/" + id + "/";
        }

        public void Dispose()
        {
            if (Directory.Exists(carpeta)) Directory.Delete(carpeta, true);
        }

        /// <summary>
        /// Finds a non-public instance method by name and runs it. A wrong name gives a null
        /// MethodInfo and so a NullReferenceException. An exception from the method itself arrives
        /// wrapped in TargetInvocationException.
        /// </summary>
        internal static object llamar(object objeto, string metodo, params object[] argumentos)
        {
            return objeto.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(objeto, argumentos);
        }

        /// <summary>
        /// Reads a non-public instance field by name and casts it; for int fields the cast unboxes.
        /// </summary>
        internal static T campo<T>(object objeto, string nombre)
        {
            return (T)objeto.GetType().GetField(nombre, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objeto);
        }

        [Fact]
        public void UnPacienteGuardadoSeLeeConSuFechaComoDiaMesAnyo()
        {
            Paciente ana = new Paciente("Ana", "Ruiz", new DateTime(2015, 3, 5));
            ana.Id = id;
            ana.guardarXML();

            // The patient's index.xml sits in its Id folder, with the birth day written before the
            // month.
            Assert.Contains("fecha=\"05/03/2015\"", File.ReadAllText(carpeta + "index.xml"));
            uc_pacientes pantalla = new uc_pacientes();
            llamar(pantalla, "cargarPacientesXML");
            // The list may hold other patients, so this one is found by Id.
            Paciente leido = campo<List<Paciente>>(pantalla, "pacientes").Find(p => p.Id == id);
            Assert.Equal("Ana", leido.Nombre);
            Assert.Equal("Ruiz", leido.Apellidos);
            Assert.Equal(new DateTime(2015, 3, 5), leido.Fecha_nacimiento);
        }

        [Fact]
        public void UnPacienteNuevoTomaElMenorIdLibre()
        {
            uc_pacientes pantalla = new uc_pacientes();
            List<Paciente> pacientes = campo<List<Paciente>>(pantalla, "pacientes");
            foreach (int i in new[] { 1, 2, 4 })
                pacientes.Add(new Paciente("p" + i, "", DateTime.Today) { Id = i });

            Paciente nuevo = new Paciente("Nuevo", "", DateTime.Today);
            llamar(pantalla, "asignarIdentificador", nuevo);

            // Ids 1, 2 and 4 are taken, so the lowest free Id is 3, not 5 after the highest.
            Assert.Equal(3, nuevo.Id);
        }

        [Fact]
        public void ElDialogoDeNuevoPacienteAceptaUnaFechaTecleadaQuePasaPorUnDiaFuturo()
        {
            frm_nuevo_paciente dialogo = new frm_nuevo_paciente();
            campo<TextBox>(dialogo, "tb_nombre").Text = "Luis";
            campo<TextBox>(dialogo, "tb_apellidos").Text = "Gil";
            // The day is typed first, so the picker holds a day after today for a moment.
            DateTimePicker fecha = campo<DateTimePicker>(dialogo, "dtp_fecha");
            fecha.Value = DateTime.Today.AddDays(8);
            fecha.Value = new DateTime(2012, 11, 21);
            // The handler is called directly with a null sender after the picker has held a future
            // day. The patient from getPaciente must carry the value set last.
            llamar(dialogo, "btn_guardar_Click", null, EventArgs.Empty);

            Assert.Equal(new DateTime(2012, 11, 21), dialogo.getPaciente().Fecha_nacimiento);
        }

        /// <summary>
        /// Writes one game log. The file name carries the game's date and time after the leading
        /// number, and the type and level name after Juego_AutGame. The root's nombre attribute
        /// repeats the level name.
        /// </summary>
        private void registro(string juego, string nombre, string cuerpo)
        {
            Directory.CreateDirectory(carpeta);
            File.WriteAllText(carpeta + "0-13.12.2026-10.05-Juego_AutGame." + juego + "-" + nombre + ".xml",
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><inicio nombre=\"" + nombre + "\">" + cuerpo + "</inicio>");
        }

        /// <summary>
        /// Builds one registro element with a fixed tiempo of 1500, a type, a hand and any extra
        /// attributes.
        /// </summary>
        private static string r(string tipo, string mano, string extra)
        {
            return "<registro xmlns=\"registro\" tiempo=\"1500\" tipo=\"" + tipo + "\" mano=\"" + mano + "\" " + extra + "/>";
        }

        [Fact]
        public void CadaRegistroDelJuegoSeListaYSeCuentaEnSuVisor()
        {
            registro("NivelMJOrdenacion", "Rutina", r("acierto", "Mano Derecha", "itemJuego=\"Cama\"") + r("fallo", "Mano Izquierda", "itemJuego=\"Ducha\"") + r("acierto", "Mano Derecha", "itemJuego=\"Ducha\""));
            registro("NivelMJClasificacion", "Animales", r("fallo", "Mano Derecha", "itemJuego=\"Pez\" categoriaSeleccionada=\"Granja\"") + r("acierto", "Mano Derecha", "itemJuego=\"Pez\" categoriaSeleccionada=\"Mar\""));
            registro("NivelHistoriaSocial", "Ir al colegio",
                "<nivel xmlns=\"nivel\" nombre=\"Llegada\" tipo_nivel=\"Explicación\">" + r("tocar flecha", "Mano Derecha", "") + "</nivel>" +
                "<nivel xmlns=\"nivel\" nombre=\"Elegir\" tipo_nivel=\"Elección Única\">" + r("fallo", "Mano Izquierda", "eleccionSeleccionada=\"Pelota\"") + r("acierto", "Mano Derecha", "eleccionSeleccionada=\"Mochila\"") + "</nivel>");
            uc_ver_resultados pantalla = new uc_ver_resultados();
            Paciente paciente = new Paciente("Ana", "Ruiz", DateTime.Today) { Id = id };
            llamar(pantalla, "cargarMJO", paciente);
            llamar(pantalla, "cargarMJC", paciente);
            llamar(pantalla, "cargarHSPaciente", paciente);

            RegistroMJO mjo = campo<List<RegistroMJO>>(pantalla, "mjos")[0];
            Assert.Equal("Rutina", mjo.ToString());
            Assert.Equal("13.12.2026", mjo.fecha_juego);
            Assert.Equal("10.05", mjo.hora_juego);
            frm_visualizar_mjo visorMJO = new frm_visualizar_mjo(mjo);
            // The counters are read only after Show.
            visorMJO.Show();
            // The ordering log has two acierto and one fallo entries, and two right-hand and one
            // left-hand entries, giving 2, 1, 2, 1.
            Assert.Equal(new[] { 2, 1, 2, 1 }, new[] { campo<int>(visorMJO, "aciertos"), campo<int>(visorMJO, "fallos"), campo<int>(visorMJO, "mano_derecha"), campo<int>(visorMJO, "mano_izquierda") });

            RegistroMJC mjc = campo<List<RegistroMJC>>(pantalla, "mjcs")[0];
            // The clasificador of the second entry comes from its categoriaSeleccionada.
            Assert.Equal("Mar", mjc.registros[1].clasificador);
            frm_visualizar_mjc visorMJC = new frm_visualizar_mjc(mjc);
            visorMJC.Show();
            Assert.Equal(new[] { 1, 1 }, new[] { campo<int>(visorMJC, "aciertos"), campo<int>(visorMJC, "fallos") });

            RegistroHS hs = campo<List<RegistroHS>>(pantalla, "historias")[0];
            Assert.Equal(2, hs.registros.Count);
            // Last is the Elegir level, whose first entry is the fallo on Pelota, read as a
            // single-choice record.
            Assert.IsType<RegistroItemEleccionUnica>(hs.registros.Last.Value.registros[0]);
            Assert.Equal("Pelota", ((RegistroItemEleccionUnica)hs.registros.Last.Value.registros[0]).eleccionSeleccionada);
            frm_visualizar_hs visorHS = new frm_visualizar_hs(hs);
            visorHS.Show();
            Assert.Equal(new[] { 1, 0 }, new[] { campo<int>(visorHS, "aciertos"), campo<int>(visorHS, "fallos") });
            visorMJO.Close(); visorMJC.Close(); visorHS.Close();
        }

        [Fact]
        public void UnPacienteSinRegistrosNoListaNada()
        {
            // The folder exists but holds no logs, so every loader must finish with an empty list
            // rather than fail.
            Directory.CreateDirectory(carpeta);
            uc_ver_resultados pantalla = new uc_ver_resultados();
            Paciente paciente = new Paciente("Sin", "Juegos", DateTime.Today) { Id = id };
            llamar(pantalla, "cargarMJO", paciente);
            llamar(pantalla, "cargarMJC", paciente);
            llamar(pantalla, "cargarHSPaciente", paciente);

            Assert.Empty(campo<List<RegistroMJO>>(pantalla, "mjos"));
            Assert.Empty(campo<List<RegistroMJC>>(pantalla, "mjcs"));
            Assert.Empty(campo<List<RegistroHS>>(pantalla, "historias"));
        }
    }
}
