/*
 * Declares internal class clsLang with the parameterless method SetLanguage.
 */
using System.Windows.Forms;
 
namespace FitnessManager
{
  internal class clsLang
  {
    public void SetLanguage()
    {
    }
  }
}
