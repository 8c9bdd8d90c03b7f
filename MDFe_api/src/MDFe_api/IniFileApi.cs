/*
 * Reads and edits an INI file line by line with no caching: every read rescans the whole file and
 * every write rewrites all of it, at the path combined once in the constructor. A read returns the
 * first matching key inside a matching section. A write replaces that first key in place or
 * inserts it after the section's last non-blank line, adding the section at the end of the file
 * when it is absent.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace MDFe_api
{
    /// <summary>
    /// Reads and writes the [section] key=value lines of an INI file, as the Windows profile
    /// functions do: names are case-insensitive and a missing file or key gives the default.
    /// </summary>
    public class IniFileApi
    {
        private string arquivo;

        public IniFileApi(string pDiretorio, string pArquivo)
        {
            arquivo = Path.Combine(pDiretorio, pArquivo);
        }

        public string IniReadString(string pSecao, string pChave, string pPadrao)
        {
            if (!File.Exists(arquivo))
                return pPadrao;
            string secao = "";
            // A header line switches the current section, and a key matches only while inside
            // pSecao; the value is everything after the first '=', trimmed, so a line a=b=c gives
            // b=c.
            foreach (string linha in File.ReadAllLines(arquivo))
            {
                string l = linha.Trim();
                if (l.StartsWith("[") && l.EndsWith("]"))
                    secao = l.Substring(1, l.Length - 2).Trim();
                else if (secao.Equals(pSecao, StringComparison.OrdinalIgnoreCase) && l.Contains("=")
                    && l.Substring(0, l.IndexOf('=')).Trim().Equals(pChave, StringComparison.OrdinalIgnoreCase))
                    return l.Substring(l.IndexOf('=') + 1).Trim();
            }
            return pPadrao;
        }

        public int IniReadInt(string pSecao, string pChave, int pPadrao)
        {
            int valor;
            // A missing file, a missing key and non-numeric text all fall back to pPadrao; for
            // example x=12 gives 12 and x=abc gives the default.
            return int.TryParse(IniReadString(pSecao, pChave, ""), out valor) ? valor : pPadrao;
        }

        public void IniWriteString(string pSecao, string pChave, string pValor)
        {
            List<string> linhas = File.Exists(arquivo) ? new List<string>(File.ReadAllLines(arquivo)) : new List<string>();
            string secao = null;
            // fimSecao ends as the index just after the section's last non-blank line, so trailing
            // blank lines stay after an inserted key; -1 means no matching header was seen.
            int fimSecao = -1;
            for (int i = 0; i < linhas.Count; i++)
            {
                string l = linhas[i].Trim();
                if (l.StartsWith("[") && l.EndsWith("]"))
                {
                    secao = l.Substring(1, l.Length - 2).Trim();
                    if (secao.Equals(pSecao, StringComparison.OrdinalIgnoreCase))
                        fimSecao = i + 1;
                }
                else if (secao != null && secao.Equals(pSecao, StringComparison.OrdinalIgnoreCase))
                {
                    if (l.Contains("=") && l.Substring(0, l.IndexOf('=')).Trim().Equals(pChave, StringComparison.OrdinalIgnoreCase))
                    {
                        // The replaced line is rebuilt from pChave as passed in, so the key's
                        // original casing and spacing in the file are lost.
                        linhas[i] = pChave + "=" + pValor;
                        File.WriteAllLines(arquivo, linhas);
                        return;
                    }
                    if (l != "")
                        fimSecao = i + 1;
                }
            }
            if (fimSecao < 0)
            {
                linhas.Add("[" + pSecao + "]");
                fimSecao = linhas.Count;
            }
            linhas.Insert(fimSecao, pChave + "=" + pValor);
            File.WriteAllLines(arquivo, linhas);
        }

        public void IniWriteInt(string pSecao, string pChave, int pValor)
        {
            IniWriteString(pSecao, pChave, pValor.ToString());
        }
    }
}
