-- Banco compartilhado (connection string DbConsultAwsClientes): um escritório por linha em
-- tab_usuarios, com as credenciais do banco do próprio escritório, e os layouts das guias.
DROP DATABASE IF EXISTS consult_clientes;
CREATE DATABASE consult_clientes CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'consult'@'localhost' IDENTIFIED BY 'consult';
CREATE USER IF NOT EXISTS 'consult'@'127.0.0.1' IDENTIFIED BY 'consult';
GRANT ALL PRIVILEGES ON consult_clientes.* TO 'consult'@'localhost', 'consult'@'127.0.0.1';
USE consult_clientes;

CREATE TABLE tab_usuarios (
    cod_empresa INT NOT NULL PRIMARY KEY,
    cnpj VARCHAR(18) NOT NULL UNIQUE,
    razao VARCHAR(150) NOT NULL,
    erp INT NOT NULL,
    pasta_origem VARCHAR(500) NULL,
    senha_robo VARCHAR(100) NULL,
    ativo_robo CHAR(1) NOT NULL DEFAULT 'N',
    ultimo_sinal_robo DATETIME NULL,
    hostname_server VARCHAR(100) NOT NULL,
    nome_banco VARCHAR(64) NOT NULL,
    usuario_banco VARCHAR(64) NOT NULL,
    senha_banco VARCHAR(100) NOT NULL
);

-- Cada ref_* é o rótulo que precede o valor no texto da guia; tipo_datacomp é o formato .NET
-- (pt-BR) da competência.
CREATE TABLE tab_layouts (
    id_layout INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    reconhecido_como VARCHAR(150) NOT NULL,
    tipo VARCHAR(50) NOT NULL,
    ref_cnpj VARCHAR(100) NOT NULL,
    ref_data VARCHAR(100) NOT NULL,
    ref_valor VARCHAR(100) NOT NULL,
    ref_vencimento VARCHAR(100) NOT NULL,
    tipo_identificacao VARCHAR(10) NOT NULL,
    tipo_comp VARCHAR(20) NOT NULL,
    tipo_datacomp VARCHAR(20) NOT NULL,
    tipo_pdf VARCHAR(20) NOT NULL
);

INSERT INTO tab_usuarios (cod_empresa, cnpj, razao, erp, pasta_origem, senha_robo, ativo_robo, ultimo_sinal_robo, hostname_server, nome_banco, usuario_banco, senha_banco) VALUES
(1, '11222333000181', 'Escritório Modelo Contabilidade Ltda', 1, NULL, NULL, 'S', NULL, '127.0.0.1', 'consult_escritorio', 'consult', 'consult');

INSERT INTO tab_layouts (reconhecido_como, tipo, ref_cnpj, ref_data, ref_valor, ref_vencimento, tipo_identificacao, tipo_comp, tipo_datacomp, tipo_pdf) VALUES
('Documento de Arrecadação do Simples Nacional', 'DAS', 'CNPJ:', 'Período de Apuração:', 'Valor Total:', 'Pagar até:', 'CNPJ', 'Mensal', 'MMMM/yyyy', 'Texto'),
('Guia da Previdência Social', 'GPS', 'Código da Empresa:', 'Competência:', 'Valor Total:', 'Vencimento:', 'ERP', 'Mensal', 'MM/yyyy', 'Texto'),
('Guia de Recolhimento do ICMS', 'ICMS', 'Inscrição Estadual:', 'Referência:', 'Valor a Recolher:', 'Vencimento:', 'IE', 'Mensal', 'MM/yyyy', 'Texto');
