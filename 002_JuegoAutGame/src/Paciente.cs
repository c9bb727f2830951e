using System;

namespace Juego_AutGame
{
    public class Paciente
    {
        private string nombre, apellidos;
        private int id;
        private DateTime fecha_nacimiento;

        public string Nombre
        {
            get { return nombre; }
            set { nombre = value; }
        }
        public string Apellidos
        {
            get { return apellidos; }
            set { apellidos = value; }
        }
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        public DateTime Fecha_nacimiento
        {
            get { return fecha_nacimiento; }
            set { fecha_nacimiento = value; }
        }

        /// <summary>
        /// Crea un nuevo paciente con el nombre, apellidos y fecha de nacimiento dados.
        /// </summary>
        /// <param name="nombre">Nombre del paciente</param>
        /// <param name="apellidos">Apellido/s del paciente</param>
        /// <param name="fecha_nacimiento">Fecha en la que el paciente nacio</param>
        public Paciente(String nombre, String apellidos, DateTime fecha_nacimiento)
        {
            // The id is not set here, so it stays 0 until assigned.
            this.nombre = nombre;
            this.apellidos = apellidos;
            this.fecha_nacimiento = fecha_nacimiento;
        }

    }
}
