-- Stand-in for SQL Server: the tables of the ERP's "Service" database that AtualizaProdutos reads
-- and writes, made by sqlserver.py in a new SQLite data file.
CREATE TABLE Empresas (
    CodEmpresa INTEGER PRIMARY KEY
);

-- CST codes are kept under CodEntidade 27, CSOSN codes under 183.
CREATE TABLE DadosEntidades (
    CodEntidade INTEGER NOT NULL,
    Codigo VARCHAR(10) NOT NULL
);

CREATE TABLE Produtos (
    CodProduto INTEGER PRIMARY KEY,
    Ncm VARCHAR(8),
    Cest VARCHAR(10),
    SituaçãoTributária VARCHAR(1),
    CodSituaçãoTributária VARCHAR(3),
    CSOSN VARCHAR(4),
    CSTNContr VARCHAR(3),
    CSOSNNContr VARCHAR(4)
);

CREATE TABLE LocalizaProdutos (
    CodProduto INTEGER NOT NULL REFERENCES Produtos (CodProduto),
    CodEmpresa INTEGER NOT NULL REFERENCES Empresas (CodEmpresa),
    EventosProduto TEXT,
    PRIMARY KEY (CodProduto, CodEmpresa)
);
