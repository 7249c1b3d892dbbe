-- Esquema de la base de datos: una tabla por clase DALC. Borra y vuelve a crear, así que
-- al cargarlo la base queda vacía.

DROP TABLE IF EXISTS "Pais";
CREATE TABLE "Pais" (
    "Id_Pais" bigserial primary key,
    "CodigoPais" varchar,
    "NombrePais" varchar,
    "Usuario" varchar,
    "Estado" integer
);

DROP TABLE IF EXISTS "Departamento";
CREATE TABLE "Departamento" (
    "Id_Departamento" bigserial primary key,
    "CodigoPais" varchar,
    "CodigoDepartamento" varchar,
    "NombreDepartamento" varchar,
    "Usuario" varchar,
    "Estado" integer
);

DROP TABLE IF EXISTS "Ciudad";
CREATE TABLE "Ciudad" (
    "Id_Ciudad" bigserial primary key,
    "CodigoPais" varchar,
    "CodigoDepartamento" varchar,
    "CodigoCiudad" varchar,
    "NombreCiudad" varchar,
    "Usuario" varchar,
    "Estado" integer,
    "CodigoPostal" varchar
);

DROP TABLE IF EXISTS "Almacen";
CREATE TABLE "Almacen" (
    "Id_Almacen" bigserial primary key,
    "CodigoEmpresa" varchar,
    "CodigoAlmacen" varchar,
    "NombreAlmacen" varchar,
    "Direccion" varchar,
    "Telefono" varchar,
    "CodigoCiudad" varchar,
    "NitEmpresa" varchar,
    "DigitoVerificacion" varchar,
    "CodigoPadre" varchar,
    "EsAutoretenedor" boolean,
    "EsAutoretenedorICA" boolean,
    "Usuario" varchar,
    "Estado" integer
);

DROP TABLE IF EXISTS "Empresa";
CREATE TABLE "Empresa" (
    "Id_Empresa" bigserial primary key,
    "CodigoEmpresa" varchar,
    "NombreEmpresa" varchar,
    "CodigoPadre" varchar,
    "Direccion" varchar,
    "NitEmpresa" varchar,
    "CodigoPerfilTributario" varchar,
    "CodigoTipoEmpresa" varchar,
    "RutaLogo" varchar,
    "UrlPagina" varchar,
    "Background" varchar,
    "Usuario" varchar,
    "Estado" integer
);

DROP TABLE IF EXISTS "Parametro";
CREATE TABLE "Parametro" (
    "Id_Parametro" bigserial primary key,
    "CodigoEmpresa" varchar,
    "Aplicacion" varchar,
    "CodigoParametro" varchar,
    "Descripcion" varchar,
    "Valor" varchar,
    "Usuario" varchar,
    "Estado" integer
);

DROP TABLE IF EXISTS "TipoDocumento";
CREATE TABLE "TipoDocumento" (
    "Id_TipoDocumento" bigserial primary key,
    "CodigoEmpresa" varchar,
    "Sucursal" varchar,
    "CodigoTipoDocumento" varchar,
    "CodigoClaseDocumento" varchar,
    "NombreTipoDocumento" varchar,
    "Consecutivo" bigint,
    "Prefijo" varchar,
    "Usuario" varchar,
    "Estado" integer
);

DROP TABLE IF EXISTS "ResolucionFacturacion";
CREATE TABLE "ResolucionFacturacion" (
    "Id_ResolucionFacturacion" bigserial primary key,
    "CodigoEmpresa" varchar,
    "CodigoResolucion" varchar,
    "FechaResolucion" timestamp,
    "NombreResolucion" varchar,
    "NumeroInicial" bigint,
    "Numerofinal" bigint,
    "FechaVencimiento" timestamp,
    "Observaciones" varchar,
    "Prefijo" varchar,
    "Usuario" varchar,
    "Estado" integer
);

DROP TABLE IF EXISTS "Tercero";
CREATE TABLE "Tercero" (
    "Id_Tercero" bigserial primary key,
    "CodigoTercero" varchar,
    "CodigoTipoPersona" varchar,
    "CodigoTipoRegimen" varchar,
    "CodigoTipoIdentificacion" varchar,
    "NumeroIdentificacion" varchar,
    "DV" varchar,
    "NombreTercero" varchar,
    "Email" varchar,
    "EmailRespuesta" varchar,
    "CodigoActividadEconomica" varchar,
    "GranContribuyente" boolean,
    "EsAutoretenedor" boolean,
    "EsAgenteRetenedorIVA" boolean,
    "EsAgenteRetenedorICA" boolean,
    "EsAgenteRetenedorReteFuente" boolean,
    "Usuario" varchar,
    "Estado" integer
);

DROP TABLE IF EXISTS "DireccionCliente";
CREATE TABLE "DireccionCliente" (
    "Id_DireccionCliente" bigserial primary key,
    "CodigoTercero" varchar,
    "EsPrincipal" boolean,
    "EsEntrega" boolean,
    "CodigoPais" varchar,
    "CodigoDepto" varchar,
    "CodigoCiudad" varchar,
    "CodigoBarrio" varchar,
    "CodigoZona" varchar,
    "Direccion" varchar,
    "Telefono" varchar,
    "Telefono2" varchar,
    "Usuario" varchar,
    "Estado" integer
);

DROP TABLE IF EXISTS "EventoRadian";
CREATE TABLE "EventoRadian" (
    "Id_EventoRadian" bigserial primary key,
    "CodigoEmpresa" varchar,
    "CodigoEventoRadian" varchar,
    "NombreEventoRadian" varchar,
    "Usuario" varchar,
    "Estado" integer
);

DROP TABLE IF EXISTS "Lista";
CREATE TABLE "Lista" (
    "Id_Lista" bigserial primary key,
    "TipoNumero" integer,
    "CodigoLista" varchar,
    "NombreLista" varchar,
    "Descripcion" varchar,
    "Usuario" varchar,
    "Estado" integer
);

DROP TABLE IF EXISTS "Factura";
CREATE TABLE "Factura" (
    "Id_Factura" bigserial primary key,
    "CodigoEmpresa" varchar,
    "Sucursal" varchar,
    "CodigoResolucion" varchar,
    "Tipo" varchar,
    "Numero" bigint,
    "CUFE" varchar,
    "Representacion" varchar,
    "Clase" varchar,
    "FechaFactura" timestamp,
    "CodigoTercero" varchar,
    "CodigoDireccionTercero" varchar,
    "DireccionEntrega" varchar,
    "CodigoFormaPago" varchar,
    "CodigoVendedor" varchar,
    "NumeroCuota" integer,
    "Descripcion" varchar,
    "FechaEntrega" timestamp,
    "ValorSubTotal" numeric(18,2),
    "ValorImpuestos" numeric(18,2),
    "ValorRetencion" numeric(18,2),
    "ValorTotal" numeric(18,2),
    "ValorInicial" numeric(18,2),
    "ValorLetras" varchar,
    "CodigoMoneda" varchar,
    "TasaCambio" numeric(18,2),
    "TipoFactura" varchar,
    "NumeroFactura" bigint,
    "TipoSoporte" varchar,
    "NumeroSoporte" bigint,
    "TipoRespaldo" varchar,
    "NumeroRespaldo" bigint,
    "Usuario" varchar,
    "Estado" integer,
    "ValorDescuento" numeric(18,2),
    "FechaVencimiento" timestamp,
    "Empresa" varchar,
    "EmpresaDestino" varchar,
    "ClaseFactura" varchar,
    "CodigoZona" varchar,
    "Frecuencia" integer,
    "FechaProduccion" timestamp,
    "ValorCosto" numeric(18,2),
    "ValorOtros" numeric(18,2),
    "ValorPendiente" numeric(18,2),
    "ValorBase" numeric(18,2),
    "FechaSistema" timestamp,
    "FechaAutorizacion" timestamp,
    "CodigoCondicion" varchar,
    "ValorCuota" numeric(18,2),
    "ValorPrimerCuota" numeric(18,2),
    "FechaPrimerCuota" timestamp,
    "CodigoConcepto" varchar,
    "ValorMinimoInicial" numeric(18,2),
    "MinimoInicial" numeric(18,2),
    "ValorBaseIva" numeric(18,2),
    "Hora" varchar,
    "Generada" boolean,
    "Contabilizada" boolean
);

DROP TABLE IF EXISTS "DetalleFactura";
CREATE TABLE "DetalleFactura" (
    "Id_DetalleFactura" bigserial primary key,
    "CodigoEmpresa" varchar,
    "Sucursal" varchar,
    "Tipo" varchar,
    "Numero" bigint,
    "Conteo" integer,
    "TipoSoporte" varchar,
    "NumeroSoporte" bigint,
    "ConteoSoporte" integer,
    "CodigoFactura" bigint,
    "CodigoProducto" varchar,
    "DescripcionProducto" varchar,
    "CodigoUnidad" varchar,
    "ValorUnitario" numeric(18,2),
    "Cantidad" numeric(18,2),
    "ValorSubTotal" numeric(18,2),
    "PorcentajeIva" numeric(18,2),
    "ValorIva" numeric(18,2),
    "PorcentajeRetencion" numeric(18,2),
    "ValorRetencion" numeric(18,2),
    "ValorTotal" numeric(18,2),
    "ValorFinanciado" numeric(18,2),
    "Usuario" varchar,
    "Estado" integer,
    "ValorDescuento" numeric(18,2)
);

DROP TABLE IF EXISTS "FacturaImpuesto";
CREATE TABLE "FacturaImpuesto" (
    "Id_FacturaImpuesto" bigserial primary key,
    "CodigoEmpresa" varchar,
    "Sucursal" varchar,
    "TipoFactura" varchar,
    "NumeroFactura" bigint,
    "CodigoFactura" bigint,
    "ClaseImpuesto" varchar,
    "ValorBase" numeric(18,2),
    "Porcentaje" numeric(18,2),
    "ValorImpuesto" numeric(18,2),
    "Usuario" varchar,
    "Estado" integer,
    "CodigoImpuesto" varchar
);

DROP TABLE IF EXISTS "FacturaDevolucion";
CREATE TABLE "FacturaDevolucion" (
    "Id_FacturaDevolucion" bigserial primary key,
    "CodigoEmpresa" varchar,
    "Sucursal" varchar,
    "Tipo" varchar,
    "Numero" bigint,
    "CodigoDevolucion" varchar,
    "Tipofactura" varchar,
    "Numerofactura" bigint,
    "CUFEFactura" varchar,
    "TipoRespaldo" varchar,
    "NumeroRespaldo" bigint,
    "Usuario" varchar,
    "Estado" integer
);

DROP TABLE IF EXISTS "FacturaElectronica";
CREATE TABLE "FacturaElectronica" (
    "Id_FacturaElectronica" bigserial primary key,
    "CodigoEmpresa" varchar,
    "Sucursal" varchar,
    "Tipo" varchar,
    "Numero" bigint,
    "CodigoTercero" varchar,
    "FechaFactura" timestamp,
    "TipoSoporte" varchar,
    "NumeroSoporte" bigint,
    "CUFE" varchar,
    "Descripcion" varchar,
    "Respuesta" varchar,
    "Mensaje" varchar,
    "FechaEnvio" timestamp,
    "Intentos" integer,
    "Usuario" varchar,
    "Estado" integer,
    "Clase" varchar
);

DROP TABLE IF EXISTS "FacturaEvento";
CREATE TABLE "FacturaEvento" (
    "Id_FacturaEvento" bigserial primary key,
    "CodigoEmpresa" varchar,
    "Documento" varchar,
    "CodigoTercero" varchar,
    "NombreTercero" varchar,
    "EsCredito" boolean,
    "EsNota" boolean,
    "Fecha" timestamp,
    "FechaFactura" timestamp,
    "FechaAcuse" timestamp,
    "CodigoEvento" varchar,
    "CUFE" varchar,
    "Ruta" varchar,
    "CUDE" varchar,
    "QR" varchar,
    "Correo" varchar,
    "Respuesta" varchar,
    "Intentos" integer,
    "Usuario" varchar,
    "Estado" integer,
    "ClaseDocumento" varchar
);
