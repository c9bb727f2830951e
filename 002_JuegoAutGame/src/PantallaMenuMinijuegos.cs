using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace Juego_AutGame
{
    /// <summary>
    /// Pantalla con un listado de todos los minijuegos (Ordenacion y Clasificacion) que hay actualmente definidos y disponibles.
    /// </summary>
    public class PantallaMenuMinijuegos : Pantalla
    {
        List<EntradaMenu> entradas;
        List<Nivel> niveles;
        Dictionary<EntradaMenu, Nivel> diccionario;
        SpriteFont spriteFont;
        Vector2 posicion_titulo_ordenacion;
        Vector2 posicion_titulo_clasificacion;
        Vector2 posicion_texto_descripcion;
        CajaTexto caja_descripcion;
        String texto_descripcion_minijuego = "";

        EntradaMenu volver;

        public PantallaMenuMinijuegos()
        {
            entradas = new List<EntradaMenu>();
            niveles = new List<Nivel>();
            diccionario = new Dictionary<EntradaMenu, Nivel>();
            posicion_titulo_clasificacion = new Vector2(Principal.ANCHO_PANTALLA / 50, Principal.ALTO_PANTALLA / 50);
            posicion_titulo_ordenacion = new Vector2(Principal.ANCHO_PANTALLA / 50 + Principal.ANCHO_PANTALLA / 2, Principal.ALTO_PANTALLA / 50);
            posicion_texto_descripcion = new Vector2(Principal.ANCHO_PANTALLA / 50, Principal.ALTO_PANTALLA / 1.2f);
        }

        public override void Initialize()
        {
            base.Initialize();
        }

        public override void LoadContent()
        {
            spriteFont = Principal.getInstance().Content.Load<SpriteFont>("fuente");

            // Ordering is loaded first, so its entries come first in entradas, followed by
            // classification and then "volver".
            cargarOrdenacion();
            cargarClasificacion();

            caja_descripcion = new CajaTexto(spriteFont, "", posicion_texto_descripcion, Principal.ANCHO_PANTALLA - Principal.ANCHO_PANTALLA / 3);
            caja_descripcion.Color_fondo = Color.CornflowerBlue;
            caja_descripcion.Color_fuente = Color.White;

            volver = new EntradaMenu("volver", new Vector2(Principal.ANCHO_PANTALLA / 1.2f, Principal.ALTO_PANTALLA / 1.2f));
            volver.PantallaSiguiente = new PantallaMenuPrincipal();
            entradas.Add(volver);
            foreach (EntradaMenu e in entradas)
                e.LoadContent();
            base.LoadContent();
        }

        private void cargarClasificacion()
        {
            //Encontrar la direccion de los directorios que hay dentro de la carpeta Clasificadores para obtener los nombres
            CargadorXML cargador;
            bool primerNivel = true;
            // The first entry's title is a placeholder that is replaced by the first level's name;
            // each later entry is created relative to the entry before it.
            EntradaMenu primera_entrada = new EntradaMenu("Primero", new Vector2(posicion_titulo_clasificacion.X, posicion_titulo_clasificacion.Y + Principal.ALTO_PANTALLA / 50 + spriteFont.MeasureString("jJ").Y));
            EntradaMenu anterior = null;
            try
            {
                // Each subfolder of Clasificadores is one level, and the folder name is the name
                // passed to the loader. A level that fails to load or is of another type is left
                // out, and the next ones still load.
                string[] directorios = System.IO.Directory.GetDirectories(Principal.path_base + "/Clasificadores/");
                //Por cada uno de los directorios encaminados a los niveles, se cargaran los niveles y se crearan las entradas del menu para ellos
                foreach (String directorio in directorios)
                {
                    string[] trozos_nombre = directorio.Split('\\', '/');
                    string nombre_directorio = trozos_nombre[trozos_nombre.Length - 1];

                    cargador = new CargadorXML("Clasificador", nombre_directorio);
                    NivelMJClasificacion nivelActual;
                    try { nivelActual = (NivelMJClasificacion)cargador.carga(); }
                    catch (Exception) { continue; }
                    niveles.Add(nivelActual);
                    if (primerNivel) //Si es primer nivel
                    {
                        primera_entrada.Titulo = nivelActual.Nombre;
                        //Crear la pantalla (Pantalla del Nivel Actual) vinculada a esa entrada del menu
                        PantallaMJClasificacion pantallaEspecifica = new PantallaMJClasificacion(nivelActual);
                        primera_entrada.PantallaSiguiente = pantallaEspecifica;
                        primerNivel = false;
                        entradas.Add(primera_entrada);
                        anterior = primera_entrada;
                        diccionario.Add(primera_entrada, nivelActual);
                    }
                    else
                    {
                        EntradaMenu entrada_nivel = new EntradaMenu(nivelActual.Nombre, anterior);
                        PantallaMJClasificacion pantallaEspecifica = new PantallaMJClasificacion(nivelActual);
                        entrada_nivel.PantallaSiguiente = pantallaEspecifica;
                        anterior = entrada_nivel;
                        entradas.Add(entrada_nivel);
                        diccionario.Add(entrada_nivel, nivelActual);
                    }
                }
            }
            catch (Exception e)
            {
                //No hay directorios de niveles
            }
        }

        private void cargarOrdenacion()
        {
            //Encontrar la direccion de los directorios que hay dentro de la carpeta Ordenadores para obtener los nombres
            CargadorXML cargador;
            bool primerNivel = true;
            // The ordering column is placed half a screen width to the right of the classification
            // column's position.
            EntradaMenu primera_entrada = new EntradaMenu("Primero", new Vector2(posicion_titulo_clasificacion.X + Principal.ANCHO_PANTALLA / 2, posicion_titulo_clasificacion.Y + Principal.ALTO_PANTALLA / 50 + spriteFont.MeasureString("jJ").Y));
            EntradaMenu anterior = null;
            try
            {
                // Same structure as cargarClasificacion, but it reads the Ordenadores folder and
                // builds ordering screens.
                string[] directorios = System.IO.Directory.GetDirectories(Principal.path_base + "/Ordenadores/");
                //Por cada uno de los directorios encaminados a los niveles, se cargaran los niveles y se crearan las entradas del menu para ellos
                foreach (String directorio in directorios)
                {
                    string[] trozos_nombre = directorio.Split('\\', '/');
                    string nombre_directorio = trozos_nombre[trozos_nombre.Length - 1];

                    cargador = new CargadorXML("Ordenacion", nombre_directorio);
                    NivelMJOrdenacion nivelActual;
                    try { nivelActual = (NivelMJOrdenacion)cargador.carga(); }
                    catch (Exception) { continue; }
                    niveles.Add(nivelActual);
                    if (primerNivel) //Si es primer nivel
                    {
                        primera_entrada.Titulo = nivelActual.Nombre;
                        //Crear la pantalla (Pantalla del Nivel Actual) vinculada a esa entrada del menu
                        PantallaMJOrdenacion pantallaEspecifica = new PantallaMJOrdenacion(nivelActual);
                        primera_entrada.PantallaSiguiente = pantallaEspecifica;
                        primerNivel = false;
                        entradas.Add(primera_entrada);
                        anterior = primera_entrada;
                        diccionario.Add(primera_entrada, nivelActual);
                    }
                    else
                    {
                        EntradaMenu entrada_nivel = new EntradaMenu(nivelActual.Nombre, anterior);
                        PantallaMJOrdenacion pantallaEspecifica = new PantallaMJOrdenacion(nivelActual);
                        entrada_nivel.PantallaSiguiente = pantallaEspecifica;
                        anterior = entrada_nivel;
                        entradas.Add(entrada_nivel);
                        diccionario.Add(entrada_nivel, nivelActual);
                    }
                }
            }
            catch (Exception e)
            {
                //No hay directorios de niveles
            }
        }

        public override void Update(GameTime gameTime)
        {
            // Cleared every frame so the description only shows while an entry is selected.
            texto_descripcion_minijuego = "";
            caja_descripcion.setTexto(texto_descripcion_minijuego);
            Nivel n;
            foreach (EntradaMenu e in entradas)
            {
                e.Update(gameTime);
                if (e.EstaSeleccionado)
                {
                    n = null;
                    try
                    {
                        // "volver" has no dictionary entry, so n stays null and the empty catch
                        // skips the description.
                        diccionario.TryGetValue(e, out n);
                        texto_descripcion_minijuego = "Descripcion: " + n.Texto;
                        caja_descripcion.setTexto(texto_descripcion_minijuego);
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
            base.Update(gameTime);
        }

        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = Principal.getInstance().spriteBatch;
            foreach (EntradaMenu e in entradas)
                e.Draw(gameTime);
            spriteBatch.Begin();
            spriteBatch.DrawString(spriteFont, "Minijuegos Ordenacion", posicion_titulo_ordenacion, Color.White);
            spriteBatch.DrawString(spriteFont, "Minijuegos Clasificacion", posicion_titulo_clasificacion, Color.White);
            spriteBatch.End();
            caja_descripcion.Draw(gameTime);
            base.Draw(gameTime);
        }
    }
}
