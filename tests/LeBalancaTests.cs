using System.Windows.Forms;
using Xunit;
using Balanca;

namespace Balanca.Tests
{
    public class LeBalancaTests
    {
        /// <summary>
        /// Lê o clipboard como o PDV: a leitura vem sem os dois primeiros caracteres,
        /// e sem texto legível a leitura zero "0_0,000".
        /// </summary>
        [Fact]
        public void ObtemDados_LeOClipboard()
        {
            LeBalanca balanca = new LeBalanca();

            Clipboard.SetText("AB0_-0,019");
            Assert.Equal("0_-0,019", balanca.ObtemDados(""));

            Clipboard.Clear();
            Assert.Equal("0_0,000", balanca.ObtemDados(""));

            Clipboard.SetText("AB");
            Assert.Equal("0_0,000", balanca.ObtemDados(""));
        }
    }
}
