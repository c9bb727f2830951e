/*
 * Shows a settings screen where on-screen buttons flip global settings held as static fields on
 * Principal (sound, movement logging, default hand) and step the selected patient back and forth.
 * LoadContent builds the whole layout from the screen size and the font's line height: four
 * stacked labels, a column of square buttons beside them, and status text to the right of each
 * button. Update polls every button, applies clicks to Principal's fields and rebuilds the status
 * strings. Draw renders the back entry, the buttons, the hovered button's title and all labels.
 * LoadContent has to run before Update or Draw, because the entry and the buttons are created
 * there.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Juego_AutGame
{
    public class PantallaConfiguracion : Pantalla
    {

        // ENTRADAS
        EntradaMenu entrada;

        // TEXTOS
        SpriteFont spriteFont;

        /// <summary>
        /// Left-hand labels stacked top to bottom as sound, registro, mano, paciente; each sits one
        /// font line plus ALTO_PANTALLA / 40 below the one above.
        /// </summary>
        Vector2 posicion_txt_sonido;
        Vector2 posicion_txt_registro;
        Vector2 posicion_txt_paciente;
        Vector2 posicion_txt_mano;

        /// <summary>
        /// The patient index is printed between the minus and plus buttons, and a hovered button's
        /// title is shown near the bottom-left corner.
        /// </summary>
        Vector2 posicion_numero_paciente;
        Vector2 posicion_fb_boton;

        /// <summary>
        /// Texts to the right of the buttons: patient name and birth date beside the plus button,
        /// and the current state of sound, logging and hand beside their own buttons.
        /// </summary>
        Vector2 posicion_nombre_paciente;
        Vector2 posicion_fecha_paciente;
        Vector2 posicion_sonido_on;
        Vector2 posicion_registro_on;
        Vector2 posicion_mano;

        /// <summary>
        /// Status strings for sound and logging; Update rewrites them every frame from Principal's
        /// flags.
        /// </summary>
        string texto_sonido_on;
        string texto_registro_on;

        // BOTONES
        List<Boton> botones;
        /// <summary>
        /// Named references to the same buttons held in botones, so Update can ask each one for its
        /// own click.
        /// </summary>
        Boton botonSonido;
        Boton botonRegistro;
        Boton botonPacienteMenos;
        Boton botonPacienteMas;
        Boton botonMano;

        // GESTION DE LA MANO
        bool esManoDerecha = true;

        /// <summary>
        /// Starts with the enabled wording; the first Update replaces it with the real state of the
        /// flags.
        /// </summary>
        public PantallaConfiguracion()
        {
            botones = new List<Boton>();
            texto_sonido_on = "Sonido Activado";
            texto_registro_on = "Registro Movimientos Activado";
        }


        /// <summary>
        /// botones is only filled in LoadContent, so this loop reaches only buttons already added
        /// there.
        /// </summary>
        public override void Initialize()
        {
            foreach (Boton b in botones)
                b.Initialize();

            base.Initialize();
        }


        public override void LoadContent()
        {
            // ENTRADAS
            entrada = new EntradaMenu("volver", new Vector2(Principal.ANCHO_PANTALLA / 1.2f, Principal.ALTO_PANTALLA / 1.2f));
            // The back entry is given a new main menu screen as the screen it leads to.
            entrada.PantallaSiguiente = new PantallaMenuPrincipal();
            entrada.LoadContent();

            // TEXTOS
            spriteFont = Principal.getInstance().Content.Load<SpriteFont>("fuente");

            // Sonido
            posicion_txt_sonido = new Vector2(Principal.ANCHO_PANTALLA / 20, Principal.ALTO_PANTALLA / 10);
            // Registro
            posicion_txt_registro = new Vector2(Principal.ANCHO_PANTALLA / 20, Principal.ALTO_PANTALLA / 10 + spriteFont.MeasureString("Jj").Y + Principal.ALTO_PANTALLA / 40);
            // Mano
            posicion_txt_mano = new Vector2(Principal.ANCHO_PANTALLA / 20, posicion_txt_registro.Y + spriteFont.MeasureString("Jj").Y + Principal.ALTO_PANTALLA / 40);
            // Paciente
            posicion_txt_paciente = new Vector2(Principal.ANCHO_PANTALLA / 20, posicion_txt_mano.Y + spriteFont.MeasureString("Jj").Y + Principal.ALTO_PANTALLA / 40);


            // Feedback line for the hovered button: ANCHO_PANTALLA / 100 from the left and at
            // ALTO_PANTALLA / 1.1, near the bottom.
            posicion_fb_boton = new Vector2(Principal.ANCHO_PANTALLA / 100, Principal.ALTO_PANTALLA/1.1f);

            // BOTONES
            // Sonido
            Texture2D bsonido = Principal.getInstance().Content.Load<Texture2D>("sonido"); 
            // Each button's x is the label x plus the width of "Paciente: " plus ANCHO_PANTALLA /
            // 60, so the buttons line up in one column after the labels; each is a square of side
            // ALTO_PANTALLA / 25 on its label's row. With a 1000x600 screen, as an example, x = 50
            // + that width + 16 and the side is 24.
            botonSonido = new Boton("Activar/Desactivar Sonido",
                                         new Rectangle((int)(posicion_txt_sonido.X + spriteFont.MeasureString("Paciente: ").X + (Principal.ANCHO_PANTALLA / 60)), (int)posicion_txt_sonido.Y, Principal.ALTO_PANTALLA / 25, Principal.ALTO_PANTALLA / 25), bsonido);
            botones.Add(botonSonido);
            // Status text starts ANCHO_PANTALLA / 50 to the right of the button's right edge, on
            // the button's top line.
            posicion_sonido_on = new Vector2(botonSonido.Rectangulo.X + botonSonido.Rectangulo.Width + Principal.ANCHO_PANTALLA / 50, botonSonido.Rectangulo.Y);

            // Registro
            Texture2D bregistro = Principal.getInstance().Content.Load<Texture2D>("registro");
            botonRegistro = new Boton("Activar/Desactivar Registro",
                                         new Rectangle((int)(posicion_txt_sonido.X + spriteFont.MeasureString("Paciente: ").X + (Principal.ANCHO_PANTALLA / 60)), (int)posicion_txt_registro.Y, Principal.ALTO_PANTALLA / 25, Principal.ALTO_PANTALLA / 25), bregistro);
            botones.Add(botonRegistro);
            posicion_registro_on = new Vector2(botonRegistro.Rectangulo.X + botonRegistro.Rectangulo.Width + Principal.ANCHO_PANTALLA / 50, botonRegistro.Rectangulo.Y);
            
            // Mano
            Texture2D bmano = Principal.getInstance().Content.Load<Texture2D>("mano");
            // The hand row shows Principal.MANO_DEFECTO itself rather than a stored status string.
            botonMano = new Boton("Mano Derecha/Izquierda",
                                         new Rectangle((int)(posicion_txt_sonido.X + spriteFont.MeasureString("Paciente: ").X + (Principal.ANCHO_PANTALLA / 60)), (int)posicion_txt_mano.Y, Principal.ALTO_PANTALLA / 25, Principal.ALTO_PANTALLA / 25), bmano);
            botones.Add(botonMano);
            posicion_mano = new Vector2(botonMano.Rectangulo.X + botonMano.Rectangulo.Width + Principal.ANCHO_PANTALLA / 50, botonMano.Rectangulo.Y);

            // Paciente Menos
            Texture2D bwrong = Principal.getInstance().Content.Load<Texture2D>("menos");
            botonPacienteMenos = new Boton("Paciente Menos",
                                         new Rectangle((int)(posicion_txt_sonido.X + spriteFont.MeasureString("Paciente: ").X + (Principal.ANCHO_PANTALLA / 60)), (int)posicion_txt_paciente.Y, Principal.ALTO_PANTALLA / 25, Principal.ALTO_PANTALLA / 25), bwrong);
            botones.Add(botonPacienteMenos);

            // Paciente Mas
            Texture2D bok = Principal.getInstance().Content.Load<Texture2D>("mas");
            // The plus button uses the same x expression doubled, which leaves room between the
            // two buttons for the patient number; in the example above, with label width w, it
            // sits at 2 * (66 + w).
            botonPacienteMas = new Boton("Paciente Mas",
                                         new Rectangle((int)((posicion_txt_sonido.X + spriteFont.MeasureString("Paciente: ").X + (Principal.ANCHO_PANTALLA / 60)) * 2), (int)posicion_txt_paciente.Y, Principal.ALTO_PANTALLA / 25, Principal.ALTO_PANTALLA / 25), bok);
            botones.Add(botonPacienteMas);
            // The number starts half the width of "Paciente: " after the minus button's right
            // edge, on the same row.
            posicion_numero_paciente = new Vector2(botonPacienteMenos.Rectangulo.X + botonPacienteMenos.Rectangulo.Width + (spriteFont.MeasureString("Paciente: ").X/2), botonPacienteMenos.Rectangulo.Y);

            posicion_nombre_paciente = new Vector2(botonPacienteMas.Rectangulo.X + botonPacienteMas.Rectangulo.Width + Principal.ANCHO_PANTALLA / 50, botonPacienteMas.Rectangulo.Y);
            // The birth date goes one line height of "jJJj" plus ALTO_PANTALLA / 70 below the
            // name; both start ANCHO_PANTALLA / 50 after the plus button.
            posicion_fecha_paciente = new Vector2(botonPacienteMas.Rectangulo.X + botonPacienteMas.Rectangulo.Width + Principal.ANCHO_PANTALLA / 50, botonPacienteMas.Rectangulo.Y + Principal.ALTO_PANTALLA / 70 + spriteFont.MeasureString("jJJj").Y);

            // Buttons load their content only after all of them have been created and added to
            // botones.
            foreach (Boton boton in botones)
                boton.LoadContent();


            base.LoadContent();
        }


        public override void Update(GameTime gameTime)
        {

            // Every button is updated before any click is queried below.
            foreach (Boton b in botones)
            {
                b.Update(gameTime);
            }

            entrada.Update(gameTime);

            // Patient stepping is handed to Principal.pacienteMenos and pacienteMas; the index
            // they change is read back in Draw.
            if (botonPacienteMenos.esClickado(gameTime))
                Principal.pacienteMenos();

            if (botonPacienteMas.esClickado(gameTime))
                Principal.pacienteMas();


            // A click inverts the flag once; the label is then derived from the flag instead of
            // being toggled itself, so after each Update it matches Principal.SONIDO_ACTIVADO even
            // if the flag was changed elsewhere.
            if (botonSonido.esClickado(gameTime))
                Principal.SONIDO_ACTIVADO = !Principal.SONIDO_ACTIVADO;

            if (Principal.SONIDO_ACTIVADO)
                texto_sonido_on = "Sonido Activado";
            else
                texto_sonido_on = "Sonido Desactivado";

            // Same pattern for movement logging: flip on click, then rebuild the text from
            // REGISTRO_ACTIVADO.
            if (botonRegistro.esClickado(gameTime))
                Principal.REGISTRO_ACTIVADO = !Principal.REGISTRO_ACTIVADO;

            if (Principal.REGISTRO_ACTIVADO)
                texto_registro_on = "Registro Movimientos Activado";
            else
                texto_registro_on = "Registro Movimientos Desactivado";

            if (botonMano.esClickado(gameTime))
            {
                // Only the exact text "Mano Derecha" becomes "Mano Izquierda"; any other value,
                // including an unexpected one, becomes "Mano Derecha".
                if (Principal.MANO_DEFECTO.Equals("Mano Derecha"))
                    Principal.MANO_DEFECTO = "Mano Izquierda";
                else
                    Principal.MANO_DEFECTO = "Mano Derecha";
            }

            base.Update(gameTime);
        }


        public override void Draw(GameTime gameTime)
        {

            // Local alias for the shared SpriteBatch; each block below opens and closes its own
            // Begin/End pair.
            SpriteBatch spriteBatch = Principal.getInstance().spriteBatch;

            entrada.Draw(gameTime);

            foreach (Boton b in botones)
            {
                b.Draw(gameTime);

            // While a button is selected, its title is written at the feedback position in a
            // separate batch after the button is drawn.
            if (b.estaSeleccionado())
            {
                spriteBatch.Begin();
                spriteBatch.DrawString(spriteFont, b.Titulo, posicion_fb_boton, Color.White);
                spriteBatch.End();
            }
            }

            spriteBatch.Begin();
            spriteBatch.DrawString(spriteFont, "Sonido: ", posicion_txt_sonido, Color.White);
            spriteBatch.DrawString(spriteFont, texto_sonido_on, posicion_sonido_on, Color.White);

            spriteBatch.DrawString(spriteFont, "Registro: ", posicion_txt_registro, Color.White);
            spriteBatch.DrawString(spriteFont, texto_registro_on, posicion_registro_on, Color.White);

            spriteBatch.DrawString(spriteFont, "Mano: ", posicion_txt_mano, Color.White);
            spriteBatch.DrawString(spriteFont, Principal.MANO_DEFECTO, posicion_mano, Color.White);

            spriteBatch.DrawString(spriteFont, "Paciente: ", posicion_txt_paciente, Color.White);
            // Name and birth date come from the patient at Principal.indice_paciente, which must
            // be a valid index into Principal.pacientes when this runs.
            spriteBatch.DrawString(spriteFont, Principal.pacientes[Principal.indice_paciente].Nombre + " " + Principal.pacientes[Principal.indice_paciente].Apellidos, posicion_nombre_paciente, Color.White);
            spriteBatch.DrawString(spriteFont, "Fecha Nacimiento: " + Principal.pacientes[Principal.indice_paciente].Fecha_nacimiento.ToShortDateString(), posicion_fecha_paciente, Color.White);
            spriteBatch.DrawString(spriteFont, Principal.indice_paciente.ToString(), posicion_numero_paciente, Color.White);

            spriteBatch.End();

            base.Draw(gameTime);
        }

    }
}
