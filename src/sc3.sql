CREATE TABLE [PCTable_Poliza] (
  [PCTable_PolizaSesionId] VARCHAR(40) NOT NULL,
  [PCTable_PolizaSecuencia] INTEGER NOT NULL,
  [PCTable_PolizaaPolizaNumero] VARCHAR(20) NULL,
  [PCTable_PolizaaPolizaEndosoNumero] SMALLINT NULL,
  [PCTable_PolizaTipoEndosoNombre] VARCHAR(60) NULL,
  [PCTable_PolizaPolizaEndosoFechaEmision] DATETIME NULL,
  [PCTable_PolizaPolizaEndosoMonto] DECIMAL(17,2) NULL,
  [PCTable_PolizaPlanPagoDocumentadoFolio] VARCHAR(40) NULL,
  PRIMARY KEY ([PCTable_PolizaSesionId], [PCTable_PolizaSecuencia])
);
