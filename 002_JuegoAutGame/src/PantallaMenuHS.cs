/*
 * Lists the social stories found under the Historias folder, with one menu entry per story plus a
 * volver entry back to the main menu. LoadContent reads each story folder with
 * CargadorHistoriaXML, stacks an entry for it below the previous one and links it to a PantallaHS
 * holding that level, recording the entry and level in diccionario. Each Update refreshes every
 * entry and shows the hovered story's description in a text box at the bottom. LoadContent must
 * run before Update or Draw, since the font, the entries and the box are created there.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.IO;

namespace Juego_AutGame
{
    public class PantallaMenuHS : Pantalla
    {

        private List<EntradaMenu> entradas;

        private List<NivelHistoriaSocial> niveles;

        private Dictionary<EntradaMenu, NivelHistoriaSocial> diccionario;

        private SpriteFont spriteFont;

        private Vector2 posicion_titulo, posicion_texto_descripcion;

        private CajaTexto caja_descripcion;
        private string texto_descripcion_nivel = "";

        private EntradaMenu volver;


        public PantallaMenuHS()
        {
            entradas = new List<EntradaMenu>();
            niveles = new List<NivelHistoriaSocial>();
            diccionario = new Dictionary<EntradaMenu, NivelHistoriaSocial>();

            posicion_titulo = new Vector2(Principal.ANCHO_PANTALLA / 50, Principal.ALTO_PANTALLA / 50);
            posicion_texto_descripcion = new Vector2(Principal.ANCHO_PANTALLA / 50, Principal.ALTO_PANTALLA / 1.2f);


        }

        public override void Initialize()
        {
            base.Initialize();
        }

        public override void LoadContent()
        {
            spriteFont = Principal.getInstance().Content.Load<SpriteFont>("fuente");
            
            // Runs after the font is loaded, because placing the entries measures text with it.
            cargarHistorias();

            //Creamos las entradas de menú
            volver = new EntradaMenu("volver", new Vector2(Principal.ANCHO_PANTALLA / 1.2f, Principal.ALTO_PANTALLA / 1.2f));
            volver.PantallaSiguiente = new PantallaMenuPrincipal();

            entradas.Add(volver);

            caja_descripcion = new CajaTexto(spriteFont, "", posicion_texto_descripcion, Principal.ANCHO_PANTALLA - Principal.ANCHO_PANTALLA / 3);

            caja_descripcion.Color_fondo = Color.CornflowerBlue;
            caja_descripcion.Color_fuente = Color.White;


            foreach (EntradaMenu e in entradas) e.LoadContent();

            base.LoadContent();
        }

        private void cargarHistorias()
        {
            CargadorHistoriaXML cr;
            bool esPrimero = true;

            // Built before any story is read and placed below the title by a fiftieth of the
            // screen height plus one line. It is added to the menu only when a first story loads,
            // and it then takes that story's name.
            EntradaMenu primero = new EntradaMenu("Primero", new Vector2(posicion_titulo.X, posicion_titulo.Y + Principal.ALTO_PANTALLA / 50
                + spriteFont.MeasureString("jJ").Y), null);
            EntradaMenu siguiente = null;

            // If the folder cannot be listed, the outer catch ends loading, and the menu keeps
            // only the stories added so far plus volver.
            try
            {
                string[] ficheros = Directory.GetDirectories(Principal.path_base + "/Historias/");

                foreach (string file in ficheros)
                {
                    // Splits on both separators, so the last part is the folder's own name
                    // whichever separator the path uses.
                    string[] partes = file.Split('\\', '/');
                    String name = partes[partes.Length - 1];
                    cr = new CargadorHistoriaXML(name);
                    NivelHistoriaSocial n;
                    // A story that cannot be read is left out, and the next ones still load.
                    try { n = (NivelHistoriaSocial)cr.cargar(); }
                    catch (Exception) { continue; }
                    niveles.Add(n);

                    
                    if (esPrimero)
                    {
                        primero.Titulo = n.Nombre;
                        PantallaHS p = new PantallaHS();
                        p.setNivelHS(n);

                        primero.PantallaSiguiente = p;
                        esPrimero = false;
                        entradas.Add(primero);
                        siguiente = primero;

                        diccionario.Add(primero, n);

                    }
                    else
                    {
                        // Each later story is stacked under the previous entry through the
                        // relative-position constructor.
                        EntradaMenu aux = new EntradaMenu(n.Nombre, siguiente, null);
                        PantallaHS p = new PantallaHS();
                        p.setNivelHS(n);
                        aux.PantallaSiguiente = p;
                        
                        siguiente = aux;
                        
                        entradas.Add(aux);
                        diccionario.Add(aux,n);
                    }
                    
                }
            }
            catch (Exception)
            {

            }

        }

        public override void Update(GameTime gameTime)
        {

            // The box is cleared every frame and filled again only by a hovered entry. If several
            // entries are hovered, the last in the list wins.
            texto_descripcion_nivel = "";
            caja_descripcion.setTexto(texto_descripcion_nivel);

            foreach (EntradaMenu e in entradas)
            {
                e.Update(gameTime);
                if (e.EstaSeleccionado)
                {
                    NivelHistoriaSocial n = null;
                    try
                    {
                        // Keys are compared as entry references, since EntradaMenu does not
                        // override equality. For volver no level is found, so n stays null and the
                        // exception from reading Texto is swallowed, leaving the box empty.
                        diccionario.TryGetValue(e, out n);

                        texto_descripcion_nivel = "Descripcion: " + n.Texto;
                        caja_descripcion.setTexto(texto_descripcion_nivel);
                    }
                    catch (Exception) { }
                }

            }

            base.Update(gameTime);
        }

        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = Principal.getInstance().spriteBatch;

            foreach (EntradaMenu e in entradas) e.Draw(gameTime);

            spriteBatch.Begin();

            spriteBatch.DrawString(spriteFont, "Listado Historias Sociales", posicion_titulo, Color.White);

            spriteBatch.End();

            caja_descripcion.Draw(gameTime);

            base.Draw(gameTime);
        }
    }
}
