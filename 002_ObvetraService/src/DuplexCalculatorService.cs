/*
 * Adds two numbers, then pushes both operands and their sum to the calling client's
 * ICalculatorCallback channel.
 */
using System.ServiceModel;
using Obvetra.Contract;

namespace Obvetra.Service
{
    public class DuplexCalculatorService : IDuplexCalculator
    {
        public void Add(double x, double y)
        {
            double result = x + y;
            OperationContext.Current.GetCallbackChannel<ICalculatorCallback>().ShowResult(x, y, result);
        }
    }
}
