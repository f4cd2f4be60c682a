/*
 * Checks the text of form controls and reports each failure through an ErrorProvider, with one
 * check per method. A failing check sets the control's error to a message looked up in Program.rm
 * for Program.culture, then clears ValidacijaOk. A passing check sets an empty error, which
 * removes it. Several checks can run in one pass, and ValidacijaOk then tells the caller whether
 * any of them failed.
 */
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace FitnessManager
{
    public class clsValidator
    {
        /// <summary>
        /// Starts true and is only ever set to false here, so one failure leaves it false until the
        /// caller resets it or creates a new validator.
        /// </summary>
        public bool ValidacijaOk = true;
        public void valIsEmpty(ErrorProvider e, Control c)
        {
            // Only exact emptiness fails, so text of just spaces passes.
            if (c.Text == "")
            {
                string sValidationMessage = Program.rm.GetString("lVallErrNoEmpty", Program.culture);
                e.SetError(c, sValidationMessage);
                ValidacijaOk = false;
            }
            else
            {
                e.SetError(c, "");
            }
        }
        public void valIsTime(ErrorProvider e, Control c)
        {
            // The whole text must be the time. Hours run 00–23 and minutes 00–59.
            Regex rTime = new Regex("^([0-1][0-9]|2[0-3]):[0-5][0-9]$");
            // Hours need two digits: "9:30" fails, "09:30" passes and "24:00" fails.
            if (!rTime.IsMatch(c.Text))
            {
                string sValidationMessage = Program.rm.GetString("lVallErrCorrectTime", Program.culture);
                e.SetError(c, sValidationMessage);
                ValidacijaOk = false;
            }
            else
            {
                e.SetError(c, "");
            }
        }
        public void valIsJMBG(ErrorProvider e, Control c)
        {
            // The whole text must be 13 digits.
            Regex rJMBG = new Regex("^[0-9]{13}$");
            if (!rJMBG.IsMatch(c.Text))
            {
                string sValidationMessage = Program.rm.GetString("lVallErrPersonalNumber", Program.culture);
                e.SetError(c, sValidationMessage);
                ValidacijaOk = false;
            }
            else
            {
                e.SetError(c, "");
            }
        }
        public void valIsNumber(ErrorProvider e, Control c)
        {
            int iValue;
            // Text outside the int range, such as "3000000000", fails as well as non-digits, while
            // surrounding spaces and a leading sign are accepted.
            if (!int.TryParse(c.Text, out iValue))
            {
                string sValidationMessage = Program.rm.GetString("lVallErrNumber", Program.culture);
                e.SetError(c, sValidationMessage);
                ValidacijaOk = false;
            }
            else
            {
                e.SetError(c, "");
            }
        }
        public void valIsDecimal(ErrorProvider e, Control c)
        {
            decimal dValue;
            // With no format provider, this parses with the current culture, so whether "1,5" or
            // "1.5" passes depends on it.
            if (!decimal.TryParse(c.Text, out dValue))
            {
                string sValidationMessage = Program.rm.GetString("lVallErrDecimal", Program.culture);
                e.SetError(c, sValidationMessage);
                ValidacijaOk = false;
            }
            else
            {
                e.SetError(c, "");
            }
        }
    }
}
