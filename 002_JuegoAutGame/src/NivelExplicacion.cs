/*
 * A level counts as implemented when it has a non-empty name and text, plus either a non-empty
 * background image or a non-zero colour.
 */
using System;

namespace Juego_AutGame
{
    public class NivelExplicacion:Nivel
    {

        public override bool estaImplementado()
        {
            if (nombre != null && !nombre.Equals("")
                && texto != null && !texto.Equals("")
                && ((tieneImagenFondo() && fondo != null && !fondo.Equals(""))
                || (!tieneImagenFondo() && colorFondo != 0)
                ))
            return true;
            else return false;
        }
    }
}
