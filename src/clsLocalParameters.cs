/*
 * Reads this workstation's connection and path settings from the [local] section of fitnes.ini in
 * the program folder into Program's static fields, and writes the editable ones back. Each call
 * makes a fresh IniRW, so every read and write goes straight to the file.
 */
using System;

namespace FitnessManager
{
    /// <summary>
    /// Settings of this workstation, kept in fitnes.ini beside the program: how it reaches the
    /// database server and where the member pictures are.
    /// </summary>
    static class clsLocalParameters
    {
        public static string DbUser = "";
        public static string DbPassword = "";

        private static IniRW Ini()
        {
            return new IniRW(Program.AppPath + "\\fitnes.ini");
        }

        private static string Read(IniRW ini, string key, string defaultvalue)
        {
            string s = ini.IniReadValue("local", key);
            // A key that is missing or empty gets the default, so a missing ini file still gives a
            // complete default setup.
            return s == "" ? defaultvalue : s;
        }

        public static void Load()
        {
            IniRW ini = Ini();
            Program.NetworkMode = Read(ini, "NetworkMode", "server");
            Program.RemoteServerPath = Read(ini, "ServerPath", "");
            // Server mode always connects to localhost; client mode uses the stored ServerPath.
            Program.ServerPath = Program.NetworkMode == "server" ? "localhost" : Program.RemoteServerPath;
            Program.ImagesPath = Read(ini, "ImagesPath", Program.AppPath);
            Program.DbPath = Read(ini, "DbPath", Program.AppPath + System.IO.Path.DirectorySeparatorChar + "data" + System.IO.Path.DirectorySeparatorChar);
            Program.DbName = Read(ini, "DbName", "fitnes.fdb");
            DbUser = Read(ini, "User", "SYSDBA");
            DbPassword = Read(ini, "Password", "masterkey");
        }

        public static void Save()
        {
            IniRW ini = Ini();
            ini.IniWriteValue("local", "NetworkMode", Program.NetworkMode);
            // ServerPath is written only in client mode, because in server mode it holds
            // localhost; RemoteServerPath then takes the saved value.
            if (Program.NetworkMode == "client")
            {
                ini.IniWriteValue("local", "ServerPath", Program.ServerPath);
                Program.RemoteServerPath = Program.ServerPath;
            }
            ini.IniWriteValue("local", "ImagesPath", Program.ImagesPath);
            ini.IniWriteValue("local", "DbPath", Program.DbPath);
            ini.IniWriteValue("local", "DbName", Program.DbName);
        }
    }
}
