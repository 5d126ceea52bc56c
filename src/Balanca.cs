using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Data;

namespace Balanca
{
    /// <summary>    
    /// API que retorna os dados de uma balança que estão no clipboard.   
    /// </summary>    
    /// <remarks>    
    /// Essa API retorna o peso das mais diversas balanças disponíveis nos comércios. 
    /// O aplicativo que lê a balança deve ser instalado no PDV e deverá
    /// ser executado em modo administrador, senão o aplicativo não terá permissão para
    /// copiar os dados para o clipboard. Veja as observações que tem no retorno após a leitura da balança para 
    /// aprender a tratar os dados no PDV e implementar o código para ações em 
    /// telas quais você utiliza os dados da balança.
    /// </remarks>    
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("01b08dca-bb7f-46ee-9b58-c143e9f41dac")]
    public class LeBalanca : IBalanca
    {
        /// <summary>  
        /// Método construtor vazio.    
        /// </summary>    
        /// <remarks>  
        /// Método adicionado para evitar o aviso de desenvolvimento Missing type library.
        /// </remarks> 
        public LeBalanca()
        { 
            
        }

        /// <summary>  
        /// Retorna os dados da balança que estão no clipboard.  
        /// </summary>    
        /// <returns>  
        /// Retorna os dados da balança em formato STRING, sem os dois primeiros caracteres
        /// do clipboard, e tamanho variável conforme resolução da balança.
        /// </returns> 
        /// <remarks>  
        /// Se não houver texto no clipboard, retorna "0_0,000". Isso ocorre por 3 motivos: 
        /// 1. O aplicativo que lê a balança não está em execução;
        /// 2. O aplicativo que lê a balança não está sendo executado como administrador;
        /// 3. A balança ainda não conseguiu enviar os dados para o clipboard.
        /// 1. Se estiver parada a balança, ela retornará algo como: 0_0,000
        /// O primeiro caracter 0 é o símbolo da unidade "0" (Kilograma), o próximo 
        /// caracter 0, até a virgula é a parte inteira em KG. Os três dígitos após a virgula, 
        /// representam a parte fracionária que corresponde as gramas.
        /// 2. Se estiver em movimento a balança poderá retornar algo como: 0_-0,019
        /// O primeiro caracter 0 é o símbolo da unidade "0" (Kilograma), o próximo caracter
        /// após o underline "_" faz parte do peso lido.
        /// </remarks> 
        public string ObtemDados(string balanca)
        {
            // Clipboard.GetDataObject needs the calling thread to be in a single-threaded
            // apartment, or it throws. COM clients calling from another apartment model will hit
            // this.
            string conteudoClipBoard;
            // Get the data currently on the clipboard.
            // The return value is of type IDataObject.
            IDataObject iData = Clipboard.GetDataObject();

            // Determina se os dados são do tipo TEXT. O argumento do método é o formato dos dados.
            if (iData != null && iData.GetDataPresent(DataFormats.Text))
            {
                // Only the Text format is read, so a reading placed on the clipboard in another
                // format counts as absent. The reading is whatever text is on the clipboard at
                // call time, including text copied by the user.
                conteudoClipBoard = iData.GetData(DataFormats.Text).ToString();
                // Two leading characters are dropped, so "AB0_-0,019" becomes "0_-0,019". Text of
                // two characters or fewer holds no reading and falls back to "0_0,000".
                conteudoClipBoard = conteudoClipBoard.Length > 2 ? conteudoClipBoard.Substring(2) : "0_0,000";
            }
            else
            {
                // Same zero reading as for too-short text, so callers cannot tell "no scale data"
                // from a real zero weight.
                conteudoClipBoard = "0_0,000";
            }

            // The result is returned as raw text with the unit character, underscore and comma
            // decimal separator. Parsing, including the minus sign seen while the scale moves, is
            // left to the caller.
            return conteudoClipBoard;
        }
    }

    /// <summary>
    /// This GUID must stay distinct from the class GUID and unchanged, because COM clients bind to
    /// these identifiers.
    /// </summary>
    [Guid("01b08dca-bb7f-46ee-9b58-c143e9f41da9")]
    interface IBalanca
    {
        /// <summary>  
        /// Obtém os dados da balança colocados no clipboard.   
        /// </summary>    
        /// <returns>
        /// Retorna os dados da balança em formato STRING, sem os dois primeiros caracteres do clipboard.
        /// Exemplo: 0_-0,022.
        /// O caracter "0" no início representa a unidade da balança (KG).
        /// Se não houver texto no clipboard a STRING será: "0_0,000". Isso ocorre por 3 motivos:
        ///                                                        1. O aplicativo que lê a balança
        ///                                                               não está em execução;
        ///                                                        2. O aplicativo que lê a balança
        ///                                                               não está sendo executado
        ///                                                               como administrador;
        ///                                                        3. A balança ainda não conseguiu enviar 
        ///                                                               os dados para o clipboard.
        /// </returns>   
        /// <remarks>
        /// <para>    
        /// Método que deverá ser implementado em um timer de curta duração.    
        /// </para>
        /// </remarks>   
        string ObtemDados(string RefUri);

    }
}
