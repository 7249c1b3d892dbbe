/*
 * Maps one FacturaEvento row to an object whose 21 nullable properties each carry a flag saying
 * whether they were assigned. getObject fills the object from a DataRow, copying only the columns
 * the row's table has. nuevoCriterio turns an Elemento member into a quoted column reference,
 * paired with an operator and a value, for a Criterio of the kind Filtro collects. Each column is
 * spelled three separate times: as the enum member, as the property and as the string key in
 * getObject. Only the property is checked by the compiler, so a changed string key silently leaves
 * its property unassigned.
 */
using System;
using System.Data;

namespace WebFront
{
    /// <summary>
    /// Fila de la tabla FacturaEvento. Cada propiedad marca su bSet al asignarse, y la actualización
    /// del DALC escribe solo las columnas marcadas.
    /// </summary>
    public class FacturaEvento : IEntity
    {
        /// <summary>
        /// nuevoCriterio uses each member's name, not its numeric value, as the column name.
        /// Reordering members changes nothing there, but renaming one changes the identifier sent
        /// to the database, so names must match the table's columns exactly.
        /// </summary>
        public enum Elemento
        {
            Id_FacturaEvento,
            CodigoEmpresa,
            Documento,
            CodigoTercero,
            NombreTercero,
            EsCredito,
            EsNota,
            Fecha,
            FechaFactura,
            FechaAcuse,
            CodigoEvento,
            CUFE,
            Ruta,
            CUDE,
            QR,
            Correo,
            Respuesta,
            Intentos,
            Usuario,
            Estado,
            ClaseDocumento
        }

        /// <summary>
        /// Concatenating an enum with a string calls its ToString, which yields the member name.
        /// For example, Elemento.CUFE gives the column text "FacturaEvento"."CUFE", with table and
        /// column each wrapped in double quotes. The operator and value are passed straight to the
        /// Criterio constructor.
        /// </summary>
        public static Criterio nuevoCriterio(Elemento elemento, Criterio.EOperadorBinario operador, object valor)
        {
            return new Criterio("\"FacturaEvento\".\"" + elemento + "\"", operador, valor);
        }

        /// <summary>
        /// Every property below follows this pattern. The flag is false in a new object and has a
        /// private setter, so only the property's setter raises it, and nothing shown lowers it
        /// again. Assigning null still raises the flag, so setting a property to null counts as an
        /// assignment and is distinct from never touching it.
        /// </summary>
        private long? _Id_FacturaEvento;
        public bool bSetId_FacturaEvento { get; private set; }
        public long? Id_FacturaEvento { get { return _Id_FacturaEvento; } set { _Id_FacturaEvento = value; bSetId_FacturaEvento = true; } }

        private string _CodigoEmpresa;
        public bool bSetCodigoEmpresa { get; private set; }
        public string CodigoEmpresa { get { return _CodigoEmpresa; } set { _CodigoEmpresa = value; bSetCodigoEmpresa = true; } }

        private string _Documento;
        public bool bSetDocumento { get; private set; }
        public string Documento { get { return _Documento; } set { _Documento = value; bSetDocumento = true; } }

        private string _CodigoTercero;
        public bool bSetCodigoTercero { get; private set; }
        public string CodigoTercero { get { return _CodigoTercero; } set { _CodigoTercero = value; bSetCodigoTercero = true; } }

        private string _NombreTercero;
        public bool bSetNombreTercero { get; private set; }
        public string NombreTercero { get { return _NombreTercero; } set { _NombreTercero = value; bSetNombreTercero = true; } }

        /// <summary>
        /// EsCredito and EsNota are separate nullable flags. Nothing here keeps them consistent
        /// with each other or with ClaseDocumento, so any combination can be stored.
        /// </summary>
        private bool? _EsCredito;
        public bool bSetEsCredito { get; private set; }
        public bool? EsCredito { get { return _EsCredito; } set { _EsCredito = value; bSetEsCredito = true; } }

        private bool? _EsNota;
        public bool bSetEsNota { get; private set; }
        public bool? EsNota { get { return _EsNota; } set { _EsNota = value; bSetEsNota = true; } }

        /// <summary>
        /// The three dates are independent nullable values. No ordering between Fecha, FechaFactura
        /// and FechaAcuse is enforced here.
        /// </summary>
        private DateTime? _Fecha;
        public bool bSetFecha { get; private set; }
        public DateTime? Fecha { get { return _Fecha; } set { _Fecha = value; bSetFecha = true; } }

        private DateTime? _FechaFactura;
        public bool bSetFechaFactura { get; private set; }
        public DateTime? FechaFactura { get { return _FechaFactura; } set { _FechaFactura = value; bSetFechaFactura = true; } }

        private DateTime? _FechaAcuse;
        public bool bSetFechaAcuse { get; private set; }
        public DateTime? FechaAcuse { get { return _FechaAcuse; } set { _FechaAcuse = value; bSetFechaAcuse = true; } }

        private string _CodigoEvento;
        public bool bSetCodigoEvento { get; private set; }
        public string CodigoEvento { get { return _CodigoEvento; } set { _CodigoEvento = value; bSetCodigoEvento = true; } }

        private string _CUFE;
        public bool bSetCUFE { get; private set; }
        public string CUFE { get { return _CUFE; } set { _CUFE = value; bSetCUFE = true; } }

        private string _Ruta;
        public bool bSetRuta { get; private set; }
        public string Ruta { get { return _Ruta; } set { _Ruta = value; bSetRuta = true; } }

        private string _CUDE;
        public bool bSetCUDE { get; private set; }
        public string CUDE { get { return _CUDE; } set { _CUDE = value; bSetCUDE = true; } }

        private string _QR;
        public bool bSetQR { get; private set; }
        public string QR { get { return _QR; } set { _QR = value; bSetQR = true; } }

        private string _Correo;
        public bool bSetCorreo { get; private set; }
        public string Correo { get { return _Correo; } set { _Correo = value; bSetCorreo = true; } }

        private string _Respuesta;
        public bool bSetRespuesta { get; private set; }
        public string Respuesta { get { return _Respuesta; } set { _Respuesta = value; bSetRespuesta = true; } }

        /// <summary>
        /// getObject reads this with "as int?", so the column must hold Int32 values for a number
        /// to come through.
        /// </summary>
        private int? _Intentos;
        public bool bSetIntentos { get; private set; }
        public int? Intentos { get { return _Intentos; } set { _Intentos = value; bSetIntentos = true; } }

        private string _Usuario;
        public bool bSetUsuario { get; private set; }
        public string Usuario { get { return _Usuario; } set { _Usuario = value; bSetUsuario = true; } }

        private int? _Estado;
        public bool bSetEstado { get; private set; }
        public int? Estado { get { return _Estado; } set { _Estado = value; bSetEstado = true; } }

        private string _ClaseDocumento;
        public bool bSetClaseDocumento { get; private set; }
        public string ClaseDocumento { get { return _ClaseDocumento; } set { _ClaseDocumento = value; bSetClaseDocumento = true; } }

        /// <summary>
        /// El objeto de una fila; DBNull queda en null y una columna que la fila no trae queda sin asignar.
        /// </summary>
        public static FacturaEvento getObject(DataRow fila)
        {
            // A new object starts with every flag false. Each column found in the row then raises
            // its flag, even when the cell is DBNull, so an object read from a row that has every
            // column comes back with all flags true.
            FacturaEvento objeto = new FacturaEvento();
            // The column set comes from the row's own table, so rows from queries that select
            // different columns give objects with different flags raised. A null fila throws
            // NullReferenceException here.
            DataColumnCollection columnas = fila.Table.Columns;
            // "as long?" yields a value only when the boxed cell is exactly Int64. DBNull, or a
            // cell of another type such as Int32, becomes null without an exception: an Id held as
            // Int32 42 would arrive as null with its flag raised.
            if (columnas.Contains("Id_FacturaEvento")) objeto.Id_FacturaEvento = fila["Id_FacturaEvento"] as long?;
            if (columnas.Contains("CodigoEmpresa")) objeto.CodigoEmpresa = fila["CodigoEmpresa"] as string;
            if (columnas.Contains("Documento")) objeto.Documento = fila["Documento"] as string;
            if (columnas.Contains("CodigoTercero")) objeto.CodigoTercero = fila["CodigoTercero"] as string;
            if (columnas.Contains("NombreTercero")) objeto.NombreTercero = fila["NombreTercero"] as string;
            // The cell must be a boxed Boolean; an integer 1 or a string "true" comes back as
            // null.
            if (columnas.Contains("EsCredito")) objeto.EsCredito = fila["EsCredito"] as bool?;
            if (columnas.Contains("EsNota")) objeto.EsNota = fila["EsNota"] as bool?;
            // Only a boxed DateTime converts; a DateTimeOffset or a date held as text gives null.
            if (columnas.Contains("Fecha")) objeto.Fecha = fila["Fecha"] as DateTime?;
            if (columnas.Contains("FechaFactura")) objeto.FechaFactura = fila["FechaFactura"] as DateTime?;
            if (columnas.Contains("FechaAcuse")) objeto.FechaAcuse = fila["FechaAcuse"] as DateTime?;
            if (columnas.Contains("CodigoEvento")) objeto.CodigoEvento = fila["CodigoEvento"] as string;
            if (columnas.Contains("CUFE")) objeto.CUFE = fila["CUFE"] as string;
            if (columnas.Contains("Ruta")) objeto.Ruta = fila["Ruta"] as string;
            if (columnas.Contains("CUDE")) objeto.CUDE = fila["CUDE"] as string;
            if (columnas.Contains("QR")) objeto.QR = fila["QR"] as string;
            if (columnas.Contains("Correo")) objeto.Correo = fila["Correo"] as string;
            if (columnas.Contains("Respuesta")) objeto.Respuesta = fila["Respuesta"] as string;
            // Int16 or Int64 cells do not unbox to int?, so they arrive as null.
            if (columnas.Contains("Intentos")) objeto.Intentos = fila["Intentos"] as int?;
            if (columnas.Contains("Usuario")) objeto.Usuario = fila["Usuario"] as string;
            if (columnas.Contains("Estado")) objeto.Estado = fila["Estado"] as int?;
            // Each line sets one independent property, so the order of these checks does not
            // affect the result.
            if (columnas.Contains("ClaseDocumento")) objeto.ClaseDocumento = fila["ClaseDocumento"] as string;
            return objeto;
        }
    }
}
