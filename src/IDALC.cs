/*
 * Declares the data-access contract that TipoDocumentoDALC implements over an open Npgsql
 * connection: fetch one row, fetch a page of rows, create, update and delete. Each method reports
 * failures through an out error string.
 */
using System;
using System.Collections.Generic;
using Npgsql;
using System.Collections;

namespace WebFront
{
    public interface IDALC
    {
        IEntity getElement(Filtro filtro, NpgsqlConnection conexion, out String error);
        /// <summary>
        /// The Int64 overloads select a row by its numeric id instead of taking a Filtro.
        /// </summary>
        IEntity getElement(Int64 idFiltro, NpgsqlConnection conexion, out String error);

        Int32 delete(Filtro filtro, NpgsqlConnection conexion, out String error);
        Int32 delete(Int64 idFiltro, NpgsqlConnection conexion, out String error);

        Int32 update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, out String error);
        Int32 update(IEntity _objeto, Int64 idFiltro, NpgsqlConnection conexion, out String error);

        Int64 create(IEntity _objeto, NpgsqlConnection conexion, out String error);

        IList getList(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, out String error);
    }
}
