using System;
using System.Runtime.InteropServices;

namespace KGnLogtwBD
{
    [ComVisible(true)]
    [Guid("35A21CA7-2374-4BA7-955E-0CB27EB88B68")]
    public interface IKGnLogtw
    {
        void Set_Appserver(string valueA,string valueB);
        int ProgramLogin(object p_data_in, out Object p_data_out, out string p_txtError);
        int Generic(object pDataIN, out Object pDataOUT);
        DateTime BuscarFechaServidor();
        void ActualizarSalidas(string pStCodProg);
        void BuscarPathProgramaArreglo(object pArrPrograma, string pStParams, string pStTipUsua, string pStCodUsua, out Object pDataOUT);
        int GenerarRMT(object pDataIN);
        void AsignaEmpresa(object pDataIN);
        int EjecutarSQL(object pDataIN, out object pDataOUT, out string pStError);
    }

}
