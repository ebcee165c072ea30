using System;
using System.Globalization;

namespace DataTransfer.DTO
{
    /// <summary>
    /// Parâmetro de sistema: um nome e o seu valor em texto.
    /// </summary>
    public class ParametroDeSistemaDTO
    {
        public int Id { get; set; }
        public string Nome { get; set; }
        public string Valor { get; set; }

        /// <summary>
        /// Verdadeiro para as formas que as telas gravam como ligado: "Sim" e "1".
        /// </summary>
        public bool ValorAsBool => Valor == "Sim" || Valor == "1";

        /// <summary>
        /// Lê o texto "yyyy-MM-dd HH:mm:ss"; qualquer outro texto dá <see cref="DateTime.MinValue"/>.
        /// </summary>
        public DateTime ValorAsDateTime =>
            DateTime.TryParseExact(Valor, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out var data)
                ? data
                : DateTime.MinValue;

        public ParametroDeSistemaDTO Clona()
        {
            return (ParametroDeSistemaDTO)MemberwiseClone();
        }
    }
}
