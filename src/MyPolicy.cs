/*
 * Legacy certificate policy that accepts a server certificate only when the reported problem code
 * is zero and rejects it otherwise.
 */
using System.Web;
using System.Data.SqlClient;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Net;

using Newtonsoft.Json;

using SeldaRix;


public class MyPolicy : ICertificatePolicy
{
    public bool CheckValidationResult(ServicePoint srvPoint, X509Certificate certificate, WebRequest request, int certificateProblem)
    {
        return certificateProblem == 0;
    }
}
