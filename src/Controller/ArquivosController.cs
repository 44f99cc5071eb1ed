/*
 * Turns one slip's data into a row in the client's tab_arquivosrobo table, reports the outcome as
 * a line of text, and lists the paths already stored there. InsereArquivos picks the normal insert
 * or the error insert and runs it through Task.Run. Both insert wrappers pass the DAO's bool back
 * unchanged, so any database failure reaches this class only as false.
 */
using FUToCloudApp.Data.DTO;
using FUToCloudApp.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;


namespace FUToCloudApp.Controller
{
    public class ArquivosController
    {
        private ArquivosDAO _arquivosdao = new ArquivosDAO();
        private readonly AppController app = new AppController();
        /// <summary>
        /// Returns the DAO's result as is; cnpjUser selects the client database and the other
        /// arguments become the row's columns.
        /// </summary>
        public bool EnviaArquivo(string cnpjUser, string caminhoArquivo, string descArquivo, string tipoArquivo, string cnpjArquivo, string competencia, DateTime vencimento, double valor, string tipoCompetencia, string codEnvio)
        {
            if (_arquivosdao.RealizaInsercaoArquivos(cnpjUser, caminhoArquivo, descArquivo, tipoArquivo, cnpjArquivo, competencia, vencimento, valor, tipoCompetencia, codEnvio))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Only the path, the error text and codEnvio are stored; cnpjUser serves only to locate
        /// the client database.
        /// </summary>
        public bool EnviaArquivoErro(string cnpjUser, string caminhoArquivo, string descErro, string codEnvio)
        {
            if (_arquivosdao.RealizaInsercaoArquivosErro(cnpjUser, caminhoArquivo, descErro, codEnvio))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Records one slip, as an error row when descErro is set, and returns the line for
        /// Histórico. The database work runs off the calling thread.
        /// </summary>
        public async Task<string> InsereArquivos(string caminhoArquivo, string cnpjUser, string cnpjArquivo, string competencia, DateTime vencimento, double valor, string descErro, string descArquivo, string tipoArquivo, string tipoCompetencia, string codEnvio, string codErp)
        {
            // Any non-empty descErro, even plain whitespace, takes the error branch and the other
            // slip fields are then dropped. codErp is used on neither branch. For example,
            // descErro "X" and path "a.pdf" give "Arquivo enviado com erro (X): a.pdf", or the
            // failure line if that insert returns false.
            if (!string.IsNullOrEmpty(descErro))
            {
                if (await Task.Run(() => EnviaArquivoErro(cnpjUser, caminhoArquivo, descErro, codEnvio)))
                {
                    return "Arquivo enviado com erro (" + descErro + "): " + caminhoArquivo;
                }
            }
            else if (await Task.Run(() => EnviaArquivo(cnpjUser, caminhoArquivo, descArquivo, tipoArquivo, cnpjArquivo, competencia, vencimento, valor, tipoCompetencia, codEnvio)))
            {
                return "Arquivo enviado: " + caminhoArquivo;
            }
            return "Falha ao enviar o arquivo: " + caminhoArquivo;
        }

        /// <summary>
        /// Paths already recorded in the client's database; empty when the search failed.
        /// </summary>
        public List<Arquivos> BuscaArquivos(string cnpjUser)
        {
            return _arquivosdao.RealizaBuscaArquivos(cnpjUser) ?? new List<Arquivos>();
        }

    }
}
