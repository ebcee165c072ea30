namespace Presentation.Infra.Context
{
    public static class Context
    {
        /// <summary>
        /// This is the caption of the message boxes shown by ViewServices.
        /// </summary>
        public const string NomeDoAplicativo = "WelnoVia";
    }
}
