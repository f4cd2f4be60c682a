using System;
using System.Reflection;
using System.Windows.Forms;
using FitnessManager;

namespace FitnessManager.Tests
{
    /// <summary>
    /// Points the program at the test database that test.sh creates beside FitnessManager.exe,
    /// and gives the tests what the program's own start would: parameters and a logged-in
    /// administrator.
    /// </summary>
    static class Baza
    {
        static bool loaded;

        public static void Start()
        {
            if (loaded) return;
            clsLocalParameters.Load();
            Program.Parameters.Load();
            Program.User.Login("admin", "admin");
            loaded = true;
        }

        public static object Sql(string sql, params object[] values)
        {
            Start();
            return new mydb().ExecuteScalar(sql, values);
        }

        /// <summary>
        /// Runs the action while every dialog or message box that it opens is closed at once.
        /// </summary>
        public static void ZatvoriDijaloge(Action action)
        {
            UzDijaloge(delegate (Form f) { f.Close(); }, action);
        }

        /// <summary>
        /// Runs the action while every dialog or message box that it opens is answered with OK.
        /// </summary>
        public static void PotvrdiDijaloge(Action action)
        {
            UzDijaloge(delegate (Form f) { f.DialogResult = DialogResult.OK; }, action);
        }

        /// <summary>
        /// Runs the action while odgovor answers each dialog that it opens.
        /// </summary>
        public static void UzDijaloge(Action<Form> odgovor, Action action)
        {
            Timer t = new Timer();
            t.Interval = 100;
            t.Tick += delegate
            {
                for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
                    if (Application.OpenForms[i].Modal) odgovor(Application.OpenForms[i]);
            };
            t.Start();
            try { action(); }
            finally { t.Stop(); t.Dispose(); }
        }

        public static T Polje<T>(object o, string name)
        {
            for (Type t = o.GetType(); ; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(o);
            }
        }

        public static void Klik(object o, string name)
        {
            Pozovi(o, name, null, EventArgs.Empty);
        }

        public static object Pozovi(object o, string name, params object[] args)
        {
            for (Type t = o.GetType(); ; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public | BindingFlags.Static);
                if (m != null) return m.Invoke(o, args);
            }
        }
    }
}
