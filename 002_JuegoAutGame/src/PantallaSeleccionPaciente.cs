/*
 * Patient selection screen shown at startup. Minus and plus buttons step Principal.indice_paciente
 * through the loaded patient list, and the chosen patient's name, birth date and index are drawn
 * beside them. Two menu entries lead on to the main menu or to the exit screen. Every widget is
 * built in LoadContent, because the layout depends on the measured width of the font's text, so
 * LoadContent must run before Update and Draw.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Juego_AutGame
{
    public class PantallaSeleccionPaciente : Pantalla
    {
        private EntradaMenu entrada;
        private EntradaMenu salir;

        private SpriteFont spriteFont;

        private Vector2 posicion_txt_paciente;
        private Vector2 posicion_numero_paciente;
        private Vector2 posicion_fb_boton;
        private Vector2 posicion_nombre_paciente;
        private Vector2 posicion_fecha_paciente;

        private List<Boton> botones;

        private Boton botonPacienteMenos;
        private Boton botonPacienteMas;
        

        public PantallaSeleccionPaciente()
        {
            // Only the list is created here; it stays empty until LoadContent fills it, so an
            // Initialize that runs before LoadContent initializes no buttons.
            botones = new List<Boton>();
        }

        public override void Initialize()
        {
            foreach(Boton b in botones) b.Initialize();            
            base.Initialize();            
        }

        public override void LoadContent()
        {
            // Positions are fractions of the screen: at 1920x1080, Continuar sits at (1600, 900)
            // and Salir at (96, 900).
            entrada = new EntradaMenu("Continuar", new Vector2(Principal.ANCHO_PANTALLA / 1.2f, Principal.ALTO_PANTALLA / 1.2f));
            entrada.PantallaSiguiente = new PantallaMenuPrincipal();
            entrada.LoadContent();

            salir = new EntradaMenu("Salir", new Vector2(Principal.ANCHO_PANTALLA / 20, Principal.ALTO_PANTALLA / 1.2f));
            salir.PantallaSiguiente = new PantallaSalir();
            salir.LoadContent();


            spriteFont = Principal.getInstance().Content.Load<SpriteFont>("fuente");

            posicion_txt_paciente = new Vector2(Principal.ANCHO_PANTALLA / 20, Principal.ALTO_PANTALLA / 3);
            // Hover captions for the buttons are drawn here, near the bottom left.
            posicion_fb_boton = new Vector2(Principal.ANCHO_PANTALLA / 100, Principal.ALTO_PANTALLA / 1.1f);

            Texture2D menos = Principal.getInstance().Content.Load<Texture2D>("menos");
            // The minus button starts after the measured width of the label plus one fiftieth of
            // the screen width, as a square whose side is one twenty-fifth of the screen height.
            botonPacienteMenos = new Boton("Paciente Menos",new Rectangle((int)(posicion_txt_paciente.X + Principal.ANCHO_PANTALLA / 50)+(int)spriteFont.MeasureString("Paciente: ").X, (int)posicion_txt_paciente.Y, Principal.ALTO_PANTALLA / 25, Principal.ALTO_PANTALLA / 25), menos);
            botones.Add(botonPacienteMenos);

            Texture2D mas = Principal.getInstance().Content.Load<Texture2D>("mas");
            
            // The plus button's X is that sum doubled, using a sixtieth of the width instead of a
            // fiftieth: with the label at X 96, a 100-pixel label and a width of 1920, (96 + 100 +
            // 32) * 2 = 456.
            botonPacienteMas = new Boton("Paciente Mas", new Rectangle((int)((posicion_txt_paciente.X + spriteFont.MeasureString("Paciente: ").X + Principal.ANCHO_PANTALLA / 60)*2f),(int)posicion_txt_paciente.Y, Principal.ALTO_PANTALLA / 25, Principal.ALTO_PANTALLA / 25), mas);
            botones.Add(botonPacienteMas);
            // The patient index sits between the buttons, half a label width past the minus
            // button; name and birth date go to the right of the plus button, with the date one
            // text line plus a seventieth of the height lower.
            posicion_numero_paciente = new Vector2(botonPacienteMenos.Rectangulo.X + botonPacienteMenos.Rectangulo.Width + spriteFont.MeasureString("Paciente: ").X / 2, botonPacienteMenos.Rectangulo.Y);
            posicion_nombre_paciente = new Vector2(botonPacienteMas.Rectangulo.X + botonPacienteMas.Rectangulo.Width + Principal.ANCHO_PANTALLA / 50, botonPacienteMas.Rectangulo.Y);
            posicion_fecha_paciente = new Vector2(botonPacienteMas.Rectangulo.X + botonPacienteMas.Rectangulo.Width + Principal.ANCHO_PANTALLA / 50, botonPacienteMas.Rectangulo.Y + Principal.ALTO_PANTALLA / 70 + spriteFont.MeasureString("jJJj").Y);

            foreach (Boton b in botones) b.LoadContent();              

            base.LoadContent();
        }

        public override void Update(GameTime gameTime)
        {
            foreach (Boton b in botones) b.Update(gameTime);
            entrada.Update(gameTime);
            salir.Update(gameTime);

            // Each button keeps its own 200 ms click buffer, and the Principal methods stop at the
            // ends of the list, so holding a button walks the index one step per interval until it
            // reaches 0 or the last patient.
            if (botonPacienteMenos.esClickado(gameTime)) Principal.pacienteMenos();
            if (botonPacienteMas.esClickado(gameTime)) Principal.pacienteMas();
            
            
            base.Update(gameTime);
        }

        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = Principal.getInstance().spriteBatch;
            entrada.Draw(gameTime);
            salir.Draw(gameTime);

            foreach (Boton b in botones)
            {
                
                // The hovered button's caption is drawn at posicion_fb_boton; each button opens
                // its own batch, so the caption needs a separate Begin/End.
                b.Draw(gameTime);
                if (b.estaSeleccionado())
                {
                    spriteBatch.Begin();
                    spriteBatch.DrawString(spriteFont, b.Titulo, posicion_fb_boton, Color.White);
                    spriteBatch.End();
                }
            }
          
            
            spriteBatch.Begin();
            spriteBatch.DrawString(spriteFont, "Paciente: ", posicion_txt_paciente, Color.White);
            // indice_paciente must stay within pacientes; pacienteMenos and pacienteMas keep it
            // there, and index 0 is the general patient that Principal always adds.
            spriteBatch.DrawString(spriteFont, Principal.pacientes[Principal.indice_paciente].Nombre+" "+ Principal.pacientes[Principal.indice_paciente].Apellidos, posicion_nombre_paciente, Color.White);
            spriteBatch.DrawString(spriteFont, "Fecha Nacimiento: " + Principal.pacientes[Principal.indice_paciente].Fecha_nacimiento.ToShortDateString(), posicion_fecha_paciente, Color.White);
            spriteBatch.DrawString(spriteFont, Principal.indice_paciente+"", posicion_numero_paciente, Color.White);
            spriteBatch.End();

            base.Draw(gameTime);
        }
    }
}
