/*
 * Copies the states of the import checkboxes into an ImportData object and refuses the selection
 * if none of the seven field checkboxes is checked. The WriteEmpty checkbox alone does not count
 * as a selection.
 */
using AtualizaProdutos.Models;
using MaterialSkin.Controls;
using System;

namespace AtualizaProdutos.Functions
{
    public class Import
    {
        /// <summary>
        /// One instance is reused, so every call to MountData changes and returns the same object.
        /// </summary>
        private ImportData _importData = new ImportData();

        public ImportData MountData(MaterialCheckbox chckCsosnNContr, MaterialCheckbox chckCest, MaterialCheckbox chckCstNContr, MaterialCheckbox chckNcm, MaterialCheckbox chckCsosn, MaterialCheckbox chckCst, MaterialCheckbox chckSt, MaterialCheckbox chckWriteEmpty)
        {
            try
            {
                if (chckCsosnNContr.Checked) { _importData.CsosnNaoContribuinteImport = true; } else { _importData.CsosnNaoContribuinteImport = false; }
                if (chckCstNContr.Checked) { _importData.CstNaoContribuinteImport = true; } else { _importData.CstNaoContribuinteImport = false; }
                if (chckCest.Checked) { _importData.CestImport = true; } else { _importData.CestImport = false; }
                if (chckNcm.Checked) { _importData.NcmImport = true; } else { _importData.NcmImport = false; }
                if (chckCsosn.Checked) { _importData.CsosnContribuinteImport = true; } else { _importData.CsosnContribuinteImport = false; }
                if (chckCst.Checked) { _importData.CstContribuinteImport = true; } else { _importData.CstContribuinteImport = false; }
                if (chckSt.Checked) { _importData.SituacaoTributariaImport = true; } else { _importData.SituacaoTributariaImport = false; }
                if (chckWriteEmpty.Checked) { _importData.WriteEmpty = true; } else { _importData.WriteEmpty = false; }

                // Checks only the seven field flags and ignores WriteEmpty, so ticking WriteEmpty
                // alone still fails here.
                if (!_importData.SituacaoTributariaImport && !_importData.CestImport && !_importData.CstContribuinteImport && !_importData.CsosnContribuinteImport && !_importData.CsosnNaoContribuinteImport && !_importData.CstNaoContribuinteImport && !_importData.NcmImport)
                {
                    throw new Exception("É necessário informar ao menos uma informação para importar!");
                }

                return _importData;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

    }
}
