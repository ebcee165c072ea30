using System.Collections.Generic;

namespace Facilities.classes
{
    /// <summary>
    /// Sessão do usuário conectado: preenchida na entrada no sistema e lida pelas telas.
    /// </summary>
    public static class Login
    {
        public static string SessionId { get; set; }
        public static Usuario Usuario { get; set; }
        public static HashSet<int> Permissoes { get; set; } = new HashSet<int>();

        /// <summary>
        /// Verdadeiro quando o usuário tem a permissão de código <paramref name="codigo"/>.
        /// </summary>
        public static bool PodeAcessar(int codigo)
        {
            return Permissoes.Contains(codigo);
        }
    }

    public class Usuario
    {
        public int Id { get; set; }
        public string Nome { get; set; }
    }
}
