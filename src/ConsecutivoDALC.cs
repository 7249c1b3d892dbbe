/*
 * Computes the next id for a table as the largest value of one of its columns plus one, read with
 * ExecuteScalar. Overloads differ in whether they run inside a transaction, whether the column is
 * named or taken as "Id_" plus the table name, and whether a where condition limits the rows. On
 * an exception each returns -1 and puts the message in error.
 */
using System;
using System.Collections;
using Npgsql;

namespace WebFront
{
	/// <summary>
	/// A data access object for consecutive ids
	/// </summary>
	public class ConsecutivoDALC : BaseDALC
	{
		/// <summary>
		/// Doubles each embedded double quote so the name stays one identifier inside the
		/// surrounding quotes; null is passed through as null.
		/// </summary>
		private static string escaparIdentificador(string nombre)
		{
			return nombre == null ? null : nombre.Replace("\"", "\"\"");
		}
		public static long siguienteIdS(string Tabla, NpgsqlConnection conexion, out string error)
		{
			// COALESCE turns the null Max of an empty table into 0, so the first id is 1; for
			// Tabla "Ciudad" the column read is "Id_Ciudad".
			string strSQL = String.Format("Select COALESCE(Max(\"Id_{0}\"),0)+1 From \"{0}\" ", escaparIdentificador(Tabla));
			Hashtable htFieldsValues = new Hashtable();
			try
			{
				return Convert.ToInt64(ExecuteScalar(strSQL, htFieldsValues, conexion, out error));
			}
			catch (Exception e)
			{
				error = e.Message;
				return -1;
			}
		}
		public static long siguienteIdS(string Tabla, NpgsqlConnection conexion , NpgsqlTransaction transaction, out string error)
		{
			string strSQL = String.Format("Select COALESCE(Max(\"Id_{0}\"),0)+1 From \"{0}\" ", escaparIdentificador(Tabla));
			Hashtable htFieldsValues = new Hashtable();
			try
			{
				return Convert.ToInt64(ExecuteScalar(strSQL, htFieldsValues, conexion, transaction, out error));
			}
			catch (Exception e)
			{
				error = e.Message;
				return -1;
			}
		}
		public static long siguienteIdS(string Tabla, string campo, NpgsqlConnection conexion, out string error)
		{
			// Here the column is named by campo instead of being built from the table name.
			string strSQL = String.Format("Select COALESCE(Max(\"{1}\"),0)+1 From \"{0}\" ", escaparIdentificador(Tabla), escaparIdentificador(campo));
			Hashtable htFieldsValues = new Hashtable();
			try
			{
				return Convert.ToInt64(ExecuteScalar(strSQL, htFieldsValues, conexion, out error));
			}
			catch (Exception e)
			{
				error = e.Message;
				return -1;
			}
		}
		public static long siguienteIdS(string Tabla, string campo, NpgsqlConnection conexion, NpgsqlTransaction transaction, out string error)
		{
			string strSQL = String.Format("Select COALESCE(Max(\"{1}\"),0)+1 From \"{0}\" " + " ", escaparIdentificador(Tabla), escaparIdentificador(campo));
			Hashtable htFieldsValues = new Hashtable();
			try
			{
				return Convert.ToInt64(ExecuteScalar(strSQL, htFieldsValues, conexion, transaction, out error));
			}
			catch (Exception e)
			{
				error = e.Message;
				return -1;
			}
		}
		public static long siguienteIdS(string Tabla, string campo, string criterio, NpgsqlConnection conexion, out string error)
		{
			// criterio is appended verbatim as the where condition, so it must be valid SQL by
			// itself; only matching rows count toward the maximum.
			string strSQL = String.Format("Select COALESCE(Max(\"{1}\"),0)+1 From \"{0}\" " +
                                                            " where {2}", escaparIdentificador(Tabla), escaparIdentificador(campo), criterio);
			Hashtable htFieldsValues = new Hashtable();
			try
			{
				return Convert.ToInt64(ExecuteScalar(strSQL, htFieldsValues, conexion, out error));
			}
			catch (Exception e)
			{
				error = e.Message;
				return -1;
			}
		}

	}
}
