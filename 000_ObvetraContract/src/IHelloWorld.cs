/*
 * Declares a request-reply WCF contract: one string in, one string out.
 */
using System.ServiceModel;

namespace Obvetra.Contract
{
    [ServiceContract]
    public interface IHelloWorld
    {
        [OperationContract]
        string Getstring(string InStr);
    }
}
