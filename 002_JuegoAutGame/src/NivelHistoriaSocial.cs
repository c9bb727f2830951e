/*
 * A social story level with no previous level. It counts as implemented only when both its name
 * and its text are non-null and non-empty.
 */
using System;

namespace Juego_AutGame
{
    public class NivelHistoriaSocial : Nivel
    {
        public NivelHistoriaSocial()
        {
            this.nivelAnterior = null;
        }

        public override bool estaImplementado()
        {
            // debe tener al menos los parámetros del nivel obligatorios
            if (this.nombre == null || nombre.Equals("")
                || texto == null || texto.Equals(""))
                return false;
            else return true;
        }
    }
}
