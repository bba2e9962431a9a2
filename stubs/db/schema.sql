-- Substituto do banco da clínica (SQL Server ou Oracle, que não existem aqui): o esquema em PostgreSQL das dez tabelas
-- que os modelos mapeiam (nomes em maiúsculas entre aspas, tipos das propriedades, chaves como no DatabaseContext)
-- e as linhas dos contadores 'TEF' e 'CUP' do CNT.
CREATE TABLE "EMP" (
    "EMP_COD" integer PRIMARY KEY,
    "EMP_CGC" varchar(20)
);

CREATE TABLE "STR" (
    "STR_COD" varchar(10) PRIMARY KEY,
    "STR_EMP_COD" integer
);

CREATE TABLE "MTE" (
    "MTE_SERIE" integer NOT NULL,
    "MTE_SEQ" integer NOT NULL,
    "MTE_OSM_SERIE" smallint,
    "MTE_OSM" integer,
    "MTE_STR_RECEP" varchar(10),
    PRIMARY KEY ("MTE_SERIE", "MTE_SEQ")
);

CREATE TABLE "RDI" (
    "RDI_MTE_SERIE" integer NOT NULL,
    "RDI_MTE_SEQ" integer NOT NULL,
    "RDI_SEQ" numeric NOT NULL,
    "RDI_FORMA_PAG" character(1),
    "RDI_VCTO" timestamp,
    "RDI_VALOR" numeric,
    "RDI_NUM_CARTAO" varchar(30),
    "RDI_LIB_REPASSE" character(1),
    "RDI_CRE_COD" varchar(10),
    "RDI_PRACA" character(1),
    "RDI_RECEPCAO" character(1),
    "RDI_CARTAO_LOTE" varchar(30),
    "RDI_USR_LOGIN" varchar(30),
    "RDI_DTHR_REG" timestamp,
    "RDI_VALOR_COMPLEMENTO" numeric,
    "RDI_TEF_ID" integer,
    "RDI_BAN_CRE" integer,
    PRIMARY KEY ("RDI_MTE_SERIE", "RDI_MTE_SEQ", "RDI_SEQ")
);

CREATE TABLE "RDI_TEF" (
    "RDI_T_ID" integer PRIMARY KEY,
    "RDI_T_CUPOM" varchar(20),
    "RDI_T_CUPOM_EST" text,
    "RDI_T_CUPOM_COMPL" text,
    "RDI_T_NSU" varchar(20),
    "RDI_T_NSU_HOST" varchar(20),
    "RDI_T_COD_AUT" varchar(20),
    "RDI_T_DATA" timestamp,
    "RDI_T_VALOR" numeric,
    "RDI_T_PARCELA" integer,
    "RDI_T_VALOR_PARCELA" numeric,
    "RDI_T_TAXA" numeric,
    "RDI_T_TIPO" varchar(10),
    "RDI_T_REDE" varchar(20),
    "RDI_T_CARTAO" varchar(30),
    "RDI_T_STATUS" varchar(1),
    "RDI_T_OPER" varchar(20),
    "RDI_T_BIN" varchar(10),
    "RDI_T_LOG" text
);

CREATE TABLE "CNT" (
    "CNT_SERIE" smallint NOT NULL,
    "CNT_TIPO" varchar(10) NOT NULL,
    "CNT_NUM" integer NOT NULL,
    PRIMARY KEY ("CNT_TIPO", "CNT_SERIE")
);

CREATE TABLE "GRW" (
    "GRW_GUID" varchar(40) PRIMARY KEY,
    "GRW_USR_LOGIN" varchar(30),
    "GRW_DTHR" timestamp,
    "GRW_APP" varchar(40),
    "GRW_STATUS" character(1)
);

CREATE TABLE "FCX" (
    "FCX_CCR_CAIXA" varchar(10) NOT NULL,
    "FCX_DTHR_ATUAL" timestamp NOT NULL,
    "FCX_STATUS" varchar(1),
    "FCX_RECEP_STATUS" varchar(1),
    PRIMARY KEY ("FCX_CCR_CAIXA", "FCX_DTHR_ATUAL")
);

CREATE TABLE "IFR" (
    "IFR_FCX_CCR_CAIXA" varchar(10) NOT NULL,
    "IFR_FCX_DTHR_ATUAL" timestamp NOT NULL,
    "IFR_MTE_SERIE" integer NOT NULL,
    "IFR_MTE_SEQ" integer NOT NULL,
    "IFR_SEQ" numeric NOT NULL,
    PRIMARY KEY ("IFR_FCX_CCR_CAIXA", "IFR_FCX_DTHR_ATUAL", "IFR_MTE_SERIE", "IFR_MTE_SEQ", "IFR_SEQ")
);

CREATE TABLE "IPC" (
    "IPC_FPC_SERIE" integer NOT NULL,
    "IPC_FPC_NUM" integer NOT NULL,
    "IPC_OSM_SERIE" smallint NOT NULL,
    "IPC_OSM_NUM" integer NOT NULL,
    "IPC_STATUS" varchar(1),
    PRIMARY KEY ("IPC_FPC_SERIE", "IPC_FPC_NUM", "IPC_OSM_SERIE", "IPC_OSM_NUM")
);

INSERT INTO "CNT" ("CNT_SERIE", "CNT_TIPO", "CNT_NUM") VALUES (1, 'TEF', 0), (1, 'CUP', 0);
