using System.ServiceModel;

namespace Obvetra.Contract
{
    [ServiceContract(CallbackContract = typeof(ICalculatorCallback))]
    public interface IDuplexCalculator
    {
        // Request-reply, not one-way: the reply follows the callback, so the client's proxy
        // is still open when ShowResult arrives.
        [OperationContract]
        void Add(double x, double y);
    }

    public interface ICalculatorCallback
    {
        [OperationContract(IsOneWay = true)]
        void ShowResult(double x, double y, double result);
    }
}
