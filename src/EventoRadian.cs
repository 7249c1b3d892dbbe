/*
 * Maps one row of the EventoRadian table to an object and turns its column names into filter
 * conditions. getObject copies each column the DataRow carries into the matching property, and
 * every property setter raises its bSet flag, so an object read from a partial query marks only
 * the columns that query fetched. nuevoCriterio turns an Elemento member into a quoted table and
 * column reference, so the enum names also serve as column names.
 */
using System;
using System.Data;

namespace WebFront
{
    /// <summary>
    /// Fila de la tabla EventoRadian. Cada propiedad marca su bSet al asignarse, y la actualización
    /// del DALC escribe solo las columnas marcadas.
    /// </summary>
    public class EventoRadian : IEntity
    {
        /// <summary>
        /// nuevoCriterio inserts each member name verbatim as a column name, so renaming a member
        /// changes the column that every filter built from it refers to.
        /// </summary>
        public enum Elemento
        {
            Id_EventoRadian,
            CodigoEmpresa,
            CodigoEventoRadian,
            NombreEventoRadian,
            Usuario,
            Estado
        }

        /// <summary>
        /// Concatenation calls the enum's ToString, which gives the member name, so Elemento.Estado
        /// yields "EventoRadian"."Estado" with both parts in double quotes. The operator and the
        /// value go to Criterio unchanged.
        /// </summary>
        public static Criterio nuevoCriterio(Elemento elemento, Criterio.EOperadorBinario operador, object valor)
        {
            return new Criterio("\"EventoRadian\".\"" + elemento + "\"", operador, valor);
        }

        private long? _Id_EventoRadian;
        /// <summary>
        /// It starts false, and only the Id_EventoRadian setter raises it. No member of the class
        /// lowers it again.
        /// </summary>
        public bool bSetId_EventoRadian { get; private set; }
        public long? Id_EventoRadian { get { return _Id_EventoRadian; } set { _Id_EventoRadian = value; bSetId_EventoRadian = true; } }

        private string _CodigoEmpresa;
        public bool bSetCodigoEmpresa { get; private set; }
        public string CodigoEmpresa { get { return _CodigoEmpresa; } set { _CodigoEmpresa = value; bSetCodigoEmpresa = true; } }

        private string _CodigoEventoRadian;
        public bool bSetCodigoEventoRadian { get; private set; }
        public string CodigoEventoRadian { get { return _CodigoEventoRadian; } set { _CodigoEventoRadian = value; bSetCodigoEventoRadian = true; } }

        private string _NombreEventoRadian;
        public bool bSetNombreEventoRadian { get; private set; }
        public string NombreEventoRadian { get { return _NombreEventoRadian; } set { _NombreEventoRadian = value; bSetNombreEventoRadian = true; } }

        private string _Usuario;
        public bool bSetUsuario { get; private set; }
        public string Usuario { get { return _Usuario; } set { _Usuario = value; bSetUsuario = true; } }

        private int? _Estado;
        public bool bSetEstado { get; private set; }
        public int? Estado { get { return _Estado; } set { _Estado = value; bSetEstado = true; } }

        /// <summary>
        /// El objeto de una fila; DBNull queda en null y una columna que la fila no trae queda sin asignar.
        /// </summary>
        public static EventoRadian getObject(DataRow fila)
        {
            EventoRadian objeto = new EventoRadian();
            DataColumnCollection columnas = fila.Table.Columns;
            // The as cast unboxes only a boxed Int64, so DBNull or an Int32 column gives null. The
            // assignment still raises bSetId_EventoRadian.
            if (columnas.Contains("Id_EventoRadian")) objeto.Id_EventoRadian = fila["Id_EventoRadian"] as long?;
            if (columnas.Contains("CodigoEmpresa")) objeto.CodigoEmpresa = fila["CodigoEmpresa"] as string;
            if (columnas.Contains("CodigoEventoRadian")) objeto.CodigoEventoRadian = fila["CodigoEventoRadian"] as string;
            if (columnas.Contains("NombreEventoRadian")) objeto.NombreEventoRadian = fila["NombreEventoRadian"] as string;
            if (columnas.Contains("Usuario")) objeto.Usuario = fila["Usuario"] as string;
            if (columnas.Contains("Estado")) objeto.Estado = fila["Estado"] as int?;
            return objeto;
        }
    }
}
