/*
 * Ties a serial number to the C drive's volume serial. CheckSerial derives the expected value from
 * that volume serial with Decode and compares. IsRegistered reads the value stored under section
 * local, key SN, of FitnessManager.ini and checks it. Register writes a value to that key only
 * after it passes the same check.
 */
namespace FitnessManager
{
    using System;

    public class clsReg
    {
        public bool IsRegistered()
        {
            bool retVal = false;
            IniRW inirw = new IniRW(Program.AppPath + "\\FitnessManager.ini");
            string sn = inirw.IniReadValue("local", "SN");
            // An empty SN means nothing is stored yet, so the drive check is skipped and false is
            // returned.
            if (sn != "")
                if (CheckSerial(sn))
                {
                    // Only a stored serial that passes the check is copied into the shared
                    // parameters.
                    Program.Parameters.SerialNumber = sn;
                    retVal = true;
                }
            return retVal;
        }

        public bool Register(string SerialNo)
        {
            try
            {
                bool retVal = false;
                if (CheckSerial(SerialNo))
                {
                    IniRW inirw = new IniRW(Program.AppPath + "\\FitnessManager.ini");
                    inirw.IniWriteValue("local", "SN", SerialNo);
                    retVal = true;
                }
                return retVal;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public bool CheckSerial(string SerialNo)
        {
            bool retVal = false;
            clsHardDriveNo dn = new clsHardDriveNo();
            string HDN = dn.GetVolumeSerial("c");
            // Exact string comparison against the ten-character value built by Decode.
            if (SerialNo == Decode(HDN))
                retVal = true;
            return retVal;
        }

        public void WriteSerial(string Serial)
        {
            // Unlike Register, this stores the value through Program.Parameters.Save and does not
            // call CheckSerial.
            Program.Parameters.SerialNumber = Serial;
            Program.Parameters.Save();
        }

        /// <summary>
        /// Concatenates the decimal character code of each character, then pads and cuts to exactly
        /// ten characters.
        /// </summary>
        public string Decode(string Str)
        {
            string r = "";
            string sd = Str;
            for (int i = 0; i < sd.Length; i++)
            {
                char c = sd[i];
                r = r + (int)c;                
            }
            // Padding keeps Substring from throwing on short input: "AB" gives "6566", then
            // "65661234567890", then "6566123456".
            if (r.Length < 10)
            {
                r = r + "1234567890";
            }
            r = r.Substring(0, 10);
            return r;
        }

    }
}
