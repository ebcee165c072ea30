using System.Linq;

namespace Constants.VO
{
    /// <summary>
    /// Situações de uma solicitação de aprovação.
    /// </summary>
    public class SituacaoDeAprovacaoVO
    {
        public static readonly SituacaoDeAprovacaoVO Pendente = new SituacaoDeAprovacaoVO(1, "Pendente");
        public static readonly SituacaoDeAprovacaoVO Aprovada = new SituacaoDeAprovacaoVO(2, "Aprovada");
        public static readonly SituacaoDeAprovacaoVO Indeferida = new SituacaoDeAprovacaoVO(3, "Indeferida");

        public int Codigo { get; }
        public string Nome { get; }

        private SituacaoDeAprovacaoVO(int codigo, string nome)
        {
            Codigo = codigo;
            Nome = nome;
        }

        /// <summary>
        /// A situação de código <paramref name="codigo"/>, ou null para um código desconhecido.
        /// </summary>
        public static SituacaoDeAprovacaoVO Situacao(int codigo)
        {
            return new[] { Pendente, Aprovada, Indeferida }.FirstOrDefault(s => s.Codigo == codigo);
        }
    }
}
