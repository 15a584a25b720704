/*
 * One spreadsheet row keyed by CodProduto. Excel.BuildObject fills every field except Unidade with
 * trimmed strings, and Database writes them as SQL.
 */
namespace AtualizaProdutos.Models
{
    public class Produto
    {
        public string CodProduto { get; set; }
        public string Unidade { get; set; }
        public string Ncm { get; set; }
        public string Cest { get; set; }
        public string SituacaoTributaria { get; set; }
        public string CstContribuinte { get; set; }
        public string CsosnContribuinte { get; set; }
        public string CstNaoContribuinte { get; set; }
        public string CsosnNaoContribuinte { get; set; }
    }
}
