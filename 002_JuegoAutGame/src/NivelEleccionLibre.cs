/*
 * Level holding a list of free-choice items, each leading to a next level. Items are added through
 * a duplicate check and can be found by name or by target level. The level counts as complete only
 * once it has content, a background and at least one choice.
 */
using System;
using System.Collections.Generic;

namespace Juego_AutGame
{
		public class NivelEleccionLibre : Nivel
		{
			private List<ItemEleccionLibre> elecciones;
	
			public List<ItemEleccionLibre> Elecciones
			{
				get { return elecciones; }
				set { elecciones = value; }
			}

            public NivelEleccionLibre() : base()
			{
				this.elecciones = new List<ItemEleccionLibre>();
			}
			
			public bool eliminarEleccion(ItemEleccionLibre i)
			{
				return elecciones.Remove(i);
			}
			
			public bool anyadirEleccion(ItemEleccionLibre item)
			{
				foreach (ItemEleccionLibre i in elecciones)
				{
					// A new choice is refused if its name or its next level's name matches an
					// existing one, so each target level is reachable through only one choice.
					if (i.Nombre.Equals(item.Nombre)) return false;
					if (i.SiguienteNivel.Nombre.Equals(item.SiguienteNivel.Nombre)) return false;
				}
				
				elecciones.Add(item);
				return true;
			}

            //Busca y devuelve la elección del nombre pasado
            public ItemEleccionLibre buscarEleccion(String nombre)
			{
				foreach (ItemEleccionLibre i in elecciones)
				{
					if (i.Nombre.Equals(nombre)) return i;
				}
				return null;
			}

            //Busca y devuelve la elección del nivel pasado
            public ItemEleccionLibre buscarEleccion(Nivel nivel)
			{
				foreach (ItemEleccionLibre i in elecciones)
				{
					// Matches with Equals on the level object, unlike anyadirEleccion, which
					// compares level names.
					if (i.SiguienteNivel.Equals(nivel)) return i;
				}
				return null;
			}

            //Comprueva si el nivel está implementado
            public override bool estaImplementado()
            {
                // Needs a non-empty name and text, and a background set one of two ways: a
                // non-empty image path when tieneImagenFondo is true, otherwise a non-zero color.
                // It also needs one or more choices.
                if (!nombre.Equals("") && !texto.Equals("") && ((tieneImagenFondo() && !fondo.Equals("")) || (!tieneImagenFondo() && colorFondo != 0)) && elecciones.Count > 0)
                    return true;
                return false;
            }
       }
}
