/*
 * Represents a Lista row as nullable properties that record whether they were assigned. getObject
 * copies whichever columns the DataRow's table holds, and nuevoCriterio produces a quoted
 * "Lista"."column" reference from an Elemento member name for use in a Criterio.
 */
using System;
using System.Data;

namespace WebFront
{
    /// <summary>
    /// Fila de la tabla Lista. Cada propiedad marca su bSet al asignarse, y la actualización
    /// del DALC escribe solo las columnas marcadas.
    /// </summary>
    public class Lista : IEntity
    {
        /// <summary>
        /// The member names, not their positions, become the column text in nuevoCriterio, so
        /// spelling must match the table exactly.
        /// </summary>
        public enum Elemento
        {
            Id_Lista,
            TipoNumero,
            CodigoLista,
            NombreLista,
            Descripcion,
            Usuario,
            Estado
        }

        public static Criterio nuevoCriterio(Elemento elemento, Criterio.EOperadorBinario operador, object valor)
        {
            // For example, Elemento.CodigoLista gives "Lista"."CodigoLista".
            return new Criterio("\"Lista\".\"" + elemento + "\"", operador, valor);
        }

        /// <summary>
        /// Any assignment, null included, raises the flag; it has no public way back to false.
        /// </summary>
        private long? _Id_Lista;
        public bool bSetId_Lista { get; private set; }
        public long? Id_Lista { get { return _Id_Lista; } set { _Id_Lista = value; bSetId_Lista = true; } }

        /// <summary>
        /// TipoNumero is int?, so getObject fills it only from an Int32 column; other numeric types
        /// give null.
        /// </summary>
        private int? _TipoNumero;
        public bool bSetTipoNumero { get; private set; }
        public int? TipoNumero { get { return _TipoNumero; } set { _TipoNumero = value; bSetTipoNumero = true; } }

        private string _CodigoLista;
        public bool bSetCodigoLista { get; private set; }
        public string CodigoLista { get { return _CodigoLista; } set { _CodigoLista = value; bSetCodigoLista = true; } }

        private string _NombreLista;
        public bool bSetNombreLista { get; private set; }
        public string NombreLista { get { return _NombreLista; } set { _NombreLista = value; bSetNombreLista = true; } }

        private string _Descripcion;
        public bool bSetDescripcion { get; private set; }
        public string Descripcion { get { return _Descripcion; } set { _Descripcion = value; bSetDescripcion = true; } }

        private string _Usuario;
        public bool bSetUsuario { get; private set; }
        public string Usuario { get { return _Usuario; } set { _Usuario = value; bSetUsuario = true; } }

        private int? _Estado;
        public bool bSetEstado { get; private set; }
        public int? Estado { get { return _Estado; } set { _Estado = value; bSetEstado = true; } }

        /// <summary>
        /// El objeto de una fila; DBNull queda en null y una columna que la fila no trae queda sin asignar.
        /// </summary>
        public static Lista getObject(DataRow fila)
        {
            // Flags start false and are raised for every column the row has, even for DBNull
            // cells.
            Lista objeto = new Lista();
            DataColumnCollection columnas = fila.Table.Columns;
            // DBNull, or a cell that is not exactly Int64, yields null without an exception.
            if (columnas.Contains("Id_Lista")) objeto.Id_Lista = fila["Id_Lista"] as long?;
            if (columnas.Contains("TipoNumero")) objeto.TipoNumero = fila["TipoNumero"] as int?;
            if (columnas.Contains("CodigoLista")) objeto.CodigoLista = fila["CodigoLista"] as string;
            if (columnas.Contains("NombreLista")) objeto.NombreLista = fila["NombreLista"] as string;
            if (columnas.Contains("Descripcion")) objeto.Descripcion = fila["Descripcion"] as string;
            if (columnas.Contains("Usuario")) objeto.Usuario = fila["Usuario"] as string;
            // Estado arrives as null unless its cell is a boxed Int32.
            if (columnas.Contains("Estado")) objeto.Estado = fila["Estado"] as int?;
            return objeto;
        }
    }
}
