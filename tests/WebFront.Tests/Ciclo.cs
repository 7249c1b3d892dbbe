/*
 * Runs one create, read, update and delete cycle against a table's DALC by reflecting over the
 * entity type, so a single generic class serves every table. Nuevo fills each column with a value
 * derived from a small number, Cambio builds an update from a second set of values, and Igual
 * compares every column of two entities. Rows are tagged with a fresh Usuario value and found
 * again through the subclass's PorUsuario criterion or a criterioAvanzado on that column. Each
 * cycle deletes the rows it created.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using Npgsql;
using Xunit;

namespace WebFront.Tests
{
    /// <summary>
    /// Matches the DALCs' static list methods; ListaSinBaseDevuelveElErrorDeLaBase expects a null
    /// result, with the database's message in error, when the connection fails.
    /// </summary>
    public delegate List<T> ListaS<T>(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error);
    public delegate DataTable ListaDS(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error);
    public delegate T ElementoS<T>(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error);

    /// <summary>
    /// One table's jobs through its DALC, as a caller runs them: create, getList and getListDS with
    /// a filter, getElement by id, update by id and delete by id and by a filter, once without a
    /// transaction and once inside one. Every column is written and read back, so a column that the
    /// insert, the select or the update maps to another one fails.
    /// </summary>
    public abstract class Ciclo<T> : Base where T : IEntity, new()
    {
        /// <summary>
        /// Used through the IDALC interface for calls without a transaction, and through dynamic in
        /// ConTransaccion for the overloads that take one.
        /// </summary>
        private readonly IDALC dalc;
        private readonly ListaS<T> listaS;
        private readonly ListaDS listaDS;
        private readonly ElementoS<T> elementoS;

        protected Ciclo(IDALC dalc, ListaS<T> listaS, ListaDS listaDS, ElementoS<T> elementoS)
        {
            this.dalc = dalc;
            this.listaS = listaS;
            this.listaDS = listaDS;
            this.elementoS = elementoS;
        }

        /// <summary>The filter on the table's Usuario column, made by the entity's nuevoCriterio.</summary>
        protected abstract Criterio PorUsuario(string usuario);

        private static IEnumerable<PropertyInfo> Columnas()
        {
            // Keeps the public properties that start with neither bSet nor Id_, so the generated
            // key and the assignment flags are never filled or compared.
            foreach (PropertyInfo p in typeof(T).GetProperties())
                if (!p.Name.StartsWith("bSet") && !p.Name.StartsWith("Id_"))
                    yield return p;
        }

        /// <summary>An entity with every column set to a value drawn from n, and Usuario set to usuario.</summary>
        protected static T Nuevo(string usuario, int n)
        {
            T objeto = new T();
            foreach (PropertyInfo p in Columnas())
            {
                Type tipo = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                object valor;
                // Values depend on n and the length of the property's name, so two columns of one
                // type rarely share a value: an int with n = 3 and a six-letter name gives 36, and
                // a decimal with n = 2 and five letters gives 2.05. Any other type gets a date
                // built from month n, so n must be between 1 and 12.
                if (p.Name == "Usuario") valor = usuario;
                else if (tipo == typeof(string)) valor = p.Name + n;
                else if (tipo == typeof(long)) valor = 1000L * n + p.Name.Length;
                else if (tipo == typeof(int)) valor = 10 * n + p.Name.Length;
                else if (tipo == typeof(decimal)) valor = n + p.Name.Length / 100m;
                else if (tipo == typeof(bool)) valor = (n + p.Name.Length) % 2 == 0;
                else valor = new DateTime(2020, n, 1).AddDays(p.Name.Length);
                // SetValue goes through the public setter, so each filled column also has its bSet
                // flag raised.
                p.SetValue(objeto, valor);
            }
            return objeto;
        }

        private static void Igual(T esperado, T leido)
        {
            // Compares boxed values with object.Equals, so a long must come back as a long, while
            // a decimal 2.05 still equals 2.050; the message names the type, the property and both
            // values.
            foreach (PropertyInfo p in Columnas())
                Assert.True(Equals(p.GetValue(esperado), p.GetValue(leido)), typeof(T).Name + "." + p.Name + ": " + p.GetValue(esperado) + " <> " + p.GetValue(leido));
        }

        /// <summary>The update: every column of Nuevo(_, 2) but Usuario, which stays as it was.</summary>
        private static T Cambio(string usuario, out T esperado)
        {
            // esperado keeps the Usuario of the created row, so the Igual after the update also
            // checks that the update left Usuario as it was.
            esperado = Nuevo(usuario, 2);
            T cambio = new T();
            foreach (PropertyInfo p in Columnas())
                if (p.Name != "Usuario") p.SetValue(cambio, p.GetValue(esperado));
            return cambio;
        }

        private static long Id(T objeto)
        {
            // Reads the key property named Id_ plus the type name and unboxes it to long; that
            // property must exist and hold a value.
            return (long)typeof(T).GetProperty("Id_" + typeof(T).Name).GetValue(objeto);
        }

        /// <summary>A filter of the criterios given and a criterioAvanzado on the Usuario column.</summary>
        private static Filtro ConAvanzado(string usuarios, params Criterio[] criterios)
        {
            Filtro filtro = Filtro(criterios);
            // criterioAvanzado is raw SQL text, so usuarios must already be quoted and
            // comma-separated.
            filtro.criterioAvanzado = "\"Usuario\" in (" + usuarios + ")";
            return filtro;
        }

        [Fact]
        public void SinTransaccion()
        {
            string error, usuario = Unico(), otro = Unico();
            T nuevo = Nuevo(usuario, 1);
            // A second row under another Usuario gives the combined delete below two candidate
            // rows, of which it must pick one.
            long otroId = dalc.create(Nuevo(otro, 1), null, out error);
            long id = dalc.create(nuevo, null, out error);
            SinError(error);
            Filtro filtro = Filtro(PorUsuario(usuario));

            IList lista = dalc.getList(filtro, 0, 0, Conexion(), out error);
            SinError(error);
            T creado = (T)Assert.Single(lista);
            Igual(nuevo, creado);
            Assert.Equal(id, Id(creado));
            DataTable tabla = listaDS(filtro, 0, 0, Conexion(), null, out error);
            SinError(error);
            Assert.Equal(1, tabla.Rows.Count);
            Assert.Equal(id, tabla.Rows[0]["Id_" + typeof(T).Name]);

            T esperado;
            Assert.Equal(1, dalc.update(Cambio(usuario, out esperado), id, Conexion(), out error));
            SinError(error);
            T leido = (T)dalc.getElement(id, Conexion(), out error);
            SinError(error);
            Igual(esperado, leido);
            // update returns -1 and fills error when no column of the entity is set.
            Assert.Equal(-1, dalc.update(new T(), id, Conexion(), out error));
            Assert.False(string.IsNullOrEmpty(error));

            // The advanced text alone matches both rows, so a count of 1 means the criterio and
            // the criterioAvanzado must both hold; the later delete by id confirms that usuario's
            // row survived.
            Assert.Equal(1, dalc.delete(ConAvanzado("'" + usuario + "', '" + otro + "'", PorUsuario(otro)), Conexion(), out error));
            Assert.Null(dalc.getElement(otroId, Conexion(), out error));
            Assert.Equal(1, dalc.delete(id, Conexion(), out error));
            SinError(error);
            Assert.Null(dalc.getElement(id, Conexion(), out error));
            SinError(error);
        }

        [Fact]
        public void ConTransaccion()
        {
            string error, usuario = Unico();
            // The overloads that take a transaction are bound at run time on the concrete DALC, so
            // a missing or differently shaped overload fails only when the test runs.
            dynamic conTransaccion = dalc;
            T nuevo = Nuevo(usuario, 3);
            Filtro filtro = Filtro(PorUsuario(usuario));
            using (NpgsqlConnection conexion = Conexion())
            {
                conexion.Open();
                // If an assert fails before Commit, disposing the connection ends the transaction
                // uncommitted, so no rows are left behind.
                NpgsqlTransaction transaccion = conexion.BeginTransaction();
                long id = (long)conTransaccion.create(nuevo, conexion, transaccion, out error);
                SinError(error);
                T creado = Assert.Single(listaS(filtro, 0, 0, conexion, transaccion, out error));
                Igual(nuevo, creado);
                Assert.Equal(id, Id(creado));
                Assert.Equal(1, listaDS(filtro, 0, 0, conexion, transaccion, out error).Rows.Count);

                T esperado;
                Assert.Equal(1, (int)conTransaccion.update(Cambio(usuario, out esperado), id, conexion, transaccion, out error));
                SinError(error);
                Igual(esperado, elementoS(filtro, conexion, transaccion, out error));
                Assert.Equal(-1, (int)conTransaccion.update(new T(), id, conexion, transaccion, out error));
                Assert.False(string.IsNullOrEmpty(error));

                // A set Id is inserted as given; the delete keeps the row that its criterio leaves out.
                T conId = Nuevo(usuario, 4);
                typeof(T).GetProperty("Id_" + typeof(T).Name).SetValue(conId, -id);
                // With its id set, create returns 1, not the given id.
                Assert.Equal(1L, (long)conTransaccion.create(conId, conexion, transaccion, out error));
                SinError(error);
                Criterio porId = new Criterio("\"Id_" + typeof(T).Name + "\"", Criterio.EOperadorBinario.Igual, -id);
                Assert.Equal(1, (int)conTransaccion.delete(ConAvanzado("'" + usuario + "'", porId), conexion, transaccion, out error));
                Assert.Equal(1, (int)conTransaccion.delete(id, conexion, transaccion, out error));
                SinError(error);
                Assert.Empty(listaS(filtro, 0, 0, conexion, transaccion, out error));
                transaccion.Commit();
            }
        }

        [Fact]
        public void ListaSinBaseDevuelveElErrorDeLaBase()
        {
            string error;
            NpgsqlConnection conexion = ConexionSinBase();
            // A null filter with a connection to a database that does not exist returns null, and
            // error carries the server's message, which quotes the database name.
            Assert.Null(listaS(null, 0, 0, conexion, null, out error));
            Assert.Contains("\"no_existe\"", error);
        }
    }
}
