using System;

namespace DataTransfer.DTO
{
    /// <summary>
    /// Solicitação de aprovação; Dados traz, em JSON, o que se pede para aprovar.
    /// </summary>
    public class AprovacaoDTO
    {
        public int Id { get; set; }
        public int CodigoDaSituacao { get; set; }
        public DateTime DataDaSolicitacao { get; set; }
        /// <summary>
        /// Only Id and Nome are carried here, not the full user record.
        /// </summary>
        public UsuarioDTO UsuarioSolicitante { get; set; }
        public EmpresaDTO Empresa { get; set; }
        public string Justificativa { get; set; }
        /// <summary>
        /// This is JSON text, kept as a string; nothing in this class parses it.
        /// </summary>
        public string Dados { get; set; }
        /// <summary>
        /// This is nullable, so a request can exist without an evaluation date.
        /// </summary>
        public DateTime? DataDaAvaliacao { get; set; }
        public UsuarioDTO UsuarioAvaliador { get; set; }
        /// <summary>
        /// The version mark is a plain long, the same kind as the one in IRegistroDTO.
        /// </summary>
        public long TimeStamp { get; set; }

        public class UsuarioDTO
        {
            public int Id { get; set; }
            public string Nome { get; set; }
        }

        public class EmpresaDTO
        {
            public int Id { get; set; }
            public string Nome { get; set; }
        }
    }
}
