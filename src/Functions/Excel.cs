/*
 * Reads the first worksheet of an .xlsx file with EPPlus into Produto objects. The constructor
 * opens the file, and ValidateColumns must run before BuildObject: it finds each required header
 * in row 1 and stores its column number, which BuildObject then reads from. BuildObject trims and
 * zero-pads the codes and checks lengths. It checks CST and CSOSN codes against the lists from
 * Database, and either returns one Produto per data row or throws with a message for the user. The
 * shared Home form receives the progress updates, and Dispose releases the package.
 */
using AtualizaProdutos.Models;
using AtualizaProdutos.Views;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OfficeOpenXml;

namespace AtualizaProdutos.Functions
{
    public class Excel
    {
        private ExcelPackage _package;
        private ExcelWorkbook _workbook;
        private ExcelWorksheet _worksheet;
        private string _path = "";
        /// <summary>
        /// Column numbers found by ValidateColumns. They stay 0 until a header matches, and 0 means
        /// the column was not found.
        /// </summary>
        private int _codProdutoColumn;
        private int _ncmColumn;
        private int _cestColumn;
        private int _stColumn;
        private int _cstContribColumn;
        private int _cstNaoContribColumn;
        private int _csosnContribColumn;
        private int _csosnNaoContribColumn;

        /// <summary>
        /// Looked up once from the open forms. BuildObject writes to its label and progress bar
        /// directly, so it must be called on the UI thread.
        /// </summary>
        private static Home _menu = Application.OpenForms.OfType<Home>().FirstOrDefault();

        /// <summary>
        /// An empty or null path throws before any file access. Only the first worksheet is used,
        /// and the others are ignored.
        /// </summary>
        public Excel(string sheetPath)
        {
            _path = sheetPath;

            try
            {
                if (string.IsNullOrEmpty(_path))
                {
                    throw new Exception("Selecione o Caminho do arquivo");
                }

                _package = new ExcelPackage(new FileInfo(_path));
                _workbook = _package.Workbook;
                _worksheet = _workbook.Worksheets.FirstOrDefault();
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Scans row 1 across the used columns and matches the headers after trimming and
        /// upper-casing. If a header appears more than once, the rightmost one wins. Missing
        /// columns are reported one at a time, in the order below, with CodProduto checked last.
        /// </summary>
        public void ValidateColumns()
        {
            try
            {
                for (var col = 1; col <= _worksheet.Dimension.Columns; col++)
                {
                    // Interpolating the cell value turns an empty cell into "", so the comparison
                    // never sees null.
                    if ($"{_worksheet.Cells[1, col].Value}".Trim().ToUpper().Equals("CODPRODUTO"))
                    {
                        _codProdutoColumn = col;
                    }

                    if ($"{_worksheet.Cells[1, col].Value}".Trim().ToUpper().Equals("NCM"))
                    {
                        _ncmColumn = col;
                    }

                    if ($"{_worksheet.Cells[1, col].Value}".Trim().ToUpper().Equals("CEST"))
                    {
                        _cestColumn = col;
                    }

                    if ($"{_worksheet.Cells[1, col].Value}".Trim().ToUpper().Equals("SITUACAOTRIBUTARIA"))
                    {
                        _stColumn = col;
                    }

                    if ($"{_worksheet.Cells[1, col].Value}".Trim().ToUpper().Equals("CSTCONTRIBUINTE"))
                    {
                        _cstContribColumn = col;
                    }

                    if ($"{_worksheet.Cells[1, col].Value}".Trim().ToUpper().Equals("CSTNAOCONTRIBUINTE"))
                    {
                        _cstNaoContribColumn = col;
                    }
                    
                    if ($"{_worksheet.Cells[1, col].Value}".Trim().ToUpper().Equals("CSOSNCONTRIBUINTE"))
                    {
                        _csosnContribColumn = col;
                    }

                    if ($"{_worksheet.Cells[1, col].Value}".Trim().ToUpper().Equals("CSOSNNAOCONTRIBUINTE"))
                    {
                        _csosnNaoContribColumn = col;
                    }
                }

                if (_ncmColumn == 0)
                {
                    throw new Exception("Coluna NCM não encontrada");
                }

                if (_cestColumn == 0)
                {
                    throw new Exception("Coluna Cest não encontrada");
                }

                if (_stColumn == 0)
                {
                    throw new Exception("Coluna SituacaoTributaria não encontrada");
                }

                if (_cstContribColumn == 0)
                {
                    throw new Exception("Coluna CstContribuinte não encontrada");
                }

                if (_cstNaoContribColumn == 0)
                {
                    throw new Exception("Coluna CstNaoContribuinte não encontrada");
                }

                if (_csosnContribColumn == 0)
                {
                    throw new Exception("Coluna CsosnContribuinte não encontrada");
                }

                if (_csosnNaoContribColumn == 0)
                {
                    throw new Exception("Coluna CsosnNaoContribuinte não encontrada");
                }

                if (_codProdutoColumn == 0)
                {
                    throw new Exception("Coluna CodProduto não encontrada");
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Returns the products only when every row passes. A CEST or code-registry failure stops
        /// at that row. NCM length problems are collected across all rows and shown together before
        /// throwing.
        /// </summary>
        public List<Produto> BuildObject(Database database, ImportData data)
        {
            Application.DoEvents();
            _menu.lblStartImport.Text = "Realizando Importação da planilha!";

            var products = new List<Produto>();
            var errors = new List<string>();
            var registeredCsosns = new List<string>();
            var registeredCsts = new List<string>();

            var countCsosn = 0;
            var countCst = 0;
            var countCsosnNContr = 0;
            var countCstNContr = 0;


            try
            {
                // Coleta CSOSN's e CST's cadastrados no Service.
                registeredCsosns = database.GetCSOSNs();
                registeredCsts = database.GetCSTs();

                // Data starts at row 2, below the headers, and runs to the last used row.
                for (var row = 2; row <= _worksheet.Dimension.Rows; row++)
                {
                    Application.DoEvents();
                    // Every field is a trimmed, non-null string, and blank cells become "".
                    // Database relies on this when it calls Trim without null checks.
                    Produto prod = new Produto()
                    {
                        CodProduto = $"{_worksheet.Cells[row, _codProdutoColumn].Value}".Trim(),
                        Ncm = $"{_worksheet.Cells[row, _ncmColumn].Value}".Trim(),
                        Cest = $"{_worksheet.Cells[row, _cestColumn].Value}".Trim(),
                        SituacaoTributaria = $"{_worksheet.Cells[row, _stColumn].Value}".Trim(),
                        CstContribuinte = $"{_worksheet.Cells[row, _cstContribColumn].Value}".Trim(),
                        CstNaoContribuinte = $"{_worksheet.Cells[row, _cstNaoContribColumn].Value}".Trim(),
                        CsosnContribuinte = $"{_worksheet.Cells[row, _csosnContribColumn].Value}".Trim(),
                        CsosnNaoContribuinte = $"{_worksheet.Cells[row, _csosnNaoContribColumn].Value}".Trim()
                    };

                    // Over-length NCMs do not stop the loop. Each one is added to the list shown
                    // at the end, and only when NCM import is selected.
                    if (prod.Ncm.Length > 8 && data.NcmImport)
                    {
                        errors.Add("NCM " + prod.Ncm + " possui mais do que 8 caracteres! Realize o ajuste da informação!");
                    }
                    // An over-length CEST stops the import at once, naming the spreadsheet row.
                    if (prod.Cest.Length > 10 && data.CestImport)
                    {
                        throw new Exception($"O produto na linha {row} possui CEST maior que 10 caracteres. Realize o ajuste da informação!");
                    }

                    // CSTs are padded to three digits and CSOSNs to four, matching the formats
                    // from GetCSTs and GetCSOSNs. For example, a CSOSN cell of 102 becomes "0102",
                    // and Database.TrimCsosn later writes it as "102".
                    if (!string.IsNullOrEmpty(prod.CstContribuinte))
                    {
                        if (prod.CstContribuinte.Length < 3)
                        {
                            prod.CstContribuinte = prod.CstContribuinte.PadLeft(3, '0');
                        }
                    }
                    if (!string.IsNullOrEmpty(prod.CstNaoContribuinte))
                    {
                        if (prod.CstNaoContribuinte.Length < 3)
                        {
                            prod.CstNaoContribuinte = prod.CstNaoContribuinte.PadLeft(3, '0');
                        }
                    }
                    if (!string.IsNullOrEmpty(prod.CsosnContribuinte))
                    {
                        if (prod.CsosnContribuinte.Length < 4)
                        {
                            prod.CsosnContribuinte = prod.CsosnContribuinte.PadLeft(4, '0');
                        }
                    }
                    if (!string.IsNullOrEmpty(prod.CsosnNaoContribuinte))
                    {
                        if (prod.CsosnNaoContribuinte.Length < 4)
                        {
                            prod.CsosnNaoContribuinte = prod.CsosnNaoContribuinte.PadLeft(4, '0');
                        }
                    }

                    // A CSOSN of zero, for example a cell holding 0, pads to "0000" and is then
                    // cleared. It is treated as blank, which is skipped by Insert and written as
                    // '' by InsertWithEmpty.
                    if (prod.CsosnContribuinte.Equals("0000"))
                    {
                        prod.CsosnContribuinte = "";
                    }
                    if (prod.CsosnNaoContribuinte.Equals("0000"))
                    {
                        prod.CsosnNaoContribuinte = "";
                    }

                    // Each non-blank code of a selected field must equal an entry in the
                    // registered list, or the import stops with that code. Blank codes and codes
                    // of unselected fields are not checked.
                    if (data.CsosnNaoContribuinteImport || data.CsosnContribuinteImport)
                    {
                        foreach (var item in registeredCsosns)
                        {
                            if (!string.IsNullOrEmpty(prod.CsosnContribuinte) && prod.CsosnContribuinte.Equals(item))
                            {
                                countCsosn++;
                            }

                            if (!string.IsNullOrEmpty(prod.CsosnNaoContribuinte) && prod.CsosnNaoContribuinte.Equals(item))
                            {
                                countCsosnNContr++;
                            }
                        }
                        if (!string.IsNullOrEmpty(prod.CsosnContribuinte) && countCsosn == 0 && data.CsosnContribuinteImport)
                        {
                            throw new Exception($"CSOSN " +
                                $"{prod.CsosnContribuinte} não cadastrado no Service, realize o cadastro antes de utilizá-lo!");
                        }
                        // The counters are reset here, after each check, so each row starts
                        // counting from zero.
                        countCsosn = 0;

                        if (!string.IsNullOrEmpty(prod.CsosnNaoContribuinte) && countCsosnNContr == 0 && data.CsosnNaoContribuinteImport)
                        {
                            throw new Exception($"CSOSN " +
                                $"{prod.CsosnNaoContribuinte} não cadastrado no Service, realize o cadastro antes de utilizá-lo!");
                        }
                        countCsosnNContr = 0;
                    }

                    if (data.CstNaoContribuinteImport || data.CstContribuinteImport)
                    {
                        foreach (var item in registeredCsts)
                        {
                            if (!string.IsNullOrEmpty(prod.CstContribuinte) && prod.CstContribuinte.Equals(item))
                            {
                                countCst++;
                            }

                            if (!string.IsNullOrEmpty(prod.CstNaoContribuinte) && prod.CstNaoContribuinte.Equals(item))
                            {
                                countCstNContr++;
                            }
                        }
                        if (!string.IsNullOrEmpty(prod.CstContribuinte) && countCst == 0 && data.CstContribuinteImport)
                        {
                            throw new Exception($"CST " +
                                $"{prod.CstContribuinte} não cadastrado no Service, realize o cadastro antes de utilizá-lo!");
                        }
                        countCst = 0;


                        if (!string.IsNullOrEmpty(prod.CstNaoContribuinte) && countCstNContr == 0 && data.CstNaoContribuinteImport)
                        {
                            throw new Exception($"CST " +
                                $"{prod.CstNaoContribuinte} não cadastrado no Service, realize o cadastro antes de utilizá-lo!");
                        }
                        countCstNContr = 0;
                    }

                    // The progress bar advances once per row read here, and again per product in
                    // Database.
                    _menu.progress.Value += 1;
                    products.Add(prod);
                }

                // The NCM dialog is modal. The import still fails after it is closed, so no
                // products are returned.
                if (errors.Count > 0)
                {
                    var formErros = new NCM();
                    foreach (var error in errors)
                    {
                        formErros.listNcm.Items.Add(error);
                    }
                    formErros.ShowDialog();
                    formErros.Dispose();

                    throw new Exception("Alguns NCMs apresentaram erro, verifique!");
                }
            }
            catch (Exception e)
            {
                // On any failure the progress bar is set back to zero before the message is passed
                // on.
                _menu.progress.Value = 0;
                throw new Exception(e.Message);
            }
            return products;
        }

        /// <summary>
        /// Counts the header row too, so this is one more than the number of products BuildObject
        /// returns.
        /// </summary>
        public int RowsCount()
        {
            return _worksheet.Dimension.Rows;
        }

        /// <summary>
        /// Releases the ExcelPackage opened in the constructor. It must not be used after this.
        /// </summary>
        public void Dispose()
        {
            _package.Dispose();
        }
    }
}
