// Stand-in for the Kactus application server (an HR server with its database behind it, not rebuilt here).
// It hosts the contract IKGnLogtwWCF on this machine and answers each call from its inputs and the session.
namespace KactusServer
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;
    using System.Text;
    using System.Threading;
    using KGnLogtwBD.ServiceReference;

    // Mono sends a fault's own message only with IncludeExceptionDetailInFaults.
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession, IncludeExceptionDetailInFaults = true)]
    public class KactusService : IKGnLogtwWCF
    {
        string user;
        string company;
        readonly List<string> providers = new List<string>();

        void Serve(string operation, string provider = null)
        {
            Console.WriteLine("served " + operation + " for " + (user ?? "nobody"));
            if (user == null) throw new FaultException(operation + ": nobody is logged in on this session");
            if (provider != null && !providers.Contains(provider)) providers.Add(provider);
        }

        public object AS_ApplyUpdates(string ProviderName, object Delta, int MaxErrors, out int ErrorCount, ref object OwnerData)
        {
            Serve("AS_ApplyUpdates", ProviderName);
            var delta = Delta as byte[];
            ErrorCount = delta != null && delta.Length > 0 ? 0 : 1;
            return ErrorCount == 0 ? null : "the delta for " + ProviderName + " is empty";
        }

        public object AS_GetRecords(string ProviderName, int Count, out int RecsOut, int Options, string CommandText, ref object[] Params, ref object OwnerData)
        {
            Serve("AS_GetRecords", ProviderName);
            RecsOut = Count;
            return Encoding.UTF8.GetBytes(ProviderName + "|" + CommandText + "|" + string.Join(",", Params));
        }

        public object AS_DataRequest(string ProviderName, object[] Data)
        {
            Serve("AS_DataRequest", ProviderName);
            return ProviderName + ":" + string.Join(",", Data);
        }

        public object AS_GetProviderNames()
        {
            Serve("AS_GetProviderNames");
            return string.Join(",", providers);
        }

        public object AS_GetParams(string ProviderName, ref object OwnerData)
        {
            Serve("AS_GetParams", ProviderName);
            return ProviderName + ":" + OwnerData;
        }

        public object AS_RowRequest(string ProviderName, object Row, int RequestType, ref object OwnerData)
        {
            Serve("AS_RowRequest", ProviderName);
            return ProviderName + ":" + Row + ":" + RequestType;
        }

        public void AS_Execute(string ProviderName, string CommandText, ref object Params, ref object OwnerData)
        {
            Serve("AS_Execute", ProviderName);
            Params = ProviderName + ":" + CommandText + ":" + Params;
        }

        public int ProgramLogin(object[] pDataIN, out object[] pDataOUT, out string pStError)
        {
            var name = pDataIN != null && pDataIN.Length > 0 ? Convert.ToString(pDataIN[0]) : "";
            Console.WriteLine("served ProgramLogin for " + (name == "" ? "nobody" : name));
            pDataOUT = new object[0];
            pStError = "";
            if (name == "")
            {
                pStError = "the user is required";
                return 1;
            }
            user = name;
            pDataOUT = new object[] { user };
            return 0;
        }

        public int Generic(object[] pDataIN, out object[] pDataOUT)
        {
            Serve("Generic");
            pDataOUT = pDataIN;
            return pDataIN.Length;
        }

        public DateTime BuscarFechaServidor()
        {
            Console.WriteLine("served BuscarFechaServidor");
            return DateTime.Now;
        }

        public void ActualizarSalidas(string pStCodProg)
        {
            Serve("ActualizarSalidas");
            Console.WriteLine(user + " left program " + pStCodProg);
        }

        public void BuscarPathProgramaArreglo(object[] pArrPrograma, string pStParams, string pStTipUsua, string pStCodUsua, out object[] pDataOUT)
        {
            Serve("BuscarPathProgramaArreglo");
            pDataOUT = pArrPrograma.Select(program => (object)(pStParams + "/" + program + ".exe")).ToArray();
        }

        public int GenerarRMT(object[] pDataIN)
        {
            Serve("GenerarRMT");
            return pDataIN.Length;
        }

        public void AsignaEmpresa(object[] pDataIN)
        {
            Serve("AsignaEmpresa");
            company = Convert.ToString(pDataIN[0]);
        }

        public int EjecutarSQL(object[] pDataIN, out object[] pDataOUT, out string pStError)
        {
            Serve("EjecutarSQL");
            var sql = Convert.ToString(pDataIN[0]);
            pDataOUT = sql == "" ? new object[0] : new object[] { sql, user, company };
            pStError = sql == "" ? "the SQL text is empty" : "";
            return sql == "" ? 1 : 0;
        }
    }

    public static class Program
    {
        public static ServiceHost Open(int port)
        {
            var host = new ServiceHost(typeof(KactusService));
            host.AddServiceEndpoint(typeof(IKGnLogtwWCF), new NetTcpBinding(SecurityMode.None), "net.tcp://localhost:" + port + "/IKGnLogtwWCF");
            host.Open();
            return host;
        }

        static void Main(string[] args)
        {
            Open(int.Parse(args[0]));
            Console.WriteLine("Kactus stand-in listening on net.tcp://localhost:" + args[0] + "/IKGnLogtwWCF");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
