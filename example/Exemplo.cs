using System;
using Balanca;

namespace Exemplo
{
    /// <summary>
    /// Faz a parte do PDV: lê a balança uma vez e imprime o retorno.
    /// </summary>
    class Program
    {
        [STAThread]
        static void Main()
        {
            LeBalanca balanca = new LeBalanca();
            Console.WriteLine(balanca.ObtemDados(""));
        }
    }
}
