/*
 * A box that shows one classification item's texture and follows the default hand. Each Update
 * copies the X and Y of the hand rectangle from Principal and keeps the box's own size, and Draw
 * paints it with the shared SpriteBatch.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;



namespace Juego_AutGame{
    public class CajaItemClasificacion{

        Rectangle rectangulo;
        Texture2D texture;
        ItemClasificacion item;

        
        public ItemClasificacion Item
        {
            get { return item; }            
        }

        public CajaItemClasificacion(Texture2D texture, ItemClasificacion item) {
            // Position and size both come from the screen height alone; the position is replaced
            // by the hand position on the first Update, while the size of one tenth of the height
            // stays.
            rectangulo = new Rectangle(Principal.ALTO_PANTALLA / 2, Principal.ALTO_PANTALLA / 2, Principal.ALTO_PANTALLA / 10, Principal.ALTO_PANTALLA / 10);
            this.texture = texture;
            this.item = item;
        }

        public void Update(GameTime gameTime){
            rectangulo.X = Principal.getInstance().getRectanguloManoDefecto().X;
            rectangulo.Y = Principal.getInstance().getRectanguloManoDefecto().Y;
        
        }


        public void Draw(GameTime gameTime) {
            Principal.getInstance().spriteBatch.Begin();
            Principal.getInstance().spriteBatch.Draw(texture, rectangulo, Color.White);            
            Principal.getInstance().spriteBatch.End();
        
        }



        
        
    }
}
