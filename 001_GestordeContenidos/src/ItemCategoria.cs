using System;
namespace Gestor_de_Contenidos
{
    /// <summary>
    /// Item utilizado en el minijuego de clasificación para realizar la clasificación según la categoría
    /// al que pertenece
    /// </summary>
    public class ItemCategoria : Item
    {
        /// <summary>
        /// The base takes image before text, so the arguments are passed in swapped order.
        /// </summary>
        public ItemCategoria(String nombre, String texto, String imagen)
            : base(nombre, imagen, texto)
        {
        }
    }
}
