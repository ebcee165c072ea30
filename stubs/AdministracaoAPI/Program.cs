// Substituto do serviço REST do ERP (rotas "AdministracaoAPI/..."), para rodar o cliente nesta
// máquina. Guarda em memória, a partir de dados.json, os parâmetros de sistema, as tags, os perfis e
// as aprovações: lista o que guarda, grava as alterações, dá a cada registro gravado um novo
// TimeStamp e recusa a gravação de um registro cujo TimeStamp já não é o atual.
using System.Text.Json.Nodes;

var app = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory }).Build();
var dados = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "dados.json"))).AsObject();
var trava = new object();
long ultimoTimeStamp = 1;

app.MapGet("/AdministracaoAPI/ParametrosDeSistema/ListaParametros", () => Lista("Parametros"));
app.MapPost("/AdministracaoAPI/ParametrosDeSistema/SalvaParametros", (JsonArray alterados) =>
{
    lock (trava)
    {
        foreach (var alterado in alterados)
        {
            var parametro = Registros("Parametros").FirstOrDefault(p => (int)p["Id"] == (int)alterado["Id"]);
            if (parametro == null)
            {
                return Recusa(404, $"Parâmetro {alterado["Nome"]} não encontrado.");
            }
            parametro["Valor"] = (string)alterado["Valor"];
            Console.WriteLine($"Parâmetro {parametro["Nome"]} = {parametro["Valor"]}");
        }
    }
    return Results.Ok();
});
app.MapGet("/AdministracaoAPI/Tags/ListaTags", () => Lista("Tags"));
app.MapPost("/AdministracaoAPI/Tags/SalvaTag", (JsonObject tag) => Salva("Tags", tag));
app.MapPost("/AdministracaoAPI/Tags/ExcluiTag", (JsonObject tag) => Exclui("Tags", tag));
app.MapGet("/AdministracaoAPI/Perfis/ListaPerfis", () => Lista("Perfis"));
app.MapPost("/AdministracaoAPI/Perfis/SalvaPerfil", (JsonObject perfil) => Salva("Perfis", perfil));
app.MapGet("/AdministracaoAPI/Aprovacoes/ListaAprovacoes", () => Lista("Aprovacoes"));
app.MapPost("/AdministracaoAPI/Aprovacoes/SalvaAprovacao", (JsonObject aprovacao) => Salva("Aprovacoes", aprovacao));

app.Run();

IEnumerable<JsonObject> Registros(string colecao) => dados[colecao].AsArray().Select(r => r.AsObject());

IResult Lista(string colecao)
{
    lock (trava)
    {
        return Results.Content(dados[colecao].ToJsonString(), "application/json");
    }
}

// Um Id 0 é um registro novo; um registro existente só é gravado com o TimeStamp atual.
IResult Salva(string colecao, JsonObject registro)
{
    lock (trava)
    {
        var id = (int)registro["Id"];
        var atual = Registros(colecao).FirstOrDefault(r => (int)r["Id"] == id);
        if (id != 0 && atual == null)
        {
            return Recusa(404, $"Registro {id} não encontrado.");
        }
        if (atual != null && (long)atual["TimeStamp"] != (long)registro["TimeStamp"])
        {
            return Recusa(409, "O registro foi alterado por outro usuário. Atualize a tela e repita a operação.");
        }

        var gravado = registro.DeepClone().AsObject();
        gravado["Id"] = id != 0 ? id : Registros(colecao).Select(r => (int)r["Id"]).DefaultIfEmpty(0).Max() + 1;
        gravado["TimeStamp"] = ++ultimoTimeStamp;
        var colecaoDeRegistros = dados[colecao].AsArray();
        if (atual != null)
        {
            colecaoDeRegistros[colecaoDeRegistros.IndexOf(atual)] = gravado;
        }
        else
        {
            colecaoDeRegistros.Add(gravado);
        }
        Console.WriteLine($"{colecao}: gravado o registro {gravado["Id"]} ({gravado["Nome"] ?? gravado["CodigoDaSituacao"]})");
        return Results.Json(new { Id = (int)gravado["Id"], TimeStamp = (long)gravado["TimeStamp"] });
    }
}

IResult Recusa(int status, string mensagem) => Results.Text(mensagem, "text/plain; charset=utf-8", statusCode: status);

IResult Exclui(string colecao, JsonObject registro)
{
    lock (trava)
    {
        var atual = Registros(colecao).FirstOrDefault(r => (int)r["Id"] == (int)registro["Id"]);
        if (atual == null)
        {
            return Recusa(404, $"Registro {registro["Id"]} não encontrado.");
        }
        dados[colecao].AsArray().Remove(atual);
        Console.WriteLine($"{colecao}: excluído o registro {registro["Id"]}");
        return Results.Ok();
    }
}
