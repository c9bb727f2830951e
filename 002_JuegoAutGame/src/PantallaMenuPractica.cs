/*
 * Shows the practice menu: four entries stacked downward from a tenth of the screen width and an
 * eighth of its height. Each entry leads to one game screen or back to the main menu, and the
 * entries are updated and drawn in list order.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Juego_AutGame
{
    public class PantallaMenuPractica : Pantalla
    {
        private List<EntradaMenu> entradas;

        public PantallaMenuPractica()
        {
            entradas = new List<EntradaMenu>();
        }

        public override void Initialize()
        {
            base.Initialize();
        }

        public override void LoadContent()
        {
            // Every target screen is constructed here, when the menu loads. So PantallaGoB picks
            // balloons or balls at this point, not when its entry is clicked.
            EntradaMenu e1 = new EntradaMenu("Jugador Solo", new Vector2(Principal.ANCHO_PANTALLA / 10, Principal.ALTO_PANTALLA / 8), new JuegoPracticaSolo());
            EntradaMenu e3 = new EntradaMenu("Balones y Globos", e1, new PantallaGyB());
            EntradaMenu e4 = new EntradaMenu("Balones o Globos", e3, new PantallaGoB());
            EntradaMenu e5 = new EntradaMenu("Volver", e4, new PantallaMenuPrincipal());
            
            entradas.Add(e1);
            entradas.Add(e3);
            entradas.Add(e4);
            entradas.Add(e5);

            foreach (EntradaMenu entrada in entradas)
            {
                entrada.LoadContent();
            }
            

            base.LoadContent();
        }

        public override void Update(GameTime gameTime)
        {
            foreach (EntradaMenu entrada in entradas)
            {
                entrada.Update(gameTime);
            }

            base.Update(gameTime);
        }

        public override void Draw(GameTime gameTime)
        {
            foreach (EntradaMenu entrada in entradas)
            {
                entrada.Draw(gameTime);
            }

            base.Draw(gameTime);
        }
    }
}
