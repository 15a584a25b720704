/*
 * Options for an import: which fiscal fields are written, and WriteEmpty, which sends Database
 * through InsertWithEmpty so blank values are written too.
 */
namespace AtualizaProdutos.Models
{
    public class ImportData
    {
        public bool NcmImport { get; set; }
        public bool CestImport { get; set; }
        public bool SituacaoTributariaImport { get; set; }
        public bool CstContribuinteImport { get; set; }
        public bool CsosnContribuinteImport { get; set; }
        public bool CstNaoContribuinteImport { get; set; }
        public bool CsosnNaoContribuinteImport { get; set; }
        public bool WriteEmpty { get; set; }
    }
}
