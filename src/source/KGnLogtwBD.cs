namespace KGnLogtwBD
{
    using System;
    using System.Runtime.InteropServices;
    using System.ServiceModel;
    using System.Runtime.Remoting.Contexts;
    using Microsoft.Win32;
    using KactusDiscovery;

    [ProgId("KGnLogtwBD.KGnLogtw")]
    [Guid("AD7A08AE-3E61-4A39-9EE4-7285FBDD7406")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class KGnLogtw : IKGnLogtw, Midas.IAppServer, IDisposable
    {
        string Message = "El tiempo de inactividad ha sido superado, por favor ingrese nuevamente";
        ServiceReference.IKGnLogtwWCF com;
        object g_data_in;
        object g_data_out;
        string g_Txterror;
        string g_valueA;
        string g_valueB;

        public KGnLogtw() { }
		
        private void InicializaServer()
        {
            Set_Appserver(g_valueA, g_valueB);
            int b = ProgramLogin(g_data_in, out g_data_out, out g_Txterror);
            if (b == 1) throw new COMException(g_Txterror);
        }		
		
        public void Set_Appserver(string valueA, string valueB)
        {
            this.g_valueA = valueA;
            this.g_valueB = valueB;
            this.com = new ServiceWrapper<KGnLogtwBD.ServiceReference.IKGnLogtwWCF>(valueA, valueB).Channel;
        }
        void OnChannelFaulted(object sender, EventArgs e)
        { }
        public object AS_ApplyUpdates(string ProviderName, object Delta, int MaxErrors, out int ErrorCount, ref object OwnerData)
        {
            try
            {
                object vntVar;
                vntVar = com.AS_ApplyUpdates(ProviderName, Delta, MaxErrors, out  ErrorCount, ref OwnerData);
                if (vntVar == null) return DBNull.Value; else return vntVar;
            }
            catch (FaultException ex)
            { throw new COMException(ex.Message); }
            catch (CommunicationException)
            {
                InicializaServer(); 
                object vntVar;
                vntVar = com.AS_ApplyUpdates(ProviderName, Delta, MaxErrors, out  ErrorCount, ref OwnerData);
                if (vntVar == null) return DBNull.Value; else return vntVar;
            }
            catch (TimeoutException)
            {
                InicializaServer(); 
                object vntVar;
                vntVar = com.AS_ApplyUpdates(ProviderName, Delta, MaxErrors, out  ErrorCount, ref OwnerData);
                if (vntVar == null) return DBNull.Value; else return vntVar;
            }
            catch (Exception ex)
            { throw new COMException(ex.GetType().FullName + ex.Message); }

        }

        public object AS_GetRecords(
            string ProviderName,
            int Count,
            out int RecsOut,
            int Options,
            string CommandText,
            ref object Params,
            ref object OwnerData)
        {
            if (CommandText == null) CommandText = "";
            if (Params is DBNull) Params = "";

            object[] arrParams;
            if (Params is Object[] && !(Params is DBNull))
                arrParams = (object[])Params;
            else
            {
                arrParams = new object[1];
                arrParams[0] = Params;
            }
            try
            {
                object rd;
                rd = com.AS_GetRecords(ProviderName, Count, out RecsOut, Options, CommandText, ref arrParams, ref OwnerData);
                Params = "";
                return rd;
            }
            catch (FaultException ex)
            {
                throw new COMException(ex.Message);
            }
            catch (CommunicationException)
            {
                InicializaServer();
                object rd;
                rd = com.AS_GetRecords(ProviderName, Count, out RecsOut, Options, CommandText, ref arrParams, ref OwnerData);
                Params = "";
                return rd;
            }
            catch (TimeoutException)
            {
                InicializaServer();
                object rd;
                rd = com.AS_GetRecords(ProviderName, Count, out RecsOut, Options, CommandText, ref arrParams, ref OwnerData);
                Params = "";
                return rd;
            }
            catch (Exception ex)
            { throw new COMException(ex.GetType().FullName + ex.Message); }

        }

        public object AS_DataRequest(string ProviderName, object Data)
        {

            object[] _Data;

            if (!(Data is DBNull))
                _Data = (object[])Data;
            else
            {
                _Data = new object[1];
                _Data[0] = "";
            }
            try
            {
                return com.AS_DataRequest(ProviderName, _Data);
            }
            catch (FaultException ex)
            {
                throw new COMException(ex.Message);
            }
            catch (CommunicationException)
            {
                InicializaServer();
                return com.AS_DataRequest(ProviderName, _Data);
            }
            catch (TimeoutException ex)
            {
                throw new COMException(ex.GetType().FullName + Message);
            }
            catch (Exception ex)
            { throw new COMException(ex.GetType().FullName + ex.Message); }
        }

        public object AS_GetProviderNames()
        {

            try
            {
                return com.AS_GetProviderNames();
            }
            catch (FaultException ex)
            {
                throw new COMException(ex.Message);
            }
            catch (CommunicationException)
            {
                InicializaServer();
                return com.AS_GetProviderNames();
            }
            catch (TimeoutException ex)
            {
                throw new COMException(ex.GetType().FullName + Message);
            }
            catch (Exception ex)
            { throw new COMException(ex.GetType().FullName + ex.Message); }

        }

        public object AS_GetParams(string ProviderName, ref object OwnerData)
        {

            try
            {
                return com.AS_GetParams(ProviderName, ref OwnerData);
            }
            catch (FaultException ex)
            {
                throw new COMException(ex.Message);
            }
            catch (CommunicationException)
            {
                InicializaServer();
                return com.AS_GetParams(ProviderName, ref OwnerData);
            }
            catch (TimeoutException ex)
            {
                throw new COMException(ex.GetType().FullName + Message);
            }
            catch (Exception ex)
            { throw new COMException(ex.GetType().FullName + ex.Message); }
        }

        public object AS_RowRequest(string ProviderName, object Row, int RequestType, ref object OwnerData)
        {

            try
            {
                return com.AS_RowRequest(ProviderName, Row, RequestType, ref    OwnerData);
            }
            catch (FaultException ex)
            {
                throw new COMException(ex.Message);
            }
            catch (CommunicationException)
            {
                InicializaServer();
                return com.AS_RowRequest(ProviderName, Row, RequestType, ref    OwnerData);
            }
            catch (TimeoutException ex)
            {
                throw new COMException(ex.GetType().FullName + Message);
            }
            catch (Exception ex)
            { throw new COMException(ex.GetType().FullName + ex.Message); } 
        }

        public void AS_Execute(string ProviderName, string CommandText, ref object Params, ref object OwnerData)
        {

            try
            {
                com.AS_Execute(ProviderName, CommandText, ref Params, ref OwnerData);
            }
            catch (FaultException ex)
            { throw new COMException(ex.Message); }
            catch (CommunicationException ex)
            {
                 throw new COMException(ex.Message); 
            }
            catch (TimeoutException ex)
            {
                throw new COMException(ex.GetType().FullName + Message);
            }
            catch (Exception ex)
            { throw new COMException(ex.GetType().FullName + ex.Message); }
                

        }

        public int ProgramLogin(object p_data_in, out object p_data_out, out string p_txtError)
        {
            try
            {
                g_data_in = p_data_in;
                object[] _data_in = (object[])p_data_in;
                object[] _data_out;
                int _ret = com.ProgramLogin(_data_in, out _data_out, out p_txtError);
                p_data_out = _data_out;
                return _ret;
            }
            catch (FaultException ex)
            { throw new COMException(ex.Message); }
            catch (CommunicationException ex)
            {
                p_data_out = 0;
                p_txtError = ex.Message;
                return 0;
            }
            catch (TimeoutException ex)
            {
                p_data_out = 0;
                p_txtError = ex.Message;
                return 0;
            }
            catch (Exception ex)
            { throw new COMException(ex.Message); }
        }

        public int Generic(object pDataIN, out object pDataOUT)
        {
            object[] arParam;
            if (pDataIN is DBNull)
            {
                arParam = new object[1];
                arParam[0] = "";
            }
            else
                arParam = (object[])pDataIN;

            try
            {
                object[] _Data;
                int br = com.Generic(arParam, out _Data);
                pDataOUT = _Data;
                return br;
            }
            catch (FaultException ex)
            { throw new COMException(ex.Message); }
            catch (CommunicationException ex)
            {
                throw new COMException(ex.GetType().FullName + Message);
            }
            catch (TimeoutException ex)
            {
                throw new COMException(ex.GetType().FullName + Message);
            }
            catch (Exception ex)
            { throw new COMException(ex.GetType().FullName + ex.Message); }

        }

        public DateTime BuscarFechaServidor()
        {
            try
            {
                return com.BuscarFechaServidor();
            }
            catch (FaultException ex)
            { throw new COMException(ex.Message); }
            catch (CommunicationException ex)
            {
                throw new COMException(ex.GetType().FullName + "  " + Message);
            }
            catch (TimeoutException ex)
            {
                throw new COMException(ex.GetType().FullName + "  " + Message);
            }
            catch (Exception ex)
            { throw new COMException(ex.GetType().FullName + "  " + ex.Message); }
        }

        public void ActualizarSalidas(string pStCodProg)
        {
            try
            {
                com.ActualizarSalidas(pStCodProg);
            }
            catch (FaultException ex)
            { throw new COMException(ex.Message); }
            catch (CommunicationException ex)
            {
                throw new COMException(ex.GetType().FullName + "  " + Message);
            }
            catch (TimeoutException ex)
            {
                throw new COMException(ex.GetType().FullName + "  " + Message);
            }
            catch (Exception ex)
            { throw new COMException(ex.GetType().FullName + "  " + ex.Message); }
        }

        public void BuscarPathProgramaArreglo(object pArrPrograma, string pStParams, string pStTipUsua, string pStCodUsua, out object pDataOUT)
        {
            try
            {
                object[] _arrPrograma = (object[])pArrPrograma;
                object[] _Data;

                com.BuscarPathProgramaArreglo(_arrPrograma, pStParams, pStTipUsua, pStCodUsua, out _Data);
                pDataOUT = _Data;
            }
            catch (FaultException ex)
            { throw new COMException(ex.Message); }
            catch (CommunicationException ex)
            {
                throw new COMException(ex.GetType().FullName + "  " + Message);
            }
            catch (TimeoutException ex)
            {
                throw new COMException(ex.GetType().FullName + "  " + Message);
            }
            catch (Exception ex)
            { throw new COMException(ex.GetType().FullName + "  " + ex.Message); }

        }

        public int GenerarRMT(object pDataIN)
        {
            try
            {
                object[] rowData = (object[])pDataIN;
                int br = com.GenerarRMT(rowData);
                return br;
            }
            catch (FaultException ex)
            { throw new COMException(ex.Message); }
            catch (CommunicationException ex)
            {
                throw new COMException(ex.GetType().FullName + "  " + Message);
            }
            catch (TimeoutException ex)
            {
                throw new COMException(ex.GetType().FullName + "  " + Message);
            }
            catch (Exception ex)
            { throw new COMException(ex.GetType().FullName + "  " + ex.Message); }
        }

        public void AsignaEmpresa(object pDataIN)
        {
            try
            {
                object[] rowData = (object[])pDataIN;
                com.AsignaEmpresa(rowData);
            }
            catch (FaultException ex)
            { throw new COMException(ex.Message); }
            catch (CommunicationException ex)
            {
                throw new COMException(ex.GetType().FullName + "  " + Message);
            }
            catch (TimeoutException ex)
            {
                throw new COMException(ex.GetType().FullName + "  " + Message);
            }
            catch (Exception ex)
            { throw new COMException(ex.GetType().FullName + "  " + ex.Message); }
        }

        public int EjecutarSQL(object pDataIN, out object pDataOUT, out string pStError)
        {
            try
            { 
                object[] _Data;
                object[] rowData = (object[])pDataIN;
				int resSql = com.EjecutarSQL(rowData, out _Data, out pStError);
                pDataOUT = _Data;
                return resSql;
            }
            catch (FaultException ex)
            { throw new COMException(ex.Message); }
            catch (CommunicationException) 
            {
                InicializaServer();
                object[] rowData = (object[])pDataIN;
                object[] _Data;
				int resSql = com.EjecutarSQL(rowData, out _Data, out pStError);
                pDataOUT = _Data;
                return resSql;
            }
            catch (TimeoutException)
            {
                InicializaServer(); 
                object[] rowData = (object[])pDataIN;
                object[] _Data;
				int resSql = com.EjecutarSQL(rowData, out _Data, out pStError);
                pDataOUT = _Data;
                return resSql;
            }
            catch (Exception ex)
            { throw new COMException(ex.GetType().FullName + "  " + ex.Message); }
        }

        public void Dispose()
        {
            if (com != null)
            {
                if (((IClientChannel)com).State == CommunicationState.Faulted)
                {
                    ((IClientChannel)com).Abort();
                }
                else
                {
                    ((IClientChannel)com).Close();
                }
            }
        }
    }
}
