-- Banco do próprio escritório (hostname_server / nome_banco em tab_usuarios): as empresas
-- clientes e as guias registradas pelo robô.
DROP DATABASE IF EXISTS consult_escritorio;
CREATE DATABASE consult_escritorio CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'consult'@'localhost' IDENTIFIED BY 'consult';
CREATE USER IF NOT EXISTS 'consult'@'127.0.0.1' IDENTIFIED BY 'consult';
GRANT ALL PRIVILEGES ON consult_escritorio.* TO 'consult'@'localhost', 'consult'@'127.0.0.1';
USE consult_escritorio;

CREATE TABLE tab_empresas (
    Cnpj VARCHAR(18) NOT NULL PRIMARY KEY,
    cod_erp VARCHAR(20) NULL,
    INS_E VARCHAR(20) NULL
);

-- Uma linha de erro preenche só caminho_arquivo, desc_erro e cod_envio.
CREATE TABLE tab_arquivosrobo (
    id_arquivo INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    caminho_arquivo VARCHAR(500) NOT NULL,
    desc_arquivo VARCHAR(150) NULL,
    tipo_arquivo VARCHAR(50) NULL,
    cnpj_arquivo VARCHAR(18) NULL,
    comp_arquivo VARCHAR(7) NULL,
    vencimento_arquivo DATE NULL,
    valor_arquivo DECIMAL(15,2) NULL,
    tipo_competencia VARCHAR(20) NULL,
    cod_envio VARCHAR(20) NOT NULL,
    desc_erro VARCHAR(255) NULL
);

INSERT INTO tab_empresas (Cnpj, cod_erp, INS_E) VALUES
('12.345.678/0001-95', '101', '110042490114'),
('98.765.432/0001-98', '102', '244856722110'),
('45.678.912/0001-30', '103', '635221874119');
