// The Delphi client's part: Example HOST PORT USER SQL
using System;
using KGnLogtwBD;

static class Program
{
    static int Main(string[] args)
    {
        var server = new KGnLogtw();
        try
        {
            server.Set_Appserver(args[0], args[1]);
            object dataOut;
            string error;
            if (server.ProgramLogin(new object[] { args[2] }, out dataOut, out error) != 0)
            {
                Console.WriteLine("login refused: " + error);
                return 1;
            }
            Console.WriteLine("logged in: " + string.Join(", ", (object[])dataOut));
            Console.WriteLine("server date: " + server.BuscarFechaServidor());
            int result = server.EjecutarSQL(new object[] { args[3] }, out dataOut, out error);
            Console.WriteLine("SQL answer " + result + ": " + string.Join(", ", (object[])dataOut) + error);
            return result;
        }
        finally
        {
            server.Dispose();
        }
    }
}
