// Substituto da entrada no sistema: não há serviço nem tela de login aqui. Preenche a sessão
// (Facilities.classes.Login) com os valores "Login.*" do App.config.
using System.Collections.Generic;
using System.Configuration;
using System.Linq;

namespace Facilities.classes
{
    public static class EntradaNoSistema
    {
        public static void Entra()
        {
            var configuracao = ConfigurationManager.AppSettings;
            Login.SessionId = configuracao["Login.SessionId"];
            Login.Usuario = new Usuario { Id = int.Parse(configuracao["Login.IdDoUsuario"]), Nome = configuracao["Login.NomeDoUsuario"] };
            Login.Permissoes = new HashSet<int>(configuracao["Login.Permissoes"].Split(',').Select(int.Parse));
        }
    }
}
