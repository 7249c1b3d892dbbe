using System;
using Npgsql;
using Xunit;

// BaseDALC.CadenaConexion is one static setting that a test changes, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WebFront.Tests
{
    /// <summary>
    /// The database that db/iniciar.sh starts; WEBFRONT_DB overrides it. Each test marks its rows
    /// with a value of its own, so the tables need not be empty.
    /// </summary>
    public abstract class Base
    {
        public static readonly string Cadena = Environment.GetEnvironmentVariable("WEBFRONT_DB")
            ?? "Host=127.0.0.1;Port=55432;Username=postgres;Database=webfront";

        static Base()
        {
            BaseDALC.CadenaConexion = Cadena;
        }

        protected static NpgsqlConnection Conexion()
        {
            return new NpgsqlConnection(Cadena);
        }

        /// <summary>A connection to a database that doesn't exist, named "no_existe".</summary>
        protected static NpgsqlConnection ConexionSinBase()
        {
            return new NpgsqlConnection(new NpgsqlConnectionStringBuilder(Cadena) { Database = "no_existe" }.ConnectionString);
        }

        protected static string Unico()
        {
            return Guid.NewGuid().ToString("N");
        }

        protected static Filtro Filtro(params Criterio[] criterios)
        {
            Filtro filtro = new Filtro();
            filtro.criterios.AddRange(criterios);
            return filtro;
        }

        protected static void SinError(string error)
        {
            Assert.True(string.IsNullOrEmpty(error), error);
        }
    }
}
