/*
 * Shows the main menu as five stacked entries: practice games, social stories, minigames,
 * configuration and exit. Each entry holds the screen it leads to. Update and Draw pass through to
 * every entry. A screen built with a message also draws that message in yellow near the
 * bottom-left corner.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Juego_AutGame;

namespace Juego_AutGame
{
    public class PantallaMenuPrincipal : Pantalla
    {
        private List<EntradaMenu> entradas;
        /// <summary>
        /// An empty string means there is no message. The parameterless constructor leaves
        /// spriteFont and the position unset, and Draw reads them only when the message is
        /// non-empty.
        /// </summary>
        string mensaje_excepciones = "";
        Vector2 posicion_excepciones;
        SpriteFont spriteFont ;

        public PantallaMenuPrincipal()
        {

            entradas = new List<EntradaMenu>();

        }

        public PantallaMenuPrincipal(string mensaje_excepciones)
        {
            this.mensaje_excepciones = mensaje_excepciones;

            entradas = new List<EntradaMenu>();
            // Places the message a tenth of the screen width from the left and a tenth of the
            // screen height above the bottom.
            posicion_excepciones = new Vector2((Principal.ANCHO_PANTALLA/10), Principal.ALTO_PANTALLA - (Principal.ALTO_PANTALLA / 10));
            spriteFont = Principal.getInstance().Content.Load<SpriteFont>("fuente");
        }

        public override void Initialize()
        {
            base.Initialize();
        }

        public override void LoadContent()
        {
            // Only the first entry gets an explicit position; each later entry is built from the
            // previous one. Every target screen is created here, when the menu loads.
            EntradaMenu ent_juegos_practica = new EntradaMenu("Juegos de Practica", new Vector2((Principal.ANCHO_PANTALLA / 10), (Principal.ALTO_PANTALLA / 8)), new PantallaMenuPractica());
            EntradaMenu ent_historias_sociales = new EntradaMenu("Historias Sociales", ent_juegos_practica, new PantallaMenuHS());
            EntradaMenu ent_minijuegos = new EntradaMenu("Minijuegos", ent_historias_sociales, new PantallaMenuMinijuegos());
            EntradaMenu ent_conf = new EntradaMenu("Configuracion", ent_minijuegos, new PantallaConfiguracion());
            EntradaMenu ent_salir = new EntradaMenu("Salir", ent_conf, new PantallaSalir());

            entradas.Add(ent_juegos_practica);
            entradas.Add(ent_historias_sociales);
            entradas.Add(ent_minijuegos);
            entradas.Add(ent_conf);
            entradas.Add(ent_salir);

            foreach (EntradaMenu entrada_menu in entradas)
                entrada_menu.LoadContent();

            base.LoadContent();
        }


        public override void Update(GameTime gameTime)
        {

            foreach (EntradaMenu entrada_menu in entradas)
                entrada_menu.Update(gameTime);

            base.Update(gameTime);
        }

        public override void Draw(GameTime gameTime)
        {

            foreach (EntradaMenu entrada_menu in entradas)
                entrada_menu.Draw(gameTime);

            SpriteBatch spriteBatch = Principal.getInstance().spriteBatch;

            // The message is drawn in its own Begin/End pair after the entries, so it appears
            // above them.
            if (!mensaje_excepciones.Equals(""))
            {
                spriteBatch.Begin();
                spriteBatch.DrawString(spriteFont, mensaje_excepciones, posicion_excepciones, Color.Yellow);
                spriteBatch.End();
            }

            base.Draw(gameTime);
        }

    }
}
