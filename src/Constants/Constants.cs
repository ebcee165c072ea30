using System.Collections.Generic;

namespace Constants
{
    /// <summary>
    /// Listas de opções exibidas pelas telas de opções. As chaves são o valor gravado no parâmetro;
    /// nenhuma lista usa a chave 0, que é a leitura de um parâmetro sem valor.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// The keys are stored in the parameter, so renumbering them changes the meaning of values
        /// already saved.
        /// </summary>
        public static class FormatosDePrazoDeEntregaDasOrdensDeCompra
        {
            /// <summary>
            /// The position in the list sets the order in which the options are shown.
            /// </summary>
            public static readonly List<KeyValuePair<int, string>> Tipos = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>(1, "Data de entrega"),
                new KeyValuePair<int, string>(2, "Prazo em dias"),
            };
        }

        /// <summary>
        /// Keys 1 to 3 are the stored values; a new option must take a new key, never 0.
        /// </summary>
        public static class TiposDeAprovacoesDeCompras
        {
            public static readonly List<KeyValuePair<int, string>> Tipos = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>(1, "Por empresa"),
                new KeyValuePair<int, string>(2, "Por centro de custo"),
                new KeyValuePair<int, string>(3, "Por valor"),
            };
        }

        /// <summary>
        /// "Não validar", "Avisar" and "Bloquear" go from least to most strict, in key order 1, 2
        /// and 3.
        /// </summary>
        public static class NiveisDeValidacaoInscricaoEstadualCompras
        {
            public static readonly List<KeyValuePair<int, string>> Tipos = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>(1, "Não validar"),
                new KeyValuePair<int, string>(2, "Avisar"),
                new KeyValuePair<int, string>(3, "Bloquear"),
            };
        }

        /// <summary>
        /// The keys are stored values; a lookup by a key outside 1 to 3 finds no option.
        /// </summary>
        public static class CriteriosNumeroDocumentoBoletos
        {
            public static readonly List<KeyValuePair<int, string>> Tipos = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>(1, "Número do título"),
                new KeyValuePair<int, string>(2, "Número da nota fiscal"),
                new KeyValuePair<int, string>(3, "Nosso número"),
            };
        }

        /// <summary>
        /// Only key 1 keeps a due date that falls on a weekend unchanged.
        /// </summary>
        public static class RegrasVencimentoFinalDeSemana
        {
            public static readonly List<KeyValuePair<int, string>> Tipos = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>(1, "Manter a data"),
                new KeyValuePair<int, string>(2, "Antecipar para sexta-feira"),
                new KeyValuePair<int, string>(3, "Prorrogar para segunda-feira"),
            };
        }

        /// <summary>
        /// Two stored values, 1 and 2; any other value matches no option here.
        /// </summary>
        public static class ModosDeContabilizacaoDasVendas
        {
            public static readonly List<KeyValuePair<int, string>> Tipos = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>(1, "Na emissão da nota fiscal"),
                new KeyValuePair<int, string>(2, "No faturamento consolidado"),
            };
        }

        /// <summary>
        /// This list is named Opcoes, not Tipos, so code that reads these lists must use the right
        /// member name.
        /// </summary>
        public static class MetodosDeCalculoDeFaturasDeContratos
        {
            public static readonly List<KeyValuePair<int, string>> Opcoes = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>(1, "Preço do contrato"),
                new KeyValuePair<int, string>(2, "Preço do dia"),
                new KeyValuePair<int, string>(3, "Preço médio"),
            };
        }

        public static class AbrangenciasDeExportacoesContabeis
        {
            /// <summary>
            /// The keys here are strings, unlike the int lists, so a lookup matches only the exact
            /// text "1" or "2".
            /// </summary>
            public static readonly List<KeyValuePair<string, string>> Opcoes = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("1", "Por empresa"),
                new KeyValuePair<string, string>("2", "Por grupo de empresas"),
            };
        }

        public static class ModelosSafras
        {
            /// <summary>
            /// The keys are strings, like those of AbrangenciasDeExportacoesContabeis, and are
            /// compared as text.
            /// </summary>
            public static readonly List<KeyValuePair<string, string>> Tipos = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("1", "Ano agrícola"),
                new KeyValuePair<string, string>("2", "Ano civil"),
            };
        }
    }
}
