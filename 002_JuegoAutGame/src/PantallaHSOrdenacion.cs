/*
 * Runs a self-learning ordering level. LoadContent lays out the level's items as boxes in a random
 * order and sets the background. Each Update asks every box for its state against orden_actual,
 * the step now expected. A hit plays a sound, logs it, advances the step and question, and
 * finishes the level after the last step. A miss plays a sound and logs it. A touch shows the
 * item's text. Every hit and miss is written with RegistrarHS, together with the time and the hand
 * used.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace Juego_AutGame
{
    /// <summary>
    /// Pantalla de auto-aprendizaje de los juegos de Ordenacion
    /// </summary>
    public class PantallaHSOrdenacion : PantallaHSPadre
    {
        private NivelOrdenacion nivel;
        private List<CajaOrdenacion> ordenaciones;
        /// <summary>
        /// Last answer from a box: 1 hit, -1 miss, 2 touching, 0 nothing.
        /// </summary>
        int res = 0;
        Finalizacion final = null;
        bool finalizado = false;
        /// <summary>
        /// Reset each frame and set when any box is being touched; while it stays false, the hover
        /// text is cleared.
        /// </summary>
        bool seEstaTocando = false;
        Vector2 posicion_texto_ordenacion;
        string texto_ordenacion = "";
        CajaTexto caja_texto_ordenacion;
        CajaTexto caja_frase_pregunta;

        /// <summary>
        /// One-based step expected next; it is passed to every box and picks the question wording.
        /// </summary>
        int orden_actual = 1;
        string frase_pregunta = "¿Que hacemos en primer lugar?";

        public PantallaHSOrdenacion(PantallaHS pantallaPrincipalHS, NivelOrdenacion nivel)
            : base(pantallaPrincipalHS, nivel)
        {
            this.nivel = nivel;
            ordenaciones = new List<CajaOrdenacion>();
            posicion_texto_ordenacion = new Vector2();
            // The first question is right-aligned, ALTO_PANTALLA/5 from the right edge.
            // cambiarFrase rebuilds it after the first hit.
            caja_frase_pregunta = new CajaTexto(spriteFont, frase_pregunta, new Vector2((int)(Principal.ANCHO_PANTALLA - spriteFont.MeasureString(frase_pregunta).X - Principal.ALTO_PANTALLA / 5), (int)(Principal.ALTO_PANTALLA - 2 * spriteFont.MeasureString(frase_pregunta).Y) - Principal.ALTO_PANTALLA / 80));
        }

        public override void LoadContent()
        {
            cargarItemsCategoria();
            gestionarFondo(nivel);
            base.LoadContent();
        }

        /// <summary>
        /// Lays out up to five boxes in one centred row. For three items on 1280×720, tam_box is
        /// 144, separacion is 18 and x = 640 − 18 − 72 − 144 = 406. The boxes then start at 406,
        /// 568 and 730, and the middle one is centred on 640. Any other count leaves x at 0, so the
        /// row starts at the left edge.
        /// </summary>
        public void cargarItemsCategoria()
        {
            //Metodo para cargar los elementos de la ordenacion en la posicion correspondiente de la pantalla
            int num = nivel.Items.Count;
            int y = Principal.ALTO_PANTALLA / 50;
            int tam_box = Principal.ALTO_PANTALLA / 5;
            int separacion = Principal.ALTO_PANTALLA / 40;
            int x = 0;

            switch (num)
            {
                case 1:
                    x = Principal.ANCHO_PANTALLA / 2 - tam_box / 2;
                    break;
                case 2:
                    x = Principal.ANCHO_PANTALLA / 2 - tam_box - separacion / 2;
                    break;
                case 3:
                    x = Principal.ANCHO_PANTALLA / 2 - separacion - tam_box / 2 - tam_box;
                    break;
                case 4:
                    x = Principal.ANCHO_PANTALLA / 2 - 2 * tam_box - 3 * separacion / 2;
                    break;
                case 5:
                    x = Principal.ANCHO_PANTALLA / 2 - 2 * separacion - tam_box / 2 - 2 * tam_box;
                    break;
            }

            List<ItemOrdenacion> items = nivel.Items;
            // The row is shuffled so its order does not reveal the answer.
            items = Principal.getInstance().AleatorizarLista(items);

            foreach (ItemOrdenacion item in items)
            {
                Texture2D image;
                image = cargarTextura(item.Imagen);
                // The second rectangle stacks upward from the bottom-right by Posicion. For
                // Posicion 1 on a 720-high screen its top is 720 − (144 + 18) = 558.
                CajaOrdenacion caja = new CajaOrdenacion(new Rectangle(x, y, tam_box, tam_box), image, item, new Rectangle(Principal.ANCHO_PANTALLA - tam_box, Principal.ALTO_PANTALLA - (item.Posicion * tam_box + separacion), tam_box, tam_box));
                ordenaciones.Add(caja);
                x = x + tam_box + separacion;
            }
        }

        public override void Update(GameTime gameTime)
        {
            if (final != null)
                final.Update(gameTime);
            else
            {
                seEstaTocando = false;

                foreach (CajaOrdenacion c in ordenaciones)
                {
                    if (!finalizado)
                    {
                        //Comprobar la seleccion de cada elemento
                        res = c.comprobarSeleccion(gameTime, orden_actual);
                        if (res != 0) //Si ha habido una seleccion
                        {
                            try
                            {
                                if (res == 1)//Si es acierto
                                {
                                    // The step is advanced before cambiarFrase, so the new
                                    // question names the next step.
                                    orden_actual++;
                                    Principal.getInstance().sonidoAciertoPlay();
                                    // getManoUsada gives 1 for right and 2 for left; any other
                                    // value keeps the previous hand for the log.
                                    if (c.getManoUsada() == 1) //Si ha seleccionado con la mano derecha
                                        mano_derecha = true;
                                    else if (c.getManoUsada() == 2) //Si ha seleccionado con la mano izquierda
                                        mano_derecha = false;
                                    //RegistrarHS
                                    crearRegistroAcierto(c.ItemOrdenacion.Nombre);
                                    cambiarFrase();                                    

                                    // Once every step is answered, control goes to the main HS
                                    // screen to advance the level.
                                    if (orden_actual > ordenaciones.Count) //Si ya ha pasado todos los elementos
                                    {
                                        if (!finalizado)
                                        {
                                            pantallaPrincipalHS.avanzarNivel();
                                        }
                                    }
                                }
                                else if (res == -1)//Si es fallo 
                                {
                                    Principal.getInstance().sonidoFalloPlay();
                                    if (c.getManoUsada() == 1) //Si ha seleccionado con la mano derecha
                                        mano_derecha = true;
                                    else if (c.getManoUsada() == 2) //Si ha seleccionado con la mano izquierda
                                        mano_derecha = false;
                                    //RegistrarHS
                                    crearRegistroFallo(c.ItemOrdenacion.Nombre);
                                }
                                else if (res == 2) //Si esta tocando un item de la ordenacion
                                {
                                    //Actualizar los textos                              
                                    seEstaTocando = true;
                                    texto_ordenacion = c.ItemOrdenacion.Texto;
                                    // Right-aligned like the initial question. It sits one text
                                    // line above the bottom, using the height of "jJf".
                                    posicion_texto_ordenacion = new Vector2(Principal.ANCHO_PANTALLA - spriteFont.MeasureString(texto_ordenacion).X - Principal.ALTO_PANTALLA / 5, Principal.ALTO_PANTALLA - (spriteFont.MeasureString("jJf").Y));
                                    caja_texto_ordenacion = new CajaTexto(spriteFont, texto_ordenacion, posicion_texto_ordenacion);
                                }
                            }
                            catch (Exception e)
                            {
                                //Se ha dado una de las excepciones que se lanzan de que han querido acceder a algun valor null
                            }
                        }
                    }
                }
                //Comprobar que no estaba tocandolos todos
                if (!seEstaTocando)
                    caja_texto_ordenacion = null;
            }
            base.Update(gameTime);
        }
        private void cambiarFrase()
        {
            string frase="";
            // Steps beyond five leave the question empty.
            switch (orden_actual)
            {
                case 1:
                    frase = "¿Que hacemos en primer lugar?";
                    break;
                case 2:
                    frase = "¿Que hacemos en segundo lugar?";
                    break;
                case 3:
                    frase = "¿Que hacemos en tercer lugar?";
                    break;
                case 4:
                    frase = "¿Que hacemos en cuarto lugar?";
                    break;
                case 5:
                    frase = "¿Que hacemos en quinto lugar?";
                    break;
            }
            // Centred using the width of the new question.
            caja_frase_pregunta = new CajaTexto(spriteFont, frase, new Vector2((int)(Principal.ANCHO_PANTALLA / 2 - spriteFont.MeasureString(frase).X / 2), (int)(Principal.ALTO_PANTALLA - 2 * spriteFont.MeasureString(frase_pregunta).Y) - Principal.ALTO_PANTALLA / 80));
        }

        public override void Draw(GameTime gameTime)
        {
            if (final != null)
                final.Draw(gameTime);
            else
            {
                foreach (CajaOrdenacion c in ordenaciones)
                    c.Draw(gameTime);
                if (caja_texto_ordenacion != null)
                {
                    //Dibujar texto de la caja seleccionada
                    caja_texto_ordenacion.Draw(gameTime);
                }
                caja_frase_pregunta.Draw(gameTime);
            }
            base.Draw(gameTime);
        }

        /// <summary>
        /// Writes four key/value pairs through the level: elapsed tiempo, "acierto", which hand,
        /// and the item name. They go to the log path of the main HS screen.
        /// </summary>
        private void crearRegistroAcierto(String item)
        {
            String[] claves = new String[4];
            String[] valores = new String[4];
            claves[0] = "tiempo";
            claves[1] = "tipo";
            claves[2] = "mano";
            claves[3] = "itemJuego";

            valores[0] = this.tiempo.ToString();
            valores[1] = "acierto";
            if (mano_derecha)
                valores[2] = "Mano Derecha";
            else
                valores[2] = "Mano Izquierda";
            valores[3] = item;
            this.nivel.RegistrarHS(claves, valores, pantallaPrincipalHS.path_registro_fichero, this.nivel.Nombre, nivel.getTipo());
        }

        /// <summary>
        /// Same record as a hit, with type "fallo".
        /// </summary>
        private void crearRegistroFallo(String item)
        {
            String[] claves = new String[4];
            String[] valores = new String[4];
            claves[0] = "tiempo";
            claves[1] = "tipo";
            claves[2] = "mano";
            claves[3] = "itemJuego";

            valores[0] = this.tiempo.ToString();
            valores[1] = "fallo";
            if (mano_derecha)
                valores[2] = "Mano Derecha";
            else
                valores[2] = "Mano Izquierda";
            valores[3] = item;
            this.nivel.RegistrarHS(claves, valores, pantallaPrincipalHS.path_registro_fichero, this.nivel.Nombre, nivel.getTipo());
        }
    }
}
