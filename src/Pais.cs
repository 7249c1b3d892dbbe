using System;
using System.Data;

namespace WebFront
{
    /// <summary>
    /// Fila de la tabla Pais. Cada propiedad marca su bSet al asignarse, y la actualización
    /// del DALC escribe solo las columnas marcadas.
    /// </summary>
    public class Pais : IEntity
    {
        public enum Elemento
        {
            Id_Pais,
            CodigoPais,
            NombrePais,
            Usuario,
            Estado
        }

        public static Criterio nuevoCriterio(Elemento elemento, Criterio.EOperadorBinario operador, object valor)
        {
            return new Criterio("\"Pais\".\"" + elemento + "\"", operador, valor);
        }

        private long? _Id_Pais;
        public bool bSetId_Pais { get; private set; }
        public long? Id_Pais { get { return _Id_Pais; } set { _Id_Pais = value; bSetId_Pais = true; } }

        private string _CodigoPais;
        public bool bSetCodigoPais { get; private set; }
        public string CodigoPais { get { return _CodigoPais; } set { _CodigoPais = value; bSetCodigoPais = true; } }

        private string _NombrePais;
        public bool bSetNombrePais { get; private set; }
        public string NombrePais { get { return _NombrePais; } set { _NombrePais = value; bSetNombrePais = true; } }

        private string _Usuario;
        public bool bSetUsuario { get; private set; }
        public string Usuario { get { return _Usuario; } set { _Usuario = value; bSetUsuario = true; } }

        private int? _Estado;
        public bool bSetEstado { get; private set; }
        public int? Estado { get { return _Estado; } set { _Estado = value; bSetEstado = true; } }

        /// <summary>
        /// El objeto de una fila; DBNull queda en null y una columna que la fila no trae queda sin asignar.
        /// </summary>
        public static Pais getObject(DataRow fila)
        {
            Pais objeto = new Pais();
            DataColumnCollection columnas = fila.Table.Columns;
            if (columnas.Contains("Id_Pais")) objeto.Id_Pais = fila["Id_Pais"] as long?;
            if (columnas.Contains("CodigoPais")) objeto.CodigoPais = fila["CodigoPais"] as string;
            if (columnas.Contains("NombrePais")) objeto.NombrePais = fila["NombrePais"] as string;
            if (columnas.Contains("Usuario")) objeto.Usuario = fila["Usuario"] as string;
            if (columnas.Contains("Estado")) objeto.Estado = fila["Estado"] as int?;
            return objeto;
        }
    }
}
