/*
 * Practice screen where objects appear at random spots and the player touches them with the hands
 * tracked by the Kinect. Each Update reads the keyboard, checks collisions through the overridable
 * comprobarColisiones, spawns a new object on a timer and lets objects age. Draw shows the visible
 * objects and a five-star bar. When the bar is full, a Finalizacion takes over both Update and
 * Draw. Subclasses supply the scoring through comprobarColisiones, using the shared objetos,
 * scoreBar and cuentaParcial fields.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Juego_AutGame
{
    public class PantallaGlobos : Pantalla
    {
        protected List<BodyObject> objetos;
        protected Random random;
        protected ScoreBar scoreBar;
        private InputSystem input;
        /// <summary>
        /// Milliseconds accumulated since the last object was spawned.
        /// </summary>
        private double tiempo_aparicion=0;
        protected SpriteBatch spriteBatch;
        protected int cuentaParcial = 0;
        protected Finalizacion final = null;

        public PantallaGlobos()
        {
            objetos = new List<BodyObject>();
            random = new Random();
            // The bar holds five stars; filling it ends the level in Update.
            scoreBar = new ScoreBar(new Vector2(0, Principal.ALTO_PANTALLA), 5, Principal.ALTO_PANTALLA / 10);
            input = new InputSystem();
            spriteBatch = Principal.getInstance().spriteBatch;
        }

        public override void Initialize()
        {
            base.Initialize();
        }

        public override void LoadContent()
        {
            // If the Kinect does not start, the screen switches to the main menu with a message;
            // the rest of this method still runs.
            if (!Principal.kinect.arrancarKinect()) Principal.getInstance().cambiarPantalla(new PantallaMenuPrincipal("Fallo con la Kinect. Revísala, por favor."));
            try
            {
                // No mostramos ningún fondo pero se pone el varible para como si sí se mostrara
                Principal.kinect.setFondo(null);
                Principal.kinect.ColorFondo = Color.White;
                Principal.kinect.estaColorFondoActivado = true;
            }
            catch (Exception)
            {
            }
            base.LoadContent();
        }

        public override void Update(GameTime gameTime)
        {
            try
            {
                // Once the finish screen exists it receives every update, so the game logic below
                // stops.
                if (final != null)
                {
                    final.Update(gameTime);
                }
                else
                {
                    input.Update();
                    // After the screen change is requested on Escape, the remaining steps of this
                    // frame still run.
                    if (input.MenuCancel)
                    {
                        //Desconectar la Kinect
                        Principal.kinect.pararKinect();
                        Principal.getInstance().cambiarPantalla(new PantallaMenuPractica());
                    }
                    comprobarColisiones();
                    crearObjetoPorTiempo(gameTime);
                    borrarObjetoPorTiempo(gameTime);
                    if (scoreBar.CurrentStars == scoreBar.MaxStars)
                    {
                        final = new Finalizacion("el nivel de prueba", new PantallaMenuPractica(), "");
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void borrarObjetoPorTiempo(GameTime gameTime)
        {
            // Nothing is removed from the list here; each object's checkTime handles its own
            // timing, and Draw skips objects whose Dissapear flag is set.
            foreach (BodyObject bo in objetos)
            {
                bo.checkTime(gameTime);
            }
        }

        private void crearObjetoPorTiempo(GameTime gameTime)
        {
            tiempo_aparicion += gameTime.ElapsedGameTime.TotalMilliseconds;
            // One object per 1700 ms of accumulated time. The counter restarts at zero, so any
            // overshoot in that frame is dropped. At about 16.7 ms per frame, a spawn happens
            // roughly every 102 frames.
            if (tiempo_aparicion > 1700)
            {
                tiempo_aparicion = 0;
                crearObjetoRandom();
            }
        }

        public override void Draw(GameTime gameTime)
        {
            if (final != null)
            {
                final.Draw(gameTime);
            }
            else
            {
                foreach (BodyObject bo in objetos)
                {
                    if (!bo.Dissapear)
                        bo.Draw(spriteBatch, gameTime);
                }
                scoreBar.Draw(spriteBatch, gameTime);
            }
            base.Draw(gameTime);
        }

        private void crearObjetoRandom()
        {
            // Next(0, 2) returns 0 or 1, choosing a Balloon or a Ball.
            int num = random.Next(0, 2);
            BodyObject naux = null;
            // Positions are drawn again until the new object overlaps neither hand, so it never
            // appears already touched. On a 640 by 480 screen, x falls in 64 to 575 and y in 80 to
            // 419.
            do
            {
                float posX = random.Next(Principal.ANCHO_PANTALLA / 10, Principal.ANCHO_PANTALLA / 10 * 9);
                float posY = random.Next(Principal.ALTO_PANTALLA / 6, Principal.ALTO_PANTALLA / 8 * 7);
                switch (num)
                {
                    case 0:
                        naux = new Balloon(posX, posY);
                        break;
                    case 1:
                        naux = new Ball(posX, posY);
                        break;
                }
            } while (colisionaConManos(naux));
            objetos.Add(naux);
        }

        protected virtual void comprobarColisiones()
        {
        }

        private bool colisionaConManos(BodyObject b)
        {
            if (Principal.kinect.rectangulo_mano_derecha.Intersects(b.Rectangle) || Principal.kinect.rectangulo_mano_izq.Intersects(b.Rectangle))
                return true;
            else
                return false;
        }
    }
}
