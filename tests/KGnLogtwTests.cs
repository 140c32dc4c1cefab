using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Text;
using KGnLogtwBD;
using Xunit;

// Each test runs against its own stand-in application server of stubs/, on a free loopback port.
public sealed class KGnLogtwTests : IDisposable
{
    readonly int port;
    ServiceHost host;
    readonly KGnLogtw server = new KGnLogtw();
    object data;
    string error;

    public KGnLogtwTests()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        host = KactusServer.Program.Open(port);
        server.Set_Appserver("localhost", port.ToString());
    }

    void Restart()
    {
        host.Close();
        host = KactusServer.Program.Open(port);
    }

    public void Dispose()
    {
        server.Dispose();
        host.Close();
    }

    void Login(string user) => Assert.Equal(0, server.ProgramLogin(new object[] { user }, out data, out error));

    [Fact]
    public void Login_GivesServersAnswer_RefusesEmptyUser_AndDisposeClosesTheChannel()
    {
        Assert.Equal(1, server.ProgramLogin(new object[] { "" }, out data, out error));
        Assert.Equal("the user is required", error);
        Login("ana");
        Assert.Equal(new object[] { "ana" }, (object[])data);
        server.Dispose();
        Assert.Throws<COMException>(() => server.BuscarFechaServidor());
    }

    [Fact]
    public void GetRecords_SendsProviderCommandAndParams_AndClearsParams()
    {
        Login("ana");
        object prms = DBNull.Value, owner = "owner";
        int recs;
        var packet = (byte[])server.AS_GetRecords("dsEmpleados", 5, out recs, 0, null, ref prms, ref owner);
        Assert.Equal("dsEmpleados||", Encoding.UTF8.GetString(packet));
        Assert.Equal(5, recs);
        Assert.Equal("owner", owner);
        prms = "NM1001";
        packet = (byte[])server.AS_GetRecords("dsEmpleados", -1, out recs, 0, "select *", ref prms, ref owner);
        Assert.Equal("dsEmpleados|select *|NM1001", Encoding.UTF8.GetString(packet));
        Assert.Equal("", prms);
        prms = new object[] { "a", 1 };
        packet = (byte[])server.AS_GetRecords("dsEmpleados", -1, out recs, 0, "select *", ref prms, ref owner);
        Assert.Equal("dsEmpleados|select *|a,1", Encoding.UTF8.GetString(packet));
    }

    [Fact]
    public void ApplyUpdates_GivesDBNullForGoodDelta_AndTheServersErrors()
    {
        Login("ana");
        object owner = null;
        int errors;
        Assert.Equal(DBNull.Value, server.AS_ApplyUpdates("dsEmpleados", new byte[] { 1 }, 0, out errors, ref owner));
        Assert.Equal(0, errors);
        Assert.Equal("the delta for dsEmpleados is empty", server.AS_ApplyUpdates("dsEmpleados", new byte[0], 0, out errors, ref owner));
        Assert.Equal(1, errors);
    }

    [Fact]
    public void ProviderCalls_SendWhatTheyAreGiven()
    {
        Login("ana");
        object owner = "o", prms = "p";
        Assert.Equal("dsA:o", server.AS_GetParams("dsA", ref owner));
        Assert.Equal("dsB:row:2", server.AS_RowRequest("dsB", "row", 2, ref owner));
        Assert.Equal("dsC:", server.AS_DataRequest("dsC", DBNull.Value));
        Assert.Equal("dsC:x,y", server.AS_DataRequest("dsC", new object[] { "x", "y" }));
        server.AS_Execute("dsD", "delete", ref prms, ref owner);
        Assert.Equal("dsD:delete:p", prms);
        Assert.Equal("dsA,dsB,dsC,dsD", server.AS_GetProviderNames());
    }

    [Fact]
    public void Generic_SendsItsData_AndDBNullAsEmptyString()
    {
        Login("ana");
        Assert.Equal(2, server.Generic(new object[] { "a", 3 }, out data));
        Assert.Equal(new object[] { "a", 3 }, (object[])data);
        Assert.Equal(1, server.Generic(DBNull.Value, out data));
        Assert.Equal(new object[] { "" }, (object[])data);
    }

    [Fact]
    public void BuscarFechaServidor_GivesTheServersClock()
    {
        Assert.InRange(server.BuscarFechaServidor(), DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
    }

    [Fact]
    public void ActualizarSalidas_RecordsTheProgramLeft()
    {
        Login("ana");
        var output = new StringWriter();
        var previous = Console.Out;
        Console.SetOut(output);
        try { server.ActualizarSalidas("NM1001"); }
        finally { Console.SetOut(previous); }
        Assert.Contains("ana left program NM1001", output.ToString());
    }

    [Fact]
    public void BuscarPathProgramaArreglo_GivesEachProgramsPath()
    {
        Login("ana");
        server.BuscarPathProgramaArreglo(new object[] { "NM1001", "SO2002" }, "C:/Kactus", "U", "ana", out data);
        Assert.Equal(new object[] { "C:/Kactus/NM1001.exe", "C:/Kactus/SO2002.exe" }, (object[])data);
    }

    [Fact]
    public void GenerarRMT_GivesTheServersCode()
    {
        Login("ana");
        Assert.Equal(3, server.GenerarRMT(new object[] { "a", "b", "c" }));
    }

    [Fact]
    public void AsignaEmpresa_SetsTheSessionsCompany()
    {
        Login("ana");
        server.AsignaEmpresa(new object[] { "EMP01" });
        Assert.Equal(0, server.EjecutarSQL(new object[] { "select 1" }, out data, out error));
        Assert.Equal("EMP01", ((object[])data)[2]);
    }

    [Fact]
    public void EjecutarSQL_GivesResultDataAndError()
    {
        Login("ana");
        Assert.Equal(0, server.EjecutarSQL(new object[] { "select 1" }, out data, out error));
        Assert.Equal(new object[] { "select 1", "ana", null }, (object[])data);
        Assert.Equal(1, server.EjecutarSQL(new object[] { "" }, out data, out error));
        Assert.Equal("the SQL text is empty", error);
    }

    [Fact]
    public void DroppedConnection_IsReopenedAndLoggedInAgain_ByTheRecoveringCalls()
    {
        Login("rosa");
        Restart();
        Assert.Equal(0, server.EjecutarSQL(new object[] { "select 1" }, out data, out error));
        Assert.Equal("rosa", ((object[])data)[1]);
        Restart();
        object prms = DBNull.Value, owner = null;
        int recs;
        Assert.Equal("ds||", Encoding.UTF8.GetString((byte[])server.AS_GetRecords("ds", 1, out recs, 0, null, ref prms, ref owner)));
        Restart();
        var ex = Assert.Throws<COMException>(() => server.Generic(new object[] { "a" }, out data));
        Assert.Contains("El tiempo de inactividad ha sido superado", ex.Message);
    }

    [Fact]
    public void ServerFault_BecomesComExceptionWithItsMessage()
    {
        var ex = Assert.Throws<COMException>(() => server.Generic(new object[] { "a" }, out data));
        Assert.Equal("Generic: nobody is logged in on this session", ex.Message);
    }
}
