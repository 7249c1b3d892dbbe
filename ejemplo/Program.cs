/*
 * Runs one create, list, update, read and delete pass against the database named by
 * BaseDALC.CadenaConexion, which has to be set before any DALC is used. Each DALC call hands back
 * a number or an object and reports trouble through its out error string. That string is printed
 * beside the result but never tested, so later steps still run with whatever came back.
 */
using System;
using System.Collections;
using WebFront;

// Creates a country, a department and two cities, lists the cities of the department, renames one,
// reads it back, deletes the other, and prints each result and error.
class Program
{
    static void Main()
    {
        // The environment variable is used when it is set; the literal is the fallback only when
        // it is missing.
        BaseDALC.CadenaConexion = Environment.GetEnvironmentVariable("WEBFRONT_DB")
            ?? "Host=127.0.0.1;Port=55432;Username=postgres;Database=webfront";
        string error;
        // Ticks give each run its own department code, so the filter below matches only cities
        // tied to this run's department.
        string departamento = "DEP" + DateTime.Now.Ticks;

        long id = new PaisDALC().create(new Pais { CodigoPais = "CO", NombrePais = "Colombia", Usuario = "ejemplo", Estado = 1 }, null, out error);
        Console.WriteLine("Pais creado: id {0} {1}", id, error);
        id = new DepartamentoDALC().create(new Departamento { CodigoPais = "CO", CodigoDepartamento = departamento, NombreDepartamento = "Antioquia", Usuario = "ejemplo", Estado = 1 }, null, out error);
        Console.WriteLine("Departamento creado: id {0} {1}", id, error);

        CiudadDALC ciudades = new CiudadDALC();
        foreach (string nombre in new[] { "Medellin", "Envigado" })
        {
            // Each city code is the first three letters upper-cased: "Medellin" gives "MED" and
            // "Envigado" gives "ENV".
            id = ciudades.create(new Ciudad { CodigoPais = "CO", CodigoDepartamento = departamento, CodigoCiudad = nombre.Substring(0, 3).ToUpper(), NombreCiudad = nombre, Usuario = "ejemplo", Estado = 1 }, null, out error);
            Console.WriteLine("Ciudad creada: {0} id {1} {2}", nombre, id, error);
        }

        Filtro filtro = new Filtro();
        // The column text becomes "Ciudad"."CodigoDepartamento", compared by Igual with this run's
        // code.
        filtro.criterios.Add(Ciudad.nuevoCriterio(Ciudad.Elemento.CodigoDepartamento, Criterio.EOperadorBinario.Igual, departamento));
        IList lista = ciudades.getList(filtro, 0, 0, null, out error);
        Console.WriteLine("Ciudades del departamento: {0} {1}", lista.Count, error);
        foreach (Ciudad ciudad in lista)
            Console.WriteLine("  {0} {1} {2}", ciudad.Id_Ciudad, ciudad.CodigoCiudad, ciudad.NombreCiudad);

        // Indexes 0 and 1 need at least two rows, and .Value throws when an id came back null.
        long primera = ((Ciudad)lista[0]).Id_Ciudad.Value;
        long segunda = ((Ciudad)lista[1]).Id_Ciudad.Value;
        // Only NombreCiudad is assigned, so only its bSet flag is true on this object.
        long filas = ciudades.update(new Ciudad { NombreCiudad = "Medellin (renombrada)" }, primera, null, out error);
        Console.WriteLine("Ciudad renombrada: {0} {1}", filas, error);
        Ciudad leida = (Ciudad)ciudades.getElement(primera, null, out error);
        Console.WriteLine("Ciudad leida: {0} {1} {2} {3}", leida.Id_Ciudad, leida.CodigoCiudad, leida.NombreCiudad, error);

        filas = ciudades.delete(segunda, null, out error);
        Console.WriteLine("Ciudad borrada: {0} {1}", filas, error);
        // Reuses the same filter, so this count reflects the delete above.
        Console.WriteLine("Ciudades que quedan: {0}", ciudades.getList(filtro, 0, 0, null, out error).Count);
    }
}
